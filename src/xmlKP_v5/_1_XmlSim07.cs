/*
 * Builds XML fragments for a zone description: the zone boundary geometry, the client who submits
 * it, and the zone object itself with its address, usage rules, boundary and area. Each class
 * derives from BaseXML, stores the target XmlDocument in Doc and builds its root element in Node.
 * eEntity_Spatial6 attaches its node to the Parent it is given, while the eClient5, eClient6 and
 * eObjectZONE constructors only build Node and leave it to the caller to attach. The two eClient
 * constructors that take an attorney document also copy its file, and any ".sig" companion, into
 * the dest folder. Coordinates and areas are formatted with the current culture and then have
 * commas turned into dots.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Security.Cryptography;
using kiCommonType;
using aldeLia;
using Ionic.Zip;

namespace xmlKP_v5
{
    /// <summary>
    /// Writes one parcel's contours as an EntitySpatial element in two passes over the same contour
    /// list. The first pass writes numbered points grouped into SpatialElement nodes. The second
    /// pass writes Borders entries that refer back to those elements and points by their 1-based
    /// positions.
    /// </summary>
    public class eEntity_Spatial6 : BaseXML
    {
        /// <summary>
        /// Every child element below EntitySpatial is created with the Spa2 prefix in this
        /// namespace; EntitySpatial itself is created without a namespace.
        /// </summary>
        private const string nsSpatial = "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/2.0.1";

        /// <summary>
        /// Returns "-" for null or empty input and the value otherwise, so a Definition element
        /// never has empty text.
        /// </summary>
        public string PB(string value)
        {
            if (value == null) return "-";
            else if (value == string.Empty) return "-";
            else return value;
        }

        /// <summary>
        /// The Borders pass must number elements and points the same way the point pass does,
        /// because Border attributes hold positions, not coordinates; Node is appended to Parent
        /// only after both passes are done.
        /// </summary>
        public eEntity_Spatial6(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj, string GUID, bool changeXY)
        {
            Doc = doc;
            Node = Doc.CreateElement("EntitySpatial");
            AddAttribute(Doc, Node, "EntSys", "Id" + GUID);

            // The same array is walked twice below, so both passes see the contours in the same
            // order.
            geomContourItem[] contourlist = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.ParcelMain, obj.zuVellenixlNumber);

            foreach (geomContourItem contur in contourlist)
            {
                // Point numbering restarts at 1 for every contour, and again after each closing
                // point of an outer contour.
                int j = 1;
                XmlNode spa = Doc.CreateElement("Spa2", "SpatialElement", nsSpatial);
                geomPointItem[] points = contur.Points;
                foreach (geomPointItem point in points)
                {
                    XmlNode su = Doc.CreateElement("Spa2", "SpelementUnit", nsSpatial);
                    AddAttribute(Doc, su, "TypeUnit", "Точка");
                    AddAttribute(Doc, su, "SuNmb", j.ToString());
                    XmlNode ord = Doc.CreateElement("Spa2", "Ordinate", nsSpatial);
                    // With changeXY set, the stored Y goes into the X attribute and the stored X
                    // into Y.
                    if (changeXY)
                    {
                        AddAttribute(Doc, ord, "X", point.pntY.ToString().Replace(',', '.'));
                        AddAttribute(Doc, ord, "Y", point.pntX.ToString().Replace(',', '.'));
                    }
                    else
                    {
                        AddAttribute(Doc, ord, "X", point.pntX.ToString().Replace(',', '.'));
                        AddAttribute(Doc, ord, "Y", point.pntY.ToString().Replace(',', '.'));
                    }
                    AddAttribute(Doc, ord, "NumGeopoint", point.pntNum);
                    // The error is always written with two decimals; for example, 0.1 gives
                    // "0.10".
                    AddAttribute(Doc, ord, "DeltaGeopoint", point.pntError.ToString("0.00").Replace(',', '.'));
                    AddAttributeIfNotEmpty(Doc, ord, "GeopointOpred", point.pntMethod);
                    AddAttributeIfNotEmpty(Doc, ord, "GeopointZacrep", point.pntKindText);
                    su.AppendChild(ord);
                    j += 1;
                    // The current point is appended before the closing check, so the closing point
                    // itself is written before the first point is repeated.
                    spa.AppendChild(su);

                    // замыкающая точка внешнего контура - повторяем первую точку и начинаем новый элемент
                    if ((point.pntStatus & geomPointStatus.Close) == geomPointStatus.Close && contur.cnVidContour == geomContourVid.Outer)
                    {
                        // Clone copies the first SpelementUnit with its Ordinate and its SuNmb
                        // "1". For points A(1), B(2), C(3, Close) the element holds A, B, C and
                        // then A again, four units in all.
                        XmlNode first = spa.FirstChild.Clone();
                        spa.AppendChild(first);
                        Node.AppendChild(spa);
                        j = 1;
                        spa = Doc.CreateElement("Spa2", "SpatialElement", nsSpatial);
                    }
                }
                // An inner (Childern) contour is appended once, after all its points, with no
                // repeated first point. An outer contour is appended only at a Close point, and
                // the empty element created after that point is not appended.
                if (contur.cnVidContour == geomContourVid.Childern)
                {                    
                    Node.AppendChild(spa);
                }
            }

            //2.Borders: контур-часть границы (2 точки)
            XmlNode borders = Doc.CreateElement("Spa2", "Borders", nsSpatial);
            // N_sp tracks which SpatialElement a border belongs to, starting at 1 to match the
            // order in which the first pass appended elements.
            int N_sp = 1;
            foreach (geomContourItem contur in contourlist)
            {
                geomSegmentItem[] seglist = contur.Segments;
                int N_b = 1;
                foreach (geomSegmentItem seg in seglist)
                {
                    XmlNode border = Doc.CreateElement("Spa2", "Border", nsSpatial);
                    AddAttribute(Doc, border, "Spatial", N_sp.ToString());
                    AddAttribute(Doc, border, "Point1", N_b.ToString());
                    // A segment that starts at a Close point links back to point 1 of its element.
                    // For points 1, 2, 3 with 3 closing, the borders are 1→2, 2→3 and 3→1.
                    if ((seg.BegStatus & geomPointStatus.Close) == geomPointStatus.Close) AddAttribute(Doc, border, "Point2", 1.ToString());
                    else
                        AddAttribute(Doc, border, "Point2", (N_b + 1).ToString());

                    N_b += 1;

                    // After the closing segment of an outer contour, the next segment starts a new
                    // SpatialElement, mirroring the reset of j in the point pass.
                    if ((seg.BegStatus & geomPointStatus.Close) == geomPointStatus.Close && contur.cnVidContour == geomContourVid.Outer)
                    {
                        N_sp += 1;
                        N_b = 1;
                    }

                    XmlNode edge = Doc.CreateElement("Spa2", "Edge", nsSpatial);
                    XmlNode def = Doc.CreateElement("Spa2", "Definition", nsSpatial);
                    // An empty or null segment description becomes "-".
                    def.InnerText = PB(seg.segDescr);
                    edge.AppendChild(def);
                    border.AppendChild(edge);
                    borders.AppendChild(border);
                }
                // An inner contour always counts as exactly one element, so the spatial index
                // moves on once the whole contour has been processed.
                if (contur.cnVidContour == geomContourVid.Childern)
                {
                    N_sp += 1;
                    N_b = 1;
                }
            }
            Node.AppendChild(borders);

            // The element is attached only here, so Parent gets the complete element in a single
            // append.
            Parent.AppendChild(Node);
        }

    }

    /// <summary>
    /// Builds a Client element with document fields in the Docl3 prefix of the version 3.1.1
    /// document namespace. Its two constructors cover a private person, and an organization acting
    /// through an agent.
    /// </summary>
    public class eClient5 : BaseXML
    {
        private const string nsCommons = "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1";
        private const string nsDocument = "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1";

        /// <summary>
        /// Date is formatted as yyyy-MM-dd from dateend; the name parts go into tns-prefixed
        /// elements in the commons namespace.
        /// </summary>
        public eClient5(XmlDocument doc, string f, string i, string o, DateTime dateend)
        {
            Doc = doc;
            Node = Doc.CreateElement("Client");
            AddAttribute(Doc, Node, "Date", dateend.ToString("yyyy-MM-dd"));
            XmlNode p = Doc.CreateElement("Person");
            XmlNode fam = Doc.CreateElement("tns", "FamilyName", nsCommons);
            fam.InnerText = f;
            XmlNode name = Doc.CreateElement("tns", "FirstName", nsCommons);
            name.InnerText = i;
            XmlNode name2 = Doc.CreateElement("tns", "Patronymic", nsCommons);
            name2.InnerText = o;
            p.AppendChild(fam);
            p.AppendChild(name);
            // Patronymic is omitted when o is the empty string; FamilyName and FirstName are
            // always written, even when empty.
            if (o != string.Empty) p.AppendChild(name2);
            Node.AppendChild(p);
        }

        /// <summary>
        /// Builds an Organization or Governance element holding Name and an Agent. The Agent
        /// carries the appointment, the name parts and, when the document lookup finds one, an
        /// AttorneyDocument. This constructor writes to the file system when link names an existing
        /// file.
        /// </summary>
        public eClient5(XmlDocument doc, string name, string f, string i, string o, DateTime dateend, bool orgif, string dolg, long iddoc, ALLFileInfoItem file, string link, string dest)
        {
            Doc = doc;
            Node = Doc.CreateElement("Client");
            AddAttribute(Doc, Node, "Date", dateend.ToString("yyyy-MM-dd"));
            string pr = "Organization";
            // orgif picks the element name only; the content built below is the same for both.
            if (orgif) pr = "Governance";
            XmlNode gov = Doc.CreateElement(pr);
            XmlNode p = Doc.CreateElement("Name");
            p.InnerText = name;
            gov.AppendChild(p);
            XmlNode agent = Doc.CreateElement("Agent");
            XmlNode app = Doc.CreateElement("Appointment");
            app.InnerText = dolg;
            agent.AppendChild(app);
            XmlNode fam = Doc.CreateElement("tns", "FamilyName", nsCommons);
            fam.InnerText = f;
            XmlNode firstname = Doc.CreateElement("tns", "FirstName", nsCommons);
            firstname.InnerText = i;
            XmlNode name2 = Doc.CreateElement("tns", "Patronymic", nsCommons);
            name2.InnerText = o;
            agent.AppendChild(fam);
            agent.AppendChild(firstname);
            if (o != string.Empty) agent.AppendChild(name2);


            // When GetDoc returns null, no AttorneyDocument is written and no file is copied.
            ALLDocInfoItem doc1 = ALLDocInfoItem.GetDoc(file, iddoc);
            if (doc1 != null)
            {
                XmlNode ad = Doc.CreateElement("AttorneyDocument");
                XmlNode codedoc = Doc.CreateElement("Docl3", "CodeDocument", nsDocument);
                codedoc.InnerText = doc1.dpDocTypeCODE;
                ad.AppendChild(codedoc);
                XmlNode namedoc = Doc.CreateElement("Docl3", "Name", nsDocument);
                namedoc.InnerText = doc1.doDocName;
                ad.AppendChild(namedoc);
                XmlNode seriesdoc = Doc.CreateElement("Docl3", "Series", nsDocument);
                seriesdoc.InnerText = doc1.doDocSeries;
                // Series is added only when it is neither null nor empty; the other document
                // fields are always added.
                if ((doc1.doDocSeries != string.Empty) & (doc1.doDocSeries != null)) ad.AppendChild(seriesdoc);
                XmlNode numdoc = Doc.CreateElement("Docl3", "Number", nsDocument);
                numdoc.InnerText = doc1.doDocNum;
                ad.AppendChild(numdoc);
                XmlNode datedoc = Doc.CreateElement("Docl3", "Date", nsDocument);
                datedoc.InnerText = doc1.doDocDate.ToString("yyyy-MM-dd");
                ad.AppendChild(datedoc);
                XmlNode orgdoc = Doc.CreateElement("Docl3", "IssueOrgan", nsDocument);
                orgdoc.InnerText = doc1.doIssueOrgName;
                ad.AppendChild(orgdoc);                
                XmlNode appliedfile = Doc.CreateElement("Docl3", "AppliedFile", nsDocument);
                // AppliedFile is added only when the file at link exists; otherwise the
                // AttorneyDocument has no file reference.
                if (File.Exists(link))
                {
                    // The file name is the part after the last backslash, and the extension is the
                    // part after its last dot. For link "C:\in\act.pdf" and Id 42 the default name
                    // is "pfile42.pdf"; a name without a dot uses the whole name as the extension.
                    string[] name4 = link.Split('\\');
                    string[] tempname3 = name4[name4.Length - 1].Split('.');
                    string name3 = "pfile" + doc1.Id.ToString() + "." + tempname3[tempname3.Length - 1];

                    if (!doc1.doECP)
                    {
                        // если это не эцп - задаем оригинальное название
                        name3 = name4[name4.Length - 1];
                        // Without an electronic signature flag the original name "act.pdf" is
                        // kept. If dest already holds an "act.pdf" whose bytes differ from the
                        // source, the name becomes "42_act.pdf"; identical content keeps the plain
                        // name. Read and copy errors are not caught here and reach the caller.
                        if (File.Exists(dest + @"\" + name3) && !System.Linq.Enumerable.SequenceEqual(File.ReadAllBytes(dest + @"\" + name3), File.ReadAllBytes(link))) name3 = doc1.Id.ToString() + "_" + name3;
                        // если есть подпись то ее тоже
                        if (File.Exists(link + ".sig"))
                        {
                            // An existing file in dest is never overwritten, despite the overwrite
                            // flag. A different source with the same name took the Id prefix
                            // above.
                            if (!File.Exists(dest + @"\" + name3 + ".sig"))
                                File.Copy(link + ".sig", dest + @"\" + name3 + ".sig", true);
                        }
                    }     

                    // The copy happens only if the target name is not yet present in dest, so an
                    // identical file placed there earlier is reused.
                    if (!File.Exists(dest + @"\" + name3))
                        File.Copy(link, dest + @"\" + name3, true);

                    AddAttribute(Doc, appliedfile, "Kind", "01");
                    // The recorded name is prefixed with the fixed relative folder
                    // Requests_GZK_Zone, whatever folder dest points to.
                    AddAttribute(Doc, appliedfile, "Name", @"Requests_GZK_Zone\" + name3);
                    if (link != string.Empty) ad.AppendChild(appliedfile);
                }
                agent.AppendChild(ad);
            }
            gov.AppendChild(agent);
            Node.AppendChild(gov);




        }
    }

    /// <summary>
    /// Same construction as eClient5; only the document namespace version (5.0.1) and its prefix
    /// Docl5 differ.
    /// </summary>
    public class eClient6 : BaseXML
    {
        private const string nsCommons = "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1";
        private const string nsDocument = "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1";

        public eClient6(XmlDocument doc, string f, string i, string o, DateTime dateend)
        {
            Doc = doc;
            Node = Doc.CreateElement("Client");
            AddAttribute(Doc, Node, "Date", dateend.ToString("yyyy-MM-dd"));
            XmlNode p = Doc.CreateElement("Person");
            XmlNode fam = Doc.CreateElement("tns", "FamilyName", nsCommons);
            fam.InnerText = f;
            XmlNode name = Doc.CreateElement("tns", "FirstName", nsCommons);
            name.InnerText = i;
            XmlNode name2 = Doc.CreateElement("tns", "Patronymic", nsCommons);
            name2.InnerText = o;
            p.AppendChild(fam);
            p.AppendChild(name);
            if (o != string.Empty) p.AppendChild(name2);
            Node.AppendChild(p);
        }

        /// <summary>
        /// Follows the same steps and file-copy rules as the matching eClient5 constructor,
        /// including the Id prefix for a different file with the same name and the skip when the
        /// target already exists.
        /// </summary>
        public eClient6(XmlDocument doc, string name, string f, string i, string o, DateTime dateend, bool orgif, string dolg, long iddoc, ALLFileInfoItem file, string link, string dest)
        {
            Doc = doc;
            Node = Doc.CreateElement("Client");
            AddAttribute(Doc, Node, "Date", dateend.ToString("yyyy-MM-dd"));
            string pr = "Organization";
            if (orgif) pr = "Governance";
            XmlNode gov = Doc.CreateElement(pr);
            XmlNode p = Doc.CreateElement("Name");
            p.InnerText = name;
            gov.AppendChild(p);
            XmlNode agent = Doc.CreateElement("Agent");
            XmlNode app = Doc.CreateElement("Appointment");
            app.InnerText = dolg;
            agent.AppendChild(app);
            XmlNode fam = Doc.CreateElement("tns", "FamilyName", nsCommons);
            fam.InnerText = f;
            XmlNode firstname = Doc.CreateElement("tns", "FirstName", nsCommons);
            firstname.InnerText = i;
            XmlNode name2 = Doc.CreateElement("tns", "Patronymic", nsCommons);
            name2.InnerText = o;
            agent.AppendChild(fam);
            agent.AppendChild(firstname);
            if (o != string.Empty) agent.AppendChild(name2);

            ALLDocInfoItem doc1 = ALLDocInfoItem.GetDoc(file, iddoc);
            if (doc1 != null)
            {
                XmlNode ad = Doc.CreateElement("AttorneyDocument");
                XmlNode codedoc = Doc.CreateElement("Docl5", "CodeDocument", nsDocument);
                codedoc.InnerText = doc1.dpDocTypeCODE;
                ad.AppendChild(codedoc);
                XmlNode namedoc = Doc.CreateElement("Docl5", "Name", nsDocument);
                namedoc.InnerText = doc1.doDocName;
                ad.AppendChild(namedoc);
                XmlNode seriesdoc = Doc.CreateElement("Docl5", "Series", nsDocument);
                seriesdoc.InnerText = doc1.doDocSeries;
                if ((doc1.doDocSeries != string.Empty) & (doc1.doDocSeries != null)) ad.AppendChild(seriesdoc);
                XmlNode numdoc = Doc.CreateElement("Docl5", "Number", nsDocument);
                numdoc.InnerText = doc1.doDocNum;
                ad.AppendChild(numdoc);
                XmlNode datedoc = Doc.CreateElement("Docl5", "Date", nsDocument);
                datedoc.InnerText = doc1.doDocDate.ToString("yyyy-MM-dd");
                ad.AppendChild(datedoc);
                XmlNode orgdoc = Doc.CreateElement("Docl5", "IssueOrgan", nsDocument);
                orgdoc.InnerText = doc1.doIssueOrgName;
                ad.AppendChild(orgdoc);
                // Created up front but appended only inside the branch below, after its Kind and
                // Name attributes are set.
                XmlNode appliedfile = Doc.CreateElement("Docl5", "AppliedFile", nsDocument);
                if (File.Exists(link))
                {
                    string[] name4 = link.Split('\\');
                    string[] tempname3 = name4[name4.Length - 1].Split('.');
                    string name3 = "pfile" + doc1.Id.ToString() + "." + tempname3[tempname3.Length - 1];
                    
                    if (!doc1.doECP)
                    {
                        // если это не эцп - задаем оригинальное название
                        name3 = name4[name4.Length - 1];
                        if (File.Exists(dest + @"\" + name3) && !System.Linq.Enumerable.SequenceEqual(File.ReadAllBytes(dest + @"\" + name3), File.ReadAllBytes(link))) name3 = doc1.Id.ToString() + "_" + name3;
                        // если есть подпись то ее тоже
                        if (File.Exists(link + ".sig"))
                        {
                            if (!File.Exists(dest + @"\" + name3 + ".sig"))
                                File.Copy(link + ".sig", dest + @"\" + name3 + ".sig", true);
                        }
                    }     

                    if (!File.Exists(dest + @"\" + name3))
                        File.Copy(link, dest + @"\" + name3, true);

                    AddAttribute(Doc, appliedfile, "Kind", "01");
                    AddAttribute(Doc, appliedfile, "Name", @"Requests_GZK_Zone\" + name3);
                    if (link != string.Empty) ad.AppendChild(appliedfile);
                }

                agent.AppendChild(ad);
            }
            gov.AppendChild(agent);
            Node.AppendChild(gov);

        }
    }

    /// <summary>
    /// Builds the Object element for a zone from the first entry of arrObj. It writes the zone's
    /// codes and description, the address location, then either special-zone restrictions or
    /// territorial-zone permitted uses, then the boundary, and finally the area beside the Zone
    /// element.
    /// </summary>
    public class eObjectZONE : BaseXML
    {
        private const string nsZone = "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/2.1.1";
        private const string nsAddress = "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1";

        /// <summary>
        /// arrObj must hold at least one element; an empty array throws on the first index access,
        /// and entries after the first are never read.
        /// </summary>
        public eObjectZONE(XmlDocument doc, string coordGUID, ALLObjectInfoItem[] arrObj, string dest, bool changeXY)
        {
            Doc = doc;
            Node = Doc.CreateElement("Object");
            XmlNode zone = Doc.CreateElement("Zone");

            XmlNode cd = Doc.CreateElement("Zon2", "VellenixlDistrict", nsZone);
            cd.InnerText = arrObj[0].kpZoneVellenixlDistrict;
            zone.AppendChild(cd);
            XmlNode kind = Doc.CreateElement("Zon2", "CodeZone", nsZone);
            kind.InnerText = arrObj[0].kpZoneCode;
            zone.AppendChild(kind);
            XmlNode kind2 = Doc.CreateElement("Zon2", "CodeZoneDoc", nsZone);
            kind2.InnerText = arrObj[0].kpZoneCodeDoc;
            zone.AppendChild(kind2);
            XmlNode number = Doc.CreateElement("Zon2", "NumberZone", nsZone);
            number.InnerText = arrObj[0].kpZoneNumber;
            zone.AppendChild(number);
            XmlNode description = Doc.CreateElement("Zon2", "Description", nsZone);
            description.InnerText = arrObj[0].kpZoneDescription;
            zone.AppendChild(description);
            XmlNode indexz = Doc.CreateElement("Zon2", "Index", nsZone);
            indexz.InnerText = arrObj[0].kpZoneIndex;
            zone.AppendChild(indexz);
            XmlNode authority = Doc.CreateElement("Zon2", "Authority", nsZone);
            authority.InnerText = arrObj[0].kpZoneAutority;
            zone.AppendChild(authority);

            XmlNode Locations = Doc.CreateElement("Zon2", "Locations", nsZone);
            XmlNode Location = Doc.CreateElement("Zon2", "Location", nsZone);
            string okato = kiCommonType.refKLADR.XMLOKATO(arrObj[0].kpZoneAddress);
            XmlNode extaddress00 = Doc.CreateElement("adrInp2", "OKATO", nsAddress);
            extaddress00.InnerText = okato;
            // OKATO is written only when the lookup gives a non-empty code, while KLADR and Region
            // are always written, even when empty.
            if (okato != string.Empty) Location.AppendChild(extaddress00);
            string kladr = kiCommonType.refKLADR.XMLKLADR(arrObj[0].kpZoneAddress);
            XmlNode extaddress01 = Doc.CreateElement("adrInp2", "KLADR", nsAddress);
            extaddress01.InnerText = kladr;
            Location.AppendChild(extaddress01);
           
            // The second argument "99" is passed to XMLRegionCode along with the address.
            string region = kiCommonType.refKLADR.XMLRegionCode(arrObj[0].kpZoneAddress, "99");
            XmlNode extaddress02 = Doc.CreateElement("adrInp2", "Region", nsAddress);
            extaddress02.InnerText = region;
            Location.AppendChild(extaddress02);

            // ищем район
            kiCommonType.KLADRLevel district = kiCommonType.refKLADR.XMLDistrict(arrObj[0].kpZoneAddress);
            // Each address level is written only when its lookup returns a name; the order of the
            // checks below fixes the order of the Location children.
            if (!district.isEmptyName)
            {
                XmlNode extaddress03 = Doc.CreateElement("adrInp2", "District", nsAddress);
                AddAttribute(Doc, extaddress03, "Name", district.NameLevel);
                AddAttribute(Doc, extaddress03, "Type", district.TypeLevel);
                Location.AppendChild(extaddress03);
            }

            // ищем город
            kiCommonType.KLADRLevel city = kiCommonType.refKLADR.XMLCity(arrObj[0].kpZoneAddress);
            if (!city.isEmptyName)
            {
                XmlNode extaddress05 = Doc.CreateElement("adrInp2", "City", nsAddress);
                AddAttribute(Doc, extaddress05, "Name", city.NameLevel);
                AddAttribute(Doc, extaddress05, "Type", city.TypeLevel);
                Location.AppendChild(extaddress05);
            }


            // ищем подрайон
            kiCommonType.KLADRLevel urbanDistrict = kiCommonType.refKLADR.XMLUrbanDistrict(arrObj[0].kpZoneAddress);
            if (!urbanDistrict.isEmptyName)
            {
                XmlNode extaddress06 = Doc.CreateElement("adrInp2", "UrbanDistrict", nsAddress);
                AddAttribute(Doc, extaddress06, "Name", urbanDistrict.NameLevel);
                // UrbanDistrict and SovietVillage use fixed Type strings instead of the level's
                // TypeLevel, unlike District, City and Locality.
                AddAttribute(Doc, extaddress06, "Type", "р-н");
                Location.AppendChild(extaddress06);
            }

            // ищем сельский совет
            kiCommonType.KLADRLevel soviet = kiCommonType.refKLADR.XMLSoviet(arrObj[0].kpZoneAddress);
            if (!soviet.isEmptyName)
            {
                XmlNode extaddress07 = Doc.CreateElement("adrInp2", "SovietVillage", nsAddress);
                AddAttribute(Doc, extaddress07, "Name", soviet.NameLevel);
                AddAttribute(Doc, extaddress07, "Type", "с/с");
                Location.AppendChild(extaddress07);
            }

            // ищем населённый пункт
            kiCommonType.KLADRLevel location = kiCommonType.refKLADR.XMLLocation(arrObj[0].kpZoneAddress);
            if (!location.isEmptyName)
            {
                XmlNode extaddress08 = Doc.CreateElement("adrInp2", "Locality", nsAddress);
                AddAttribute(Doc, extaddress08, "Name", location.NameLevel);
                AddAttribute(Doc, extaddress08, "Type", location.TypeLevel);
                Location.AppendChild(extaddress08);
            }

            Locations.AppendChild(Location);
            zone.AppendChild(Locations);                       
            
            if (arrObj[0].kpZoneOther != string.Empty)
            {
                XmlNode otherdoc3 = Doc.CreateElement("Zon2", "Other", nsZone);
                otherdoc3.InnerText = arrObj[0].kpZoneOther;
                zone.AppendChild(otherdoc3);
            }
            // Other and Note are skipped when they equal the empty string.
            if (arrObj[0].kpZoneNote != string.Empty)
            {
                XmlNode note = Doc.CreateElement("Zon2", "Note", nsZone);
                note.InnerText = arrObj[0].kpZoneNote;
                if (arrObj[0].kpZoneNote != string.Empty) zone.AppendChild(note);
            }

            // определяем тип зоны
            string typeZone = arrObj[0].kpZoneCode;
            
            // если это особая зона - пишем обременения и охраняемые объекты
            if (typeZone.Contains("21802") || typeZone.Contains("21803"))
            {
                // Zone codes containing "21802" or "21803" anywhere in the string take this
                // branch; the match is a substring test, not an equality test. Each lookup reads
                // only the first record returned.
                AllOldNumber[] doc1 = AllOldNumber.GetOldNumber(arrObj[0].Id, ALLICFileType.Document);
                AllOldNumber[] pointSpr = AllOldNumber.GetOldNumber(arrObj[0].Id, ALLICFileType.Ziz5000);
                
                string cr = "";
                // ContentRestrictions is always written, with empty text when no document record
                // exists, while ProtectedObject appears only when a record gives a non-empty
                // value.
                if (doc1.Length != 0)
                    cr = doc1[0].Organ;

                string po = "";
                if (pointSpr.Length != 0)
                    po = pointSpr[0].Organ;

                XmlNode specZone = Doc.CreateElement("Zon2", "SpecialZone", nsZone);

                XmlNode contentrestr = Doc.CreateElement("Zon2", "ContentRestrictions", nsZone);
                contentrestr.InnerText = cr;
                specZone.AppendChild(contentrestr);

                if (po != string.Empty)
                {
                    XmlNode protecte = Doc.CreateElement("Zon2", "ProtectedObject", nsZone);
                    protecte.InnerText = po;
                    specZone.AppendChild(protecte);
                }

                zone.AppendChild(specZone);
            }
            else
            {
                                
                // Any zone code outside the special branch gets a TerritorialZone, which stays
                // empty when GetList returns null or no items.
                XmlNode terrZone = Doc.CreateElement("Zon2", "TerritorialZone", nsZone);

                dictTypeUse dicttypeuse = new dictTypeUse();
                ALLTerritorialZone[] cc = ALLTerritorialZone.GetList(arrObj[0]);

                if (cc != null)
                {
                    foreach (ALLTerritorialZone coord1 in cc)
                    {
                        // Each territorial record gets its own PermittedUses wrapper holding one
                        // typed element.
                        XmlNode perm = Doc.CreateElement("Zon2", "PermittedUses", nsZone);

                        string typeUse = coord1.TypeUse;

                        // Codes "01" and "02" map to PermitedPrimary and PermitedConditionally;
                        // any other value is used as the element name as it is.
                        if (typeUse == "01") typeUse = "PermitedPrimary";
                        if (typeUse == "02") typeUse = "PermitedConditionally";

                        XmlNode type = Doc.CreateElement("Zon2", typeUse, nsZone);
                        XmlNode useo = Doc.CreateElement("Zon2", "PermittedUse", nsZone);
                        useo.InnerText = coord1.Use;
                        type.AppendChild(useo);
                        XmlNode landuse = Doc.CreateElement("Zon2", "LandUse", nsZone);
                        landuse.InnerText = coord1.UseCodeOld;
                        // LandUse is added only when UseCodeOld is non-empty; PermittedUse is
                        // always added.
                        if (coord1.UseCodeOld != string.Empty) type.AppendChild(landuse);
                        
                        if (coord1.Dop != null)
                            if (coord1.Dop != string.Empty)
                            {
                                // Dop is a '#'-separated list of entries of the form
                                // "code*extra|use". For "123*x|Storage#" the single non-empty
                                // entry gives PermittedUse "Storage" and LandUse "123"; the empty
                                // piece after the trailing '#' is skipped.
                                string[] ss = coord1.Dop.Split('#');
                                foreach (string sss in ss)
                                {
                                    if (sss != string.Empty)
                                    {
                                        string[] sss1 = sss.Split('|');

                                        XmlNode perm1 = Doc.CreateElement("Zon2", "PermitedAncillary", nsZone);

                                        XmlNode useo1 = Doc.CreateElement("Zon2", "PermittedUse", nsZone);
                                        // An entry without a '|' gets an empty PermittedUse.
                                        useo1.InnerText = sss1.Length > 1 ? sss1[1] : string.Empty;
                                        perm1.AppendChild(useo1);

                                        // Only the part before the first '*' is written as
                                        // LandUse, and only when it is non-empty.
                                        if (sss1[0] != string.Empty)
                                        {
                                            XmlNode landuse1 = Doc.CreateElement("Zon2", "LandUse", nsZone);
                                            string id13 = string.Empty;
                                            string reg = string.Empty;
                                            string[] ss2 = sss1[0].Split('*');
                                            id13 = ss2[0];
                                            if (ss2.Length > 1) reg = ss2[1];
                                            landuse1.InnerText = id13;
                                            if (id13 != string.Empty) perm1.AppendChild(landuse1);
                                        }

                                        type.AppendChild(perm1);
                                    }
                                }
                            }

                        // double.MinValue marks a bound as absent. LimitSize is added when either
                        // bound is present, and holds Max before Min with only the present bounds.
                        if ((coord1.Min > double.MinValue) || (coord1.Max > double.MinValue))
                        {
                            XmlNode limitsize = Doc.CreateElement("Zon2", "LimitSize", nsZone);

                            XmlNode maxsize = Doc.CreateElement("Zon2", "Max", nsZone);
                            maxsize.InnerText = coord1.Max.ToString().Replace(',', '.');
                            XmlNode minmsize = Doc.CreateElement("Zon2", "Min", nsZone);
                            minmsize.InnerText = coord1.Min.ToString().Replace(',', '.');
                            if (coord1.Max > double.MinValue) limitsize.AppendChild(maxsize);
                            if (coord1.Min > double.MinValue) limitsize.AppendChild(minmsize);
                            type.AppendChild(limitsize);
                        }

                        perm.AppendChild(type);
                        terrZone.AppendChild(perm);

                    }
                }

                // The usage element is appended before the boundary, so it precedes the geometry
                // inside Zone.
                zone.AppendChild(terrZone);
            }

            // граница зоны
            new eEntity_Spatial(Doc, zone, arrObj[0], null, coordGUID, changeXY);
                                   
            // The boundary is built with zone as its parent and the returned object is not kept.
            // Zone is appended to Node before the area, so Area follows Zone.
            Node.AppendChild(zone);
            string area1 = arrObj[0].kpSquareStr;
            string err1 = arrObj[0].kpErrorStr;
            
            // A zero or negative area writes no Area element at all.
            if (arrObj[0].kpSquare > 0)
            {
                // Exactly 1,000,000 m² stays in the square-meter branch; only larger values switch
                // to hectares.
                if (arrObj[0].kpSquare > 1000000)
                {
                    // Areas over 1,000,000 m² are given in hectares with unit "059". For example,
                    // 2,500,000 m² with an error of 150 m² gives "250.00" and "0.02". Note that
                    // "0.00" formatting follows the current culture, so the comma is replaced with a dot.
                    area1 = (arrObj[0].kpSquare / 10000).ToString("0.00").Replace(',', '.');
                    err1 = (arrObj[0].kpError / 10000).ToString("0.00").Replace(',', '.');
                    XmlNode d7 = Doc.CreateElement("Area");
                    XmlNode d8 = Doc.CreateElement("AreaHectare");
                    XmlNode d9 = Doc.CreateElement("Area");
                    d9.InnerText = area1;
                    XmlNode d10 = Doc.CreateElement("Unit");
                    d10.InnerText = "059";
                    XmlNode d11 = Doc.CreateElement("Inaccuracy");
                    d11.InnerText = err1;
                    d8.AppendChild(d9);
                    d8.AppendChild(d10);
                    d8.AppendChild(d11);
                    d7.AppendChild(d8);
                    Node.AppendChild(d7);
                }
                else
                {
                    // Square meters use unit "055" and take kpSquareStr and kpErrorStr as stored,
                    // without the reformatting done for hectares.
                    XmlNode d4 = Doc.CreateElement("Area");
                    XmlNode d5 = Doc.CreateElement("AreaMeter");
                    XmlNode d6 = Doc.CreateElement("Area");
                    d6.InnerText = area1;
                    XmlNode d7 = Doc.CreateElement("Unit");
                    d7.InnerText = "055";
                    XmlNode d8 = Doc.CreateElement("Inaccuracy");
                    d8.InnerText = err1;
                    d5.AppendChild(d6);
                    d5.AppendChild(d7);
                    d5.AppendChild(d8);
                    d4.AppendChild(d5);
                    Node.AppendChild(d4);
                }
            }
        }
    }

}
