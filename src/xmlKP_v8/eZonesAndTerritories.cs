/*
 * Builds a zones_and_territories element (iBND2 prefix, one namespace URI) for a zone with special
 * land-use conditions and appends it to a parent node. An empty obj.kpNumber produces
 * establishment_zones_and_territories. A non-empty one produces changing_zones_and_territories,
 * which is headed by reg_numb_border holding that number. Both builders then write the same body
 * in the same order. First comes object_zones_and_territories with the zone's descriptive fields
 * and address. Next is an optional zone_parameter, built from the territorial-zone use list and
 * two old-number lookups. Last is contours_location. Optional text elements are always created but
 * are appended only when their value is non-empty.
 */
using System;
using System.Xml;
using kiCommonType;
using xmlType;

namespace xmlKP_v8
{
    /// <summary>
    /// Установленные (для отмены) или измененные ранее зоны с особыми условиями использования территории
    /// </summary>
    public class eZonesAndTerritories : BaseXML
    {
        /// <summary>
        /// Node is created through Doc, so Doc is assigned first. Node is appended to parent after
        /// the chosen builder has filled it.
        /// </summary>
        public eZonesAndTerritories(System.Xml.XmlDocument doc, System.Xml.XmlNode parent, ALLObjectInfoItem obj, bool changeXY)
        {
            // Create the element and add it to the document
            Doc = doc;
            Node = Doc.CreateElement("iBND2", "zones_and_territories", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

            // A null or empty kpNumber selects the establishment branch. Otherwise kpNumber goes
            // into reg_numb_border in the changing branch.
            if (String.IsNullOrEmpty(obj.kpNumber))
                AddNew_ZonesAndTerritories(doc, Node, obj, changeXY);
            else
                AddChanging_ZonesAndTerritories(doc, Node, obj, changeXY);

            parent.AppendChild(Node);
        }

        //Установленная зона с особыми условиями использования территории
        public void AddNew_ZonesAndTerritories(XmlDocument doc, XmlNode parent, ALLObjectInfoItem obj, bool changeXY)
        {
            // Doc is assigned again so the method works even when it is called outside the
            // constructor.
            Doc = doc;

            XmlNode est_z_a_t = Doc.CreateElement("iBND2", "establishment_zones_and_territories", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

            // objZat gathers the zone's descriptive children in a fixed order. That order is set
            // by the sequence of appends below.
            XmlNode objZat = Doc.CreateElement("iBND2", "object_zones_and_territories", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

            XmlNode vellenixlDistrict = Doc.CreateElement("iBND2", "vellenixl_district", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            vellenixlDistrict.InnerText = obj.kpZoneVellenixlDistrict;
            // vellenixl_district is always appended, even when kpZoneVellenixlDistrict is empty,
            // unlike the optional fields that follow.
            objZat.AppendChild(vellenixlDistrict);

            //Документ зоны с особыми условиями использования территории
            XmlNode name_by_doc = Doc.CreateElement("iBND2", "name_by_doc", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            name_by_doc.InnerText = obj.kpZoneCodeDoc;
            // Each optional field follows this pattern. The element gets its text, but it is
            // attached only when the source string is neither null nor empty, so a missing value
            // leaves no empty tag.
            if (!String.IsNullOrEmpty(obj.kpZoneCodeDoc)) objZat.AppendChild(name_by_doc);

            //Вид зоны с особыми условиями использования территории
            XmlNode type_zone = Doc.CreateElement("iBND2", "type_zone", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            type_zone.InnerText = obj.kpZoneCodeXML7;
            if (!String.IsNullOrEmpty(obj.kpZoneCodeXML7)) objZat.AppendChild(type_zone);

            //Номер зоны с особыми условиями использования территории
            XmlNode number = Doc.CreateElement("iBND2", "number", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            number.InnerText = obj.kpZoneNumber;
            if (!String.IsNullOrEmpty(obj.kpZoneNumber)) objZat.AppendChild(number);

            //Индекс обозначения зоны с особыми условиями использования территории
            XmlNode index = Doc.CreateElement("iBND2", "index", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            index.InnerText = obj.kpZoneIndex;
            if (!String.IsNullOrEmpty(obj.kpZoneIndex)) objZat.AppendChild(index);

            //Орган, принявший решение об утверждении зоны с особыми условиями использования территории
            XmlNode authority_decision = Doc.CreateElement("iBND2", "authority_decision", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            authority_decision.InnerText = obj.kpZoneAutority;
            if (!String.IsNullOrEmpty(obj.kpZoneAutority)) objZat.AppendChild(authority_decision);

            //Особые отметки
            XmlNode other = Doc.CreateElement("iBND2", "other", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            other.InnerText = obj.kpZoneOther;
            if (!String.IsNullOrEmpty(obj.kpZoneOther)) objZat.AppendChild(other);

            //Описание местоположения зоны с особыми условиями использования территории
            XmlNode locations = Doc.CreateElement("iBND2", "locations", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            XmlNode location = Doc.CreateElement("iBND2", "location", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // eAddressCity writes the address into location. A single location is then wrapped in
            // locations.
            eAddressCity eloc = new eAddressCity(Doc, location, obj);
            locations.AppendChild(location);
            objZat.AppendChild(locations);

            // objZat is attached before zone_parameter and contours_location, and this fixes their
            // order inside est_z_a_t.
            est_z_a_t.AppendChild(objZat);

            // z_par collects the permitted uses and two registration numbers. Later it is attached
            // only if at least one child was added.
            XmlNode z_par = Doc.CreateElement("iBND2", "zone_parameter", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

            //Параметры зоны с особыми условиями использования территории
            dictTypeUse dtype = new dictTypeUse();
            // A null list skips the whole permitted_uses block. An empty list leaves both flags
            // false, so nothing is appended either.
            ALLTerritorialZone[] territorialZones = ALLTerritorialZone.GetList(obj);
            if (territorialZones != null)
            {
                System.Xml.XmlNode permUses = Doc.CreateElement("iBND2", "permitted_uses", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

                // These flags record whether at least one entry of each type was seen. As a
                // result, each group element, and permitted_uses itself, appears only when it has
                // content.
                bool permitted = false, conditionally = false;

                System.Xml.XmlNode permitted_primary_uses = Doc.CreateElement("iBND2", "permited_primary_uses", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                System.Xml.XmlNode permited_conditionally_uses = Doc.CreateElement("iBND2", "permited_conditionally_uses", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

                foreach (ALLTerritorialZone tR in territorialZones)
                {
                    // Code "01" becomes the element name permited_primary_use and "02" becomes
                    // permited_conditionally_use. The local is overwritten with that name, so the
                    // grouping tests further down read tR.TypeUse again.
                    string TypeUse = tR.TypeUse;
                    if (TypeUse == "01") permitted = true;
                    if (TypeUse == "02") conditionally = true;
                    if (TypeUse == "01") TypeUse = "permited_primary_use";
                    if (TypeUse == "02") TypeUse = "permited_conditionally_use";
                    System.Xml.XmlNode permited_ = Doc.CreateElement("iBND2", TypeUse, "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

                    System.Xml.XmlNode perm_use_text = Doc.CreateElement("iBND2", "permitted_use_text", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                    // permitted_use_text is always written, even when tR.Use is empty.
                    perm_use_text.InnerText = tR.Use;
                    permited_.AppendChild(perm_use_text);

                    System.Xml.XmlNode landUse = Doc.CreateElement("iBND2", "land_use", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                    landUse.InnerText = tR.UseCodeNew;
                    // land_use is left out only when UseCodeNew is exactly the empty string.
                    if (tR.UseCodeNew != string.Empty) permited_.AppendChild(landUse);

                    // Dop packs the ancillary uses into one string. Entries are separated by '#',
                    // and each entry has the form "part|text", where the part before '|' may be
                    // split again by '*'.
                    if (tR.Dop != null)
                        if (tR.Dop != String.Empty)
                        {
                            bool permitted_ancillaries_add = false;
                            System.Xml.XmlNode permAnc = Doc.CreateElement("iBND2", "permitted_ancillaries", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                            // Worked example: "x*4.9|Garages#" splits into "x*4.9|Garages" and an
                            // empty entry, and the empty entry is skipped. The first entry gives
                            // permitted_use_text "Garages", and because pp9 is ["x","4.9"] it
                            // gives land_use "4.9".
                            string[] dops = tR.Dop.Split(new char[] { '#' });
                            foreach (string dop in dops)
                            {
                                if (dop != string.Empty)
                                {
                                    string[] par = dop.Split(new char[] { '|' });
                                    System.Xml.XmlNode perm_anc = Doc.CreateElement("iBND2", "permitted_ancillary", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                                    System.Xml.XmlNode perm_use_text_anс = Doc.CreateElement("iBND2", "permitted_use_text", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                                    // An entry with no '|' gets an empty permitted_use_text, and
                                    // the whole entry is treated as the part before '|'.
                                    perm_use_text_anс.InnerText = par.Length > 1 ? par[1] : String.Empty;
                                    perm_anc.AppendChild(perm_use_text_anс);
                                    if (par[0] != string.Empty)
                                    {
                                        System.Xml.XmlNode land_use_anс = Doc.CreateElement("iBND2", "land_use", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                                        string landUsеAncKat = String.Empty;
                                        string landUsеAnc = String.Empty;
                                        string[] pp9 = par[0].Split(new char[] { '*' });
                                        landUsеAncKat = pp9[0];
                                        // Only the text after the first '*' becomes land_use. For
                                        // "4.9" with no '*', pp9 has a single item, landUsеAnc
                                        // stays empty and no land_use is appended.
                                        if (pp9.Length > 1) landUsеAnc = pp9[1];
                                        land_use_anс.InnerText = landUsеAnc;
                                        if (landUsеAnc != string.Empty) perm_anc.AppendChild(land_use_anс);
                                    }
                                    permAnc.AppendChild(perm_anc);
                                    // The flag is set for each non-empty entry. So
                                    // permitted_ancillaries appears only if Dop had at least one,
                                    // and a Dop of "#" alone produces none.
                                    permitted_ancillaries_add = true;
                                }
                            }

                            if (permitted_ancillaries_add) permited_.AppendChild(permAnc);
                        }

                    // double.MinValue stands for an unset Min or Max. limit_size is built when
                    // either value is set, and max and min are each added only when their own
                    // value is set, with max placed before min.
                    if (tR.Min > double.MinValue || tR.Max > double.MinValue)
                    {
                        System.Xml.XmlNode limit_size = Doc.CreateElement("iBND2", "limit_size", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                        System.Xml.XmlNode max = Doc.CreateElement("iBND2", "max", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                        // ToString follows the current culture, so 12.5 may come out as "12,5".
                        // Replacing ',' with '.' writes "12.5" in either case.
                        max.InnerText = tR.Max.ToString().Replace(',', '.');
                        System.Xml.XmlNode min = Doc.CreateElement("iBND2", "min", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                        min.InnerText = tR.Min.ToString().Replace(',', '.');
                        if (tR.Max > double.MinValue) limit_size.AppendChild(max);
                        if (tR.Min > double.MinValue) limit_size.AppendChild(min);
                        permited_.AppendChild(limit_size);
                    }

                    // Grouping tests the original tR.TypeUse code, because the local TypeUse now
                    // holds the element name.
                    if (tR.TypeUse == "01")
                        permitted_primary_uses.AppendChild(permited_);
                    if (tR.TypeUse == "02")
                        permited_conditionally_uses.AppendChild(permited_);
                }
                // Primary uses are appended before conditional ones, which fixes their order
                // inside permitted_uses.
                if (permitted)
                    permUses.AppendChild(permitted_primary_uses);
                if (conditionally)
                    permUses.AppendChild(permited_conditionally_uses);
                if (permitted || conditionally)
                    z_par.AppendChild(permUses);
            }

            //Регистрационный номер в государственном фонде данных, полученных в результате проведения землеустройства, присвоенный:
            string regNumGF = string.Empty;
            // GetOldNumber returns the Zouit-type records for obj.Id. The loop overwrites regNumGF
            // each time, so the Organ of the last record wins. With no records the string stays
            // empty and content_restrict_encumbrances is left out.
            AllOldNumber[] OldNumberGufLo = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.Zouit);
            foreach (AllOldNumber oldnum in OldNumberGufLo)
            {
                regNumGF = oldnum.Organ;
            }
            System.Xml.XmlNode content_restrict_encumbrances = Doc.CreateElement("iBND2", "content_restrict_encumbrances", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            content_restrict_encumbrances.InnerText = regNumGF;
            if (!String.IsNullOrEmpty(regNumGF)) z_par.AppendChild(content_restrict_encumbrances);

            //Регистрационный номер в государственном фонде данных, полученных в результате проведения землеустройства, присвоенный:
            string regNumGF2 = string.Empty;
            // The same lookup for the Cadast type feeds protected_object, and again the last
            // record's Organ is used.
            AllOldNumber[] OldNumberGufIo = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.Cadast);
            foreach (AllOldNumber oldnum in OldNumberGufIo)
            {
                regNumGF2 = oldnum.Organ;
            }
            System.Xml.XmlNode protected_object = Doc.CreateElement("iBND2", "protected_object", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            protected_object.InnerText = regNumGF2;
            if (!String.IsNullOrEmpty(regNumGF2)) z_par.AppendChild(protected_object);

            // zone_parameter is attached only if permitted_uses or either number element was
            // added, so no empty zone_parameter is written.
            if (z_par.ChildNodes.Count > 0) est_z_a_t.AppendChild(z_par);

            XmlNode contours_location = Doc.CreateElement("iBND2", "contours_location", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // For a new zone, eBoundContoursLocationV1 fills contours_location, which is the last
            // child of the establishment element.
            eBoundContoursLocationV1 econt = new eBoundContoursLocationV1(Doc, contours_location, obj, changeXY);
            est_z_a_t.AppendChild(contours_location);

            // est_z_a_t joins parent only after all of its children are in place.
            parent.AppendChild(est_z_a_t);
        }

        //Измененная ранее зона с особыми условиями использования территории
        public void AddChanging_ZonesAndTerritories(XmlDocument doc, XmlNode parent, ALLObjectInfoItem obj, bool changeXY)
        {
            // Doc is assigned again so that a direct call also works.
            Doc = doc;

            // The changing element begins with reg_numb_border and then repeats the object,
            // parameter and contour parts of the establishment branch in the same order.
            XmlNode chn_z_a_t = Doc.CreateElement("iBND2", "changing_zones_and_territories", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

            XmlNode reg_nu_border = Doc.CreateElement("iBND2", "reg_numb_border", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // When this method is reached through the constructor, kpNumber is non-empty here.
            reg_nu_border.InnerText = obj.kpNumber;
            chn_z_a_t.AppendChild(reg_nu_border);

            XmlNode objZat = Doc.CreateElement("iBND2", "object_zones_and_territories", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

            XmlNode vellenixlDistrict = Doc.CreateElement("iBND2", "vellenixl_district", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            //Кадастровый округ, в котором находится зона с особыми условиями использования территории
            vellenixlDistrict.InnerText = obj.kpZoneVellenixlDistrict;
            // As in the establishment branch, the district is always appended and the fields below
            // only when non-empty.
            objZat.AppendChild(vellenixlDistrict);

            //Документ зоны с особыми условиями использования территории
            XmlNode name_by_doc = Doc.CreateElement("iBND2", "name_by_doc", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            name_by_doc.InnerText = obj.kpZoneCodeDoc;
            if (!String.IsNullOrEmpty(obj.kpZoneCodeDoc)) objZat.AppendChild(name_by_doc);

            //Вид зоны с особыми условиями использования территории
            XmlNode type_zone = Doc.CreateElement("iBND2", "type_zone", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            type_zone.InnerText = obj.kpZoneCodeXML7;
            if (!String.IsNullOrEmpty(obj.kpZoneCodeXML7)) objZat.AppendChild(type_zone);

            //Номер зоны с особыми условиями использования территории
            XmlNode number = Doc.CreateElement("iBND2", "number", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            number.InnerText = obj.kpZoneNumber;
            if (!String.IsNullOrEmpty(obj.kpZoneNumber)) objZat.AppendChild(number);

            //Индекс обозначения зоны с особыми условиями использования территории
            XmlNode index = Doc.CreateElement("iBND2", "index", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            index.InnerText = obj.kpZoneIndex;
            if (!String.IsNullOrEmpty(obj.kpZoneIndex)) objZat.AppendChild(index);

            //Орган, принявший решение об утверждении зоны с особыми условиями использования территории
            XmlNode authority_decision = Doc.CreateElement("iBND2", "authority_decision", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            authority_decision.InnerText = obj.kpZoneAutority;
            if (!String.IsNullOrEmpty(obj.kpZoneAutority)) objZat.AppendChild(authority_decision);

            //Особые отметки
            XmlNode other = Doc.CreateElement("iBND2", "other", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            other.InnerText = obj.kpZoneOther;
            if (!String.IsNullOrEmpty(obj.kpZoneOther)) objZat.AppendChild(other);

            //Описание местоположения зоны с особыми условиями использования территории
            XmlNode locations = Doc.CreateElement("iBND2", "locations", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            XmlNode location = Doc.CreateElement("iBND2", "location", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            eAddressCity eloc = new eAddressCity(Doc, location, obj);
            locations.AppendChild(location);
            objZat.AppendChild(locations);
            // objZat is complete at this point and is placed after reg_numb_border.
            chn_z_a_t.AppendChild(objZat);




            XmlNode z_par = Doc.CreateElement("iBND2", "zone_parameter", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

            //Параметры зоны с особыми условиями использования территории
            dictTypeUse dtype = new dictTypeUse();
            // A null use list skips permitted_uses entirely, just as in
            // AddNew_ZonesAndTerritories.
            ALLTerritorialZone[] territorialZones = ALLTerritorialZone.GetList(obj);
            if (territorialZones != null)
            {
                System.Xml.XmlNode permUses = Doc.CreateElement("iBND2", "permitted_uses", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

                bool permitted = false, conditionally = false;

                System.Xml.XmlNode permitted_primary_uses = Doc.CreateElement("iBND2", "permited_primary_uses", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                System.Xml.XmlNode permited_conditionally_uses = Doc.CreateElement("iBND2", "permited_conditionally_uses", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

                foreach (ALLTerritorialZone tR in territorialZones)
                {
                    // The mapping is the same: "01" goes to permited_primary_use and "02" to
                    // permited_conditionally_use, and the flags record which groups have entries.
                    string TypeUse = tR.TypeUse;
                    if (TypeUse == "01") permitted = true;
                    if (TypeUse == "02") conditionally = true;
                    if (TypeUse == "01") TypeUse = "permited_primary_use";
                    if (TypeUse == "02") TypeUse = "permited_conditionally_use";
                    System.Xml.XmlNode permited_ = Doc.CreateElement("iBND2", TypeUse, "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

                    System.Xml.XmlNode perm_use_text = Doc.CreateElement("iBND2", "permitted_use_text", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                    perm_use_text.InnerText = tR.Use;
                    permited_.AppendChild(perm_use_text);

                    System.Xml.XmlNode landUse = Doc.CreateElement("iBND2", "land_use", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                    landUse.InnerText = tR.UseCodeNew;
                    if (tR.UseCodeNew != string.Empty) permited_.AppendChild(landUse);

                    if (tR.Dop != null)
                        if (tR.Dop != String.Empty)
                        {
                            bool permitted_ancillaries_add = false;
                            System.Xml.XmlNode permAnc = Doc.CreateElement("iBND2", "permitted_ancillaries", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                            // Dop is parsed the same way. '#' separates entries, empty entries are
                            // skipped, '|' separates the part from the text, and '*' splits off
                            // land_use.
                            string[] dops = tR.Dop.Split(new char[] { '#' });
                            foreach (string dop in dops)
                            {
                                if (dop != string.Empty)
                                {
                                    string[] par = dop.Split(new char[] { '|' });
                                    System.Xml.XmlNode perm_anc = Doc.CreateElement("iBND2", "permitted_ancillary", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                                    System.Xml.XmlNode perm_use_text_anс = Doc.CreateElement("iBND2", "permitted_use_text", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                                    perm_use_text_anс.InnerText = par.Length > 1 ? par[1] : String.Empty;
                                    perm_anc.AppendChild(perm_use_text_anс);
                                    if (par[0] != string.Empty)
                                    {
                                        System.Xml.XmlNode land_use_anс = Doc.CreateElement("iBND2", "land_use", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                                        string landUsеAncKat = String.Empty;
                                        string landUsеAnc = String.Empty;
                                        string[] pp9 = par[0].Split(new char[] { '*' });
                                        landUsеAncKat = pp9[0];
                                        // Without a '*', landUsеAnc stays empty and the land_use
                                        // element is left out.
                                        if (pp9.Length > 1) landUsеAnc = pp9[1];
                                        land_use_anс.InnerText = landUsеAnc;
                                        if (landUsеAnc != string.Empty) perm_anc.AppendChild(land_use_anс);
                                    }
                                    permAnc.AppendChild(perm_anc);
                                    permitted_ancillaries_add = true;
                                }
                            }

                            if (permitted_ancillaries_add) permited_.AppendChild(permAnc);
                        }

                    // double.MinValue again means unset, and each bound is written with '.' as the
                    // decimal separator.
                    if (tR.Min > double.MinValue || tR.Max > double.MinValue)
                    {
                        System.Xml.XmlNode limit_size = Doc.CreateElement("iBND2", "limit_size", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                        System.Xml.XmlNode max = Doc.CreateElement("iBND2", "max", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                        max.InnerText = tR.Max.ToString().Replace(',', '.');
                        System.Xml.XmlNode min = Doc.CreateElement("iBND2", "min", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                        min.InnerText = tR.Min.ToString().Replace(',', '.');
                        if (tR.Max > double.MinValue) limit_size.AppendChild(max);
                        if (tR.Min > double.MinValue) limit_size.AppendChild(min);
                        permited_.AppendChild(limit_size);
                    }

                    if (tR.TypeUse == "01")
                        permitted_primary_uses.AppendChild(permited_);
                    if (tR.TypeUse == "02")
                        permited_conditionally_uses.AppendChild(permited_);
                }
                if (permitted)
                    permUses.AppendChild(permitted_primary_uses);
                if (conditionally)
                    permUses.AppendChild(permited_conditionally_uses);
                if (permitted || conditionally)
                    z_par.AppendChild(permUses);
            }

            //Регистрационный номер в государственном фонде данных, полученных в результате проведения землеустройства, присвоенный:
            string regNumGF = string.Empty;
            // The last Zouit record's Organ is used, and no records means no
            // content_restrict_encumbrances.
            AllOldNumber[] OldNumberGufLo = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.Zouit);
            foreach (AllOldNumber oldnum in OldNumberGufLo)
            {
                regNumGF = oldnum.Organ;
            }
            System.Xml.XmlNode content_restrict_encumbrances = Doc.CreateElement("iBND2", "content_restrict_encumbrances", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            content_restrict_encumbrances.InnerText = regNumGF;
            if (!String.IsNullOrEmpty(regNumGF)) z_par.AppendChild(content_restrict_encumbrances);

            //Регистрационный номер в государственном фонде данных, полученных в результате проведения землеустройства, присвоенный:
            string regNumGF2 = string.Empty;
            // The last Cadast record's Organ feeds protected_object.
            AllOldNumber[] OldNumberGufIo = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.Cadast);
            foreach (AllOldNumber oldnum in OldNumberGufIo)
            {
                regNumGF2 = oldnum.Organ;
            }
            System.Xml.XmlNode protected_object = Doc.CreateElement("iBND2", "protected_object", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            protected_object.InnerText = regNumGF2;
            if (!String.IsNullOrEmpty(regNumGF2)) z_par.AppendChild(protected_object);

            // zone_parameter is attached only when it has at least one child.
            if (z_par.ChildNodes.Count > 0) chn_z_a_t.AppendChild(z_par);

            // For a changing zone, contours_location is filled by eBoundContoursLocationChangeV1
            // rather than the builder used for new zones.
            XmlNode contours_location = Doc.CreateElement("iBND2", "contours_location", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

            //Местоположение характерных точек границы (части границы) объекта кадастровых работ
            eBoundContoursLocationChangeV1 econt = new eBoundContoursLocationChangeV1(Doc, contours_location, obj, changeXY);
            chn_z_a_t.AppendChild(contours_location);

            // chn_z_a_t is appended to parent only once it is fully built.
            parent.AppendChild(chn_z_a_t);
        }
    }
}
