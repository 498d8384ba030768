/*
 * Builds Rosreestr interaction XML packages from an array of ALLObjectInfoItem records and writes
 * them to disk. The SavePackage methods drive the flow. Each one picks a working folder, which is
 * a temporary one when only checking. It then calls one Save* builder and shows frmCheckXML to
 * validate the result against a bundled XSD. For a map plan that passes the check, it also signs
 * the files with clsSigner and zips them. The builders assemble an XmlDocument node by node and
 * hand the client, contractor, boundary and border sections to e-prefixed helper classes. Every
 * output is named after the package GUID fixed in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using kiCommonType;
using xmlKP;
using Ionic.Zip;
using System.IO;
using System.Windows.Forms;

namespace xmlKP_v7
{
    /// <summary>
    /// Класс формирования XML файла заявления в Rosreestr-XSD схеме.
    /// </summary>
    public class XMLOut : xmlKP_v7.BaseXML
    {
        /// <summary>
        /// Package identifier created once per instance in the constructor. Its string form goes
        /// into the guid attribute of every root element and into every folder, XML and zip name.
        /// Two saves from the same instance therefore target the same paths.
        /// </summary>
        private Guid packageGUIDu;
        /// <summary>
        /// Свойство GUID пакета
        /// </summary>
        public Guid PackageGUIDu
        {
            get { return packageGUIDu; }
        }
        /// <summary>
        /// Cached ToString of packageGUIDu in the default hyphenated format. The builders and
        /// SavePackage methods concatenate it straight into file names such as
        /// interact_map_plan_&lt;guid&gt;.xml.
        /// </summary>
        private string packageGUIDString;
        /// <summary>
        /// Свойство GUID пакета в строковом виде
        /// </summary>
        public string PackageGUIDString
        {
            get { return packageGUIDString; }
        }
        /// <summary>
        /// A second GUID, generated alongside the package GUID. The class only exposes it through
        /// CoordSysGUID.
        /// </summary>
        private Guid coordSysGUID;

        /// <summary>
        /// Свойство GUID системы координат
        /// </summary>
        public Guid CoordSysGUID
        {
            get { return coordSysGUID;}
        }
        /// <summary>
        /// Objects the package is built from. SaveMapPlan, SaveMapPlanV2 and the SavePackage
        /// methods index element 0 and read its FileParent, so the array must hold at least one
        /// item or those calls throw IndexOutOfRangeException. SaveREQMapPlanZONE walks every
        /// element, and SaveREQMapPlanZONEPM hands the whole array to eSurveying_Project.
        /// </summary>
        private ALLObjectInfoItem[] arrObj;
        /// <summary>
        /// Конструктор с инициализацией полей.
        /// </summary>
        /// <param name="arrObj">Массив информации об объекте кадастрового плана</param>
        public XMLOut(ALLObjectInfoItem[] arrObj)
        {
            // Both GUIDs are random per instance, so each XMLOut produces a package with a fresh
            // identifier. The string form is computed here once so that all later paths and
            // attributes agree on the same text.
            packageGUIDu = Guid.NewGuid();
            coordSysGUID = Guid.NewGuid();
            packageGUIDString = packageGUIDu.ToString();
            this.arrObj = arrObj;
        }
        
        /// <summary>
        /// Returns false when the file's flTargetCode is one of the four listed codes, and true for
        /// any other value, including null or an empty string. SavePackage and SavePackageV2 pass
        /// the negation of this result to frmRubric.InitChange.
        /// </summary>
        public static bool NewOrExist(ALLFileInfoItem _file)
        {
            // Plain string equality, so the match is exact and case-sensitive. A code with
            // surrounding spaces such as " 202" counts as not listed and yields true.
            if (_file.flTargetCode == "202" || _file.flTargetCode == "204" || _file.flTargetCode == "302" || _file.flTargetCode == "304")
                return false;
            return true;

        }

        /// <summary>
        /// Метод добавление информации о подаваемых документах.
        /// </summary>
        /// <param name="doc">XML-документ</param>
        /// <param name="parent">XML-узел, в который добавляется информация о подаваемых документах</param>
        /// <param name="Code">Код типа документа из справочника</param>
        /// <param name="Name">Наименование документа согласно его типу из справочника в кодировке</param>
        /// <param name="Series">Серия документа</param>
        /// <param name="Number">Номер документа</param>
        /// <param name="Date">Дата выдачи документа</param>
        /// <param name="IssueOrgan">Наименование выдавшего органа в кодировке согласно справочнику</param>
        /// <param name="Kind">Код вида документа из справочника</param>
        /// <param name="Original_Sheet">Количество листов оригинала</param>
        /// <param name="bAppliedFile">Флаг наличия электронного файла: true - Файл отсутствует; false - Файл имеется</param>
        /// <param name="AppliedFile">Электронный файл документа</param>
        /// <param name="link">Путь к файлу</param>
        /// <param name="dest">Целевой каталог к файлу</param>
        /// <param name="scale">Масштаб</param>
        /// <param name="datecreate">Дата создания</param>
        /// <param name="dateupdate">Дата обновления</param>
        /// <param name="docid">Идентификатор документа</param>
        /// <param name="docum">Информация о документе</param>
        public void AddAppliedDoc(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number, string Date, string IssueOrgan, string Kind, string Original_Sheet, bool bAppliedFile, string AppliedFile, string link, string dest, string scale, string datecreate, string dateupdate, long docid, ALLDocInfoItem docum)
        {
            // Builds one underlying_document element in the 1.0.1 map-plan namespace. It holds a
            // document_requisites block with code, name, optional series, number, date and issuer,
            // and an additional_map block with scale and dates. The result is appended to parent.
            // Several parameters, such as Kind, Original_Sheet, bAppliedFile, AppliedFile, link,
            // dest, docid and docum, are accepted but not read here. SaveMapPlan passes them from
            // the selected document list.
            XmlNode child_map_plan = doc.CreateElement("iMAP1", "underlying_document", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            XmlNode child_document_requisites = doc.CreateElement("iMAP1", "document_requisites", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");

            // The requisite children use the DocAtt1 prefix and the document-requisites namespace.
            // SaveMapPlan declares that same prefix on the root, so the serializer writes it
            // without redeclaring it on each element.
            XmlNode child_requisites_code = doc.CreateElement("DocAtt1", "document_code", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
            child_requisites_code.InnerText = Code;
            XmlNode child_requisites_name = doc.CreateElement("DocAtt1", "document_name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
            child_requisites_name.InnerText = Name;
            XmlNode child_requisites_series = doc.CreateElement("DocAtt1", "document_series", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
            child_requisites_series.InnerText = Series;
            XmlNode child_requisites_number = doc.CreateElement("DocAtt1", "document_number", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
            child_requisites_number.InnerText = Number;
            XmlNode child_requisites_date = doc.CreateElement("DocAtt1", "document_date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
            // An empty Date is replaced by today's date in yyyy-MM-dd form. For example, a
            // document with no date entered, built on the 5th day of the 3rd month, gets the value
            // for that day in that form. Any non-empty Date is written as given, without
            // reformatting.
            child_requisites_date.InnerText = Date != string.Empty ? Date : DateTime.Now.ToString("yyyy-MM-dd");
            XmlNode child_requisites_issuer = doc.CreateElement("DocAtt1", "document_issuer", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
            child_requisites_issuer.InnerText = IssueOrgan;

            // The append order below is the element order in the output file, and frmCheckXML
            // later reads that order against the map-plan XSD. A new requisite has to be inserted
            // at its schema position, not simply appended last.
            child_document_requisites.AppendChild(child_requisites_code);
            child_document_requisites.AppendChild(child_requisites_name);
            // document_series is the only optional requisite. It is left out when Series is null
            // or empty, while number, date and issuer are always written, even when they are
            // empty.
            if (Series != string.Empty && Series != null) child_document_requisites.AppendChild(child_requisites_series);
            child_document_requisites.AppendChild(child_requisites_number);
            child_document_requisites.AppendChild(child_requisites_date);
            child_document_requisites.AppendChild(child_requisites_issuer);

            // additional_map carries the map's scale and its creation and update dates. These come
            // from the document's doScaleDoc and the form's create and update dates in
            // SaveMapPlan.
            XmlNode child_additional_map = doc.CreateElement("iMAP1", "additional_map", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            XmlNode child_scale = doc.CreateElement("iMAP1", "scale", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            child_scale.InnerText = scale;
            XmlNode child_datecreate = doc.CreateElement("iMAP1", "date_create", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            child_datecreate.InnerText = datecreate;
            XmlNode child_dateupdate = doc.CreateElement("iMAP1", "date_update", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            child_dateupdate.InnerText = dateupdate;

            child_additional_map.AppendChild(child_scale);
            child_additional_map.AppendChild(child_datecreate);
            // date_update is written only when dateupdate is non-empty. scale and date_create are
            // always appended, even with empty text.
            if (dateupdate != string.Empty) child_additional_map.AppendChild(child_dateupdate);

            // Requisites come before additional_map inside underlying_document. The finished
            // element is attached to parent only at the end, so parent never holds a partly built
            // entry.
            child_map_plan.AppendChild(child_document_requisites);
            child_map_plan.AppendChild(child_additional_map);

            parent.AppendChild(child_map_plan);
        }

        /// <summary>
        /// Метод добавление информации о подаваемых документах.
        /// </summary>
        /// <param name="doc">XML-документ</param>
        /// <param name="parent">XML-узел, в который добавляется информация о подаваемых документах</param>
        /// <param name="Code">Код типа документа из справочника</param>
        /// <param name="Name">Наименование документа согласно его типу из справочника в кодировке</param>
        /// <param name="Series">Серия документа</param>
        /// <param name="Number">Номер документа</param>
        /// <param name="Date">Дата выдачи документа</param>
        /// <param name="IssueOrgan">Наименование выдавшего органа в кодировке согласно справочнику</param>
        /// <param name="Kind">Код вида документа из справочника</param>
        /// <param name="Original_Sheet">Количество листов оригинала</param>
        /// <param name="bAppliedFile">Флаг наличия электронного файла: true - Файл отсутствует; false - Файл имеется</param>
        /// <param name="AppliedFile">Электронный файл документа</param>
        /// <param name="link">Путь к файлу</param>
        /// <param name="dest">Целевой каталог к файлу</param>
        /// <param name="scale">Масштаб</param>
        /// <param name="datecreate">Дата создания</param>
        /// <param name="dateupdate">Дата обновления</param>
        /// <param name="docid">Идентификатор документа</param>
        /// <param name="docum">Информация о документе</param>
        public void AddAppliedDocV2(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number, string Date, string IssueOrgan, string Kind, string Original_Sheet, bool bAppliedFile, string AppliedFile, string link, string dest, string scale, string datecreate, string dateupdate, long docid, ALLDocInfoItem docum)
        {
            // Same construction as AddAppliedDoc, but underlying_document, document_requisites and
            // the additional_map elements use the 2.0.1 map-plan namespace. The DocAtt1 requisites
            // stay in the 1.0.1 document-requisites namespace. SaveMapPlanV2 declares both on its
            // root.
            XmlNode child_map_plan = doc.CreateElement("iMAP1", "underlying_document", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            XmlNode child_document_requisites = doc.CreateElement("iMAP1", "document_requisites", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");

            XmlNode child_requisites_code = doc.CreateElement("DocAtt1", "document_code", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
            child_requisites_code.InnerText = Code;
            XmlNode child_requisites_name = doc.CreateElement("DocAtt1", "document_name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
            child_requisites_name.InnerText = Name;
            XmlNode child_requisites_series = doc.CreateElement("DocAtt1", "document_series", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
            child_requisites_series.InnerText = Series;
            XmlNode child_requisites_number = doc.CreateElement("DocAtt1", "document_number", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
            child_requisites_number.InnerText = Number;
            XmlNode child_requisites_date = doc.CreateElement("DocAtt1", "document_date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
            // Same empty-date rule as AddAppliedDoc: an empty Date becomes today's date in
            // yyyy-MM-dd form, and anything else is copied through unchanged.
            child_requisites_date.InnerText = Date != string.Empty ? Date : DateTime.Now.ToString("yyyy-MM-dd");
            XmlNode child_requisites_issuer = doc.CreateElement("DocAtt1", "document_issuer", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
            child_requisites_issuer.InnerText = IssueOrgan;

            child_document_requisites.AppendChild(child_requisites_code);
            child_document_requisites.AppendChild(child_requisites_name);
            // The series is again the only requisite skipped when null or empty, keeping the child
            // order code, name, [series], number, date, issuer.
            if (Series != string.Empty && Series != null) child_document_requisites.AppendChild(child_requisites_series);
            child_document_requisites.AppendChild(child_requisites_number);
            child_document_requisites.AppendChild(child_requisites_date);
            child_document_requisites.AppendChild(child_requisites_issuer);

            XmlNode child_additional_map = doc.CreateElement("iMAP1", "additional_map", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            XmlNode child_scale = doc.CreateElement("iMAP1", "scale", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            child_scale.InnerText = scale;
            XmlNode child_datecreate = doc.CreateElement("iMAP1", "date_create", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            child_datecreate.InnerText = datecreate;
            XmlNode child_dateupdate = doc.CreateElement("iMAP1", "date_update", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            child_dateupdate.InnerText = dateupdate;

            child_additional_map.AppendChild(child_scale);
            child_additional_map.AppendChild(child_datecreate);
            // date_update is left out when dateupdate is empty, while scale and date_create are
            // always present.
            if (dateupdate != string.Empty) child_additional_map.AppendChild(child_dateupdate);

            child_map_plan.AppendChild(child_document_requisites);
            child_map_plan.AppendChild(child_additional_map);

            parent.AppendChild(child_map_plan);
        }

        /// <summary>
        /// Builds a Document element with document-info 5.0.1 fields and, when given a link to an
        /// existing file, copies that file into dest and records it as AppliedFile. It differs from
        /// AddAppliedDoc in two ways: it has side effects on disk, and it attaches the result to
        /// parent only when inReq is true. The copy happens even when inReq is false.
        /// </summary>
        public void AddAppliedDocReq(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number, string Date, string IssueOrgan, string Kind, string Original_Sheet, bool bAppliedFile, string AppliedFile, string link, string dest, string scale, string datecreate, string dateupdate, bool inReq, long docid, ALLDocInfoItem docum)
        {
            // Document is created with no namespace prefix or URI, while its children carry the
            // Docl5 prefix. In the output the element takes whatever default namespace the
            // surrounding tree declares, if any.
            XmlNode child_Document = doc.CreateElement("Document");

            XmlNode child_CodeDocument = doc.CreateElement("Docl5", "CodeDocument", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
            child_CodeDocument.InnerText = Code;
            XmlNode child_Name = doc.CreateElement("Docl5", "Name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
            child_Name.InnerText = Name;
            XmlNode child_Series = doc.CreateElement("Docl5", "Series", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
            child_Series.InnerText = Series;
            XmlNode child_Number = doc.CreateElement("Docl5", "Number", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
            child_Number.InnerText = Number;
            XmlNode child_Date = doc.CreateElement("Docl5", "Date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
            // An empty Date becomes today's date formatted yyyy-MM-dd, and a non-empty one is used
            // as is.
            child_Date.InnerText = Date != string.Empty ? Date : DateTime.Now.ToString("yyyy-MM-dd");
            XmlNode child_IssueOrgan = doc.CreateElement("Docl5", "IssueOrgan", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
            child_IssueOrgan.InnerText = IssueOrgan;
            // The AppliedFile element is created up front but only receives attributes if the file
            // exists. It is appended whenever link is non-empty, so a missing file leaves an
            // AppliedFile element with no attributes.
            XmlNode child_AppliedFile = doc.CreateElement("Docl5", "AppliedFile", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
            // An empty link means no attachment: no file is copied and no AppliedFile element is
            // appended.
            if (link != string.Empty)
            {
                if (File.Exists(link))
                {
                    // Takes the file name as the text after the last backslash, and the extension
                    // as the text after its last dot. For example, link C:\docs\plan.pdf with
                    // docid 42 gives pfile42.pdf. A name with no dot, such as C:\docs\plan, gives
                    // pfile42.plan, because the whole name counts as the extension.
                    string[] arrPath = link.Split('\\');
                    string[] arrPart = arrPath[arrPath.Length - 1].Split('.');
                    string name_file = "pfile" + docid.ToString() + "."+arrPart[arrPart.Length-1];
                    // When doECP is false, the pfile name is discarded and the file keeps its own
                    // name. The pfile<docid> form is used only when doECP is true.
                    if (!docum.doECP)
                    {
                        name_file = arrPath[arrPath.Length - 1];
                        // Avoids overwriting a different file of the same name that is already in
                        // dest. If dest\plan.pdf exists and eClient5.SameContent reports false for
                        // it and the source, the copy is named 42_plan.pdf. A file reported as the
                        // same content simply keeps its name and is overwritten.
                        if (File.Exists(dest + "\\" + name_file) && !eClient5.SameContent(link, dest + "\\" + name_file)) name_file = docid.ToString() + "_" + name_file;
                        // A detached signature next to the source, such as plan.pdf.sig, is
                        // carried along under the final name. It is not copied when dest already
                        // has that .sig, so an existing signature there is kept.
                        if (File.Exists(link+".sig"))
                        {
                            if (!File.Exists(dest + "\\" + name_file+".sig"))
                                File.Copy(link+".sig", dest + "\\" + name_file+".sig", true);
                        }
                    }
                    // Copies with overwrite enabled, so a same-named file in dest is replaced.
                    // With doECP true this always happens under the pfile name. The dest folder
                    // must already exist, otherwise File.Copy throws.
                    File.Copy(link, dest + "\\" + name_file, true);
                    AddAttribute(doc, child_AppliedFile, "Kind", "01", false);
                    // The Name attribute is the path inside the package, which is the
                    // Requests_GZK_Zone folder plus the final file name, such as
                    // Requests_GZK_Zone\42_plan.pdf. It matches the folder that SavePackage
                    // creates and zips under that same name.
                    AddAttribute(doc, child_AppliedFile, "Name", "Requests_GZK_Zone\\" + name_file, false);


                }
            }

            child_Document.AppendChild(child_CodeDocument);
            child_Document.AppendChild(child_Name);
            // As with the other builders, Series is written only when non-null and non-empty.
            // Number, date and issuer are always present.
            if (Series != string.Empty && Series != null) child_Document.AppendChild(child_Series);
            child_Document.AppendChild(child_Number);
            child_Document.AppendChild(child_Date);
            child_Document.AppendChild(child_IssueOrgan);
            if (link != string.Empty) child_Document.AppendChild(child_AppliedFile);

            // SourcePublication has no namespace. It is appended only when doSourceDoc is
            // non-empty, and always after the other children.
            XmlNode child_SourcePublication = doc.CreateElement("SourcePublication");
            child_SourcePublication.InnerText = docum.doSourceDoc;
            if (docum.doSourceDoc != string.Empty)
                child_Document.AppendChild(child_SourcePublication);

            // With inReq false, the element is built and any file copy above has already happened,
            // but nothing is added to parent.
            if (inReq)
                parent.AppendChild(child_Document);
        }

        /// <summary>
        /// Метод сохранения пакета на карты/плана в выходной каталог.
        /// </summary>
        /// <param name="filename">Путь к выходному каталогу</param>
        /// <param name="ki">Текущий кадастровый инженер</param>
        /// <param name="changeXY">Параметр смены порядка кодов координат</param>
        /// <param name="enddate">Дата формирования пакета</param>
        /// <param name="dest">Целевой каталог выходных файлов</param>
        /// <param name="frm">Форма для определения целей обращения и подлежащих документоа</param>
        public void SaveMapPlan(string filename, itUserItem ki, bool changeXY, DateTime enddate, string dest, frmRubric frm)
        {
            Dictionary<string, string> arrParam = kiCommonType.SetupParams.GetParamsDict();
            XmlDocument doc = new XmlDocument();
            // The declaration is the document's first child. The root map_plan is appended only at
            // the very end, after the whole tree is built.
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
            // The root is created without a namespace URI, and the default namespace is then added
            // as an xmlns attribute. Child elements carry the iMAP1 prefix bound to the same 1.0.1
            // URN, so they resolve to the namespace the root declares.
            XmlNode map_plan = doc.CreateElement("map_plan");
            AddAttribute(doc, map_plan, "xmlns", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1", false);
            AddAttribute(doc, map_plan, "xmlns:SimAll1", "urn://x-artefacts-rosreestr-ru/commons/simple-types-all/1.0", false);
            AddAttribute(doc, map_plan, "xmlns:Are1", "urn://x-artefacts-rosreestr-ru/commons/complex-types/area/1.0.1", false);
            AddAttribute(doc, map_plan, "xmlns:EnSpa1", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1", false);
            AddAttribute(doc, map_plan, "xmlns:DocAtt1", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1", false);
            AddAttribute(doc, map_plan, "xmlns:AdrCi1", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-city/1.0.1", false);
            AddAttribute(doc, map_plan, "xmlns:Fio1", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1", false);
            AddAttribute(doc, map_plan, "xmlns:dBnd2", "urn://x-artefacts-rosreestr-ru/commons/directories/boundary-type/2.0.1", false);
            AddAttribute(doc, map_plan, "xmlns:dRF2", "urn://x-artefacts-rosreestr-ru/commons/directories/regions/2.0.1", false);
            AddAttribute(doc, map_plan, "xmlns:dAU", "urn://x-artefacts-rosreestr-ru/commons/directories/allowed-use/2.0.1", false);
            AddAttribute(doc, map_plan, "xmlns:iMAP1", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1", false);
            AddAttribute(doc, map_plan, "xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance", false);
            // Ties the XML to the package: this guid is the same value used in the output file
            // name and, through SavePackage, in the folder and zip names.
            AddAttribute(doc, map_plan, "guid", PackageGUIDString, false);
            AddAttribute(doc, map_plan, "version", "01", false);

            XmlNode title = doc.CreateElement("iMAP1", "title", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            
            XmlNode clients = doc.CreateElement("iMAP1", "clients", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            XmlNode client = null;
            // The customer is looked up from the first object's parent file. Every
            // ALLObjectInfoItem is assumed to share that parent, since only element 0 is consulted
            // throughout this method.
            long custumer_id = arrObj[0].FileParent.flCustomerId;
            itSubjectItem customer = itSubjectItem.GetSubject(custumer_id);
            int typeSubject = customer.nTypeSubject;
            // nTypeSubject 1 takes the individual-person branch, which passes the customer's own
            // last, first and patronymic names to eClient5. Every other value takes the
            // organisation branch below.
            if (typeSubject == 1)//фл
            {
                
                client = new eClient5(doc, customer.fizLastName, customer.fizFirstName, customer.fizPatronymic, enddate).Node;
            }
            else//юл
            {
                // Inside the organisation branch, type 4 sets isAgent for eClient5. Types other
                // than 1 and 4 build the same organisation client with isAgent false.
                bool isAgent = (typeSubject == 4);
                long sg_id = arrObj[0].FileParent.flAgentCustomerId;
                itSubjectItem szak = kiCommonType.itSubjectItem.GetSubject(sg_id);
                
                // The organisation branch needs a separate representative subject, loaded from
                // flAgentCustomerId. If GetSubject returns null for it, the whole save stops with
                // this exception before any file is written.
                if (szak == null) throw new Exception("Отсутствует представитель заказчика");
                string appointment = szak.fizDolgnost;
                long dovid = arrObj[0].FileParent.flDovId;
                string doclink = "";
                // Finds the file link of the power-of-attorney document, flDovId, among the
                // documents chosen in frmRubric. The loop does not break, so with duplicate Ids
                // the last match wins, and with no match doclink stays empty.
                foreach (usListDocMulti ldoc in frm.SelectListDoc)
                {
                    if (ldoc.Doc.Id == dovid)
                    {
                        doclink = ldoc.SelectLink;

                    }
                }
                // The organisation client receives the full organisation name, the
                // representative's name parts and position, the attorney document id and link, and
                // dest. eClient5 receives dest so it can place output in the package's attachment
                // folder.
                client = new eClient5(doc, customer.urFullName, szak.fizLastName, szak.fizFirstName, szak.fizPatronymic, enddate, isAgent, appointment, dovid, arrObj[0].FileParent, doclink, dest).Node;
            }
            clients.AppendChild(client);
            title.AppendChild(clients);

            // Contractor details come from the itUserItem passed as ki: its last name, name and
            // patronymic plus the object itself.
            XmlNode contractor = new eContractor(doc, false, ki.LastName, ki.Name, ki.PatName, enddate, ki, dest).Node;
            title.AppendChild(contractor);

            XmlNode coordinations = doc.CreateElement("iMAP1", "coordinations", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            // Tracks whether any coordination was produced. The coordinations element is attached
            // to title only if this becomes true, so an empty coordinations element never appears.
            bool addCoord = false;
            // One coordination entry is produced per subject linked to the parent file. Each
            // carries the organisation's full name, the coordination date and a representative.
            ALLLinkKartaSubject[] lksubjs = ALLLinkKartaSubject.GetList(arrObj[0].FileParent);
            foreach (ALLLinkKartaSubject lksubj in lksubjs)
            {   
                addCoord = true;
                XmlNode coordination = doc.CreateElement("iMAP1", "coordination", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                XmlNode coordination_title = doc.CreateElement("iMAP1", "coordination_title", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                XmlNode name_node = doc.CreateElement("iMAP1", "name", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                name_node.InnerText = lksubj.Subject.urFullName;
                coordination_title.AppendChild(name_node);
                XmlNode date_coordination = doc.CreateElement("iMAP1", "date_coordination", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                date_coordination.InnerText = NullConvertorMS.DTtoSTRXML(lksubj.DateCoord);
                coordination_title.AppendChild(date_coordination);
                XmlNode representative = doc.CreateElement("iMAP1", "representative", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                // urFIO is split on single spaces into surname, name and patronymic. For A B C the
                // result is surname A, name B, patronymic C. For A B C D the patronymic is C D,
                // and any fifth or later part is dropped. For a single word A only the surname is
                // set. Double spaces produce empty parts that shift the positions.
                string[] arrFIO = lksubj.Subject.urFIO.Split(' ');
                string LastName = ""; string Name = ""; string PatSurname = "";
                if (arrFIO.Length > 3) PatSurname = arrFIO[2] + " " + arrFIO[3]; else if (arrFIO.Length > 2) PatSurname = arrFIO[2];
                if (arrFIO.Length > 1) Name = arrFIO[1];
                LastName = arrFIO[0];

                XmlNode fio = doc.CreateElement("iMAP1", "fio", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                XmlNode last_name = doc.CreateElement("Fio1", "surname", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
                last_name.InnerText = LastName;
                XmlNode my_name = doc.CreateElement("Fio1", "name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
                my_name.InnerText = Name;
                XmlNode pat_name = doc.CreateElement("Fio1", "patronymic", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
                pat_name.InnerText = PatSurname;
                fio.AppendChild(last_name);
                fio.AppendChild(my_name);
                // The patronymic element is written only when the split produced one. surname and
                // name are always written, even when name is empty.
                if (PatSurname != string.Empty)
                    fio.AppendChild(pat_name);
                representative.AppendChild(fio);

                XmlNode appointment = doc.CreateElement("iMAP1", "appointment", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                appointment.InnerText = lksubj.Subject.urDolgnost;
                representative.AppendChild(appointment);
                
                coordination_title.AppendChild(representative);
                coordination.AppendChild(coordination_title);
                coordinations.AppendChild(coordination);
            }
            // Each document of the parent file marked doInSoglasovanie adds another coordination.
            // These contain a letterhead_document with DocAtt1 requisites, not a
            // coordination_title, and they follow all the subject-based coordinations.
            ALLDocInfoItem[] docs = arrObj[0].FileParent.GetDocList();
            foreach (ALLDocInfoItem doc1 in docs)
            {
                if (doc1.doInSoglasovanie)
                {
                    addCoord = true;
                    XmlNode coordination = doc.CreateElement("iMAP1", "coordination", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                    XmlNode letterhead_document = doc.CreateElement("iMAP1", "letterhead_document", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                    XmlNode document_code = doc.CreateElement("DocAtt1", "document_code", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                    document_code.InnerText = doc1.dpDocTypeCODE;
                    letterhead_document.AppendChild(document_code);
                    XmlNode document_name = doc.CreateElement("DocAtt1", "document_name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                    document_name.InnerText = doc1.doDocName;
                    letterhead_document.AppendChild(document_name);
                    XmlNode document_series = doc.CreateElement("DocAtt1", "document_series", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                    document_series.InnerText = doc1.doDocSeries;
                    // Same optional-series rule as the applied documents: the series element is
                    // skipped when null or empty.
                    if (doc1.doDocSeries != string.Empty && doc1.doDocSeries != null) letterhead_document.AppendChild(document_series);

                    XmlNode document_number = doc.CreateElement("DocAtt1", "document_number", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                    document_number.InnerText = doc1.doDocNum;
                    letterhead_document.AppendChild(document_number);
                    XmlNode document_date = doc.CreateElement("DocAtt1", "document_date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                    // doDocDate is formatted with yyyy-MM-dd directly. Unlike the applied
                    // documents, there is no fallback to today here.
                    document_date.InnerText = doc1.doDocDate.ToString("yyyy-MM-dd");
                    letterhead_document.AppendChild(document_date);
                    XmlNode document_issuer = doc.CreateElement("DocAtt1", "document_issuer", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                    document_issuer.InnerText = doc1.doIssueOrgName;
                    letterhead_document.AppendChild(document_issuer);
                    coordination.AppendChild(letterhead_document);
                    coordinations.AppendChild(coordination);
                }
            }

            // Appending coordinations after clients and contractor, and before
            // map_plan_Information, keeps the title children in that order.
            if(addCoord)
                title.AppendChild(coordinations);

            XmlNode map_plan_Information = doc.CreateElement("iMAP1", "map_plan_Information", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            string NumberReg = "";
            // Defaults used when the parent file has no ALLLinkInformationKarta record: empty
            // number_reg and name_archive, and today's date as date_reg.
            DateTime DateReg = DateTime.Now;
            string NameArchive = "";
            ALLLinkInformationKarta[] linfos = ALLLinkInformationKarta.GetList(arrObj[0].FileParent);
            // The loop keeps overwriting, so with several records the values of the last one
            // returned by GetList are written. Only one map_plan_Information block is ever
            // produced.
            foreach (ALLLinkInformationKarta linfo in linfos)
            {
                NumberReg = linfo.NumberReg;
                DateReg = linfo.DateReg;
                NameArchive = linfo.NameArchive;
            }
            XmlNode number_reg = doc.CreateElement("iMAP1", "number_reg", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            number_reg.InnerText = NumberReg;
            map_plan_Information.AppendChild(number_reg);
            XmlNode date_reg = doc.CreateElement("iMAP1", "date_reg", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            date_reg.InnerText = DateReg.ToString("yyyy-MM-dd");
            map_plan_Information.AppendChild(date_reg);
            XmlNode name_archive = doc.CreateElement("iMAP1", "name_archive", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            name_archive.InnerText = NameArchive;
            map_plan_Information.AppendChild(name_archive);

            title.AppendChild(map_plan_Information);

            // title is attached only after its clients, contractor, optional coordinations and
            // map_plan_Information are complete.
            map_plan.AppendChild(title);

            XmlNode underlying_documents = doc.CreateElement("iMAP1", "underlying_documents", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");

            // Only documents ticked in frmRubric (SelectUse) whose underlying record has doInclude
            // set become underlying_document entries. The form's list order becomes the order in
            // the XML.
            foreach (usListDocMulti ldoc in frm.SelectListDoc)
            {
                if (ldoc.SelectUse)
                {
                    // The form's type code is passed both as the document code and as the Kind
                    // argument. Form-entered name, series, number, date and issuer are used, not
                    // the stored document fields, along with the record's doScaleDoc as scale.
                    if (ldoc.Doc.doInclude)
                        AddAppliedDoc(doc, underlying_documents, ldoc.SelectItem.Code, ldoc.SelectDocName, ldoc.SelectDocSeries, ldoc.SelectDocNum, ldoc.SelectDocDate, ldoc.SelectDocIssueOrgan, ldoc.SelectItem.Code, ldoc.SelectCountPages.ToString(), false, "", ldoc.SelectLink, dest, ldoc.Doc.doScaleDoc, ldoc.SelectCreateDate, ldoc.SelectUpdateDate, ldoc.Doc.Id, ldoc.Doc);
                }
            }
            map_plan.AppendChild(underlying_documents);

            // The boundary section describes only the first object. Any further items in arrObj do
            // not appear in the map plan.
            ALLObjectInfoItem my_objinfo = arrObj[0];

            XmlNode information_registry_boundary = doc.CreateElement("iMAP1", "information_registry_boundary", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");

            XmlNode type_boundary = doc.CreateElement("iMAP1", "type_boundary", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            type_boundary.InnerText = my_objinfo.kpTypeBoundary;
            information_registry_boundary.AppendChild(type_boundary);

            XmlNode name_land_object = doc.CreateElement("iMAP1", "name_land_object", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            name_land_object.InnerText = my_objinfo.kpDescription;
            information_registry_boundary.AppendChild(name_land_object);

            XmlNode all_border_or_part_border = doc.CreateElement("iMAP1", "all_border_or_part_border", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            // all_border_or_part_border is fixed at 1 here, unlike SaveREQMapPlanZONE, which can
            // switch it to 0.
            all_border_or_part_border.InnerText = "1";
            information_registry_boundary.AppendChild(all_border_or_part_border);

            XmlNode information_boundary = doc.CreateElement("iMAP1", "information_boundary", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            // Only boundary type code 3 fills information_boundary, through eMunicipal_Boundary.
            // For any other code an empty information_boundary element is still appended.
            if (my_objinfo.kpTypeBoundary == "3")
            {
                new eMunicipal_Boundary(doc, information_boundary, my_objinfo, changeXY);
            }
            information_registry_boundary.AppendChild(information_boundary);

            map_plan.AppendChild(information_registry_boundary);

            // The border plan section takes the first object's coordinate system, the attachment
            // folder and the graphic file link chosen in frmRubric's usListGraf1.
            XmlNode border_plan = new eBorderPlan(doc, arrObj[0].kpSystemCoord, dest, frm.usListGraf1.SelectLink).Node;

            map_plan.AppendChild(border_plan);
            string fname = "interact_map_plan_";

            // The root is appended last, after the declaration. XmlDocument allows only one root
            // element, so calling this method twice on the same XmlDocument is not possible, which
            // is why a new document is created each time.
            doc.AppendChild(map_plan);
            
            // The file is written to filename\interact_map_plan_<guid>.xml. The filename argument
            // is a directory path, and SavePackage passes its freshly created tpath folder. The
            // frmCheckXML step expects exactly this name.
            doc.Save(filename + "\\" + fname + PackageGUIDString + ".xml");
        }

        /// <summary>
        /// Метод сохранения пакета на карты/плана v2 в выходной каталог.
        /// </summary>
        /// <param name="filename">Путь к выходному каталогу</param>
        /// <param name="ki">Текущий кадастровый инженер</param>
        /// <param name="changeXY">Параметр смены порядка кодов координат</param>
        /// <param name="enddate">Дата формирования пакета</param>
        /// <param name="dest">Целевой каталог выходных файлов</param>
        /// <param name="frm">Форма для определения целей обращения и подлежащих документоа</param>
        public void SaveMapPlanV2(string filename, itUserItem ki, bool changeXY, DateTime enddate, string dest, frmRubric frm)
        {
            // Same flow as SaveMapPlan. The differences are the 2.0.1 map-plan namespace for iMAP1
            // elements, the 2.0.1 entity-spatial namespace, version 02, and the eClient5V2,
            // eContractorV2, AddAppliedDocV2, eMunicipal_BoundaryV2 and eBorderPlanV2 builders.
            Dictionary<string, string> arrParam = kiCommonType.SetupParams.GetParamsDict();
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
            XmlNode map_plan = doc.CreateElement("map_plan");
            // The default namespace and the iMAP1 prefix must name the same 2.0.1 URN, because the
            // root is unprefixed while its children are created with iMAP1 and that URN.
            AddAttribute(doc, map_plan, "xmlns", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1", false);
            AddAttribute(doc, map_plan, "xmlns:SimAll1", "urn://x-artefacts-rosreestr-ru/commons/simple-types-all/1.0", false);
            AddAttribute(doc, map_plan, "xmlns:Are1", "urn://x-artefacts-rosreestr-ru/commons/complex-types/area/1.0.1", false);
            AddAttribute(doc, map_plan, "xmlns:EnSpa1", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/2.0.1", false);
            AddAttribute(doc, map_plan, "xmlns:DocAtt1", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1", false);
            AddAttribute(doc, map_plan, "xmlns:AdrCi1", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-city/1.0.1", false);
            AddAttribute(doc, map_plan, "xmlns:Fio1", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1", false);
            AddAttribute(doc, map_plan, "xmlns:dBnd2", "urn://x-artefacts-rosreestr-ru/commons/directories/boundary-type/2.0.1", false);
            AddAttribute(doc, map_plan, "xmlns:dRF2", "urn://x-artefacts-rosreestr-ru/commons/directories/regions/2.0.1", false);
            AddAttribute(doc, map_plan, "xmlns:dAU", "urn://x-artefacts-rosreestr-ru/commons/directories/allowed-use/2.0.1", false);
            AddAttribute(doc, map_plan, "xmlns:iMAP1", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1", false);
            AddAttribute(doc, map_plan, "xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance", false);
            AddAttribute(doc, map_plan, "guid", PackageGUIDString, false);
            // version 02 in the root matches the interact_map_plan_v02.xsd schema that
            // SavePackageV2 checks against.
            AddAttribute(doc, map_plan, "version", "02", false);

            XmlNode title = doc.CreateElement("iMAP1", "title", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");

            XmlNode clients = doc.CreateElement("iMAP1", "clients", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            XmlNode client = null;
            // As in SaveMapPlan, only the first object's parent file supplies the customer,
            // representative, coordinations, documents and registration data.
            long custumer_id = arrObj[0].FileParent.flCustomerId;
            itSubjectItem customer = itSubjectItem.GetSubject(custumer_id);
            int typeSubject = customer.nTypeSubject;
            if (typeSubject == 1)//фл
            {

                // Individual customers (nTypeSubject 1) are written by eClient5V2 with their own
                // names. Every other type goes to the organisation branch.
                client = new eClient5V2(doc, customer.fizLastName, customer.fizFirstName, customer.fizPatronymic, enddate).Node;
            }
            else//юл
            {
                bool isAgent = (typeSubject == 4);
                long sg_id = arrObj[0].FileParent.flAgentCustomerId;
                itSubjectItem szak = kiCommonType.itSubjectItem.GetSubject(sg_id);

                // A missing representative aborts the save with this message before any XML is
                // written.
                if (szak == null) throw new Exception("Отсутствует представитель заказчика");
                string appointment = szak.fizDolgnost;
                long dovid = arrObj[0].FileParent.flDovId;
                string doclink = "";
                // Looks up the attorney document's link among the form's documents, with the last
                // matching Id winning and an empty string when none matches.
                foreach (usListDocMulti ldoc in frm.SelectListDoc)
                {
                    if (ldoc.Doc.Id == dovid)
                    {
                        doclink = ldoc.SelectLink;

                    }
                }
                client = new eClient5V2(doc, customer.urFullName, szak.fizLastName, szak.fizFirstName, szak.fizPatronymic, enddate, isAgent, appointment, dovid, arrObj[0].FileParent, doclink, dest).Node;
            }
            clients.AppendChild(client);
            title.AppendChild(clients);

            // Contractor details come from the itUserItem passed as ki, built by eContractorV2.
            XmlNode contractor = new eContractorV2(doc, false, ki.LastName, ki.Name, ki.PatName, enddate, ki, dest).Node;
            title.AppendChild(contractor);

            XmlNode coordinations = doc.CreateElement("iMAP1", "coordinations", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            bool addCoord = false;
            ALLLinkKartaSubject[] lksubjs = ALLLinkKartaSubject.GetList(arrObj[0].FileParent);
            foreach (ALLLinkKartaSubject lksubj in lksubjs)
            {
                addCoord = true;
                XmlNode coordination = doc.CreateElement("iMAP1", "coordination", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                XmlNode coordination_title = doc.CreateElement("iMAP1", "coordination_title", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                XmlNode name_node = doc.CreateElement("iMAP1", "name", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                name_node.InnerText = lksubj.Subject.urFullName;
                coordination_title.AppendChild(name_node);
                XmlNode date_coordination = doc.CreateElement("iMAP1", "date_coordination", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                date_coordination.InnerText = NullConvertorMS.DTtoSTRXML(lksubj.DateCoord);
                coordination_title.AppendChild(date_coordination);
                XmlNode representative = doc.CreateElement("iMAP1", "representative", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                // Splits urFIO on spaces the same way as SaveMapPlan. Parts 0 and 1 become surname
                // and name, and parts 2 and 3 are joined into the patronymic, so A B C D gives
                // patronymic C D.
                string[] arrFIO = lksubj.Subject.urFIO.Split(' ');
                string LastName = ""; string Name = ""; string PatSurname = "";
                if (arrFIO.Length > 3) PatSurname = arrFIO[2] + " " + arrFIO[3]; else if (arrFIO.Length > 2) PatSurname = arrFIO[2];
                if (arrFIO.Length > 1) Name = arrFIO[1];
                LastName = arrFIO[0];

                XmlNode fio = doc.CreateElement("iMAP1", "fio", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                XmlNode last_name = doc.CreateElement("Fio1", "surname", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
                last_name.InnerText = LastName;
                XmlNode my_name = doc.CreateElement("Fio1", "name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
                my_name.InnerText = Name;
                XmlNode pat_name = doc.CreateElement("Fio1", "patronymic", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
                pat_name.InnerText = PatSurname;
                fio.AppendChild(last_name);
                fio.AppendChild(my_name);
                if (PatSurname != string.Empty)
                    fio.AppendChild(pat_name);
                representative.AppendChild(fio);

                XmlNode appointment = doc.CreateElement("iMAP1", "appointment", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                appointment.InnerText = lksubj.Subject.urDolgnost;
                representative.AppendChild(appointment);

                coordination_title.AppendChild(representative);
                coordination.AppendChild(coordination_title);
                coordinations.AppendChild(coordination);
            }
            // Documents flagged doInSoglasovanie add letterhead-based coordination entries after
            // the subject-based ones. Their requisites still use the 1.0.1 document-requisites
            // namespace.
            ALLDocInfoItem[] docs = arrObj[0].FileParent.GetDocList();
            foreach (ALLDocInfoItem doc1 in docs)
            {
                if (doc1.doInSoglasovanie)
                {
                    addCoord = true;
                    XmlNode coordination = doc.CreateElement("iMAP1", "coordination", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                    XmlNode letterhead_document = doc.CreateElement("iMAP1", "letterhead_document", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                    XmlNode document_code = doc.CreateElement("DocAtt1", "document_code", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                    document_code.InnerText = doc1.dpDocTypeCODE;
                    letterhead_document.AppendChild(document_code);
                    XmlNode document_name = doc.CreateElement("DocAtt1", "document_name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                    document_name.InnerText = doc1.doDocName;
                    letterhead_document.AppendChild(document_name);
                    XmlNode document_series = doc.CreateElement("DocAtt1", "document_series", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                    document_series.InnerText = doc1.doDocSeries;
                    if (doc1.doDocSeries != string.Empty && doc1.doDocSeries != null) letterhead_document.AppendChild(document_series);

                    XmlNode document_number = doc.CreateElement("DocAtt1", "document_number", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                    document_number.InnerText = doc1.doDocNum;
                    letterhead_document.AppendChild(document_number);
                    XmlNode document_date = doc.CreateElement("DocAtt1", "document_date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                    document_date.InnerText = doc1.doDocDate.ToString("yyyy-MM-dd");
                    letterhead_document.AppendChild(document_date);
                    XmlNode document_issuer = doc.CreateElement("DocAtt1", "document_issuer", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                    document_issuer.InnerText = doc1.doIssueOrgName;
                    letterhead_document.AppendChild(document_issuer);
                    coordination.AppendChild(letterhead_document);
                    coordinations.AppendChild(coordination);
                }
            }

            // coordinations is attached only when at least one subject or flagged document
            // produced an entry.
            if (addCoord)
                title.AppendChild(coordinations);

            XmlNode map_plan_Information = doc.CreateElement("iMAP1", "map_plan_Information", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            string NumberReg = "";
            // Without any ALLLinkInformationKarta record, date_reg falls back to today and the
            // other two fields are empty. With several, the last record's values are written.
            DateTime DateReg = DateTime.Now;
            string NameArchive = "";
            ALLLinkInformationKarta[] linfos = ALLLinkInformationKarta.GetList(arrObj[0].FileParent);
            foreach (ALLLinkInformationKarta linfo in linfos)
            {
                NumberReg = linfo.NumberReg;
                DateReg = linfo.DateReg;
                NameArchive = linfo.NameArchive;
            }
            XmlNode number_reg = doc.CreateElement("iMAP1", "number_reg", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            number_reg.InnerText = NumberReg;
            map_plan_Information.AppendChild(number_reg);
            XmlNode date_reg = doc.CreateElement("iMAP1", "date_reg", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            date_reg.InnerText = DateReg.ToString("yyyy-MM-dd");
            map_plan_Information.AppendChild(date_reg);
            XmlNode name_archive = doc.CreateElement("iMAP1", "name_archive", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            name_archive.InnerText = NameArchive;
            map_plan_Information.AppendChild(name_archive);

            title.AppendChild(map_plan_Information);

            map_plan.AppendChild(title);

            XmlNode underlying_documents = doc.CreateElement("iMAP1", "underlying_documents", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");

            // Only documents that are both selected in the form and marked doInclude are written,
            // in the form's order, through AddAppliedDocV2.
            foreach (usListDocMulti ldoc in frm.SelectListDoc)
            {
                if (ldoc.SelectUse)
                {
                    if (ldoc.Doc.doInclude)
                        AddAppliedDocV2(doc, underlying_documents, ldoc.SelectItem.Code, ldoc.SelectDocName, ldoc.SelectDocSeries, ldoc.SelectDocNum, ldoc.SelectDocDate, ldoc.SelectDocIssueOrgan, ldoc.SelectItem.Code, ldoc.SelectCountPages.ToString(), false, "", ldoc.SelectLink, dest, ldoc.Doc.doScaleDoc, ldoc.SelectCreateDate, ldoc.SelectUpdateDate, ldoc.Doc.Id, ldoc.Doc);
                }
            }
            map_plan.AppendChild(underlying_documents);

            ALLObjectInfoItem my_objinfo = arrObj[0];

            XmlNode information_registry_boundary = doc.CreateElement("iMAP1", "information_registry_boundary", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");

            XmlNode type_boundary = doc.CreateElement("iMAP1", "type_boundary", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            type_boundary.InnerText = my_objinfo.kpTypeBoundary;
            information_registry_boundary.AppendChild(type_boundary);

            XmlNode name_land_object = doc.CreateElement("iMAP1", "name_land_object", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            name_land_object.InnerText = my_objinfo.kpDescription;
            information_registry_boundary.AppendChild(name_land_object);

            XmlNode all_border_or_part_border = doc.CreateElement("iMAP1", "all_border_or_part_border", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            all_border_or_part_border.InnerText = "1";
            information_registry_boundary.AppendChild(all_border_or_part_border);

            XmlNode information_boundary = doc.CreateElement("iMAP1", "information_boundary", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            // Type code 3 is the only one filled, here by eMunicipal_BoundaryV2. Other codes leave
            // information_boundary empty but present.
            if (my_objinfo.kpTypeBoundary == "3")
            {
                new eMunicipal_BoundaryV2(doc, information_boundary, my_objinfo, changeXY);
            }
            information_registry_boundary.AppendChild(information_boundary);

            map_plan.AppendChild(information_registry_boundary);

            // eBorderPlanV2 builds the border plan from the first object's coordinate system, the
            // attachment folder and the graphic link selected in the form.
            XmlNode border_plan = new eBorderPlanV2(doc, arrObj[0].kpSystemCoord, dest, frm.usListGraf1.SelectLink).Node;

            map_plan.AppendChild(border_plan);
            string fname = "interact_map_plan_";

            doc.AppendChild(map_plan);

            // Written under the same interact_map_plan_<guid>.xml name as SaveMapPlan, inside the
            // folder given as filename.
            doc.Save(filename + "\\" + fname + PackageGUIDString + ".xml");
        }

        /// <summary>
        /// Функция добавления во внешний XML-документ информации из внутреннего XML-документа
        /// </summary>
        /// <param name="parent">Внешний XML-документ</param>
        /// <param name="child">Внутренний XML-документ</param>
        /// <param name="text">Текст</param>
        /// <param name="empty">Флаг пустоты</param>
        public void AddInnerText(XmlNode parent, XmlNode child, string text, bool empty)
        {
            // The text is always set on child. child is appended to parent when empty is false, or
            // when empty is true and text is non-empty. So empty=true with an empty string drops
            // the element, while a null text still counts as non-empty and is appended.
            child.InnerText = text;
            if ((empty && text != string.Empty) || !empty)
                parent.AppendChild(child);
        }

        /// <summary>
        /// Метод сохранения пакета на ЗОУИТ в выходной каталог.
        /// </summary>
        /// <param name="filename">Путь к выходному каталогу</param>
        /// <param name="ki">Текущий кадастровый инженер</param>
        /// <param name="changeXY">Параметр смены порядка кодов координат</param>
        public void SaveREQMapPlanZONE(string filename, itUserItem ki, bool changeXY)
        {
            // Builds an interact_entry_boundaries document with one information_registry_boundary
            // per object in arrObj. Each one is filled by the helper class chosen from the
            // object's kpTypeBoundary code. The ki parameter is not read.
            Dictionary<string, string> arrParam = kiCommonType.SetupParams.GetParamsDict();
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
            XmlNode interact_entry_boundaries = doc.CreateElement("interact_entry_boundaries");
            // The default namespace and the iBND2 prefix are bound to the same entry-boundaries
            // 2.0.1 URN, so the unprefixed root and its iBND2 children share one namespace.
            AddAttribute(doc, interact_entry_boundaries, "xmlns", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:iBND2", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:SimAll1", "urn://x-artefacts-rosreestr-ru/commons/simple-types-all/1.0", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:Are1", "urn://x-artefacts-rosreestr-ru/commons/complex-types/area/1.0.1", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:EnSpa2", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/2.0.1", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:RLaw1", "urn://x-artefacts-rosreestr-ru/commons/complex-types/resolution-requisites-law/1.0.1", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:AdrCi2", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-city/2.0.1", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:dBnd3", "urn://x-artefacts-rosreestr-ru/commons/directories/boundary-type/3.0.1", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:dWtr1", "urn://x-artefacts-rosreestr-ru/commons/directories/water-object-type/1.0.1", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:dAU", "urn://x-artefacts-rosreestr-ru/commons/directories/allowed-use/4.0.1", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:dParc2", "urn://x-artefacts-rosreestr-ru/commons/directories/parcels/2.0.1", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:dZo4", "urn://x-artefacts-rosreestr-ru/commons/directories/zone/4.0.1", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:dMeth2", "urn://x-artefacts-rosreestr-ru/commons/directories/method/2.0.1", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:con1", "http://rosreestr.ru/services/egrn/1.0.1/extract/common/contacts", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:h2", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:dPubEas", "urn://x-artefacts-rosreestr-ru/commons/directories/purpose-public-easement/1.0.1", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:dCateg1", "urn://x-artefacts-rosreestr-ru/commons/directories/categories/1.0.1", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:xs", "http://www.w3.org/2001/XMLSchema", false);
            AddAttribute(doc, interact_entry_boundaries, "guid", PackageGUIDString, false);
            // version 02 goes with the interact_entry_boundaries_v02.xsd schema that the
            // SavePackage methods validate against.
            AddAttribute(doc, interact_entry_boundaries, "version", "02", false);
            XmlNode information_registry_boundaries = doc.CreateElement("iBND2", "information_registry_boundaries", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
            // Objects are written in array order, each as its own boundary. An empty arrObj still
            // produces a valid file, with an empty information_registry_boundaries element.
            foreach (ALLObjectInfoItem my_objinfo in arrObj)
            {
                // type_boundary takes the object's code verbatim, and the same code picks the
                // builder below.
                XmlNode information_registry_boundary = doc.CreateElement("iBND2", "information_registry_boundary", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

                XmlNode type_boundary = doc.CreateElement("iBND2", "type_boundary", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                type_boundary.InnerText = my_objinfo.kpTypeBoundary;
                information_registry_boundary.AppendChild(type_boundary);

                XmlNode name_land_object = doc.CreateElement("iBND2", "name_object", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                name_land_object.InnerText = my_objinfo.kpDescription;
                information_registry_boundary.AppendChild(name_land_object);

                XmlNode all_border_or_part_border = doc.CreateElement("iBND2", "all_border_or_part_border", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                all_border_or_part_border.InnerText = "1";
                // Type code 5 with a non-empty kpNumber switches all_border_or_part_border from 1
                // to 0. Every other case, including code 5 with a null or empty number, keeps 1.
                if (my_objinfo.kpTypeBoundary == "5" && !String.IsNullOrEmpty(my_objinfo.kpNumber)) {
                    all_border_or_part_border.InnerText = "0";
                }
                
                information_registry_boundary.AppendChild(all_border_or_part_border);

                XmlNode information_boundary = doc.CreateElement("iBND2", "information_boundary", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                // A chain of independent ifs on kpTypeBoundary. Since the codes are distinct, at
                // most one builder runs per object. 4 goes to eInhabitedLocalityBoundary and 5 to
                // eCoastline. 6 through 15 and 19 all go to eZonesAndTerritories. 18 goes to
                // ePublicEasement and 20 to eLandReserve.
                if (my_objinfo.kpTypeBoundary == "4")
                {
                    new eInhabitedLocalityBoundary(doc, information_boundary, my_objinfo, changeXY);
                }
                if (my_objinfo.kpTypeBoundary == "5")
                {
                    new eCoastline(doc, information_boundary, my_objinfo, changeXY);
                }
                if (my_objinfo.kpTypeBoundary == "6")
                {
                    new eZonesAndTerritories(doc, information_boundary, my_objinfo, changeXY);
                }
                if (my_objinfo.kpTypeBoundary == "7")
                {
                    new eZonesAndTerritories(doc, information_boundary, my_objinfo, changeXY);
                }
                if (my_objinfo.kpTypeBoundary == "8")
                {
                    new eZonesAndTerritories(doc, information_boundary, my_objinfo, changeXY);
                }
                if (my_objinfo.kpTypeBoundary == "9")
                {
                    new eZonesAndTerritories(doc, information_boundary, my_objinfo, changeXY);
                }
                if (my_objinfo.kpTypeBoundary == "10")
                {
                    new eZonesAndTerritories(doc, information_boundary, my_objinfo, changeXY);
                }
                if (my_objinfo.kpTypeBoundary == "11")
                {
                    new eZonesAndTerritories(doc, information_boundary, my_objinfo, changeXY);
                }
                if (my_objinfo.kpTypeBoundary == "12")
                {
                    new eZonesAndTerritories(doc, information_boundary, my_objinfo, changeXY);
                }
                if (my_objinfo.kpTypeBoundary == "13")
                {
                    new eZonesAndTerritories(doc, information_boundary, my_objinfo, changeXY);
                }
                if (my_objinfo.kpTypeBoundary == "14")
                {
                    new eZonesAndTerritories(doc, information_boundary, my_objinfo, changeXY);
                }
                if (my_objinfo.kpTypeBoundary == "15")
                {
                    new eZonesAndTerritories(doc, information_boundary, my_objinfo, changeXY);
                }
                // Code 18, which falls between the zone codes 15 and 19, is handled separately by
                // ePublicEasement.
                if (my_objinfo.kpTypeBoundary == "18")
                {
                    new ePublicEasement(doc, information_boundary, my_objinfo, changeXY);
                }
                if (my_objinfo.kpTypeBoundary == "19")
                {
                    new eZonesAndTerritories(doc, information_boundary, my_objinfo, changeXY);
                }
                if (my_objinfo.kpTypeBoundary == "20")
                {
                    new eLandReserve(doc, information_boundary, my_objinfo, changeXY);
                }
                // Codes outside the listed ones, such as 16, 17 or 3, match no branch. An empty
                // information_boundary is appended for them anyway.
                information_registry_boundary.AppendChild(information_boundary);

                information_registry_boundaries.AppendChild(information_registry_boundary);
            }

            // information_registry_boundaries is attached to the root only after the loop, and the
            // root itself is attached to the document just before saving.
            interact_entry_boundaries.AppendChild(information_registry_boundaries);

            string fname = "interact_entry_boundaries_";

            doc.AppendChild(interact_entry_boundaries);
            // Saved as filename\interact_entry_boundaries_<guid>.xml. filename is the package
            // folder created by the caller.
            doc.Save(filename + "\\" + fname + PackageGUIDString + ".xml");
        }

        /// <summary>
        /// Метод сохранения пакета на ЗОУИТ по проекту межевания в выходной каталог.
        /// </summary>
        /// <param name="filename">Путь к выходному каталогу</param>
        /// <param name="ki">Текущий кадастровый инженер</param>
        /// <param name="changeXY">Параметр смены порядка кодов координат</param>
        
        public void SaveREQMapPlanZONEPM(string filename, itUserItem ki, bool changeXY)
        {
            // Builds an entry-boundaries document with exactly one boundary of fixed type 17. All
            // objects of arrObj go into that single information_boundary through
            // eSurveying_Project, unlike SaveREQMapPlanZONE's one-boundary-per-object layout.
            Dictionary<string, string> arrParam = kiCommonType.SetupParams.GetParamsDict();
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
            XmlNode interact_entry_boundaries = doc.CreateElement("interact_entry_boundaries");
            AddAttribute(doc, interact_entry_boundaries, "xmlns", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:iBND2", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:SimAll1", "urn://x-artefacts-rosreestr-ru/commons/simple-types-all/1.0", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:Are1", "urn://x-artefacts-rosreestr-ru/commons/complex-types/area/1.0.1", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:EnSpa2", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/2.0.1", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:RLaw1", "urn://x-artefacts-rosreestr-ru/commons/complex-types/resolution-requisites-law/1.0.1", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:AdrCi2", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-city/2.0.1", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:dBnd3", "urn://x-artefacts-rosreestr-ru/commons/directories/boundary-type/3.0.1", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:dWtr1", "urn://x-artefacts-rosreestr-ru/commons/directories/water-object-type/1.0.1", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:dAU", "urn://x-artefacts-rosreestr-ru/commons/directories/allowed-use/4.0.1", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:dParc2", "urn://x-artefacts-rosreestr-ru/commons/directories/parcels/2.0.1", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:dZo4", "urn://x-artefacts-rosreestr-ru/commons/directories/zone/4.0.1", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:dMeth2", "urn://x-artefacts-rosreestr-ru/commons/directories/method/2.0.1", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:con1", "http://rosreestr.ru/services/egrn/1.0.1/extract/common/contacts", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:h2", "urn://x-artefacts-rosreestr-ru/commons/complex-types/holder/2.0.1", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:dPubEas", "urn://x-artefacts-rosreestr-ru/commons/directories/purpose-public-easement/1.0.1", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:dCateg1", "urn://x-artefacts-rosreestr-ru/commons/directories/categories/1.0.1", false);
            AddAttribute(doc, interact_entry_boundaries, "xmlns:xs", "http://www.w3.org/2001/XMLSchema", false);
            // Uses the same root namespaces, guid and version 02 as SaveREQMapPlanZONE, so the
            // same v02 schema applies.
            AddAttribute(doc, interact_entry_boundaries, "guid", PackageGUIDString, false);
            AddAttribute(doc, interact_entry_boundaries, "version", "02", false);
            XmlNode information_registry_boundaries = doc.CreateElement("iBND2", "information_registry_boundaries", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

                XmlNode information_registry_boundary = doc.CreateElement("iBND2", "information_registry_boundary", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");

                XmlNode type_boundary = doc.CreateElement("iBND2", "type_boundary", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                // The type code is hard-coded to 17 regardless of the objects' own kpTypeBoundary
                // values.
                type_boundary.InnerText = "17";
                information_registry_boundary.AppendChild(type_boundary);

                XmlNode all_border_or_part_border = doc.CreateElement("iBND2", "all_border_or_part_border", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                all_border_or_part_border.InnerText = "1";
                information_registry_boundary.AppendChild(all_border_or_part_border);

                XmlNode information_boundary = doc.CreateElement("iBND2", "information_boundary", "urn://x-artefacts-rosreestr-ru/interact/interact-entry-boundaries/2.0.1");
                // The eSurveying_Project constructor is called only for its effect of filling
                // information_boundary. The returned instance is not kept.
                new eSurveying_Project(doc, information_boundary, arrObj, changeXY);
                
                information_registry_boundary.AppendChild(information_boundary);

                information_registry_boundaries.AppendChild(information_registry_boundary);

            interact_entry_boundaries.AppendChild(information_registry_boundaries);

            string fname = "interact_entry_boundaries_";

            doc.AppendChild(interact_entry_boundaries);
            // The file name pattern matches SaveREQMapPlanZONE, so SavePackagePM can validate it
            // under the same name.
            doc.Save(filename + "\\" + fname + PackageGUIDString + ".xml");
        }

        /// <summary>
        /// Метод сохранения пакета в выходной каталог.
        /// </summary>
        /// <param name="aPath">Путь к выходному каталогу</param>
        /// <param name="ki">Текущий кадастровый инженер</param>
        /// <param name="changeXY">Параметр смены порядка кодов координат</param>
        /// <param name="enddate">Дата формирования пакета</param>
        /// <param name="checkonly">Флаг проверки XML документа на соответствие схемам: true - проверять; false - не проверять</param>
        public void SavePackage(string aPath, itUserItem ki, bool changeXY, DateTime enddate, bool checkonly)
        {
            // Entry point for the 1.0.1 map-plan or entry-boundaries package. With checkonly true
            // everything is built in a throwaway temp folder, validated and then deleted, and no
            // signing or zipping happens. aPath is joined to file names without a separator, so it
            // must end with a backslash.
            string archPath = aPath;

            if (checkonly)
            {
                // A unique temp folder per check, named by a new GUID and ending in a backslash so
                // the later concatenations form valid paths. It is deleted at the end of the
                // method.
                archPath = Path.GetTempPath() + Guid.NewGuid() + "\\";
            }
            // kpBoundType 02 on the first object selects the map-plan package. Any other value,
            // including null, builds an entry-boundaries package instead.
            if (arrObj[0].kpBoundType == "02")
            {
                string fname = "interact_map_plan_";
                string tpath = archPath + fname + packageGUIDString;

                // Creates the package folder and its Requests_GZK_Zone attachment subfolder. The
                // XML builders later use the subfolder as dest, and it is zipped under that same
                // relative name.
                Directory.CreateDirectory(archPath + fname + packageGUIDString);
                Directory.CreateDirectory(archPath + fname + packageGUIDString + "\\Requests_GZK_Zone");


                // frmRubric is where the user picks the purpose, documents and graphic file.
                // SaveMapPlan reads SelectListDoc and usListGraf1 from it, so the form must be
                // shown and accepted first.
                frmRubric frm = new frmRubric(arrObj[0].FileParent);

                // The dialog size is restored from the frmRubricKPW and frmRubricKPH config values
                // when present. Convert.ToInt32 throws if a stored value is not a whole number.
                string fw = kiCommonType.AllParamXML.GetConfigParam("frmRubricKPW");
                if (fw != string.Empty) frm.Width = Convert.ToInt32(fw);
                string fh = kiCommonType.AllParamXML.GetConfigParam("frmRubricKPH");
                if (fh != string.Empty) frm.Height = Convert.ToInt32(fh);

                // Both branches of the conditional pass the same purpose code, so the initial
                // selection does not depend on NewOrExist.
                frm.InitTarget("Цель обращения", new dictVisit_Purpose(), NewOrExist(arrObj[0].FileParent) ? "659010007000" : "659010007000");
                frm.InitDocList(arrObj[0].FileParent.GetDocList());
                // The negation of NewOrExist is passed, so InitChange receives true exactly for
                // the four target codes listed in NewOrExist.
                frm.InitChange(!NewOrExist(arrObj[0].FileParent));
                frm.LoadXML(arrObj[0].FileParent);

                // Closing the dialog any way other than OK aborts with ArgumentException. That
                // happens before any XML is written, although the folders above already exist.
                if (frm.ShowDialog() != DialogResult.OK) throw new ArgumentException("Формирование пакета прервано.");

                // The possibly resized dialog dimensions are stored back so the next package opens
                // the form at the same size.
                kiCommonType.AllParamXML.SetConfigParam("frmRubricKPW", frm.Width.ToString());
                kiCommonType.AllParamXML.SetConfigParam("frmRubricKPH", frm.Height.ToString());

                bool saveToLKPOK = true;

                // The XML is written into the package folder, and dest points at its
                // Requests_GZK_Zone subfolder.
                SaveMapPlan(tpath, ki, changeXY, enddate, archPath + fname + packageGUIDString + "\\Requests_GZK_Zone", frm);

                frmCheckXML outfrm4 = new frmCheckXML();
                outfrm4.Text = "Проверка заявления";
                // Points the checker at the generated XML and the v01 map-plan schema under the
                // application's XMLShemas folder. The checkonly flag is passed on to frmCheckXML.
                outfrm4.Init(tpath, "", tpath + "\\" + "interact_map_plan_" + packageGUIDString + ".xml", Application.StartupPath + "\\XMLShemas\\interact_map_plan_v01_R04\\interact_map_plan\\interact_map_plan_v01.xsd", checkonly);
                // The check is started by calling the form's button handler directly, before the
                // form is shown. The dialog then opens with the result, and prCheckOK is read
                // after it closes.
                outfrm4.button1_Click(null, null);
                outfrm4.ShowDialog();

                // Signing and zipping happen only when the check passed. saveToLKPOK is set to
                // true a few lines earlier, so prCheckOK alone decides.
                if (outfrm4.prCheckOK && saveToLKPOK)
                {
                    // Collects the files to sign: the main XML always, plus each attachment that
                    // has no neighbouring .sig file and is not itself a .sig. For example,
                    // plan.pdf with plan.pdf.sig present is skipped, while scan.tif without one is
                    // signed.
                    string[] rfiles = System.IO.Directory.GetFiles(tpath + "\\Requests_GZK_Zone\\");
                    List<string> arrFiles = new List<string>();
                    arrFiles.Clear();
                    arrFiles.Add(tpath + "\\interact_map_plan_" + packageGUIDString + ".xml");
                    foreach (string rfile in rfiles)
                    {
                        if (!System.IO.File.Exists(rfile + ".sig"))
                        {
                            System.IO.FileInfo fi = new System.IO.FileInfo(rfile);
                            // The extension test is case-insensitive, so PLAN.SIG and plan.sig are
                            // both excluded from signing.
                            if (fi.Extension.ToUpper() != ".SIG") arrFiles.Add(rfile);
                        }
                    }

                    // In check-only mode the temp folder is simply discarded later, so nothing is
                    // signed or packed.
                    if (!checkonly)
                    {
                        // clsSigner is created for the itUserItem passed as ki and signs every
                        // collected path in one call. The zip step below then expects the main
                        // XML's .sig next to it.
                        ellaLix.clsSigner sign = new ellaLix.clsSigner(ki);
                        sign.SetSign(arrFiles.ToArray());

                        // The attachment folder is listed again after signing, so any signature
                        // files created by SetSign count toward the non-empty check below.
                        string[] files = System.IO.Directory.GetFiles(tpath + "\\Requests_GZK_Zone");

                        try
                        {
                            // The archive is created with code page 866 for entry names, which
                            // matters for attachment names with non-Latin characters.
                            using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile(Encoding.GetEncoding(866)))
                            {
                                // The XML and its .sig are added at the archive root, because the
                                // empty second argument means no directory inside the zip.
                                ZipEntry e = zip.AddFile(tpath + "\\interact_map_plan_" + packageGUIDString + ".xml", "");
                                ZipEntry ez = zip.AddFile(tpath + "\\interact_map_plan_" + packageGUIDString + ".xml.sig", "");
                                // The Requests_GZK_Zone folder is added under its own name,
                                // matching the Requests_GZK_Zone\... names written into the XML,
                                // and only when it contains files.
                                if (files.Length > 0)
                                {
                                    e = zip.AddDirectory(tpath + "\\Requests_GZK_Zone", "Requests_GZK_Zone");
                                }
                                zip.Comment = "";
                                // The zip goes to aPath, not to the package folder, named
                                // interact_map_plan_<guid>.zip. The unzipped package folder stays
                                // in aPath as well.
                                zip.Save(aPath + "interact_map_plan_" + packageGUIDString + ".zip");
                            }
                        }
                        catch (Exception ex1)
                        {
                            // Any failure while zipping is written to the error stream and
                            // rethrown, so the caller learns that no archive was made.
                            Console.Error.WriteLine("exception: " + ex1);
                            throw;
                        }
                    }
                }
            }
            else
            {
                // Non-map-plan packages have no attachment folder, form dialog, signing or zip.
                // Only the XML is built and validated in the package folder.
                string fname = "interact_entry_boundaries_";
                string tpath = archPath + fname + packageGUIDString;

                Directory.CreateDirectory(archPath + fname + packageGUIDString);

                // One boundary is written per object, dispatched on each object's kpTypeBoundary.
                SaveREQMapPlanZONE(tpath, ki, changeXY);

                frmCheckXML outfrm4 = new frmCheckXML();
                outfrm4.Text = "Проверка заявления";
                // The result is validated against the v02 entry-boundaries schema. The checker is
                // started programmatically and then shown, as in the map-plan branch.
                outfrm4.Init(tpath, "", tpath + "\\" + "interact_entry_boundaries_" + packageGUIDString + ".xml", Application.StartupPath + "\\XMLShemas\\interact_entry_boundaries_v02\\interact_entry_boundaries\\interact_entry_boundaries_v02.xsd", checkonly);
                outfrm4.button1_Click(null, null);
                outfrm4.ShowDialog();
            }

            // Only the temp folder made for a check is deleted, together with all its contents. A
            // real aPath is never removed.
            if (checkonly)
            {
                if(System.IO.Directory.Exists(archPath))
                    System.IO.Directory.Delete(archPath, true);
            }
        }

        /// <summary>
        /// Same outline as SavePackage's non-map-plan branch, but always builds the single type 17
        /// entry-boundaries document through SaveREQMapPlanZONEPM. enddate is not read here, and
        /// the result is validated but never signed or zipped.
        /// </summary>
        public void SavePackagePM(string aPath, itUserItem ki, bool changeXY, DateTime enddate, bool checkonly)
        {
            string archPath = aPath;

            if (checkonly)
            {
                // In check-only mode the package goes to a fresh GUID-named temp folder that is
                // removed at the end.
                archPath = Path.GetTempPath() + Guid.NewGuid() + "\\";
            }

                string fname = "interact_entry_boundaries_";
                string tpath = archPath + fname + packageGUIDString;

                Directory.CreateDirectory(archPath + fname + packageGUIDString);

                // Writes interact_entry_boundaries_<guid>.xml into the newly created package
                // folder, which is the file the checker below opens.
                SaveREQMapPlanZONEPM(tpath, ki, changeXY);

                frmCheckXML outfrm4 = new frmCheckXML();
                outfrm4.Text = "Проверка заявления";
                // The file is checked against the same v02 entry-boundaries schema used for
                // SaveREQMapPlanZONE output.
                outfrm4.Init(tpath, "", tpath + "\\" + "interact_entry_boundaries_" + packageGUIDString + ".xml", Application.StartupPath + "\\XMLShemas\\interact_entry_boundaries_v02\\interact_entry_boundaries\\interact_entry_boundaries_v02.xsd", checkonly);
                outfrm4.button1_Click(null, null);
                outfrm4.ShowDialog();

            // The temp folder, with everything in it, is removed only when it was created for a
            // check.
            if (checkonly)
            {
                if(System.IO.Directory.Exists(archPath))
                    System.IO.Directory.Delete(archPath, true);
            }
        }

        /// <summary>
        /// Метод сохранения пакета v2 в выходной каталог.
        /// </summary>
        /// <param name="aPath">Путь к выходному каталогу</param>
        /// <param name="ki">Текущий кадастровый инженер</param>
        /// <param name="changeXY">Параметр смены порядка кодов координат</param>
        /// <param name="enddate">Дата формирования пакета</param>
        /// <param name="checkonly">Флаг проверки XML документа на соответствие схемам: true - проверять; false - не проверять</param>
        public void SavePackageV2(string aPath, itUserItem ki, bool changeXY, DateTime enddate, bool checkonly)
        {
            // Same flow as SavePackage. The map-plan branch instead builds through SaveMapPlanV2
            // and validates against the v02 map-plan schema. The entry-boundaries branch is
            // identical to SavePackage's.
            string archPath = aPath;

            if (checkonly)
            {
                // As in SavePackage, the check-only temp path ends with a backslash, so the
                // package folder names can be appended directly.
                archPath = Path.GetTempPath() + Guid.NewGuid() + "\\";
            }
            // kpBoundType 02 again selects the map-plan package. Every other value goes to the
            // entry-boundaries branch.
            if (arrObj[0].kpBoundType == "02")
            {
                string fname = "interact_map_plan_";
                string tpath = archPath + fname + packageGUIDString;

                Directory.CreateDirectory(archPath + fname + packageGUIDString);
                // The attachment subfolder must exist before SaveMapPlanV2 runs, because its
                // helpers receive it as dest.
                Directory.CreateDirectory(archPath + fname + packageGUIDString + "\\Requests_GZK_Zone");


                frmRubric frm = new frmRubric(arrObj[0].FileParent);

                string fw = kiCommonType.AllParamXML.GetConfigParam("frmRubricKPW");
                if (fw != string.Empty) frm.Width = Convert.ToInt32(fw);
                string fh = kiCommonType.AllParamXML.GetConfigParam("frmRubricKPH");
                if (fh != string.Empty) frm.Height = Convert.ToInt32(fh);

                // The same purpose code is passed whichever way NewOrExist answers.
                frm.InitTarget("Цель обращения", new dictVisit_Purpose(), NewOrExist(arrObj[0].FileParent) ? "659010007000" : "659010007000");
                frm.InitDocList(arrObj[0].FileParent.GetDocList());
                frm.InitChange(!NewOrExist(arrObj[0].FileParent));
                frm.LoadXML(arrObj[0].FileParent);

                // Anything but OK from frmRubric aborts the package with ArgumentException before
                // the XML is generated.
                if (frm.ShowDialog() != DialogResult.OK) throw new ArgumentException("Формирование пакета прервано.");

                kiCommonType.AllParamXML.SetConfigParam("frmRubricKPW", frm.Width.ToString());
                kiCommonType.AllParamXML.SetConfigParam("frmRubricKPH", frm.Height.ToString());

                bool saveToLKPOK = true;

                // Generates the 2.0.1 map-plan XML in the package folder, using the selections
                // from the accepted form.
                SaveMapPlanV2(tpath, ki, changeXY, enddate, archPath + fname + packageGUIDString + "\\Requests_GZK_Zone", frm);

                frmCheckXML outfrm4 = new frmCheckXML();
                outfrm4.Text = "Проверка заявления";
                // The v02 schema path uses the Interact_map_plan_v02 folder name, with a capital
                // I, unlike the v01 path in SavePackage.
                outfrm4.Init(tpath, "", tpath + "\\" + "interact_map_plan_" + packageGUIDString + ".xml", Application.StartupPath + "\\XMLShemas\\Interact_map_plan_v02\\interact_map_plan\\interact_map_plan_v02.xsd", checkonly);
                outfrm4.button1_Click(null, null);
                outfrm4.ShowDialog();

                // Only a passed check leads to signing and, outside check-only mode, to the zip.
                if (outfrm4.prCheckOK && saveToLKPOK)
                {
                    string[] rfiles = System.IO.Directory.GetFiles(tpath + "\\Requests_GZK_Zone\\");
                    List<string> arrFiles = new List<string>();
                    arrFiles.Clear();
                    arrFiles.Add(tpath + "\\interact_map_plan_" + packageGUIDString + ".xml");
                    // Attachments that already have a .sig beside them, and .sig files themselves,
                    // are left out of the list to sign. The main XML is always included.
                    foreach (string rfile in rfiles)
                    {
                        if (!System.IO.File.Exists(rfile + ".sig"))
                        {
                            System.IO.FileInfo fi = new System.IO.FileInfo(rfile);
                            if (fi.Extension.ToUpper() != ".SIG") arrFiles.Add(rfile);
                        }
                    }

                    if (!checkonly)
                    {
                        ellaLix.clsSigner sign = new ellaLix.clsSigner(ki);
                        // Everything collected is signed in one call for the itUserItem passed as
                        // ki, before the folder is re-listed and zipped.
                        sign.SetSign(arrFiles.ToArray());

                        string[] files = System.IO.Directory.GetFiles(tpath + "\\Requests_GZK_Zone");

                        try
                        {
                            // Entry names are encoded with code page 866, as in SavePackage.
                            using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile(Encoding.GetEncoding(866)))
                            {
                                ZipEntry e = zip.AddFile(tpath + "\\interact_map_plan_" + packageGUIDString + ".xml", "");
                                // The signature of the main XML is expected at <xml name>.sig in
                                // the package folder, which is the file SetSign is asked to sign.
                                ZipEntry ez = zip.AddFile(tpath + "\\interact_map_plan_" + packageGUIDString + ".xml.sig", "");
                                if (files.Length > 0)
                                {
                                    e = zip.AddDirectory(tpath + "\\Requests_GZK_Zone", "Requests_GZK_Zone");
                                }
                                zip.Comment = "";
                                // The archive is saved to aPath under
                                // interact_map_plan_<guid>.zip, beside the package folder it was
                                // built from.
                                zip.Save(aPath + "interact_map_plan_" + packageGUIDString + ".zip");
                            }
                        }
                        catch (Exception ex1)
                        {
                            // The exception's full text, including its stack trace, goes to
                            // standard error. The rethrow then keeps the original exception for
                            // the caller.
                            Console.Error.WriteLine("exception: " + ex1);
                            throw;
                        }
                    }
                }
            }
            else
            {
                string fname = "interact_entry_boundaries_";
                string tpath = archPath + fname + packageGUIDString;

                Directory.CreateDirectory(archPath + fname + packageGUIDString);

                // The entry-boundaries branch reuses SaveREQMapPlanZONE, with one boundary per
                // object and the v02 schema below.
                SaveREQMapPlanZONE(tpath, ki, changeXY);

                frmCheckXML outfrm4 = new frmCheckXML();
                outfrm4.Text = "Проверка заявления";
                outfrm4.Init(tpath, "", tpath + "\\" + "interact_entry_boundaries_" + packageGUIDString + ".xml", Application.StartupPath + "\\XMLShemas\\interact_entry_boundaries_v02\\interact_entry_boundaries\\interact_entry_boundaries_v02.xsd", checkonly);
                outfrm4.button1_Click(null, null);
                outfrm4.ShowDialog();
            }

            // Removes the check-only temp folder recursively. When checkonly is false nothing is
            // deleted.
            if (checkonly)
            {
                if (System.IO.Directory.Exists(archPath))
                    System.IO.Directory.Delete(archPath, true);
            }
        }

    }

}
