/*
 * Builds the client element of a map-plan XML document: a date_signing child followed by
 * information_client. information_client holds either an individual's surname, name and optional
 * patronymic, or an organisation with its authorized representative. The organisation constructors
 * can also attach a power-of-attorney record fetched through ALLDocInfoItem.GetDoc, copying its
 * file (and for non-ECP documents a .sig file) into dest and recording the copied name. eClient5
 * writes map-plan elements in the 1.0.1 namespace and eClient5V2 in 2.0.1, and both use
 * eClient5.SameContent to skip copies whose bytes already match. Each constructor sets the
 * inherited Doc and Node and builds the subtree from Doc, but none attaches Node to the document,
 * so the caller must insert it.
 */
using System;
using System.Xml;
using kiCommonType;
using alvaVel;

namespace xmlKP_v7
{
    /// <summary>
    /// Заказчик кадастровых работ
    /// </summary>
    public class eClient5 : BaseXML
    {
        /// <summary>
        /// Returns true only when both files have equal length and equal bytes. Both files are read
        /// whole into memory, and a missing file makes ReadAllBytes throw, so every caller checks
        /// File.Exists first and relies on &amp;&amp; and || short-circuiting to skip this call.
        /// </summary>
        internal static bool SameContent(string a, string b)
        {
            byte[] x = System.IO.File.ReadAllBytes(a);
            byte[] y = System.IO.File.ReadAllBytes(b);
            // Differing lengths settle the answer without a scan; for example, 10 and 12 bytes
            // give false at once.
            if (x.Length != y.Length) return false;
            for (int k = 0; k < x.Length; k++)
                if (x[k] != y[k]) return false;
            // Reached only when no byte differed, which includes two empty files.
            return true;
        }
        /// <summary>
        /// Конструктор класса. Заказчик физлицо
        /// </summary>
        public eClient5(XmlDocument doc, string f, string i, string o, DateTime dateend)
        {
            // Doc must be set before any CreateElement call, since every element here is created
            // from it and so belongs to that document.
            Doc = doc;
            // Individual client under the 1.0.1 map-plan namespace; eClient5V2 is identical but
            // uses 2.0.1.
            Node = Doc.CreateElement("iMAP1", "client", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            // date_signing is appended before information_client is built, which makes it the
            // first child of client.
            XmlNode date_signing = Doc.CreateElement("iMAP1", "date_signing", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            // Dates are written as ISO yyyy-MM-dd, independent of culture.
            date_signing.InnerText = dateend.ToString("yyyy-MM-dd");
            Node.AppendChild(date_signing);
            // information_client is filled first and appended to Node at the end, so it follows
            // date_signing.
            XmlNode information_client = Doc.CreateElement("iMAP1", "information_client", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");

            XmlNode individual = Doc.CreateElement("iMAP1", "individual", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            // Name parts use the Fio1 prefix and the Fio 1.0.1 namespace, separate from the
            // map-plan namespace of their parent.
            XmlNode surname = Doc.CreateElement("Fio1", "surname", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
            surname.InnerText = f;
            XmlNode name = Doc.CreateElement("Fio1", "name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
            name.InnerText = i;
            XmlNode patronymic = Doc.CreateElement("Fio1", "patronymic", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
            patronymic.InnerText = o;
            individual.AppendChild(surname);
            individual.AppendChild(name);
            // With o equal to "" only surname and name are appended. A null o is not equal to
            // String.Empty, so it passes this test.
            if (o != String.Empty) individual.AppendChild(patronymic);

            information_client.AppendChild(individual);
            Node.AppendChild(information_client);
        }

        /// <summary>
        /// Конструктор класса. Представитель юр лица
        /// </summary>
        public eClient5(XmlDocument doc, string name, string f, string i, string o, DateTime dateend, bool orgif, string dolg, Int64 iddoc, ALLFileInfoItem file, string link, string dest)
        {
            Doc = doc;
            Node = Doc.CreateElement("iMAP1", "client", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            XmlNode date_signing = Doc.CreateElement("iMAP1", "date_signing", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            date_signing.InnerText = dateend.ToString("yyyy-MM-dd");
            Node.AppendChild(date_signing);
            XmlNode information_client = Doc.CreateElement("iMAP1", "information_client", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");

            // The organisation element's own name is chosen by orgif: "government_entity" when
            // true, otherwise "resident".
            string orgifstr = "resident";
            if (orgif)
                orgifstr = "government_entity";

            // The element chosen by orgif wraps both the organisation name and the
            // authorized_representative block appended at the end.
            XmlNode organization = Doc.CreateElement("iMAP1", orgifstr, "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            // The organisation's name uses the map-plan namespace, unlike the individual's name,
            // which sits in the Fio namespace.
            XmlNode orgname = Doc.CreateElement("iMAP1", "name", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            orgname.InnerText = name;
            organization.AppendChild(orgname);
            XmlNode authorized_representative = Doc.CreateElement("iMAP1", "authorized_representative", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            // Nesting built below: authorized_representative holds representative (fio, then
            // appointment) and, when a document is found, attorney_document after it.
            XmlNode representative = Doc.CreateElement("iMAP1", "representative", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");

            // fio is a map-plan wrapper whose children carry the Fio namespace, mirroring the
            // individual constructor.
            XmlNode fio = Doc.CreateElement("iMAP1", "fio", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            XmlNode surname = Doc.CreateElement("Fio1", "surname", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
            surname.InnerText = f;
            XmlNode ni = Doc.CreateElement("Fio1", "name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
            ni.InnerText = i;
            XmlNode patronymic = Doc.CreateElement("Fio1", "patronymic", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
            patronymic.InnerText = o;
            fio.AppendChild(surname);
            fio.AppendChild(ni);
            // Same patronymic rule as the individual constructor: only an empty string leaves it
            // out.
            if (o != String.Empty) fio.AppendChild(patronymic);

            representative.AppendChild(fio);
            XmlNode appointment = Doc.CreateElement("iMAP1", "appointment", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            // dolg becomes the appointment text, and the element is appended unconditionally.
            appointment.InnerText = dolg;
            representative.AppendChild(appointment);
            authorized_representative.AppendChild(representative);

            // The result supplies the requisites, and its Id and doECP flag decide the stored file
            // name.
            ALLDocInfoItem doc_power = ALLDocInfoItem.GetDoc(file, iddoc);
            // With no document found, no attorney_document is written, and link and dest are not
            // used.
            if (doc_power != null)
            {
                XmlNode attorney_document = Doc.CreateElement("iMAP1", "attorney_document", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                XmlNode document_requisites = Doc.CreateElement("DocAtt1", "document_requisites", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                XmlNode document_code = Doc.CreateElement("DocAtt1", "document_code", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                // Requisites are appended in a fixed order: code, name, optional series, number,
                // date, issuer.
                document_code.InnerText = doc_power.dpDocTypeCODE;
                document_requisites.AppendChild(document_code);
                XmlNode document_name = Doc.CreateElement("DocAtt1", "document_name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                document_name.InnerText = doc_power.doDocName;
                document_requisites.AppendChild(document_name);
                XmlNode document_series = Doc.CreateElement("DocAtt1", "document_series", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                // Both sides of the single & are evaluated, which does not throw for a null series
                // because neither side dereferences it.
                document_series.InnerText = doc_power.doDocSeries;
                // Series is optional: it is left out when null or empty, while number, date and
                // issuer are always written.
                if (doc_power.doDocSeries != String.Empty & doc_power.doDocSeries != null) document_requisites.AppendChild(document_series);
                XmlNode document_number = Doc.CreateElement("DocAtt1", "document_number", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                document_number.InnerText = doc_power.doDocNum;
                document_requisites.AppendChild(document_number);
                XmlNode document_date = Doc.CreateElement("DocAtt1", "document_date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                // The document date uses the same yyyy-MM-dd form as date_signing.
                document_date.InnerText = doc_power.doDocDate.ToString("yyyy-MM-dd");
                document_requisites.AppendChild(document_date);
                XmlNode document_issuer = Doc.CreateElement("DocAtt1", "document_issuer", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                document_issuer.InnerText = doc_power.doIssueOrgName;
                document_requisites.AppendChild(document_issuer);
                attorney_document.AppendChild(document_requisites);

                // attachment_pdf is appended even when link does not exist, then holding no kind
                // or name.
                XmlNode attachment_pdf = Doc.CreateElement("DocAtt1", "attachment_pdf", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");

                // File.Exists returns false for a null, empty or missing path, so in each of those
                // cases nothing is copied.
                if (System.IO.File.Exists(link))
                {
                    // Only backslashes split the path. With link C:\docs\power.pdf and Id 42, the
                    // last segment is power.pdf, the extension is pdf and the default name is
                    // pfile42.pdf.
                    string[] linksplit = link.Split('\\');
                    string[] ext = linksplit[linksplit.Length - 1].Split('.');
                    // Signed-in-system documents get a generated "pfile" + Id name; others keep
                    // their original file name and also bring a ".sig" file beside it if one
                    // exists.
                    string name_file = "pfile" + doc_power.Id.ToString() + "." + ext[ext.Length - 1];

                    // For an ECP document the generated pfile name stays and no .sig file is
                    // looked for.
                    if (!doc_power.doECP)
                    {
                        name_file = linksplit[linksplit.Length - 1];
                        // A same-named file in dest with other content forces a prefix, so
                        // power.pdf becomes pfile42_power.pdf. The prefixed name is not checked
                        // again, and the copy below overwrites it if its content differs.
                        if (System.IO.File.Exists(dest + "\\" + name_file) && !SameContent(link, dest + "\\" + name_file))
                            name_file = "pfile" + doc_power.Id.ToString() + "_" + name_file;
                        // The .sig is checked and copied under the final name_file, so it stays
                        // paired with a renamed document.
                        if (System.IO.File.Exists(link + ".sig"))
                        {
                            // Existing files in dest are replaced only when their content differs.
                            if (!System.IO.File.Exists(dest + "\\" + name_file + ".sig") || !SameContent(link + ".sig", dest + "\\" + name_file + ".sig"))
                                System.IO.File.Copy(link + ".sig", dest + "\\" + name_file + ".sig", true);
                        }
                    }

                    // Runs for both ECP and non-ECP documents. File.Copy with overwrite true
                    // replaces a differing file, and an identical one is left untouched.
                    if (!System.IO.File.Exists(dest + "\\" + name_file) || !SameContent(link, dest + "\\" + name_file))
                        System.IO.File.Copy(link, dest + "\\" + name_file, true);

                    // kind and name are written only inside this branch, after the copy step, so
                    // the recorded name refers to a file now in dest.
                    XmlNode kind = Doc.CreateElement("DocAtt1", "kind", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                    kind.InnerText = "01";
                    attachment_pdf.AppendChild(kind);
                    XmlNode name_pdf = Doc.CreateElement("DocAtt1", "name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                    // The stored name points into Requests_GZK_Zone regardless of dest, as in
                    // eDiagram.
                    name_pdf.InnerText = "Requests_GZK_Zone\\" + name_file;
                    attachment_pdf.AppendChild(name_pdf);
                }
                attorney_document.AppendChild(attachment_pdf);
                authorized_representative.AppendChild(attorney_document);
            }

            // Assembly runs bottom-up: the representative block goes into the organisation, the
            // organisation into information_client, and that into Node after date_signing.
            organization.AppendChild(authorized_representative);
            information_client.AppendChild(organization);
            Node.AppendChild(information_client);
        }
    }

    /// <summary>
    /// Заказчик кадастровых работ
    /// </summary>
    public class eClient5V2 : BaseXML
    {
        /// <summary>
        /// Конструктор класса. Заказчик физлицо
        /// </summary>
        public eClient5V2(XmlDocument doc, string f, string i, string o, DateTime dateend)
        {
            Doc = doc;
            // Same structure as eClient5 for an individual, with map-plan elements in the 2.0.1
            // namespace; Fio and document-requisites namespaces are unchanged.
            Node = Doc.CreateElement("iMAP1", "client", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            // Every map-plan element in this class uses the 2.0.1 namespace; a leftover 1.0.1
            // string would mix namespaces within one client element.
            XmlNode date_signing = Doc.CreateElement("iMAP1", "date_signing", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            date_signing.InnerText = dateend.ToString("yyyy-MM-dd");
            Node.AppendChild(date_signing);
            XmlNode information_client = Doc.CreateElement("iMAP1", "information_client", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");

            XmlNode individual = Doc.CreateElement("iMAP1", "individual", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            // Fio elements keep the Fio 1.0.1 namespace, as in eClient5.
            XmlNode surname = Doc.CreateElement("Fio1", "surname", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
            surname.InnerText = f;
            XmlNode name = Doc.CreateElement("Fio1", "name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
            name.InnerText = i;
            XmlNode patronymic = Doc.CreateElement("Fio1", "patronymic", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
            patronymic.InnerText = o;
            individual.AppendChild(surname);
            individual.AppendChild(name);
            // Same patronymic test as eClient5: only an empty string omits it.
            if (o != String.Empty) individual.AppendChild(patronymic);

            information_client.AppendChild(individual);
            Node.AppendChild(information_client);
        }

        /// <summary>
        /// Конструктор класса. Представитель юр лица
        /// </summary>
        public eClient5V2(XmlDocument doc, string name, string f, string i, string o, DateTime dateend, bool orgif, string dolg, Int64 iddoc, ALLFileInfoItem file, string link, string dest)
        {
            Doc = doc;
            // Same as the eClient5 organisation constructor apart from the 2.0.1 map-plan
            // namespace; changes to the attachment logic must be made in both.
            Node = Doc.CreateElement("iMAP1", "client", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            XmlNode date_signing = Doc.CreateElement("iMAP1", "date_signing", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            date_signing.InnerText = dateend.ToString("yyyy-MM-dd");
            Node.AppendChild(date_signing);
            XmlNode information_client = Doc.CreateElement("iMAP1", "information_client", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");

            string orgifstr = "resident";
            // orgif picks government_entity or resident exactly as in eClient5.
            if (orgif)
                orgifstr = "government_entity";

            XmlNode organization = Doc.CreateElement("iMAP1", orgifstr, "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            XmlNode orgname = Doc.CreateElement("iMAP1", "name", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            orgname.InnerText = name;
            organization.AppendChild(orgname);
            XmlNode authorized_representative = Doc.CreateElement("iMAP1", "authorized_representative", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            XmlNode representative = Doc.CreateElement("iMAP1", "representative", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");

            // The fio wrapper moves to 2.0.1, while its surname, name and patronymic children stay
            // in the Fio namespace.
            XmlNode fio = Doc.CreateElement("iMAP1", "fio", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            XmlNode surname = Doc.CreateElement("Fio1", "surname", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
            surname.InnerText = f;
            XmlNode ni = Doc.CreateElement("Fio1", "name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
            ni.InnerText = i;
            XmlNode patronymic = Doc.CreateElement("Fio1", "patronymic", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
            patronymic.InnerText = o;
            fio.AppendChild(surname);
            fio.AppendChild(ni);
            if (o != String.Empty) fio.AppendChild(patronymic);

            representative.AppendChild(fio);
            XmlNode appointment = Doc.CreateElement("iMAP1", "appointment", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            appointment.InnerText = dolg;
            representative.AppendChild(appointment);
            authorized_representative.AppendChild(representative);

            // A null lookup result leaves authorized_representative with only its representative
            // child.
            ALLDocInfoItem doc_power = ALLDocInfoItem.GetDoc(file, iddoc);
            if (doc_power != null)
            {
                XmlNode attorney_document = Doc.CreateElement("iMAP1", "attorney_document", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                // Document requisites stay in the document-requisites 1.0.1 namespace in this
                // version as well.
                XmlNode document_requisites = Doc.CreateElement("DocAtt1", "document_requisites", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                XmlNode document_code = Doc.CreateElement("DocAtt1", "document_code", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                document_code.InnerText = doc_power.dpDocTypeCODE;
                document_requisites.AppendChild(document_code);
                XmlNode document_name = Doc.CreateElement("DocAtt1", "document_name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                document_name.InnerText = doc_power.doDocName;
                document_requisites.AppendChild(document_name);
                XmlNode document_series = Doc.CreateElement("DocAtt1", "document_series", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                document_series.InnerText = doc_power.doDocSeries;
                // Series is omitted when null or empty; number, date and issuer are always
                // appended.
                if (doc_power.doDocSeries != String.Empty & doc_power.doDocSeries != null) document_requisites.AppendChild(document_series);
                XmlNode document_number = Doc.CreateElement("DocAtt1", "document_number", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                document_number.InnerText = doc_power.doDocNum;
                document_requisites.AppendChild(document_number);
                XmlNode document_date = Doc.CreateElement("DocAtt1", "document_date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                document_date.InnerText = doc_power.doDocDate.ToString("yyyy-MM-dd");
                document_requisites.AppendChild(document_date);
                XmlNode document_issuer = Doc.CreateElement("DocAtt1", "document_issuer", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                document_issuer.InnerText = doc_power.doIssueOrgName;
                document_requisites.AppendChild(document_issuer);
                attorney_document.AppendChild(document_requisites);

                XmlNode attachment_pdf = Doc.CreateElement("DocAtt1", "attachment_pdf", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");

                // Without an existing link file, attachment_pdf is still appended, but with no
                // children.
                if (System.IO.File.Exists(link))
                {
                    string[] linksplit = link.Split('\\');
                    string[] ext = linksplit[linksplit.Length - 1].Split('.');
                    // A non-ECP document keeps its original file name, unless dest already holds
                    // a different file of that name, which then gets a "pfile" + Id prefix.
                    string name_file = "pfile" + doc_power.Id.ToString() + "." + ext[ext.Length - 1];

                    if (!doc_power.doECP)
                    {
                        name_file = linksplit[linksplit.Length - 1];
                        // SameContent is the internal helper of eClient5, shared here so both
                        // versions decide file reuse and renaming the same way.
                        if (System.IO.File.Exists(dest + "\\" + name_file) && !eClient5.SameContent(link, dest + "\\" + name_file))
                            name_file = "pfile" + doc_power.Id.ToString() + "_" + name_file;
                        if (System.IO.File.Exists(link + ".sig"))
                        {
                            if (!System.IO.File.Exists(dest + "\\" + name_file + ".sig") || !eClient5.SameContent(link + ".sig", dest + "\\" + name_file + ".sig"))
                                System.IO.File.Copy(link + ".sig", dest + "\\" + name_file + ".sig", true);
                        }
                    }

                    // Copies only when dest lacks the file or holds different bytes; the overwrite
                    // flag covers the differing case.
                    if (!System.IO.File.Exists(dest + "\\" + name_file) || !eClient5.SameContent(link, dest + "\\" + name_file))
                        System.IO.File.Copy(link, dest + "\\" + name_file, true);

                    XmlNode kind = Doc.CreateElement("DocAtt1", "kind", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                    kind.InnerText = "01";
                    attachment_pdf.AppendChild(kind);
                    XmlNode name_pdf = Doc.CreateElement("DocAtt1", "name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                    // The recorded name always carries the Requests_GZK_Zone prefix, whatever dest
                    // is.
                    name_pdf.InnerText = "Requests_GZK_Zone\\" + name_file;
                    attachment_pdf.AppendChild(name_pdf);
                }
                attorney_document.AppendChild(attachment_pdf);
                authorized_representative.AppendChild(attorney_document);
            }

            // Final bottom-up assembly, in the same order as eClient5.
            organization.AppendChild(authorized_representative);
            information_client.AppendChild(organization);
            Node.AppendChild(information_client);
        }
    }
}
