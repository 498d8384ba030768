/*
 * Writes the iBND2 elements of the interact-entry-boundaries 2.0.1 schema for parcels and zones.
 * The constructor wraps a surveying_project element around what AddNew_Surveying_Project builds,
 * so the whole object array ends up in one establishment_surveying_project. That method sorts each
 * object into forming_parcels or modify_parcels and writes its area, permitted use, contours and
 * parts, pulling extra data from ALLObjectPMDop and GetPartList. AddChanging_ZonesAndTerritories
 * is a separate public entry for one zone object, writing its identifying fields, permitted uses
 * from ALLTerritorialZone, texts from AllOldNumber records and changed contours. Each method sets
 * Doc first and attaches what it built to its parent last.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using kiCommonType;

namespace xmlKP_v7
{
    public class eSurveying_Project : BaseXML
    {
        /// <summary>
        /// objs must hold at least one item, because the quarter number is read from objs[0].
        /// changeXY is only passed on to the contour writers.
        /// </summary>
        public eSurveying_Project(XmlDocument doc, XmlNode parent, ALLObjectInfoItem[] objs, bool changeXY)
        {
            Doc = doc;
            Node = Doc.CreateElement("iBND2", "surveying_project", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

            // AddNew_Surveying_Project writes into Node, which is attached to parent only after it
            // returns.
            AddNew_Surveying_Project(doc, Node, objs, changeXY);
            
            parent.AppendChild(Node);
        }

        /// <summary>
        /// Builds establishment_surveying_project with quarter_cad_number first, then
        /// forming_parcels, then modify_parcels, whatever order the objects arrive in. Every object
        /// lands in exactly one of the two containers, so a non-empty objs always yields at least
        /// one container.
        /// </summary>
        public void AddNew_Surveying_Project(XmlDocument doc, XmlNode parent, ALLObjectInfoItem[] objs, bool changeXY)
        {
            Doc = doc;

            XmlNode establishment = Doc.CreateElement("iBND2", "establishment_surveying_project", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // An empty objs array makes objs[0] throw IndexOutOfRangeException before anything is
            // attached to parent.
            XmlNode str = Doc.CreateElement("iBND2", "quarter_cad_number", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // The quarter vellenixl number comes from the first object only, so all objects are
            // expected to lie in the same vellenixl block.
            str.InnerText = objs[0].zuVellenixlBlock;
            establishment.AppendChild(str);

            // Both containers stay detached while the loop runs, so an empty one can be left out
            // at the end.
            XmlNode forming_parcels = Doc.CreateElement("iBND2", "forming_parcels", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            XmlNode modify_parcels = Doc.CreateElement("iBND2", "modify_parcels", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                      
            foreach (ALLObjectInfoItem obj in objs)
            {
                // The oksVellenixlNumberCheckNew flag splits objects: set means a parcel being
                // formed, written with a nominal number; clear means an existing parcel written
                // with its vellenixl number.
                if (obj.oksVellenixlNumberCheckNew)
                {
                    // Children of a forming parcel, in order: nominal_number, subtype, area,
                    // permitted_use_grad_reg and zu_contours_location. An optional common_use and
                    // an optional object_parts follow.
                    XmlNode forming_parcel = Doc.CreateElement("iBND2", "forming_parcel", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

                    XmlNode nominal_number = Doc.CreateElement("iBND2", "nominal_number", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                    // The same zuVellenixlNumber field feeds cad_number in the other branch. Only
                    // the flag decides which element name it is written under.
                    nominal_number.InnerText = obj.zuVellenixlNumber;
                    forming_parcel.AppendChild(nominal_number);

                    XmlNode subtype = Doc.CreateElement("iBND2", "subtype", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                    // Both branches take subtype from zuNameCode.
                    subtype.InnerText = obj.zuNameCode;
                    forming_parcel.AppendChild(subtype);

                    XmlNode area = Doc.CreateElement("iBND2", "area", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                    // The value and inaccuracy children belong to the Are1 area namespace, not to
                    // iBND2.
                    XmlNode value = Doc.CreateElement("Are1", "value", "urn://x-artefacts-rosreestr-ru/commons/complex-types/area/1.0.1");
                    value.InnerText = obj.zuSquareStr;
                    area.AppendChild(value);
                    XmlNode error = Doc.CreateElement("Are1", "inaccuracy", "urn://x-artefacts-rosreestr-ru/commons/complex-types/area/1.0.1");
                    error.InnerText = obj.zuErrorSquareStr;
                    // value is always written, even when zuSquareStr is empty, while inaccuracy is
                    // written only when present. Example: zuSquareStr "1200" with zuErrorSquareStr
                    // "" gives an area holding just value 1200.
                    if (!String.IsNullOrEmpty(obj.zuErrorSquareStr)) area.AppendChild(error);
                    forming_parcel.AppendChild(area);

                    XmlNode use = Doc.CreateElement("iBND2", "permitted_use_grad_reg", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                    XmlNode permis_use = Doc.CreateElement("iBND2", "permitted_use_text", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                    // New parcels take zuPermisUse as it is, with no fallback. The modify branch
                    // falls back to zuUtilizationByDoc.
                    permis_use.InnerText = obj.zuPermisUse;
                    use.AppendChild(permis_use);
                    XmlNode utilization_code = Doc.CreateElement("iBND2", "land_use", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                    utilization_code.InnerText = obj.zuUtilizationCode;
                    // land_use is optional and follows permitted_use_text inside the same
                    // permitted_use_grad_reg element.
                    if (!String.IsNullOrEmpty(obj.zuUtilizationCode)) use.AppendChild(utilization_code);
                    forming_parcel.AppendChild(use);

                    XmlNode location = Doc.CreateElement("iBND2", "zu_contours_location", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                    // The contour writer fills the still-detached zu_contours_location element,
                    // which is attached right after.
                    new eBoundContoursLocationV1(Doc, location, obj, changeXY);
                    forming_parcel.AppendChild(location);

                    // One extra record is looked up per object by its Id. A null result simply
                    // means no common_use element is written.
                    ALLObjectPMDop pmDop = ALLObjectPMDop.GetList(obj.Id);

                    // Only refType "1" or "2" produces common_use. Any other value, null included,
                    // writes nothing here.
                    if (pmDop != null)
                        if (pmDop.refType == "1" || pmDop.refType == "2")
                        {
                            XmlNode commonUse = Doc.CreateElement("iBND2", "common_use", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

                            // The two tests exclude each other, so common_use always holds exactly
                            // one child. refType "1" gives territory_common_use and "2" gives
                            // property_common_use, each with the text true.
                            if (pmDop.refType == "1")
                            {
                                XmlNode territoryCommonUse = Doc.CreateElement("iBND2", "territory_common_use", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                                territoryCommonUse.InnerText = "true";
                                commonUse.AppendChild(territoryCommonUse);
                            }
                            if (pmDop.refType == "2")
                            {
                                XmlNode propertyCommonUse = Doc.CreateElement("iBND2", "property_common_use", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                                propertyCommonUse.InnerText = "true";
                                commonUse.AppendChild(propertyCommonUse);
                            }
                            forming_parcel.AppendChild(commonUse);
                        }

                    ALLObjPartInfoItem[] parts = obj.GetPartList();
                    // object_parts is written only when the object has at least one part. An empty
                    // list leaves it out.
                    if (parts.Length != 0)
                    {
                        XmlNode parts_tag = Doc.CreateElement("iBND2", "object_parts", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

                        foreach (ALLObjPartInfoItem part in parts)
                        {
                            XmlNode part_tag = Doc.CreateElement("iBND2", "object_part", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

                            // Parts of a forming parcel are always tagged definition_part,
                            // whatever part.partIsNew says.
                            XmlNode definition_part = Doc.CreateElement("iBND2", "definition_part", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                            definition_part.InnerText = part.partNumberRecord;
                            part_tag.AppendChild(definition_part);
                            XmlNode part_area = Doc.CreateElement("iBND2", "area", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                            XmlNode part_value = Doc.CreateElement("Are1", "value", "urn://x-artefacts-rosreestr-ru/commons/complex-types/area/1.0.1");
                            part_value.InnerText = part.dopSquareStr;
                            part_area.AppendChild(part_value);
                            XmlNode part_inaccuracy = Doc.CreateElement("Are1", "inaccuracy", "urn://x-artefacts-rosreestr-ru/commons/complex-types/area/1.0.1");
                            part_inaccuracy.InnerText = part.dopInaccuracyStr;
                            // As with the parcel area, a part's inaccuracy is appended only when
                            // dopInaccuracyStr is non-empty.
                            if (!String.IsNullOrEmpty(part.dopInaccuracyStr)) part_area.AppendChild(part_inaccuracy);
                            part_tag.AppendChild(part_area);

                            parts_tag.AppendChild(part_tag);
                        }

                        forming_parcel.AppendChild(parts_tag);
                    }


                    // Forming parcels keep the input order of objs among themselves.
                    forming_parcels.AppendChild(forming_parcel);

                }
                else
                {
                    // Children of an existing parcel, in order: cad_number, optional
                    // common_land_cad_number, subtype, area and permitted_use_grad_reg. An
                    // optional zu_contours_location and an optional object_parts follow.
                    XmlNode modify_parcel = Doc.CreateElement("iBND2", "modify_parcel", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
    
                    XmlNode cad_number = Doc.CreateElement("iBND2", "cad_number", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                    cad_number.InnerText = obj.zuVellenixlNumber;

                    modify_parcel.AppendChild(cad_number);
                    // Only parcels entered into a planning or surveying document also carry the
                    // vellenixl number of their common-land parent.
                    if (obj.zuName == ALLZUName.EntryParcelInDPT || obj.zuName == ALLZUName.EntryParcelInMPT)
                    {
                        XmlNode commonLandCadNumber = Doc.CreateElement("iBND2", "common_land_cad_number", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                        // zuVellenixlNumberParent is not checked for emptiness. The element is
                        // written whenever the zuName test passes.
                        commonLandCadNumber.InnerText = obj.zuVellenixlNumberParent;
                        modify_parcel.AppendChild(commonLandCadNumber);
                    }

                    XmlNode subtype = Doc.CreateElement("iBND2", "subtype", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                    subtype.InnerText = obj.zuNameCode;
                    modify_parcel.AppendChild(subtype);            

                    XmlNode area = Doc.CreateElement("iBND2", "area", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                    XmlNode value = Doc.CreateElement("Are1", "value", "urn://x-artefacts-rosreestr-ru/commons/complex-types/area/1.0.1");
                    value.InnerText = obj.zuSquareStr;
                    area.AppendChild(value);
                    XmlNode error = Doc.CreateElement("Are1", "inaccuracy", "urn://x-artefacts-rosreestr-ru/commons/complex-types/area/1.0.1");
                    error.InnerText = obj.zuErrorSquareStr;
                    if (!String.IsNullOrEmpty(obj.zuErrorSquareStr)) area.AppendChild(error);
                    modify_parcel.AppendChild(area);

                    XmlNode use = Doc.CreateElement("iBND2", "permitted_use_grad_reg", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                    XmlNode permis_use = Doc.CreateElement("iBND2", "permitted_use_text", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                    // Falls back to zuUtilizationByDoc when zuPermisUse is null or empty. Example:
                    // zuPermisUse "" with zuUtilizationByDoc "Gardening" writes Gardening.
                    // zuPermisUse "Housing" writes Housing whatever the other field holds.
                    permis_use.InnerText = String.IsNullOrEmpty(obj.zuPermisUse) ? obj.zuUtilizationByDoc : obj.zuPermisUse;
                    use.AppendChild(permis_use);
                    XmlNode utilization_code = Doc.CreateElement("iBND2", "land_use", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                    utilization_code.InnerText = obj.zuUtilizationCode;
                    if (!String.IsNullOrEmpty(obj.zuUtilizationCode)) use.AppendChild(utilization_code);
                    modify_parcel.AppendChild(use);

                    XmlNode location = Doc.CreateElement("iBND2", "zu_contours_location", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                    new eBoundContoursLocationV1(Doc, location, obj, changeXY);
                    // The contour writer still runs on the detached element. For
                    // EntryConstructionOnAreaUse the result is not attached, so that parcel has no
                    // zu_contours_location.
                    if (obj.zuName != ALLZUName.EntryConstructionOnAreaUse) modify_parcel.AppendChild(location);

                    ALLObjPartInfoItem[] parts = obj.GetPartList();
                    if (parts.Length != 0)
                    {
                        XmlNode parts_tag = Doc.CreateElement("iBND2", "object_parts", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

                        foreach (ALLObjPartInfoItem part in parts)
                        {
                            XmlNode part_tag = Doc.CreateElement("iBND2", "object_part", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

                            // Here the element name follows each part: partIsNew true gives
                            // definition_part and false gives part_number, both holding
                            // partNumberRecord.
                            XmlNode partNumber = Doc.CreateElement("iBND2", (part.partIsNew ? "definition_part" : "part_number"), "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                            partNumber.InnerText = part.partNumberRecord;
                            part_tag.AppendChild(partNumber);
                            XmlNode part_area = Doc.CreateElement("iBND2", "area", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                            XmlNode part_value = Doc.CreateElement("Are1", "value", "urn://x-artefacts-rosreestr-ru/commons/complex-types/area/1.0.1");
                            part_value.InnerText = part.dopSquareStr;
                            part_area.AppendChild(part_value);
                            XmlNode part_inaccuracy = Doc.CreateElement("Are1", "inaccuracy", "urn://x-artefacts-rosreestr-ru/commons/complex-types/area/1.0.1");
                            part_inaccuracy.InnerText = part.dopInaccuracyStr;
                            if (!String.IsNullOrEmpty(part.dopInaccuracyStr)) part_area.AppendChild(part_inaccuracy);
                            part_tag.AppendChild(part_area);

                            parts_tag.AppendChild(part_tag);
                        }

                        modify_parcel.AppendChild(parts_tag);
                    }

                    
                    // Existing parcels likewise keep their input order inside modify_parcels.
                    modify_parcels.AppendChild(modify_parcel);
                }
            }

            // Example: three objects all flagged new give forming_parcels with three children and
            // no modify_parcels element at all.
            if (forming_parcels.ChildNodes.Count > 0) establishment.AppendChild(forming_parcels);
            if (modify_parcels.ChildNodes.Count > 0) establishment.AppendChild(modify_parcels);
            parent.AppendChild(establishment);
        }

        /// <summary>
        /// Writes one changing_zones_and_territories element for a single zone object under the
        /// given parent; the constructor does not call this method. Children, in order:
        /// reg_numb_border, object_zones_and_territories, optional zone_parameter,
        /// contours_location.
        /// </summary>
        public void AddChanging_ZonesAndTerritories(XmlDocument doc, XmlNode parent, ALLObjectInfoItem obj, bool changeXY)
        {
            Doc = doc;

            XmlNode changing = Doc.CreateElement("iBND2", "changing_zones_and_territories", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            XmlNode reg_numb_border = Doc.CreateElement("iBND2", "reg_numb_border", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // reg_numb_border is written from kpNumber with no emptiness check.
            reg_numb_border.InnerText = obj.kpNumber;
            changing.AppendChild(reg_numb_border);

            XmlNode object_zones_and_territories = Doc.CreateElement("iBND2", "object_zones_and_territories", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            XmlNode vellenixlDistrict = Doc.CreateElement("iBND2", "vellenixl_district", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // vellenixl_district is the only identifying field here written without an emptiness
            // check.
            vellenixlDistrict.InnerText = obj.kpZoneVellenixlDistrict;
            object_zones_and_territories.AppendChild(vellenixlDistrict);
            XmlNode name_by_doc = Doc.CreateElement("iBND2", "name_by_doc", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            name_by_doc.InnerText = obj.kpZoneCodeDoc;
            // Each descriptive field after vellenixl_district is optional and appended only if its
            // source string is non-empty, keeping their fixed order.
            if (!String.IsNullOrEmpty(obj.kpZoneCodeDoc)) object_zones_and_territories.AppendChild(name_by_doc);
            // Example: with only kpZoneNumber set among the optional fields,
            // object_zones_and_territories holds vellenixl_district, number and locations.
            XmlNode type_zone = Doc.CreateElement("iBND2", "type_zone", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            type_zone.InnerText = obj.kpZoneCodeXML7;
            if (!String.IsNullOrEmpty(obj.kpZoneCodeXML7)) object_zones_and_territories.AppendChild(type_zone);
            XmlNode number = Doc.CreateElement("iBND2", "number", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            number.InnerText = obj.kpZoneNumber;
            if (!String.IsNullOrEmpty(obj.kpZoneNumber)) object_zones_and_territories.AppendChild(number);
            XmlNode index = Doc.CreateElement("iBND2", "index", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            index.InnerText = obj.kpZoneIndex;
            if (!String.IsNullOrEmpty(obj.kpZoneIndex)) object_zones_and_territories.AppendChild(index);
            XmlNode authorityDecision = Doc.CreateElement("iBND2", "authority_decision", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            authorityDecision.InnerText = obj.kpZoneAutority;
            if (!String.IsNullOrEmpty(obj.kpZoneAutority)) object_zones_and_territories.AppendChild(authorityDecision);
            XmlNode authorityOther = Doc.CreateElement("iBND2", "other", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            authorityOther.InnerText = obj.kpZoneOther;
            if (!String.IsNullOrEmpty(obj.kpZoneOther)) object_zones_and_territories.AppendChild(authorityOther);

            // locations wraps exactly one location, which eAddressCity fills before it is
            // attached.
            XmlNode location = Doc.CreateElement("iBND2", "locations", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            XmlNode location1 = Doc.CreateElement("iBND2", "location", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            new eAddressCity(Doc, location1, obj);
            location.AppendChild(location1);
            object_zones_and_territories.AppendChild(location);



            changing.AppendChild(object_zones_and_territories);

            // zone_parameter gathers up to three optional children, in this order: permitted_uses,
            // content_restrict_encumbrances, protected_object.
            XmlNode zone_parameter = Doc.CreateElement("iBND2", "zone_parameter", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

            dictTypeUse typeUse = new dictTypeUse();
            // A null list skips the permitted-uses block entirely. An empty list sets neither
            // flag, so nothing is added either.
            ALLTerritorialZone[] uses = ALLTerritorialZone.GetList(obj);
            if (uses != null)
            {
                XmlNode permited_uses = Doc.CreateElement("iBND2", "permitted_uses", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                // The flags record whether any "01" or "02" entry was seen, so an empty group
                // element is never attached.
                bool primary = false;
                bool conditionary = false;

                XmlNode permited_primary_uses = Doc.CreateElement("iBND2", "permited_primary_uses", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                XmlNode permited_conditionally_uses = Doc.CreateElement("iBND2", "permited_conditionally_uses", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

                foreach (ALLTerritorialZone use in uses)
                {
                    // TypeUse "01" maps to the element name permited_primary_use and "02" to
                    // permited_conditionally_use.
                    string useNode = use.TypeUse;
                    if (useNode == "01") primary = true;
                    if (useNode == "02") conditionary = true;
                    if (useNode == "01") useNode = "permited_primary_use";
                    if (useNode == "02") useNode = "permited_conditionally_use";


                    XmlNode permited_use = Doc.CreateElement("iBND2", useNode, "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

                    XmlNode permitted_use_text = Doc.CreateElement("iBND2", "permitted_use_text", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                    permitted_use_text.InnerText = use.Use;
                    permited_use.AppendChild(permitted_use_text);

                    XmlNode land_use = Doc.CreateElement("iBND2", "land_use", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                    land_use.InnerText = use.UseCodeNew;
                    if (use.UseCodeNew != String.Empty)
                        permited_use.AppendChild(land_use);

                    // Dop holds ancillary uses as '#'-separated segments shaped first*second|text,
                    // and the second field becomes land_use. Example: "A*B|Garage#" yields one
                    // permitted_ancillary with permitted_use_text Garage and land_use B. The empty
                    // segment after the last '#' is skipped.
                    if(use.Dop!=null)
                        if (use.Dop != String.Empty)
                        {
                            bool isAncillary = false;
                            XmlNode permited_ancillaries = Doc.CreateElement("iBND2", "permitted_ancillaries", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                            string[] ancillaryParts = use.Dop.Split('#');
                            foreach (string part in ancillaryParts)
                            {
                                if (part != String.Empty)
                                {
                                    string[] partParts = part.Split('|');
                                    XmlNode permited_ancillary = Doc.CreateElement("iBND2", "permitted_ancillary", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

                                    XmlNode ancillaryPermitted_use_text = Doc.CreateElement("iBND2", "permitted_use_text", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                                    // A segment without a '|' gets an empty text.
                                    ancillaryPermitted_use_text.InnerText = partParts.Length > 1 ? partParts[1] : String.Empty;
                                    permited_ancillary.AppendChild(ancillaryPermitted_use_text);
                                    // The part before '|' is split on '*', and only the piece
                                    // after the first '*' becomes land_use. "A|Garage" or
                                    // "A*|Garage" writes no land_use, and "A*B*C|x" writes B.
                                    if (partParts[0]!= String.Empty)
                                    {
                                        XmlNode ancillaryPlant_use = Doc.CreateElement("iBND2", "land_use", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                                        string codeForUse = String.Empty;
                                        string OKSOCode = String.Empty;
                                        string[] subpartParts = partParts[0].Split('*');
                                        codeForUse = subpartParts[0];
                                        if (subpartParts.Length > 1) OKSOCode = subpartParts[1];
                                        ancillaryPlant_use.InnerText = OKSOCode;
                                        if (OKSOCode != String.Empty) permited_ancillary.AppendChild(ancillaryPlant_use);
                                    }
                                    permited_ancillaries.AppendChild(permited_ancillary);
                                    
                                    isAncillary=true;
                                }
                            }
                            // permitted_ancillaries is attached only when at least one non-empty
                            // segment was found, so a Dop of just "#" adds nothing.
                            if (isAncillary)
                                permited_use.AppendChild(permited_ancillaries);
                        }



                    // Double.MinValue marks Min or Max as unset, and limit_size appears when
                    // either one is set. Example: Min unset and Max 2500 give a limit_size holding
                    // only max 2500.
                    if (use.Min > Double.MinValue || use.Max > Double.MinValue)
                    {
                        XmlNode limit_size = Doc.CreateElement("iBND2", "limit_size", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                        XmlNode extreme_size = Doc.CreateElement("iBND2", "max", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                        // ToString follows the current culture, so a comma decimal separator is
                        // turned into a dot: 0,25 becomes 0.25.
                        extreme_size.InnerText = use.Max.ToString().Replace(',', '.');
                        XmlNode extreme_size1 = Doc.CreateElement("iBND2", "min", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                        extreme_size1.InnerText = use.Min.ToString().Replace(',', '.');
                        // max is appended before min whenever both are present.
                        if (use.Max > Double.MinValue) limit_size.AppendChild(extreme_size);
                        if (use.Min > Double.MinValue) limit_size.AppendChild(extreme_size1);
                        permited_use.AppendChild(limit_size);
                    }

                    // Each use is routed by its original TypeUse into the primary or the
                    // conditional group.
                    if (use.TypeUse == "01") permited_primary_uses.AppendChild(permited_use);
                    if (use.TypeUse == "02") permited_conditionally_uses.AppendChild(permited_use);
                }
                // Primary uses always come before conditional ones inside permitted_uses, whatever
                // order GetList returns them in.
                if (primary) permited_uses.AppendChild(permited_primary_uses);
                if (conditionary) permited_uses.AppendChild(permited_conditionally_uses);

                // The non-short-circuit | gives the same result as || here, since both operands
                // are plain bools.
                if (primary | conditionary)
                    zone_parameter.AppendChild(permited_uses);
            }


            string content = String.Empty;
            // Only the last record's Organ survives the loop. Example: records with Organ "X" then
            // "Y" leave content as "Y". No records leave it empty, and the element is then
            // dropped.
            AllOldNumber[] nums = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.pdf_Zone);
            foreach (AllOldNumber onum in nums)
            {
                content = onum.Organ;
            }
            XmlNode content_restrict_encumbrances = Doc.CreateElement("iBND2", "content_restrict_encumbrances", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            content_restrict_encumbrances.InnerText = content;
            if (!String.IsNullOrEmpty(content)) zone_parameter.AppendChild(content_restrict_encumbrances);
            
            string nameObjectTerrBorder = String.Empty;
            // The same last-record rule applies here, reading records of type pdf_Object for the
            // protected_object text.
            AllOldNumber[] numsObj = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.pdf_Object);
            foreach (AllOldNumber onum in numsObj)
            {
                nameObjectTerrBorder = onum.Organ;
            }
            XmlNode protId = Doc.CreateElement("iBND2", "protected_object", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            protId.InnerText = nameObjectTerrBorder;
            if (!String.IsNullOrEmpty(nameObjectTerrBorder)) zone_parameter.AppendChild(protId);

            // zone_parameter is left out when none of its three optional parts was written.
            if (zone_parameter.ChildNodes.Count > 0) changing.AppendChild(zone_parameter);

            XmlNode contours_location = Doc.CreateElement("iBND2", "contours_location", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // Contours use the change variant of the contour writer, and contours_location is
            // always the last child of changing.
            new eBoundContoursLocationChangeV1(Doc, contours_location, obj, changeXY);
            changing.AppendChild(contours_location);

            parent.AppendChild(changing);

        }

    }
}
