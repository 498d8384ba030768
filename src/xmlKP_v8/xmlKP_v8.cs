/*
 * Builds XML fragments for a caller-owned XmlDocument: a Client element for a person or for an
 * organization with its agent, and area blocks for boundary objects. Each class derives from
 * BaseXML and stores the passed document in Doc. eClient6 and eObjectZONE build their result in
 * Node, while eObjectTerritory appends straight into a parent node the caller supplies. The
 * organization constructor can also copy an attorney document file, and a .sig file beside it,
 * into the dest folder. An area above 1,000,000 is divided by 10000 and written as hectares;
 * otherwise the stored strings are written as meters.
 */
using System;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using kiCommonType;

namespace xmlKP_v8
{
    /// <summary>
    /// Both constructors create a Client element with a Date attribute but do not attach it to the
    /// document, so the caller must insert Node where it belongs.
    /// </summary>
    public class eClient6 : BaseXML
    {
        /// <summary>
        /// Зарегистрированное в ЕГРН физическое лицо
        /// </summary>
        public eClient6(XmlDocument doc, string f, string i, string o, DateTime dateend)
        {
            Doc = doc;
            Node = Doc.CreateElement("Client");
            // dateend is written as a year-month-day string; its time part is dropped.
            AddAttribute(Doc, Node, "Date", dateend.ToString("yyyy-MM-dd"), false);
            //---
            XmlNode xn_Person, xn_FamilyName, xn_FirstName, xn_Patronymic;
            xn_Person = Doc.CreateElement("Person");
            // All three name parts share the commons namespace URI with the tns prefix, so they
            // serialize as one namespace.
            xn_FamilyName = Doc.CreateElement("tns", "FamilyName", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
            xn_FamilyName.InnerText = f;
            xn_FirstName = Doc.CreateElement("tns", "FirstName", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
            xn_FirstName.InnerText = i;
            xn_Patronymic = Doc.CreateElement("tns", "Patronymic", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
            xn_Patronymic.InnerText = o;
            xn_Person.AppendChild(xn_FamilyName);
            xn_Person.AppendChild(xn_FirstName);
            // Patronymic is built every time but appended only when o is not the empty string; a
            // null o compares unequal to string.Empty, so it is appended with no text.
            if (o != string.Empty) xn_Person.AppendChild(xn_Patronymic);
            Node.AppendChild(xn_Person);
        }

        /// <summary>
        /// Юридическое лицо, зарегистрированное в ЕГРЮЛ
        /// </summary>
        public eClient6(XmlDocument doc, string name, string f, string i, string o, DateTime dateend, bool orgif, string dolg, long iddoc, ALLFileInfoItem file, string link, string dest)
        {
            Doc = doc;
            Node = Doc.CreateElement("Client");
            AddAttribute(Doc, Node, "Date", dateend.ToString("yyyy-MM-dd"), false);
            //---
            XmlNode xn_UL, xn_Name, xn_Agent, xn_Appointment;
            XmlNode xn_FamilyName, xn_FirstName, xn_Patronymic;
            string nodename = "Organization";
            // orgif picks the wrapper name, Governance when true and Organization otherwise; the
            // child content is the same in both cases.
            if (orgif) nodename = "Governance";
            xn_UL = Doc.CreateElement(nodename);
            xn_Name = Doc.CreateElement("Name");
            xn_Name.InnerText = name;
            xn_UL.AppendChild(xn_Name);
            //---
            xn_Agent = Doc.CreateElement("Agent");
            xn_Appointment = Doc.CreateElement("Appointment");
            xn_Appointment.InnerText = dolg;
            xn_Agent.AppendChild(xn_Appointment);
            xn_FamilyName = Doc.CreateElement("tns", "FamilyName", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
            xn_FamilyName.InnerText = f;
            xn_FirstName = Doc.CreateElement("tns", "FirstName", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
            xn_FirstName.InnerText = i;
            xn_Patronymic = Doc.CreateElement("tns", "Patronymic", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
            xn_Patronymic.InnerText = o;
            xn_Agent.AppendChild(xn_FamilyName);
            xn_Agent.AppendChild(xn_FirstName);
            if (o != string.Empty) xn_Agent.AppendChild(xn_Patronymic);

            // GetDoc finds the attorney document by file and iddoc. The (object) cast makes the
            // null test a reference check that bypasses any == operator on ALLDocInfoItem; when it
            // is null, the whole AttorneyDocument block is skipped.
            ALLDocInfoItem ir_doc = ALLDocInfoItem.GetDoc(file, iddoc);
            if((object)ir_doc != null)
            {
                XmlNode xn_AttorneyDocument;
                xn_AttorneyDocument = Doc.CreateElement("AttorneyDocument");

                XmlNode xn_CodeDocument, xn_Name_doc, xn_Series, xn_Number, xn_Date, xn_IssueOrgan, appl_file;
                xn_CodeDocument = Doc.CreateElement("Docl5", "CodeDocument", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                xn_CodeDocument.InnerText = ir_doc.dpDocTypeCODE;
                xn_AttorneyDocument.AppendChild(xn_CodeDocument);

                xn_Name_doc = Doc.CreateElement("Docl5", "Name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                xn_Name_doc.InnerText = ir_doc.doDocName;
                xn_AttorneyDocument.AppendChild(xn_Name_doc);

                xn_Series = Doc.CreateElement("Docl5", "Series", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                xn_Series.InnerText = ir_doc.doDocSeries;
                // Series is written only when it is neither null nor empty; Number, Date and
                // IssueOrgan are always appended.
                if (ir_doc.doDocSeries != string.Empty && ir_doc.doDocSeries != null)
                    xn_AttorneyDocument.AppendChild(xn_Series);

                xn_Number = Doc.CreateElement("Docl5", "Number", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                xn_Number.InnerText = ir_doc.doDocNum;
                xn_AttorneyDocument.AppendChild(xn_Number);

                xn_Date = Doc.CreateElement("Docl5", "Date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                // Date uses the same year-month-day format as the Client Date attribute.
                xn_Date.InnerText = ir_doc.doDocDate.ToString("yyyy-MM-dd");
                xn_AttorneyDocument.AppendChild(xn_Date);

                xn_IssueOrgan = Doc.CreateElement("Docl5", "IssueOrgan", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                xn_IssueOrgan.InnerText = ir_doc.doIssueOrgName;
                xn_AttorneyDocument.AppendChild(xn_IssueOrgan);

                // AppliedFile is created here but attached only inside the File.Exists branch, so
                // a missing source file leaves the attorney document without an AppliedFile.
                appl_file = Doc.CreateElement("Docl5", "AppliedFile", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                if (File.Exists(link))
                {
                    // The file name is the last backslash-separated segment and the extension is
                    // its last dot segment. For example, link C:\docs\act.v2.pdf with Id 42 gives
                    // lockfile pfile42.pdf. A name with no dot uses the whole name as the
                    // extension, so scan gives pfile42.scan.
                    string[] arrlink = link.Split('\\');
                    string[] arrlinkEXT = arrlink[arrlink.Length - 1].Split('.');
                    string lockfile = "pfile" + ir_doc.Id.ToString() + "." + arrlinkEXT[arrlinkEXT.Length - 1];
                    // When doECP is false, the target keeps the source file name instead of the
                    // pfile<Id> form. If dest already holds a file of that name whose content
                    // differs according to eClient5.SameContent, the Id and an underscore are
                    // prefixed, e.g. 42_act.pdf.
                    if (!ir_doc.doECP)
                    {
                        lockfile = arrlink[arrlink.Length - 1];
                        if (File.Exists(dest + "\\" + lockfile) && !eClient5.SameContent(link, dest + "\\" + lockfile)) lockfile = ir_doc.Id.ToString() + "_" + lockfile;
                        // A signature file next to the source is copied under the final name plus
                        // .sig, but only when it is not already in dest; this happens only in the
                        // non-ECP branch.
                        if (File.Exists(link + ".sig"))
                        {
                            if (!File.Exists(dest + "\\" + lockfile + ".sig"))
                                File.Copy(link + ".sig", dest + "\\" + lockfile + ".sig", true);
                        }
                    }
                    // The main copy is skipped when the target exists. In the ECP case, an
                    // existing pfile<Id> file is kept as it is, even if the source has changed.
                    if (!File.Exists(dest + "\\" + lockfile))
                        File.Copy(link, dest + "\\" + lockfile, true);
                    
                    AddAttribute(Doc, appl_file, "Kind", "01", false);
                    // The Name attribute is a relative path under Requests_GZK_Zone built from the
                    // final lockfile, so it matches the copied file's name in dest.
                    AddAttribute(Doc, appl_file, "Name", "Requests_GZK_Zone\\" + lockfile, false);
                    if (link != string.Empty)
                        xn_AttorneyDocument.AppendChild(appl_file);
                }
                // AttorneyDocument is attached to Agent whenever the document record exists,
                // whether or not a file was referenced.
                xn_Agent.AppendChild(xn_AttorneyDocument);
            }

            xn_UL.AppendChild(xn_Agent);
            Node.AppendChild(xn_UL);
        }
    }

    /// <summary>
    /// Builds an information_registry_boundary element in Node from the first array item only;
    /// arrObj must hold at least one element or the indexing throws.
    /// </summary>
    public class eObjectZONE : BaseXML
    {
        /// <summary>
        /// Объекты реестра границ без координат
        /// </summary>
        public eObjectZONE(XmlDocument doc,string coordGUID, ALLObjectInfoItem[] arrObj, string dest, bool changeXY)
        {
            Doc = doc;
            Node = Doc.CreateElement("iMAP1", "information_registry_boundary", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");

            XmlNode xn_type_boundary, xn_name_land_object, all_border_or_part_border;
            xn_type_boundary = Doc.CreateElement("iMAP1", "type_boundary", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            xn_type_boundary.InnerText = arrObj[0].kpBoundType;
            Node.AppendChild(xn_type_boundary);

            xn_name_land_object = Doc.CreateElement("iMAP1", "name_land_object", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            xn_name_land_object.InnerText = arrObj[0].kpDescription;
            Node.AppendChild(xn_name_land_object);

            all_border_or_part_border = Doc.CreateElement("iMAP1", "all_border_or_part_border", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            // all_border_or_part_border is always written as the fixed text 1.
            all_border_or_part_border.InnerText = "1";
            Node.AppendChild(all_border_or_part_border);
            // No area element is written when kpSquare is zero or negative.
            if (arrObj[0].kpSquare > 0)
            {
                string square_gka = arrObj[0].kpSquareStr;
                string err_square_gka = arrObj[0].kpErrorStr;
                // Above 1,000,000 the value is divided by 10000 and written as hectares. For
                // example, 2,500,000 becomes 250.00. InvariantCulture keeps a dot as the decimal
                // separator whatever the machine's locale is.
                if (arrObj[0].kpSquare > 1000000)
                {
                    square_gka = (arrObj[0].kpSquare / 10000).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
                    err_square_gka = (arrObj[0].kpError / 10000).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
                    
                    XmlNode area,area_hectare, xn_value, xn_inaccuracy;
                    area = Doc.CreateElement("iMAP1", "area", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                    // area holds the text 1 followed by the area_hectare element, so it has mixed
                    // content.
                    area.InnerText = "1";
                    Node.AppendChild(area);
                    area_hectare = Doc.CreateElement("iMAP1", "area_hectare", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                    xn_value = Doc.CreateElement("Are1", "value", "urn://x-artefacts-rosreestr-ru/commons/complex-types/area/1.0.1");
                    xn_value.InnerText = square_gka;
                    xn_inaccuracy = Doc.CreateElement("Are1", "inaccuracy", "urn://x-artefacts-rosreestr-ru/commons/complex-types/area/1.0.1");
                    xn_inaccuracy.InnerText = err_square_gka;
                    area_hectare.AppendChild(xn_value);
                    area_hectare.AppendChild(xn_inaccuracy);
                    area.AppendChild(area_hectare);
                    // area was already appended above; AppendChild first removes a node that is
                    // already in the tree, so Node keeps a single area child and it ends up last.
                    Node.AppendChild(area);
                }
                else
                {
                    // At or below 1,000,000 the preformatted kpSquareStr and kpErrorStr are
                    // written unchanged under area_meter.
                    XmlNode area, area_meter, xn_value, xn_inaccuracy;
                    area = Doc.CreateElement("iMAP1", "area", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                    area.InnerText = "1";
                    Node.AppendChild(area);
                    area_meter = Doc.CreateElement("iMAP1", "area_meter", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                    xn_value = Doc.CreateElement("Are1", "value", "urn://x-artefacts-rosreestr-ru/commons/complex-types/area/1.0.1");
                    xn_value.InnerText = square_gka;
                    xn_inaccuracy = Doc.CreateElement("Are1", "inaccuracy", "urn://x-artefacts-rosreestr-ru/commons/complex-types/area/1.0.1");
                    xn_inaccuracy.InnerText = err_square_gka;
                    area_meter.AppendChild(xn_value);
                    area_meter.AppendChild(xn_inaccuracy);
                    area.AppendChild(area_meter);
                    Node.AppendChild(area);
                }
            }            
        }
    }

    /// <summary>
    /// Unlike the other classes, it never sets Node; every element goes into the caller's
    /// xn_Parent, and only arrObj[0] is read.
    /// </summary>
    public class eObjectTerritory : BaseXML
    {
        /// <summary>
        /// Объекты реестра границ c координатами
        /// </summary>
        public eObjectTerritory(XmlDocument doc,XmlNode xn_Parent, string coordGUID, ALLObjectInfoItem[] arrObj, string dest, bool changeXY)
        {
            Doc = doc;


            // The spatial element is constructed with the same parent before the Area block is
            // built, so its work comes first in the call order.
            eEntity_Spatial6 entspat = new eEntity_Spatial6(Doc, xn_Parent, arrObj[0], coordGUID, changeXY);

            // These strings are used as they are for the meter branch and are replaced only in the
            // hectare branch.
            string square_gka = arrObj[0].kpSquareStr;
            string err_square_gka = arrObj[0].kpErrorStr;
            if (arrObj[0].kpSquare > 0)
            {
                if (arrObj[0].kpSquare > 1000000)
                {
                    square_gka = (arrObj[0].kpSquare / 10000).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
                    err_square_gka = (arrObj[0].kpError / 10000).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
                    XmlNode area,area_hectare,xn_value, xn_Unit, xn_inaccuracy;
                    // These names carry no namespace prefix, and the value element is also named
                    // Area, giving the nested path Area/AreaHectare/Area.
                    area = Doc.CreateElement("Area");
                    area_hectare = Doc.CreateElement("AreaHectare");
                    xn_value = Doc.CreateElement("Area");
                    xn_value.InnerText = square_gka;
                    xn_Unit = Doc.CreateElement("Unit");
                    // The hectare branch writes unit code 059; the meter branch below writes 055,
                    // so Unit always agrees with the chosen wrapper element.
                    xn_Unit.InnerText = "059";
                    xn_inaccuracy = Doc.CreateElement("Inaccuracy");
                    xn_inaccuracy.InnerText = err_square_gka;
                    area_hectare.AppendChild(xn_value);
                    area_hectare.AppendChild(xn_Unit);
                    area_hectare.AppendChild(xn_inaccuracy);
                    area.AppendChild(area_hectare);
                    xn_Parent.AppendChild(area);
                }
                else
                {
                    // This mirrors the hectare branch but keeps the original strings and uses
                    // AreaMeter.
                    XmlNode area, area_meter, xn_value, xn_Unit, xn_inaccuracy;
                    area = Doc.CreateElement("Area");
                    area_meter = Doc.CreateElement("AreaMeter");
                    xn_value = Doc.CreateElement("Area");
                    xn_value.InnerText = square_gka;
                    xn_Unit = Doc.CreateElement("Unit");
                    xn_Unit.InnerText = "055";
                    xn_inaccuracy = Doc.CreateElement("Inaccuracy");
                    xn_inaccuracy.InnerText = err_square_gka;
                    area_meter.AppendChild(xn_value);
                    area_meter.AppendChild(xn_Unit);
                    area_meter.AppendChild(xn_inaccuracy);
                    area.AppendChild(area_meter);
                    // The Area block is appended to xn_Parent after whatever the spatial
                    // constructor added there.
                    xn_Parent.AppendChild(area);

                }

            }
        }
    }


}
