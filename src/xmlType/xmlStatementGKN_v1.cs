/*
 * Builds a single XML request document from the stored records of one request, saves it to disk
 * and validates it against an XSD. The constructor loads the title and statement records.
 * SaveToXML then creates the storage folders, declares the namespaces on a detached root, and
 * appends the Title, Statement, Declarants, AppliedDocuments and Consent sections in that order.
 * The statement section branches first on the statement type and then on the subtype and object
 * kind. Declarants branch on which of person, organization, governance or foreign organization
 * resolves, and shared helpers write addresses, party details and document requisites into
 * whatever parent node they are given. All builders create nodes from the one XmlDocument held in
 * _file, and each SaveToXML call appends a new declaration and root to it, so the class is built
 * for one call per instance.
 */
using System;
using System.Xml;

namespace xmlType
{
    /// <summary>
    /// Builds the StatementGKN request XML for one request id, saves it next to copies of the
    /// attached files, and validates it against the schema.
    /// </summary>
    public class xmlStatementGKN_v1
    {
        #region Константы

        /// <summary>
        /// Written verbatim as the NameSoftware attribute of the root element in SaveToXML, so any
        /// change here appears in every generated document.
        /// </summary>
        private string sNameSoftware = "Федеральная служба государственной регистрации кадастра и картографии";
        /// <summary>
        /// Written as the VersionSoftware attribute next to NameSoftware. It holds the same text as
        /// the last segment of the default namespace urn below, but nothing in the code links the
        /// two, so each one is edited separately.
        /// </summary>
        private string sVersionSoftware = "1.0.9";
        /// <summary>
        /// Fixed consent text that AddConsent_v1 writes as the ProcessingPersonalData element. It
        /// is emitted exactly as stored, runs of double spaces included, so even whitespace edits
        /// change the output.
        /// </summary>
        private string sProcessingPersonalData = @"Подтверждаю свое согласие, а также согласие представляемого мною лица, на обработку персональных данных  (сбор,  систематизацию,  накопление,  хранение,   уточнение   (обновление,   изменение), использование, распространение (в том числе передачу), обезличивание, блокирование,  уничтожение персональных данных, а также иных действий, необходимых  для  обработки  персональных   данных в рамках предоставления органами кадастрового учета, в соответствии с законодательством Российской Федерации государственных услуг), в том числе  в  автоматизированном  режиме,  включая  принятие решений на их основе органом кадастрового учета, в целях предоставления государственной услуги";
        /// <summary>
        /// Second fixed consent text. AddConsent_v1 writes it as ConfirmationReliability right
        /// after the personal data text.
        /// </summary>
        private string sConfirmationReliability = "Настоящим подтверждаю: сведения, включенные в заявление, относящиеся к моей личности и представляемому мною лицу, а также внесенные мною ниже, достоверны. Документы (копии документов), приложенные к заявлению, соответствуют требованиям,  установленным законодательством  Российской  Федерации,  на  момент  представления  заявления  эти   документы действительны и содержат достоверные сведения";

        #endregion
        #region XML объявления
        /// <summary>
        /// The literal attribute name for the default namespace declaration. SaveToXML writes it
        /// with urn as its value after the GUID and software attributes.
        /// </summary>
        private string xmlns = "xmlns";
        /// <summary>
        /// Default namespace of the document. Unprefixed elements such as Title, Statement,
        /// Declarants, AppliedDocuments and Consent are created without a namespace argument, and
        /// in the saved text they sit under this declaration on the root.
        /// </summary>
        private string urn = "urn://x-artefacts-rosreestr-gov-ru/statement/gkn/1.0.9";

        /// <summary>
        /// Each prefix field pairs with the urn field after it. SaveToXML declares every pair on
        /// the root, and the builders pass the same pair to CreateElement, so a prefix and its urn
        /// must be changed together. This pair qualifies FamilyName, FirstName and Patronymic in
        /// AddPerson.
        /// </summary>
        private string xmlns_tns = "tns";
        private string urn_tns = "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1";

        /// <summary>
        /// Quantity namespace, used for Electronically, Original, Copy and OriginalAndCopy inside
        /// the Quantity blocks of applied documents and attorney documents.
        /// </summary>
        private string xmlns_Qua1 = "qua";
        private string urn_Qua1 = "urn://x-artefacts-rosreestr-ru/commons/complex-types/quantity/1.0.1";

        /// <summary>
        /// Document namespace, used for the requisites written by AddApplied_Document and for the
        /// AppliedFile element of each applied document.
        /// </summary>
        private string xmlns_Doc6 = "doc";
        private string urn_Doc6 = "urn://x-artefacts-rosreestr-ru/commons/complex-types/document/4.0.3";

        private string xmlns_Not1 = "not";
        private string urn_Not1 = "urn://x-artefacts-rosreestr-ru/commons/complex-types/notary/1.0.1";

        /// <summary>
        /// Qualifies the declarant wrappers (Person, Organization, Governance,
        /// ForeignOrganization), plus Agent, agentKind, Appointment, IncomingDate, AttorneyDocument
        /// and the Quantity inside AttorneyDocument.
        /// </summary>
        private string xmlns_GKN3 = "gen";
        private string urn_GKN3 = "urn://x-artefacts-rosreestr-ru/commons/complex-types/general-gkn/1.0.2";

        /// <summary>
        /// Person namespace. It covers the person's Document block and its fields, Email,
        /// Telephone, SNILS, and the prefixed Location that AddPerson requests.
        /// </summary>
        private string xmlns_Person5 = "per";
        private string urn_Person5 = "urn://x-artefacts-rosreestr-ru/commons/complex-types/person/2.0.1";

        /// <summary>
        /// Foreign organization namespace, used by AddForeignOrganization for its fields and for
        /// the Location element it requests.
        /// </summary>
        private string xmlns_Foreign3 = "for";
        private string urn_Foreign3 = "urn://x-artefacts-rosreestr-ru/commons/complex-types/foreign-organization/1.0.2";

        /// <summary>
        /// Address namespace. AddLocation creates every child of Location, from OKATO through Note,
        /// in this namespace, whatever namespace the Location element itself gets.
        /// </summary>
        private string xmlns_adrInp6 = "loc";
        private string urn_adrInp6 = "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/4.0.1";

        /// <summary>
        /// Governance namespace, used by AddGovernance for its fields and its Location element.
        /// </summary>
        private string xmlns_Gov5 = "gov";
        private string urn_Gov5 = "urn://x-artefacts-rosreestr-ru/commons/complex-types/governance/2.0.1";

        /// <summary>
        /// Organization namespace, used by AddOrganization. Its declaration is the first namespace
        /// attribute written on the root.
        /// </summary>
        private string xmlns_Org4 = "org";
        private string urn_Org4 = "urn://x-artefacts-rosreestr-ru/commons/complex-types/organization/2.0.1";
        /// <summary>
        /// Root element name. The root is created without a namespace argument and gets its default
        /// namespace only through the xmlns attribute written in SaveToXML.
        /// </summary>
        private string xmlname = "StatementGKN";
        #endregion

        /// <summary>
        /// Файл генерации
        /// </summary>
        private XmlDocument _file;
        /// <summary>
        /// Заголовок запроса
        /// </summary>
        private reqTitleItem Title = null;
        /// <summary>
        /// Заявление
        /// </summary>
        private reqStatementItem Statement = null;

        /// <summary>
        /// Declarants and applied documents are read by this id, while folder paths use
        /// Title.Id_Request.
        /// </summary>
        long id_request;

        /// <summary>
        /// The title and statement records are loaded once, here. Declarants, objects and applied
        /// documents are read later, while SaveToXML builds their sections. ReqGuid is stored on
        /// the loaded title, so the title lookup has to return an object for the constructor to
        /// finish.
        /// </summary>
        public xmlStatementGKN_v1(long id_req, string ReqGuid)
        {
            // Kept for the declarant and applied document lookups, which run only when SaveToXML
            // reaches those sections.
            id_request = id_req;
            // One document per instance. Every builder method creates its nodes from this same
            // document, because XmlNode.AppendChild rejects nodes created by a different
            // XmlDocument.
            _file = new XmlDocument();

            //Заполнение параметров объекта
            Title = reqTitleItem.TitleGet(id_req);
            // The statement record decides which branch AddStatement takes: first StatementType,
            // and for cadastral statements also StatementGKUType.
            Statement = reqStatementItem.StatementGet(id_req);
            // REQGUID comes from the caller and overrides the loaded value. It becomes the root
            // GUID attribute and the output file name.
            Title.REQGUID = ReqGuid;
        }

        #region Сохранение XML

        /// <summary>
        /// Creates the storage folders, builds and saves the XML, then validates it and shows the
        /// result. Returns true only when validation succeeds.
        /// </summary>
        public bool SaveToXML()
        {
            #region Создание папки хранения
            //Базовая директория образей
            string tpath = System.Windows.Forms.Application.StartupPath;
            // Folders are built with backslash separators under the executable's startup folder,
            // giving "<startup>\AppliedDocuments\<padded id>\req_<GUID>". AddApplied_Documents
            // rebuilds this same path on its own, so a layout change has to be made in both
            // places.
            tpath += @"\AppliedDocuments";
            if (!System.IO.Directory.Exists(tpath)) System.IO.Directory.CreateDirectory(tpath);
            // The request id is left-padded to ten digits for the folder name, so request 42 uses
            // the folder "0000000042".
            tpath = tpath + @"\" + Title.Id_Request.ToString().PadLeft(10, '0');
            // PadLeft only adds zeros and never cuts, so an id longer than ten digits is used as
            // the plain number without truncation.
            if (!System.IO.Directory.Exists(tpath)) System.IO.Directory.CreateDirectory(tpath);
            // Files for one generation go into a "req_" subfolder named by Title.GUID, while the
            // XML file itself is named by REQGUID.
            tpath = tpath + @"\req_" + Title.GUID;
            // CreateDirectory runs only when the folder is missing. An existing req_ folder from
            // an earlier run is reused: its XML and copied files are overwritten, and any other
            // files left in it stay.
            if (!System.IO.Directory.Exists(tpath)) System.IO.Directory.CreateDirectory(tpath);
            #endregion
            // The declaration must be appended before the root. The root itself is appended only
            // at the end, after all sections are filled.
            _file.AppendChild(_file.CreateXmlDeclaration("1.0", "UTF-8", null));
            // The builder methods below attach their sections to this root while it is still
            // detached from the document. It becomes the document element only at the AppendChild
            // after AddConsent_v1.
            XmlNode root = _file.CreateElement(this.xmlname);
            // Добавление пространств имен
            XMLFunc.AddAttribute(_file, root, "xmlns:" + this.xmlns_Org4, this.urn_Org4, false);
            XMLFunc.AddAttribute(_file, root, "xmlns:" + this.xmlns_Qua1, this.urn_Qua1, false);
            XMLFunc.AddAttribute(_file, root, "xmlns:" + this.xmlns_adrInp6, this.urn_adrInp6, false);
            XMLFunc.AddAttribute(_file, root, "xmlns:" + this.xmlns_tns, this.urn_tns, false);
            XMLFunc.AddAttribute(_file, root, "xmlns:" + this.xmlns_Person5, this.urn_Person5, false);
            XMLFunc.AddAttribute(_file, root, "xmlns:" + this.xmlns_Foreign3, this.urn_Foreign3, false);
            XMLFunc.AddAttribute(_file, root, "xmlns:" + this.xmlns_Gov5, this.urn_Gov5, false);
            XMLFunc.AddAttribute(_file, root, "xmlns:" + this.xmlns_Not1, this.urn_Not1, false);
            XMLFunc.AddAttribute(_file, root, "xmlns:" + this.xmlns_Doc6, this.urn_Doc6, false);
            XMLFunc.AddAttribute(_file, root, "xmlns:" + this.xmlns_GKN3, this.urn_GKN3, false);

            // The root GUID is the REQGUID set in the constructor. The same value also names the
            // saved file.
            XMLFunc.AddAttribute(_file, root, "GUID", Title.REQGUID.ToString(), false);
            XMLFunc.AddAttribute(_file, root, "NameSoftware", sNameSoftware, false);
            XMLFunc.AddAttribute(_file, root, "VersionSoftware", sVersionSoftware, false);

            // The default namespace attribute is written as a plain attribute on the root, next to
            // the prefixed declarations above.
            XMLFunc.AddAttribute(_file, root, this.xmlns, this.urn, false);

            // Sections are added in this fixed order, and the schema's element sequence depends on
            // it. Reordering these calls changes the document layout.
            AddTitle(root, Title);
            // AddStatement uses the Statement record loaded in the constructor. AddDeclarants and
            // AddApplied_Documents query their own records only now, through id_request.
            AddStatement(root, Statement);
            AddDeclarants(root);
            // Besides adding the AppliedDocuments section, this call copies the attachment files
            // into the req_ folder, so the copies exist before the XML itself is saved.
            AddApplied_Documents(root, Title);
            AddConsent_v1(root);

            _file.AppendChild(root);

            // The XML is saved into the same request subfolder that receives the copied attachment
            // files.
            string filename = tpath + @"\req_" + Title.REQGUID + ".xml";
            // Save overwrites an existing file of the same name. The file is encoded according to
            // the UTF-8 declaration appended first.
            _file.Save(filename);

            //Проверка сформированного XML
            bool check;
            // Validation reloads the saved file from disk instead of checking the in-memory
            // document. The schema is expected under XMLShemas next to the executable.
            string textresult = CheckXML(filename, System.Windows.Forms.Application.StartupPath + @"\XMLShemas\StatementGKN_v01\StatementGKN\StatementGKN_v01.xsd", out check);
            // The message box is modal, so SaveToXML does not return to its caller until the user
            // closes the dialog.
            System.Windows.Forms.MessageBox.Show(textresult, "Формирование XML",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    check ? System.Windows.Forms.MessageBoxIcon.Information : System.Windows.Forms.MessageBoxIcon.Error);
            // The file stays on disk even when validation fails. Only the returned flag and the
            // message icon signal the result.
            return check;
        }

        #endregion
        #region Адрес

        /// <summary>
        /// Добавление адреса
        /// </summary>
        /// <param name="file">Файл генерации</param>
        /// <param name="parentnode">Узел, к которому добавить адрес</param>
        /// <param name="prefix">Префикс пространства имен</param>
        /// <param name="nameURL">Пространство имен</param>
        /// <param name="value">строка адреса</param>
        /// <param name="isEmpty">Не добавлять узел при пустой строке адреса</param>
        public void AddLocation(XmlDocument file, XmlNode parentnode, string prefix, string nameURL, string value, bool isEmpty)
        {
            // The whole address comes from the single code string in value. Every element below
            // reads its text from the reqLocationItem built from that string.
            reqLocationItem cls = new reqLocationItem(value);
            // An empty prefix creates an unqualified Location, which is used inside statement
            // objects. Otherwise Location is placed in the caller's namespace (person,
            // organization and so on), while its children always use the address-input namespace.
            XmlNode loc = prefix == string.Empty ? file.CreateElement("Location") : file.CreateElement(prefix, "Location", nameURL);
            // Children are appended in the order they are created here: OKATO, KLADR, PostalCode,
            // Region, District, City, Locality, Street, Level1 to Level3, Apartment, Other and
            // Note. Moving a block changes that order in the output.
            XmlNode okato = file.CreateElement(xmlns_adrInp6, "OKATO", urn_adrInp6); XMLFunc.AddValue(loc, okato, cls.Code_OKATO, true);
            XmlNode kladr = file.CreateElement(xmlns_adrInp6, "KLADR", urn_adrInp6); XMLFunc.AddValue(loc, kladr, cls.Code_KLADR, true);
            XmlNode postalcode = file.CreateElement(xmlns_adrInp6, "PostalCode", urn_adrInp6); XMLFunc.AddValue(loc, postalcode, cls.Postal_Code, true);

            // The Region text is built from Region.Code: code 7 becomes "07", code 0 becomes "00",
            // and a two-digit code stays unchanged.
            XmlNode region = file.CreateElement(xmlns_adrInp6, "Region", urn_adrInp6);
            // The region code is left-padded to two digits, so code 5 is written as "05".
            XMLFunc.AddValue(loc, region, cls.Region.Code.ToString().PadLeft(2, '0'), true);
            //Основные теги
            XmlNode district = file.CreateElement(xmlns_adrInp6, "District", urn_adrInp6);
            // The Name and Type attributes are set before the node goes to AddNode. The node is
            // therefore built in full even when the code check keeps it out of the address.
            XMLFunc.AddAttribute(file, district, "Name", cls.District.Name, false);
            XMLFunc.AddAttribute(file, district, "Type", cls.District.Type, false);
            // District, City, Locality and Street are emitted only when their code is positive. A
            // zero code means the level is absent even if a name is set.
            XMLFunc.AddNode(loc, district, cls.District.Code > 0);

            XmlNode city = file.CreateElement(xmlns_adrInp6, "City", urn_adrInp6);
            XMLFunc.AddAttribute(file, city, "Name", cls.City.Name, false);
            XMLFunc.AddAttribute(file, city, "Type", cls.City.Type, false);
            XMLFunc.AddNode(loc, city, cls.City.Code > 0);

            XmlNode locality = file.CreateElement(xmlns_adrInp6, "Locality", urn_adrInp6);
            XMLFunc.AddAttribute(file, locality, "Name", cls.Locality.Name, false);
            XMLFunc.AddAttribute(file, locality, "Type", cls.Locality.Type, false);
            XMLFunc.AddNode(loc, locality, cls.Locality.Code > 0);

            XmlNode street = file.CreateElement(xmlns_adrInp6, "Street", urn_adrInp6);
            XMLFunc.AddAttribute(file, street, "Name", cls.Street.Name, false);
            XMLFunc.AddAttribute(file, street, "Type", cls.Street.Type, false);
            XMLFunc.AddNode(loc, street, cls.Street.Code > 0);

            // Тег Level1
            XmlNode level1 = file.CreateElement(xmlns_adrInp6, "Level1", urn_adrInp6);
            // The Type attribute takes Level1.Code, a code rather than a name, and the Value
            // attribute takes Level1.Value.
            XMLFunc.AddAttribute(file, level1, "Type", cls.Level1.Code, false);
            XMLFunc.AddAttribute(file, level1, "Value", cls.Level1.Value, false);
            // Level1–Level3 and Apartment are emitted only when their type code is non-empty.
            // Value alone does not produce the element.
            XMLFunc.AddNode(loc, level1, cls.Level1.Code != string.Empty);

            // Тег Level2
            XmlNode level2 = file.CreateElement(xmlns_adrInp6, "Level2", urn_adrInp6);
            XMLFunc.AddAttribute(file, level2, "Type", cls.Level2.Code, false);
            XMLFunc.AddAttribute(file, level2, "Value", cls.Level2.Value, false);
            XMLFunc.AddNode(loc, level2, cls.Level2.Code != string.Empty);

            // Тег Level3
            XmlNode level3 = file.CreateElement(xmlns_adrInp6, "Level3", urn_adrInp6);
            XMLFunc.AddAttribute(file, level3, "Type", cls.Level3.Code, false);
            XMLFunc.AddAttribute(file, level3, "Value", cls.Level3.Value, false);
            XMLFunc.AddNode(loc, level3, cls.Level3.Code != string.Empty);

            // Apartment uses the same Type and Value attribute pair as the Level elements and is
            // controlled by its own code.
            XmlNode apartment = file.CreateElement(xmlns_adrInp6, "Apartment", urn_adrInp6);
            XMLFunc.AddAttribute(file, apartment, "Type", cls.Apartment.Code, false);
            XMLFunc.AddAttribute(file, apartment, "Value", cls.Apartment.Value, false);
            XMLFunc.AddNode(loc, apartment, cls.Apartment.Code != string.Empty);

            // Other and Note close the address, and each is passed with the trailing flag set to
            // true.
            XmlNode other = file.CreateElement(xmlns_adrInp6, "Other", urn_adrInp6); XMLFunc.AddValue(loc, other, cls.Other, true);
            XmlNode note = file.CreateElement(xmlns_adrInp6, "Note", urn_adrInp6); XMLFunc.AddValue(loc, note, cls.Note, true);
            // Добавление узла, если он не пустой
            if (value != string.Empty || !isEmpty) parentnode.AppendChild(loc);
        }
        #endregion
        #region Проверка XML по схеме

        /// <summary>
        /// Проверка XML файла по схеме
        /// </summary>
        /// <param name="filename">Проверяемый файл</param>
        /// <param name="shemaname">Схема</param>
        public string CheckXML(string filename, string shemaname, out bool prCheckOK)
        {
            // prCheckOK starts as false and becomes true only after Validate returns. Every
            // validation failure therefore leaves it false.
            string result = string.Empty;
            prCheckOK = false;

            XmlDocument myXML = new XmlDocument();
            // With no resolver, loading does not fetch external entities or DTDs referenced by the
            // file.
            myXML.XmlResolver = null;
            // A missing or malformed XML file makes Load throw before the try block, and the
            // exception reaches SaveToXML without a result text.
            myXML.Load(filename);
            // The set is filled from the single xsd path. Passing null as the namespace in Add
            // makes it use the targetNamespace declared inside that xsd. That namespace must match
            // the default namespace written on the root for validation to pass.
            System.Xml.Schema.XmlSchemaSet schema = new System.Xml.Schema.XmlSchemaSet();
            // A missing or broken schema file throws here, outside the try block, so the caller
            // sees the exception instead of a result text.
            schema.Add(null, shemaname);
            myXML.Schemas.Add(schema);
            try
            {
                // With a null handler, Validate throws on the first schema violation. The message
                // therefore reports only that one error.
                myXML.Validate(null);
                // Success text, shown by SaveToXML in its message box.
                result = "Проверка достоверности документа завершена успешно";
                prCheckOK = true;
            }
            catch (System.Xml.Schema.XmlSchemaValidationException ex)
            {
                // The failure text joins the validator's message and a fixed sentence, separated
                // by Environment.NewLine.
                result = "Произошло исключение: " + ex.Message + Environment.NewLine;
                result += "Документ не прошел проверку достоверности.";
            }
            return result;
        }

        #endregion
        #region Заголовок запроса

        /// <summary>
        /// Добавление заголовка запроса
        /// </summary>
        public void AddTitle(XmlNode parent, reqTitleItem title)
        {
            // Title is unqualified and holds RecipientName from the title record plus a fixed
            // RecipientType. RecipientName is the only value this section takes from the record.
            XmlNode Node_Title = _file.CreateElement("Title");
            XmlNode RecipientName = _file.CreateElement("RecipientName");
            XMLFunc.AddValue(Node_Title, RecipientName, title.RecipientName, false);
            XmlNode RecipientType = _file.CreateElement("RecipientType");
            // The recipient type is a fixed text, not taken from the title record.
            XMLFunc.AddValue(Node_Title, RecipientType, "Орган кадастрового учёта", false);
            XMLFunc.AddNode(parent, Node_Title);
        }
        #endregion
        #region Заявление

        /// <summary>
        /// Добавление заявления
        /// </summary>
        public void AddStatement(XmlNode parent, reqStatementItem statement)
        {
            // All three checks compare the same StatementType. A type that matches none of them
            // leaves Statement with no children.
            XmlNode Node_Statement = _file.CreateElement("Statement");
            //Заявление о кадастровом учете
            if (statement.StatementType == reqStatementType.StatementGKU)
            {
                AddStatementGKU(Node_Statement, statement);
            }
            //Заявление об исправлении технической ошибки в записях ЕГРН
            if (statement.StatementType == reqStatementType.TechnicalErrorON)
            {
                // The technical error branch builds its own Delivery inside TechnicalErrorON. The
                // cadastral branch instead adds Delivery at the end of StatementGKU.
                AddStatementError(Node_Statement, statement);
            }
            //Заявление о приобщении документов
            if (statement.StatementType == reqStatementType.AdditionalDocument)
            {
                // This branch is the only one that writes no Delivery element.
                AddStatementDocument(Node_Statement, statement);
            }
            //Узел терминальный - добавляем его, только если он заполнен
            XMLFunc.AddNode(parent, Node_Statement);
        }
        /// <summary>
        /// Добавление заявления о приобщении документов
        /// </summary>
        public void AddStatementDocument(XmlNode parent, reqStatementItem statement)
        {
            // AdditionalDocument carries only NumberRegFolder from the statement record. No
            // objects are read for this statement type.
            XmlNode Node_AddDoc = _file.CreateElement("AdditionalDocument");
            //Номер регистрационного дела
            XMLFunc.AddNode(_file, Node_AddDoc, "NumberRegFolder", statement.NumberRegFolder, false);
            XMLFunc.AddNode(parent, Node_AddDoc);
        }
        /// <summary>
        /// Добавление заявления о государственном кадастровом учете
        /// </summary>
        public void AddStatementGKU(XmlNode parent, reqStatementItem statement)
        {
            // StatementGKUType selects one of six blocks inside StatementGKU. Each block reads the
            // request's objects on its own, through statement.Id_Request rather than the
            // id_request field.
            XmlNode Node_GKU = _file.CreateElement("StatementGKU");
            //Тип запроса: государственный кадастровый учет
            if (statement.StatementGKUType == reqStatementGKUType.GKU)
            {
                XmlNode _GKU = _file.CreateElement("GKU");
                // ObjectGetItems must return an array, possibly empty, because the loop and the
                // later Length checks use it without a null check.
                reqObjectItem[] objs = reqObjectItem.ObjectGetItems(statement.Id_Request);
                // Only cntflat affects the output. The other counters are collected but not read.
                int cntparcel = 0, cntflat = 0, cntFlatsBuildingConstruction = 0, cntConstruction = 0, cntUncompleted = 0;

                // The counters compare against fixed kind codes. The same five codes later pick
                // the Parcel, Building, Flat, Construction and Uncompleted blocks in the change
                // and correction branches.
                foreach (reqObjectItem o in objs)
                {
                    if (o.Obj_Kind == "002001001000") { cntparcel++; }
                    if (o.Obj_Kind == "002001002000") { cntFlatsBuildingConstruction++; }
                    if (o.Obj_Kind == "002001003000") { cntflat++; }
                    if (o.Obj_Kind == "002001004000") { cntConstruction++; }
                    if (o.Obj_Kind == "002001005000") { cntUncompleted++; }
                }

                // If the request holds even one object of the kind the code marks as a flat, it is
                // written as Flats. Otherwise all objects go under a single Objects node.
                if (cntflat == 0) //Объекты
                {
                    // Example: two objects of kind X give Objects with ObjKind X and two Location
                    // elements. An empty object list gives an Objects node with no children.
                    XmlNode Objects = _file.CreateElement("Objects");
                    if (objs.Length > 0)
                    {
                        // ObjKind is taken from the first object only, so every object listed
                        // under Objects is written as if it were of that kind.
                        XMLFunc.AddNode(_file, Objects, "ObjKind", objs[0].Obj_Kind, false);
                        foreach (reqObjectItem o in objs)
                        {
                            // Passing isEmpty = false means a Location element is written for
                            // every object, even when its address code is empty.
                            AddLocation(_file, Objects, string.Empty, string.Empty, o.Location.DB_CODE, false);
                        }
                    }
                    XMLFunc.AddNode(_GKU, Objects);
                }
                else
                {
                    // Example: objects in the order flat A, building B, flat C, construction D
                    // give the Flats children Location A, FlatsBuildingConstruction for B, then
                    // Location C. D is skipped because the flag is already set, and objects of
                    // other kinds are ignored here.
                    XmlNode Flats = _file.CreateElement("Flats");
                    bool flgIsObj = false;

                    foreach (reqObjectItem o in objs)
                    {
                        if (o.Obj_Kind == "002001003000")
                        {
                            // Each flat contributes only an unqualified Location built from its
                            // address code, with no ObjKind of its own.
                            AddLocation(_file, Flats, string.Empty, string.Empty, o.Location.DB_CODE, false);
                        }
                        // Only the first building or construction found becomes the
                        // FlatsBuildingConstruction parent. flgIsObj stops later ones from being
                        // added.
                        if ((o.Obj_Kind == "002001002000" || o.Obj_Kind == "002001004000") && !flgIsObj) //если есть здани/сооружения
                        {
                            flgIsObj = true;
                            XmlNode FlatsBuildingConstruction = _file.CreateElement("FlatsBuildingConstruction");
                            XMLFunc.AddNode(_file, FlatsBuildingConstruction, "ObjKind", o.Obj_Kind, false);
                            AddLocation(_file, FlatsBuildingConstruction, string.Empty, string.Empty, o.Location.DB_CODE, false);
                            XMLFunc.AddNode(Flats, FlatsBuildingConstruction);
                        }
                    }
                    XMLFunc.AddNode(_GKU, Flats);
                }
                // GKU is added to StatementGKU once its Objects or Flats child is in place.
                XMLFunc.AddNode(Node_GKU, _GKU);
            }
            //Тип запроса: государственный кадастровый учет ранее учтенного объекта недвижимости
            if (statement.StatementGKUType == reqStatementGKUType.GKUPreviouslyAccounted)
            {
                // The previously accounted block wraps the first object's ObjKind and Location in
                // a single Object element.
                XmlNode _GKUPreviouslyAccounted = _file.CreateElement("GKUPreviouslyAccounted");
                reqObjectItem[] objs = reqObjectItem.ObjectGetItems(statement.Id_Request);
                // Only the first object of the request is used for these statement types, and the
                // others are ignored. With no objects the wrapper node is still passed to AddNode
                // empty.
                if (objs.Length > 0)
                {
                    XmlNode _Object = _file.CreateElement("Object");
                    XMLFunc.AddNode(_file, _Object, "ObjKind", objs[0].Obj_Kind, false);
                    AddLocation(_file, _Object, string.Empty, string.Empty, objs[0].Location.DB_CODE, false);
                    XMLFunc.AddNode(_GKUPreviouslyAccounted, _Object);
                }
                XMLFunc.AddNode(Node_GKU, _GKUPreviouslyAccounted);
            }
            //Тип запроса: учет адреса правообладателя
            if (statement.StatementGKUType == reqStatementGKUType.GKUAddressOwner)
            {
                // Unlike the other blocks, ObjKind and VellenixlNumber go straight under
                // GKUAddressOwner, with no Object wrapper and no Location.
                XmlNode _GKUAddressOwner = _file.CreateElement("GKUAddressOwner");
                reqObjectItem[] objs = reqObjectItem.ObjectGetItems(statement.Id_Request);
                if (objs.Length > 0)
                {
                    XMLFunc.AddNode(_file, _GKUAddressOwner, "ObjKind", objs[0].Obj_Kind, false);
                    XMLFunc.AddNode(_file, _GKUAddressOwner, "VellenixlNumber", objs[0].KN, false);
                }
                XMLFunc.AddNode(Node_GKU, _GKUAddressOwner);
            }
            //Тип запроса: архивный объект недвижимости
            if (statement.StatementGKUType == reqStatementGKUType.GKUArchive)
            {
                // The archive block wraps ObjKind and the object's KN, as VellenixlNumber, in
                // ObjectArchive. No address is written.
                XmlNode _GKUArchive = _file.CreateElement("GKUArchive");
                reqObjectItem[] objs = reqObjectItem.ObjectGetItems(statement.Id_Request);
                if (objs.Length > 0)
                {
                    XmlNode _ObjectArchive = _file.CreateElement("ObjectArchive");
                    XMLFunc.AddNode(_file, _ObjectArchive, "ObjKind", objs[0].Obj_Kind, false);
                    XMLFunc.AddNode(_file, _ObjectArchive, "VellenixlNumber", objs[0].KN, false);
                    XMLFunc.AddNode(_GKUArchive, _ObjectArchive);
                }
                XMLFunc.AddNode(Node_GKU, _GKUArchive);
            }
            //Тип запроса: учет изменений объекта недвижимости
            if (statement.StatementGKUType == reqStatementGKUType.GKUIS)
            {
                // In this block VellenixlNumber, taken from the object's KN, comes before the
                // per-kind element.
                XmlNode _GKUIS = _file.CreateElement("GKUIS");
                reqObjectItem[] objs = reqObjectItem.ObjectGetItems(statement.Id_Request);
                if (objs.Length > 0)
                {
                    // Change and correction statements describe a single object. Its kind selects
                    // which of the Parcel/Building/Flat/Construction/Uncompleted blocks is built.
                    // An unlisted kind leaves only VellenixlNumber.
                    reqObjectItem obj = objs[0];
                    XMLFunc.AddNode(_file, _GKUIS, "VellenixlNumber", obj.KN, false);
                    //Земельные участки
                    if (obj.Obj_Kind == "002001001000")
                    {
                        // Parcel children follow the order of the checks below: chArea,
                        // chCategories, chPermittedUse, chAddress, chLocation, chParts, chOther,
                        // chHiredHouse, chDecHiredHouse.
                        XmlNode _Parcel = _file.CreateElement("Parcel");
                        // Each change flag is written as a boolean element only when it is set.
                        // Cleared flags produce no element at all, not a false value.
                        if (obj.ChArea) XMLFunc.AddNode(_file, _Parcel, "chArea", true, false);
                        if (obj.ChCategories) XMLFunc.AddNode(_file, _Parcel, "chCategories", true, false);
                        if (obj.ChPermittedUse)
                        {
                            // chPermittedUse is a container holding a fixed true PermittedUse plus
                            // the free text from ChPermittedUseText. The text is passed with the
                            // trailing flag set to true.
                            XmlNode _chPermittedUse = _file.CreateElement("chPermittedUse");
                            XMLFunc.AddNode(_file, _chPermittedUse, "PermittedUse", true, false);
                            XMLFunc.AddNode(_file, _chPermittedUse, "PermittedUseText", obj.ChPermittedUseText, true);
                            XMLFunc.AddNode(_Parcel, _chPermittedUse);
                        }
                        if (obj.ChAddress) XMLFunc.AddNode(_file, _Parcel, "chAddress", true, false);
                        // For a Parcel, chLocation is a plain boolean. In the Building,
                        // Construction and Uncompleted blocks it is instead a container that lists
                        // parcel numbers.
                        if (obj.ChLocation) XMLFunc.AddNode(_file, _Parcel, "chLocation", true, false);
                        if (obj.ChParts.Length > 0)
                        {
                            // ChParts is a '|'-separated list of "code#value" pairs, for example
                            // "01#:ЗУ1|02#...". Code 01 adds a NewPart with a designation, 02 a
                            // ChangePart and 03 an ArchivePart, each with a vellenixl number.
                            string[] mm = obj.ChParts.Split('|');
                            XmlNode _chParts = _file.CreateElement("chParts");
                            foreach (string m in mm)
                            {
                                XmlNode _Part = _file.CreateElement("Part");
                                // Example: "01#A|03#B|xx" yields a NewPart with Designation A and
                                // an ArchivePart with VellenixlNumber B, while "xx" has no '#' and
                                // adds nothing. An entry such as "02#B#C" still matches on p[0]
                                // and uses only p[1], so "C" is dropped.
                                string[] p = m.Split('#');
                                // Entries without a '#' are skipped. Unknown codes are also
                                // dropped, because a Part is only attached to chParts inside a
                                // matching branch.
                                if (p.Length > 1)
                                {
                                    // Codes are compared as exact strings, so "1" or " 01" matches
                                    // none of the three branches.
                                    if (p[0] == "01")
                                    {
                                        XmlNode _NewPart = _file.CreateElement("NewPart");
                                        XMLFunc.AddNode(_file, _NewPart, "Designation", p[1], false);
                                        XMLFunc.AddNode(_Part, _NewPart);
                                        XMLFunc.AddNode(_chParts, _Part);
                                    }
                                    if (p[0] == "02")
                                    {
                                        XmlNode _ChangePart = _file.CreateElement("ChangePart");
                                        XMLFunc.AddNode(_file, _ChangePart, "VellenixlNumber", p[1], false);
                                        XMLFunc.AddNode(_Part, _ChangePart);
                                        XMLFunc.AddNode(_chParts, _Part);
                                    }
                                    if (p[0] == "03")
                                    {
                                        XmlNode _ArchivePart = _file.CreateElement("ArchivePart");
                                        XMLFunc.AddNode(_file, _ArchivePart, "VellenixlNumber", p[1], false);
                                        XMLFunc.AddNode(_Part, _ArchivePart);
                                        XMLFunc.AddNode(_chParts, _Part);
                                    }
                                }
                            }
                            XMLFunc.AddNode(_Parcel, _chParts);
                        }
                        //Другое. 
                        if (obj.ChOther.Length > 0)
                        {
                            // ChOther is a '|'-separated list of free-text changes, one Other
                            // element per entry. An empty string skips the whole chOther node.
                            string[] mm = obj.ChOther.Split('|');
                            XmlNode _chOther = _file.CreateElement("chOther");
                            foreach (string m in mm)
                            {
                                // Example: ChOther "a||b" splits into "a", "" and "b". Each entry,
                                // the empty one included, is passed to AddNode as an Other
                                // element.
                                XMLFunc.AddNode(_file, _chOther, "Other", m, false);
                            }
                            XMLFunc.AddNode(_Parcel, _chOther);
                        }
                        // The two hired house flags exist only for parcels and close the Parcel
                        // block.
                        if (obj.ChHiredHouse) XMLFunc.AddNode(_file, _Parcel, "chHiredHouse", true, false);
                        if (obj.ChDecHiredHouse) XMLFunc.AddNode(_file, _Parcel, "chDecHiredHouse", true, false);
                        XMLFunc.AddNode(_GKUIS, _Parcel);
                    }
                    //Здания
                    if (obj.Obj_Kind == "002001002000")
                    {
                        // Building children follow this order: chArea, chAddress, chParts,
                        // chLocation, chAssignation, chLevel, chWall, chName, chOther. Here
                        // chParts comes before chLocation, the reverse of the Parcel block.
                        XmlNode _Building = _file.CreateElement("Building");
                        if (obj.ChArea) XMLFunc.AddNode(_file, _Building, "chArea", true, false);
                        if (obj.ChAddress) XMLFunc.AddNode(_file, _Building, "chAddress", true, false);
                        if (obj.ChParts.Length > 0)
                        {
                            // chParts is read exactly as in the Parcel block: '|' separates
                            // entries and '#' separates code from value.
                            string[] mm = obj.ChParts.Split('|');
                            XmlNode _chParts = _file.CreateElement("chParts");
                            foreach (string m in mm)
                            {
                                XmlNode _Part = _file.CreateElement("Part");
                                string[] p = m.Split('#');
                                if (p.Length > 1)
                                {
                                    if (p[0] == "01")
                                    {
                                        XmlNode _NewPart = _file.CreateElement("NewPart");
                                        XMLFunc.AddNode(_file, _NewPart, "Designation", p[1], false);
                                        XMLFunc.AddNode(_Part, _NewPart);
                                        XMLFunc.AddNode(_chParts, _Part);
                                    }
                                    if (p[0] == "02")
                                    {
                                        XmlNode _ChangePart = _file.CreateElement("ChangePart");
                                        XMLFunc.AddNode(_file, _ChangePart, "VellenixlNumber", p[1], false);
                                        XMLFunc.AddNode(_Part, _ChangePart);
                                        XMLFunc.AddNode(_chParts, _Part);
                                    }
                                    if (p[0] == "03")
                                    {
                                        XmlNode _ArchivePart = _file.CreateElement("ArchivePart");
                                        XMLFunc.AddNode(_file, _ArchivePart, "VellenixlNumber", p[1], false);
                                        XMLFunc.AddNode(_Part, _ArchivePart);
                                        XMLFunc.AddNode(_chParts, _Part);
                                    }
                                }
                            }
                            XMLFunc.AddNode(_Building, _chParts);
                        }
                        if (obj.ChLocation)
                        {
                            XmlNode _chLocation = _file.CreateElement("chLocation");
                            // bLocation is always written as true. The container itself appears
                            // only because ChLocation is set.
                            XMLFunc.AddNode(_file, _chLocation, "bLocation", true, false);
                            // ParcelVellenixlNumber is a '|'-separated list. Each entry becomes
                            // its own ParcelVellenixlNumber element under chLocation.
                            if (obj.ParcelVellenixlNumber.Length > 0)
                            {
                                // An empty ParcelVellenixlNumber writes no numbers, which leaves
                                // chLocation holding only bLocation.
                                string[] mm = obj.ParcelVellenixlNumber.Split('|');
                                foreach (string m in mm)
                                {
                                    XMLFunc.AddNode(_file, _chLocation, "ParcelVellenixlNumber", m, true);
                                }
                            }
                            XMLFunc.AddNode(_Building, _chLocation);
                        }
                        if (obj.ChAssignation) XMLFunc.AddNode(_file, _Building, "chAssignation", true, false);
                        if (obj.ChLevel) XMLFunc.AddNode(_file, _Building, "chLevel", true, false);
                        // chWall is written only by the Building blocks.
                        if (obj.ChWall) XMLFunc.AddNode(_file, _Building, "chWall", true, false);
                        if (obj.ChName) XMLFunc.AddNode(_file, _Building, "chName", true, false);
                        if (obj.ChOther.Length > 0)
                        {
                            string[] mm = obj.ChOther.Split('|');
                            XmlNode _chOther = _file.CreateElement("chOther");
                            foreach (string m in mm)
                            {
                                XMLFunc.AddNode(_file, _chOther, "Other", m, false);
                            }
                            XMLFunc.AddNode(_Building, _chOther);
                        }
                        XMLFunc.AddNode(_GKUIS, _Building);
                    }
                    //Помещения
                    if (obj.Obj_Kind == "002001003000")
                    {
                        // Flat children follow this order: chArea, chAddress, chParts,
                        // chAssignation, chLocation, chParentVellenixlNumber, chLevel,
                        // chTypeAccommodations, chOther. As in Parcel, chLocation is a bare
                        // boolean here.
                        XmlNode _Flat = _file.CreateElement("Flat");
                        if (obj.ChArea) XMLFunc.AddNode(_file, _Flat, "chArea", true, false);
                        if (obj.ChAddress) XMLFunc.AddNode(_file, _Flat, "chAddress", true, false);
                        if (obj.ChParts.Length > 0)
                        {
                            string[] mm = obj.ChParts.Split('|');
                            XmlNode _chParts = _file.CreateElement("chParts");
                            foreach (string m in mm)
                            {
                                XmlNode _Part = _file.CreateElement("Part");
                                string[] p = m.Split('#');
                                if (p.Length > 1)
                                {
                                    if (p[0] == "01")
                                    {
                                        XmlNode _NewPart = _file.CreateElement("NewPart");
                                        XMLFunc.AddNode(_file, _NewPart, "Designation", p[1], false);
                                        XMLFunc.AddNode(_Part, _NewPart);
                                        XMLFunc.AddNode(_chParts, _Part);
                                    }
                                    if (p[0] == "02")
                                    {
                                        XmlNode _ChangePart = _file.CreateElement("ChangePart");
                                        XMLFunc.AddNode(_file, _ChangePart, "VellenixlNumber", p[1], false);
                                        XMLFunc.AddNode(_Part, _ChangePart);
                                        XMLFunc.AddNode(_chParts, _Part);
                                    }
                                    if (p[0] == "03")
                                    {
                                        XmlNode _ArchivePart = _file.CreateElement("ArchivePart");
                                        XMLFunc.AddNode(_file, _ArchivePart, "VellenixlNumber", p[1], false);
                                        XMLFunc.AddNode(_Part, _ArchivePart);
                                        XMLFunc.AddNode(_chParts, _Part);
                                    }
                                }
                            }
                            XMLFunc.AddNode(_Flat, _chParts);
                        }
                        if (obj.ChAssignation) XMLFunc.AddNode(_file, _Flat, "chAssignation", true, false);
                        if (obj.ChLocation) XMLFunc.AddNode(_file, _Flat, "chLocation", true, false);
                        // chParentVellenixlNumber and chTypeAccommodations are written only by the
                        // Flat blocks.
                        if (obj.ChParentVellenixlNumber) XMLFunc.AddNode(_file, _Flat, "chParentVellenixlNumber", true, false);
                        if (obj.ChLevel) XMLFunc.AddNode(_file, _Flat, "chLevel", true, false);
                        if (obj.ChTypeAccommodations) XMLFunc.AddNode(_file, _Flat, "chTypeAccommodations", true, false);
                        if (obj.ChOther.Length > 0)
                        {
                            string[] mm = obj.ChOther.Split('|');
                            XmlNode _chOther = _file.CreateElement("chOther");
                            foreach (string m in mm)
                            {
                                XMLFunc.AddNode(_file, _chOther, "Other", m, false);
                            }
                            XMLFunc.AddNode(_Flat, _chOther);
                        }
                        XMLFunc.AddNode(_GKUIS, _Flat);
                    }
                    //Сооружения
                    if (obj.Obj_Kind == "002001004000")
                    {
                        // Construction has no chArea. Its order is chAddress, chParts, chLocation,
                        // chAssignation, chLevel, chCharacteristic, chName, chOther.
                        XmlNode _Construction = _file.CreateElement("Construction");
                        if (obj.ChAddress) XMLFunc.AddNode(_file, _Construction, "chAddress", true, false);
                        if (obj.ChParts.Length > 0)
                        {
                            string[] mm = obj.ChParts.Split('|');
                            XmlNode _chParts = _file.CreateElement("chParts");
                            foreach (string m in mm)
                            {
                                XmlNode _Part = _file.CreateElement("Part");
                                string[] p = m.Split('#');
                                if (p.Length > 1)
                                {
                                    if (p[0] == "01")
                                    {
                                        XmlNode _NewPart = _file.CreateElement("NewPart");
                                        XMLFunc.AddNode(_file, _NewPart, "Designation", p[1], false);
                                        XMLFunc.AddNode(_Part, _NewPart);
                                        XMLFunc.AddNode(_chParts, _Part);
                                    }
                                    if (p[0] == "02")
                                    {
                                        XmlNode _ChangePart = _file.CreateElement("ChangePart");
                                        XMLFunc.AddNode(_file, _ChangePart, "VellenixlNumber", p[1], false);
                                        XMLFunc.AddNode(_Part, _ChangePart);
                                        XMLFunc.AddNode(_chParts, _Part);
                                    }
                                    if (p[0] == "03")
                                    {
                                        XmlNode _ArchivePart = _file.CreateElement("ArchivePart");
                                        XMLFunc.AddNode(_file, _ArchivePart, "VellenixlNumber", p[1], false);
                                        XMLFunc.AddNode(_Part, _ArchivePart);
                                        XMLFunc.AddNode(_chParts, _Part);
                                    }
                                }
                            }
                            XMLFunc.AddNode(_Construction, _chParts);
                        }
                        if (obj.ChLocation)
                        {
                            XmlNode _chLocation = _file.CreateElement("chLocation");
                            XMLFunc.AddNode(_file, _chLocation, "bLocation", true, false);
                            if (obj.ParcelVellenixlNumber.Length > 0)
                            {
                                string[] mm = obj.ParcelVellenixlNumber.Split('|');
                                foreach (string m in mm)
                                {
                                    XMLFunc.AddNode(_file, _chLocation, "ParcelVellenixlNumber", m, true);
                                }
                            }
                            XMLFunc.AddNode(_Construction, _chLocation);
                        }
                        if (obj.ChAssignation) XMLFunc.AddNode(_file, _Construction, "chAssignation", true, false);
                        if (obj.ChLevel) XMLFunc.AddNode(_file, _Construction, "chLevel", true, false);
                        // chCharacteristic is written only in the Construction and Uncompleted
                        // blocks.
                        if (obj.ChCharacteristic) XMLFunc.AddNode(_file, _Construction, "chCharacteristic", true, false);
                        if (obj.ChName) XMLFunc.AddNode(_file, _Construction, "chName", true, false);
                        if (obj.ChOther.Length > 0)
                        {
                            string[] mm = obj.ChOther.Split('|');
                            XmlNode _chOther = _file.CreateElement("chOther");
                            foreach (string m in mm)
                            {
                                XMLFunc.AddNode(_file, _chOther, "Other", m, false);
                            }
                            XMLFunc.AddNode(_Construction, _chOther);
                        }
                        XMLFunc.AddNode(_GKUIS, _Construction);
                    }
                    //Объекты незавершенного строительства
                    if (obj.Obj_Kind == "002001005000")
                    {
                        // Uncompleted children follow this order: chAddress, chParts, chLocation,
                        // chAssignation, chCharacteristic, chReadiness, chOther. chReadiness
                        // belongs to this kind alone.
                        XmlNode _Uncompleted = _file.CreateElement("Uncompleted");
                        if (obj.ChAddress) XMLFunc.AddNode(_file, _Uncompleted, "chAddress", true, false);
                        if (obj.ChParts.Length > 0)
                        {
                            string[] mm = obj.ChParts.Split('|');
                            XmlNode _chParts = _file.CreateElement("chParts");
                            foreach (string m in mm)
                            {
                                XmlNode _Part = _file.CreateElement("Part");
                                string[] p = m.Split('#');
                                if (p.Length > 1)
                                {
                                    if (p[0] == "01")
                                    {
                                        XmlNode _NewPart = _file.CreateElement("NewPart");
                                        XMLFunc.AddNode(_file, _NewPart, "Designation", p[1], false);
                                        XMLFunc.AddNode(_Part, _NewPart);
                                        XMLFunc.AddNode(_chParts, _Part);
                                    }
                                    if (p[0] == "02")
                                    {
                                        XmlNode _ChangePart = _file.CreateElement("ChangePart");
                                        XMLFunc.AddNode(_file, _ChangePart, "VellenixlNumber", p[1], false);
                                        XMLFunc.AddNode(_Part, _ChangePart);
                                        XMLFunc.AddNode(_chParts, _Part);
                                    }
                                    if (p[0] == "03")
                                    {
                                        XmlNode _ArchivePart = _file.CreateElement("ArchivePart");
                                        XMLFunc.AddNode(_file, _ArchivePart, "VellenixlNumber", p[1], false);
                                        XMLFunc.AddNode(_Part, _ArchivePart);
                                        XMLFunc.AddNode(_chParts, _Part);
                                    }
                                }
                            }
                            XMLFunc.AddNode(_Uncompleted, _chParts);
                        }
                        if (obj.ChLocation)
                        {
                            XmlNode _chLocation = _file.CreateElement("chLocation");
                            XMLFunc.AddNode(_file, _chLocation, "bLocation", true, false);
                            if (obj.ParcelVellenixlNumber.Length > 0)
                            {
                                string[] mm = obj.ParcelVellenixlNumber.Split('|');
                                foreach (string m in mm)
                                {
                                    XMLFunc.AddNode(_file, _chLocation, "ParcelVellenixlNumber", m, true);
                                }
                            }
                            XMLFunc.AddNode(_Uncompleted, _chLocation);
                        }
                        if (obj.ChAssignation) XMLFunc.AddNode(_file, _Uncompleted, "chAssignation", true, false);
                        if (obj.ChCharacteristic) XMLFunc.AddNode(_file, _Uncompleted, "chCharacteristic", true, false);
                        if (obj.ChReadiness) XMLFunc.AddNode(_file, _Uncompleted, "chReadiness", true, false);
                        if (obj.ChOther.Length > 0)
                        {
                            string[] mm = obj.ChOther.Split('|');
                            XmlNode _chOther = _file.CreateElement("chOther");
                            foreach (string m in mm)
                            {
                                XMLFunc.AddNode(_file, _chOther, "Other", m, false);
                            }
                            XMLFunc.AddNode(_Uncompleted, _chOther);
                        }
                        XMLFunc.AddNode(_GKUIS, _Uncompleted);
                    }
                }
                // GKUIS is passed to AddNode even when the request has no objects, and in that
                // case it has no children.
                XMLFunc.AddNode(Node_GKU, _GKUIS);
            }
            //Тип запроса: однократное исправление технической ошибки в записях ЕГРН, допущенной органом
            if (statement.StatementGKUType == reqStatementGKUType.FixVellenixlError)
            {
                // The correction block repeats the GKUIS per-kind structure, adds chAddressOwner
                // for every kind and adds chEmailAddressOwner for parcels. Only its Parcel block
                // keeps chOther. Building, Flat, Construction and Uncompleted write no chOther
                // here.
                XmlNode _FixVellenixlError = _file.CreateElement("FixVellenixlError");
                reqObjectItem[] objs = reqObjectItem.ObjectGetItems(statement.Id_Request);
                if (objs.Length > 0)
                {
                    reqObjectItem obj = objs[0];
                    XMLFunc.AddNode(_file, _FixVellenixlError, "VellenixlNumber", obj.KN, false);
                    //Земельные участки
                    if (obj.Obj_Kind == "002001001000")
                    {
                        // The Parcel order matches the GKUIS Parcel, with chAddressOwner and
                        // chEmailAddressOwner appended after the hired house flags.
                        XmlNode _Parcel = _file.CreateElement("Parcel");
                        if (obj.ChArea) XMLFunc.AddNode(_file, _Parcel, "chArea", true, false);
                        if (obj.ChCategories) XMLFunc.AddNode(_file, _Parcel, "chCategories", true, false);
                        if (obj.ChPermittedUse)
                        {
                            XmlNode _chPermittedUse = _file.CreateElement("chPermittedUse");
                            XMLFunc.AddNode(_file, _chPermittedUse, "PermittedUse", true, false);
                            XMLFunc.AddNode(_file, _chPermittedUse, "PermittedUseText", obj.ChPermittedUseText, true);
                            XMLFunc.AddNode(_Parcel, _chPermittedUse);
                        }
                        if (obj.ChAddress) XMLFunc.AddNode(_file, _Parcel, "chAddress", true, false);
                        if (obj.ChLocation) XMLFunc.AddNode(_file, _Parcel, "chLocation", true, false);
                        if (obj.ChParts.Length > 0)
                        {
                            string[] mm = obj.ChParts.Split('|');
                            XmlNode _chParts = _file.CreateElement("chParts");
                            foreach (string m in mm)
                            {
                                XmlNode _Part = _file.CreateElement("Part");
                                string[] p = m.Split('#');
                                if (p.Length > 1)
                                {
                                    if (p[0] == "01")
                                    {
                                        XmlNode _NewPart = _file.CreateElement("NewPart");
                                        XMLFunc.AddNode(_file, _NewPart, "Designation", p[1], false);
                                        XMLFunc.AddNode(_Part, _NewPart);
                                        XMLFunc.AddNode(_chParts, _Part);
                                    }
                                    if (p[0] == "02")
                                    {
                                        XmlNode _ChangePart = _file.CreateElement("ChangePart");
                                        XMLFunc.AddNode(_file, _ChangePart, "VellenixlNumber", p[1], false);
                                        XMLFunc.AddNode(_Part, _ChangePart);
                                        XMLFunc.AddNode(_chParts, _Part);
                                    }
                                    if (p[0] == "03")
                                    {
                                        XmlNode _ArchivePart = _file.CreateElement("ArchivePart");
                                        XMLFunc.AddNode(_file, _ArchivePart, "VellenixlNumber", p[1], false);
                                        XMLFunc.AddNode(_Part, _ArchivePart);
                                        XMLFunc.AddNode(_chParts, _Part);
                                    }
                                }
                            }
                            XMLFunc.AddNode(_Parcel, _chParts);
                        }
                        //Другое. 
                        if (obj.ChOther.Length > 0)
                        {
                            string[] mm = obj.ChOther.Split('|');
                            XmlNode _chOther = _file.CreateElement("chOther");
                            foreach (string m in mm)
                            {
                                XMLFunc.AddNode(_file, _chOther, "Other", m, false);
                            }
                            XMLFunc.AddNode(_Parcel, _chOther);
                        }
                        if (obj.ChHiredHouse) XMLFunc.AddNode(_file, _Parcel, "chHiredHouse", true, false);
                        if (obj.ChDecHiredHouse) XMLFunc.AddNode(_file, _Parcel, "chDecHiredHouse", true, false);
                        // The two owner flags close the Parcel block of the correction statement.
                        if (obj.ChAddressOwner) XMLFunc.AddNode(_file, _Parcel, "chAddressOwner", true, false);
                        if (obj.ChEmailAddressOwner) XMLFunc.AddNode(_file, _Parcel, "chEmailAddressOwner", true, false);
                        XMLFunc.AddNode(_FixVellenixlError, _Parcel);
                    }
                    //Здания
                    if (obj.Obj_Kind == "002001002000")
                    {
                        // Building here ends with chAddressOwner after chName and has no chOther
                        // block.
                        XmlNode _Building = _file.CreateElement("Building");
                        if (obj.ChArea) XMLFunc.AddNode(_file, _Building, "chArea", true, false);
                        if (obj.ChAddress) XMLFunc.AddNode(_file, _Building, "chAddress", true, false);
                        if (obj.ChParts.Length > 0)
                        {
                            string[] mm = obj.ChParts.Split('|');
                            XmlNode _chParts = _file.CreateElement("chParts");
                            foreach (string m in mm)
                            {
                                XmlNode _Part = _file.CreateElement("Part");
                                string[] p = m.Split('#');
                                if (p.Length > 1)
                                {
                                    if (p[0] == "01")
                                    {
                                        XmlNode _NewPart = _file.CreateElement("NewPart");
                                        XMLFunc.AddNode(_file, _NewPart, "Designation", p[1], false);
                                        XMLFunc.AddNode(_Part, _NewPart);
                                        XMLFunc.AddNode(_chParts, _Part);
                                    }
                                    if (p[0] == "02")
                                    {
                                        XmlNode _ChangePart = _file.CreateElement("ChangePart");
                                        XMLFunc.AddNode(_file, _ChangePart, "VellenixlNumber", p[1], false);
                                        XMLFunc.AddNode(_Part, _ChangePart);
                                        XMLFunc.AddNode(_chParts, _Part);
                                    }
                                    if (p[0] == "03")
                                    {
                                        XmlNode _ArchivePart = _file.CreateElement("ArchivePart");
                                        XMLFunc.AddNode(_file, _ArchivePart, "VellenixlNumber", p[1], false);
                                        XMLFunc.AddNode(_Part, _ArchivePart);
                                        XMLFunc.AddNode(_chParts, _Part);
                                    }
                                }
                            }
                            XMLFunc.AddNode(_Building, _chParts);
                        }
                        if (obj.ChLocation)
                        {
                            XmlNode _chLocation = _file.CreateElement("chLocation");
                            XMLFunc.AddNode(_file, _chLocation, "bLocation", true, false);
                            if (obj.ParcelVellenixlNumber.Length > 0)
                            {
                                string[] mm = obj.ParcelVellenixlNumber.Split('|');
                                foreach (string m in mm)
                                {
                                    XMLFunc.AddNode(_file, _chLocation, "ParcelVellenixlNumber", m, true);
                                }
                            }
                            XMLFunc.AddNode(_Building, _chLocation);
                        }
                        if (obj.ChAssignation) XMLFunc.AddNode(_file, _Building, "chAssignation", true, false);
                        if (obj.ChLevel) XMLFunc.AddNode(_file, _Building, "chLevel", true, false);
                        if (obj.ChWall) XMLFunc.AddNode(_file, _Building, "chWall", true, false);
                        if (obj.ChName) XMLFunc.AddNode(_file, _Building, "chName", true, false);
                        if (obj.ChAddressOwner) XMLFunc.AddNode(_file, _Building, "chAddressOwner", true, false);
                        XMLFunc.AddNode(_FixVellenixlError, _Building);
                    }
                    //Помещения
                    if (obj.Obj_Kind == "002001003000")
                    {
                        // Flat here ends with chAddressOwner after chTypeAccommodations and has no
                        // chOther block.
                        XmlNode _Flat = _file.CreateElement("Flat");
                        if (obj.ChArea) XMLFunc.AddNode(_file, _Flat, "chArea", true, false);
                        if (obj.ChAddress) XMLFunc.AddNode(_file, _Flat, "chAddress", true, false);
                        if (obj.ChParts.Length > 0)
                        {
                            string[] mm = obj.ChParts.Split('|');
                            XmlNode _chParts = _file.CreateElement("chParts");
                            foreach (string m in mm)
                            {
                                XmlNode _Part = _file.CreateElement("Part");
                                string[] p = m.Split('#');
                                if (p.Length > 1)
                                {
                                    if (p[0] == "01")
                                    {
                                        XmlNode _NewPart = _file.CreateElement("NewPart");
                                        XMLFunc.AddNode(_file, _NewPart, "Designation", p[1], false);
                                        XMLFunc.AddNode(_Part, _NewPart);
                                        XMLFunc.AddNode(_chParts, _Part);
                                    }
                                    if (p[0] == "02")
                                    {
                                        XmlNode _ChangePart = _file.CreateElement("ChangePart");
                                        XMLFunc.AddNode(_file, _ChangePart, "VellenixlNumber", p[1], false);
                                        XMLFunc.AddNode(_Part, _ChangePart);
                                        XMLFunc.AddNode(_chParts, _Part);
                                    }
                                    if (p[0] == "03")
                                    {
                                        XmlNode _ArchivePart = _file.CreateElement("ArchivePart");
                                        XMLFunc.AddNode(_file, _ArchivePart, "VellenixlNumber", p[1], false);
                                        XMLFunc.AddNode(_Part, _ArchivePart);
                                        XMLFunc.AddNode(_chParts, _Part);
                                    }
                                }
                            }
                            XMLFunc.AddNode(_Flat, _chParts);
                        }
                        if (obj.ChAssignation) XMLFunc.AddNode(_file, _Flat, "chAssignation", true, false);
                        if (obj.ChLocation) XMLFunc.AddNode(_file, _Flat, "chLocation", true, false);
                        if (obj.ChParentVellenixlNumber) XMLFunc.AddNode(_file, _Flat, "chParentVellenixlNumber", true, false);
                        if (obj.ChLevel) XMLFunc.AddNode(_file, _Flat, "chLevel", true, false);
                        if (obj.ChTypeAccommodations) XMLFunc.AddNode(_file, _Flat, "chTypeAccommodations", true, false);
                        if (obj.ChAddressOwner) XMLFunc.AddNode(_file, _Flat, "chAddressOwner", true, false);
                        XMLFunc.AddNode(_FixVellenixlError, _Flat);
                    }
                    //Сооружения
                    if (obj.Obj_Kind == "002001004000")
                    {
                        // Construction here ends with chAddressOwner after chName and has no
                        // chOther block.
                        XmlNode _Construction = _file.CreateElement("Construction");
                        if (obj.ChAddress) XMLFunc.AddNode(_file, _Construction, "chAddress", true, false);
                        if (obj.ChParts.Length > 0)
                        {
                            string[] mm = obj.ChParts.Split('|');
                            XmlNode _chParts = _file.CreateElement("chParts");
                            foreach (string m in mm)
                            {
                                XmlNode _Part = _file.CreateElement("Part");
                                string[] p = m.Split('#');
                                if (p.Length > 1)
                                {
                                    if (p[0] == "01")
                                    {
                                        XmlNode _NewPart = _file.CreateElement("NewPart");
                                        XMLFunc.AddNode(_file, _NewPart, "Designation", p[1], false);
                                        XMLFunc.AddNode(_Part, _NewPart);
                                        XMLFunc.AddNode(_chParts, _Part);
                                    }
                                    if (p[0] == "02")
                                    {
                                        XmlNode _ChangePart = _file.CreateElement("ChangePart");
                                        XMLFunc.AddNode(_file, _ChangePart, "VellenixlNumber", p[1], false);
                                        XMLFunc.AddNode(_Part, _ChangePart);
                                        XMLFunc.AddNode(_chParts, _Part);
                                    }
                                    if (p[0] == "03")
                                    {
                                        XmlNode _ArchivePart = _file.CreateElement("ArchivePart");
                                        XMLFunc.AddNode(_file, _ArchivePart, "VellenixlNumber", p[1], false);
                                        XMLFunc.AddNode(_Part, _ArchivePart);
                                        XMLFunc.AddNode(_chParts, _Part);
                                    }
                                }
                            }
                            XMLFunc.AddNode(_Construction, _chParts);
                        }
                        if (obj.ChLocation)
                        {
                            XmlNode _chLocation = _file.CreateElement("chLocation");
                            XMLFunc.AddNode(_file, _chLocation, "bLocation", true, false);
                            if (obj.ParcelVellenixlNumber.Length > 0)
                            {
                                string[] mm = obj.ParcelVellenixlNumber.Split('|');
                                foreach (string m in mm)
                                {
                                    XMLFunc.AddNode(_file, _chLocation, "ParcelVellenixlNumber", m, true);
                                }
                            }
                            XMLFunc.AddNode(_Construction, _chLocation);
                        }
                        if (obj.ChAssignation) XMLFunc.AddNode(_file, _Construction, "chAssignation", true, false);
                        if (obj.ChLevel) XMLFunc.AddNode(_file, _Construction, "chLevel", true, false);
                        if (obj.ChCharacteristic) XMLFunc.AddNode(_file, _Construction, "chCharacteristic", true, false);
                        if (obj.ChName) XMLFunc.AddNode(_file, _Construction, "chName", true, false);
                        if (obj.ChAddressOwner) XMLFunc.AddNode(_file, _Construction, "chAddressOwner", true, false);
                        XMLFunc.AddNode(_FixVellenixlError, _Construction);
                    }
                    //Объекты незавершенного строительства
                    if (obj.Obj_Kind == "002001005000")
                    {
                        // Uncompleted here ends with chAddressOwner after chReadiness and has no
                        // chOther block.
                        XmlNode _Uncompleted = _file.CreateElement("Uncompleted");
                        if (obj.ChAddress) XMLFunc.AddNode(_file, _Uncompleted, "chAddress", true, false);
                        if (obj.ChParts.Length > 0)
                        {
                            string[] mm = obj.ChParts.Split('|');
                            XmlNode _chParts = _file.CreateElement("chParts");
                            foreach (string m in mm)
                            {
                                XmlNode _Part = _file.CreateElement("Part");
                                string[] p = m.Split('#');
                                if (p.Length > 1)
                                {
                                    if (p[0] == "01")
                                    {
                                        XmlNode _NewPart = _file.CreateElement("NewPart");
                                        XMLFunc.AddNode(_file, _NewPart, "Designation", p[1], false);
                                        XMLFunc.AddNode(_Part, _NewPart);
                                        XMLFunc.AddNode(_chParts, _Part);
                                    }
                                    if (p[0] == "02")
                                    {
                                        XmlNode _ChangePart = _file.CreateElement("ChangePart");
                                        XMLFunc.AddNode(_file, _ChangePart, "VellenixlNumber", p[1], false);
                                        XMLFunc.AddNode(_Part, _ChangePart);
                                        XMLFunc.AddNode(_chParts, _Part);
                                    }
                                    if (p[0] == "03")
                                    {
                                        XmlNode _ArchivePart = _file.CreateElement("ArchivePart");
                                        XMLFunc.AddNode(_file, _ArchivePart, "VellenixlNumber", p[1], false);
                                        XMLFunc.AddNode(_Part, _ArchivePart);
                                        XMLFunc.AddNode(_chParts, _Part);
                                    }
                                }
                            }
                            XMLFunc.AddNode(_Uncompleted, _chParts);
                        }
                        if (obj.ChLocation)
                        {
                            XmlNode _chLocation = _file.CreateElement("chLocation");
                            XMLFunc.AddNode(_file, _chLocation, "bLocation", true, false);
                            if (obj.ParcelVellenixlNumber.Length > 0)
                            {
                                string[] mm = obj.ParcelVellenixlNumber.Split('|');
                                foreach (string m in mm)
                                {
                                    XMLFunc.AddNode(_file, _chLocation, "ParcelVellenixlNumber", m, true);
                                }
                            }
                            XMLFunc.AddNode(_Uncompleted, _chLocation);
                        }
                        if (obj.ChAssignation) XMLFunc.AddNode(_file, _Uncompleted, "chAssignation", true, false);
                        if (obj.ChCharacteristic) XMLFunc.AddNode(_file, _Uncompleted, "chCharacteristic", true, false);
                        if (obj.ChReadiness) XMLFunc.AddNode(_file, _Uncompleted, "chReadiness", true, false);
                        if (obj.ChAddressOwner) XMLFunc.AddNode(_file, _Uncompleted, "chAddressOwner", true, false);
                        XMLFunc.AddNode(_FixVellenixlError, _Uncompleted);
                    }
                }
                // As with GKUIS, this wrapper goes to AddNode even when there are no objects.
                XMLFunc.AddNode(Node_GKU, _FixVellenixlError);
            }
            // Delivery is appended after the type-specific node so it comes last inside
            // StatementGKU.
            AddDelivery(Node_GKU, statement);
            XMLFunc.AddNode(parent, Node_GKU);
        }
        /// <summary>
        /// Добавление способа доставки
        /// </summary>
        public void AddDelivery(XmlNode parent, reqStatementItem statement)
        {
            // Both callers put this element last in their wrapper, StatementGKU or
            // TechnicalErrorON, after the type-specific content.
            XmlNode Delivery = _file.CreateElement("Delivery");
            // The delivery method is always the web service. The statement argument is not
            // consulted.
            XMLFunc.AddNode(_file, Delivery, "WebService", true, false);
            XMLFunc.AddNode(parent, Delivery);
        }
        /// <summary>
        /// Заявление об исправлении ошибки
        /// </summary>
        public void AddStatementError(XmlNode parent, reqStatementItem statement)
        {
            // Only the first object is read, and its kind picks one characteristic block.
            // Characteristic names are turned into codes through a separate dictionary class for
            // each kind.
            XmlNode _TechnicalErrorON = _file.CreateElement("TechnicalErrorON");
            // Objects are read through statement.Id_Request, as in the cadastral branches.
            reqObjectItem[] objs = reqObjectItem.ObjectGetItems(statement.Id_Request);
            if (objs.Length > 0)
            {
                reqObjectItem obj = objs[0];
                // VellenixlNumber, taken from the object's KN, comes before the kind block.
                XMLFunc.AddNode(_file, _TechnicalErrorON, "VellenixlNumber", obj.KN, false);
                //Земельные участки
                if (obj.Obj_Kind == "002001001000")
                {
                    XmlNode _Parcel = _file.CreateElement("Parcel");
                    // ChParts is read here as a '|'-separated list of characteristic changes, not
                    // as the "code#value" part list used by the change and correction branches.
                    string[] mm = obj.ChParts.Split('|');
                    foreach (string m in mm)
                    {
                        // Each entry has the form "characteristic -> value in the register ->
                        // value in the document". Replacing " -> " with '#' turns it into three
                        // '#'-separated fields. For example, "Площадь -> 100 -> 120" gives p[0] =
                        // "Площадь", p[1] = "100" and p[2] = "120".
                        string mp = m.Replace(" -> ", "#");
                        string[] p = mp.Split('#');
                        // Only entries that split into exactly three fields produce a
                        // characteristic. An empty ChParts, a malformed entry, or a value that
                        // itself contains '#' is skipped without notice.
                        if (p.Length == 3)
                        {
                            XmlNode _ParcelCharacteristic = _file.CreateElement("ParcelCharacteristic");
                            // Inside each characteristic the order is InGKN, InDocument, then
                            // TypeCharacteristic.
                            XMLFunc.AddNode(_file, _ParcelCharacteristic, "InGKN", p[1], false);
                            XMLFunc.AddNode(_file, _ParcelCharacteristic, "InDocument", p[2], false);
                            // TypeCharacteristic holds the dictionary code looked up by the
                            // characteristic name in p[0], not the name itself.
                            XMLFunc.AddNode(_file, _ParcelCharacteristic, "TypeCharacteristic", new xmlControl.dictCharaParcel().GetCodeByValue(p[0]), false);
                            XMLFunc.AddNode(_Parcel, _ParcelCharacteristic);
                        }
                    }
                    XMLFunc.AddNode(_TechnicalErrorON, _Parcel);
                }
                //Здания
                if (obj.Obj_Kind == "002001002000")
                {
                    // Building entries are parsed the same way as parcel entries, and their names
                    // are resolved with dictCharaBuild.
                    XmlNode _Building = _file.CreateElement("Building");
                    string[] mm = obj.ChParts.Split('|');
                    foreach (string m in mm)
                    {
                        string mp = m.Replace(" -> ", "#");
                        string[] p = mp.Split('#');
                        if (p.Length == 3)
                        {
                            XmlNode _BuildingCharacteristic = _file.CreateElement("BuildingCharacteristic");
                            XMLFunc.AddNode(_file, _BuildingCharacteristic, "InGKN", p[1], false);
                            XMLFunc.AddNode(_file, _BuildingCharacteristic, "InDocument", p[2], false);
                            XMLFunc.AddNode(_file, _BuildingCharacteristic, "TypeCharacteristic", new xmlControl.dictCharaBuild().GetCodeByValue(p[0]), false);
                            XMLFunc.AddNode(_Building, _BuildingCharacteristic);
                        }
                    }
                    XMLFunc.AddNode(_TechnicalErrorON, _Building);
                }
                //Помещения
                if (obj.Obj_Kind == "002001003000")
                {
                    // Flat entries are parsed the same way and resolved with dictCharaFlat.
                    XmlNode _Flat = _file.CreateElement("Flat");
                    string[] mm = obj.ChParts.Split('|');
                    foreach (string m in mm)
                    {
                        string mp = m.Replace(" -> ", "#");
                        string[] p = mp.Split('#');
                        if (p.Length == 3)
                        {
                            XmlNode _FlatCharacteristic = _file.CreateElement("FlatCharacteristic");
                            XMLFunc.AddNode(_file, _FlatCharacteristic, "InGKN", p[1], false);
                            XMLFunc.AddNode(_file, _FlatCharacteristic, "InDocument", p[2], false);
                            XMLFunc.AddNode(_file, _FlatCharacteristic, "TypeCharacteristic", new xmlControl.dictCharaFlat().GetCodeByValue(p[0]), false);
                            XMLFunc.AddNode(_Flat, _FlatCharacteristic);
                        }
                    }
                    XMLFunc.AddNode(_TechnicalErrorON, _Flat);
                }
                //Сооружения
                if (obj.Obj_Kind == "002001004000")
                {
                    // Construction entries are parsed the same way and resolved with
                    // dictCharaConstructioon.
                    XmlNode _Construction = _file.CreateElement("Construction");
                    string[] mm = obj.ChParts.Split('|');
                    foreach (string m in mm)
                    {
                        string mp = m.Replace(" -> ", "#");
                        string[] p = mp.Split('#');
                        if (p.Length == 3)
                        {
                            XmlNode _ConstructionCharacteristic = _file.CreateElement("ConstructionCharacteristic");
                            XMLFunc.AddNode(_file, _ConstructionCharacteristic, "InGKN", p[1], false);
                            XMLFunc.AddNode(_file, _ConstructionCharacteristic, "InDocument", p[2], false);
                            XMLFunc.AddNode(_file, _ConstructionCharacteristic, "TypeCharacteristic", new xmlControl.dictCharaConstructioon().GetCodeByValue(p[0]), false);
                            XMLFunc.AddNode(_Construction, _ConstructionCharacteristic);
                        }
                    }
                    XMLFunc.AddNode(_TechnicalErrorON, _Construction);
                }
                //Объекты незавершенного строительства
                if (obj.Obj_Kind == "002001005000")
                {
                    // Uncompleted entries are parsed the same way and resolved with
                    // dictCharaUncomplited.
                    XmlNode _Uncompleted = _file.CreateElement("Uncompleted");
                    string[] mm = obj.ChParts.Split('|');
                    foreach (string m in mm)
                    {
                        string mp = m.Replace(" -> ", "#");
                        string[] p = mp.Split('#');
                        if (p.Length == 3)
                        {
                            XmlNode _UncompletedCharacteristic = _file.CreateElement("UncompletedCharacteristic");
                            XMLFunc.AddNode(_file, _UncompletedCharacteristic, "InGKN", p[1], false);
                            XMLFunc.AddNode(_file, _UncompletedCharacteristic, "InDocument", p[2], false);
                            XMLFunc.AddNode(_file, _UncompletedCharacteristic, "TypeCharacteristic", new xmlControl.dictCharaUncomplited().GetCodeByValue(p[0]), false);
                            XMLFunc.AddNode(_Uncompleted, _UncompletedCharacteristic);
                        }
                    }
                    XMLFunc.AddNode(_TechnicalErrorON, _Uncompleted);
                }
            }
            // Technical error statements carry their own Delivery node inside TechnicalErrorON.
            AddDelivery(_TechnicalErrorON, statement);
            // TechnicalErrorON, with its Delivery already inside, goes to AddNode under Statement.
            XMLFunc.AddNode(parent, _TechnicalErrorON);
        }

        #endregion
        #region Информация о персоне

        /// <summary>
        /// Добавление информации о персоне
        /// </summary>
        /// <param name="file">Файл генерации</param>
        /// <param name="parentnode">Узел, к которому добавить сведения</param>
        /// <param name="person">Персона</param>
        public void AddPerson(XmlDocument file, XmlNode parentnode, reqPersonItem person)
        {
            // Person fields go straight into parentnode in a fixed order: FamilyName, FirstName,
            // Patronymic, Document, Location, Email, Telephone, SNILS. The three name elements use
            // the tns namespace and the rest use the person namespace.
            XmlNode n = file.CreateElement(xmlns_tns, "FamilyName", urn_tns); XMLFunc.AddValue(parentnode, n, person.F_person, false);
            n = file.CreateElement(xmlns_tns, "FirstName", urn_tns); XMLFunc.AddValue(parentnode, n, person.I_person, false);
            // Patronymic is passed with the flag true, like Name and Series below, while the
            // family and first names pass false.
            n = file.CreateElement(xmlns_tns, "Patronymic", urn_tns); XMLFunc.AddValue(parentnode, n, person.O_person, true);
            // The identity document fields go into this Document element. AddLocation below
            // receives _file while these elements come from file; every caller in this class
            // passes _file, so both refer to the same document.
            XmlNode doc = file.CreateElement(xmlns_Person5, "Document", urn_Person5);
            XmlNode Code_Document = file.CreateElement(xmlns_Person5, "CodeDocument", urn_Person5); XMLFunc.AddValue(doc, Code_Document, person.Code_Document, false);
            XmlNode DocName = file.CreateElement(xmlns_Person5, "Name", urn_Person5); XMLFunc.AddValue(doc, DocName, person.Name, true);
            XmlNode DocSeries = file.CreateElement(xmlns_Person5, "Series", urn_Person5); XMLFunc.AddValue(doc, DocSeries, person.Series, true);
            XmlNode DocNumber = file.CreateElement(xmlns_Person5, "Number", urn_Person5); XMLFunc.AddValue(doc, DocNumber, person.Number, false);
            XmlNode DocDate = file.CreateElement(xmlns_Person5, "Date", urn_Person5); XMLFunc.AddValue(doc, DocDate, person.Date, false);
            XmlNode DocIssueOrgan = file.CreateElement(xmlns_Person5, "IssueOrgan", urn_Person5); XMLFunc.AddValue(doc, DocIssueOrgan, person.IssueOrgan, false);
            // AppendChild is used here instead of XMLFunc.AddNode, so Document is attached
            // whatever it contains.
            parentnode.AppendChild(doc);

            // isEmpty = true here: a person without an address code gets no Location element at
            // all.
            AddLocation(_file, parentnode, xmlns_Person5, urn_Person5, person.Location.DB_CODE, true);

            XmlNode ema = file.CreateElement(xmlns_Person5, "Email", urn_Person5); XMLFunc.AddValue(parentnode, ema, person.E_mail, true);
            XmlNode tel = file.CreateElement(xmlns_Person5, "Telephone", urn_Person5); XMLFunc.AddValue(parentnode, tel, person.Phone, true);

            XmlNode snils = file.CreateElement(xmlns_Person5, "SNILS", urn_Person5); XMLFunc.AddValue(parentnode, snils, person.SNILS, true);
        }
        #endregion
        #region Организация

        /// <summary>
        /// Добавление информации об организации
        /// </summary>
        /// <param name="file">Файл генерации</param>
        /// <param name="parentnode">Узел, к которому добавить сведения</param>
        /// <param name="organization">Организация</param>
        public void AddOrganization(XmlDocument file, XmlNode parentnode, reqOrganizationItem organization)
        {
            // Organization fields go straight into parentnode in the organization namespace: Name,
            // RegDate, INN, CodeOGRN, then Location, Email and Telephone.
            XmlNode orgname = file.CreateElement(xmlns_Org4, "Name", urn_Org4); XMLFunc.AddValue(parentnode, orgname, organization.Org_Name, false);
            XmlNode orgregdate = file.CreateElement(xmlns_Org4, "RegDate", urn_Org4); XMLFunc.AddValue(parentnode, orgregdate, organization.Org_RegDate, false);
            XmlNode orginn = file.CreateElement(xmlns_Org4, "INN", urn_Org4); XMLFunc.AddValue(parentnode, orginn, organization.Org_INN, false);
            XmlNode orgcodeogrn = file.CreateElement(xmlns_Org4, "CodeOGRN", urn_Org4); XMLFunc.AddValue(parentnode, orgcodeogrn, organization.Org_CodeOGRN, false);
            // As with persons, the organization address is omitted when its code is empty.
            AddLocation(_file, parentnode, xmlns_Org4, urn_Org4, organization.Org_Location.DB_CODE, true);
            XmlNode orgemail = file.CreateElement(xmlns_Org4, "Email", urn_Org4); XMLFunc.AddValue(parentnode, orgemail, organization.Org_Email, true);
            XmlNode orgtelephone = file.CreateElement(xmlns_Org4, "Telephone", urn_Org4); XMLFunc.AddValue(parentnode, orgtelephone, organization.Org_Telephone, true);
        }
        #endregion
        #region Госорган

        /// <summary>
        /// Добавление информации о госорганах
        /// </summary>
        /// <param name="file">Файл генерации</param>
        /// <param name="parentnode">Узел, к которому добавить сведения</param>
        /// <param name="governance">Госорган</param>
        public void AddGovernance(XmlDocument file, XmlNode parentnode, reqGovernanceItem governance)
        {
            // Governance fields go into parentnode in the governance namespace: Name and
            // GovernanceCode, then Location, Email and Telephone. Location is left out when the
            // address code is empty.
            XmlNode Gov5Name = file.CreateElement(xmlns_Gov5, "Name", urn_Gov5); XMLFunc.AddValue(parentnode, Gov5Name, governance.Gov_Name, false);
            XmlNode Gov5GovernanceCode = file.CreateElement(xmlns_Gov5, "GovernanceCode", urn_Gov5); XMLFunc.AddValue(parentnode, Gov5GovernanceCode, governance.Gov_GovernanceCode, false);
            AddLocation(_file, parentnode, xmlns_Gov5, urn_Gov5, governance.Gov_Location.DB_CODE, true);
            XmlNode Gov5Email = file.CreateElement(xmlns_Gov5, "Email", urn_Gov5); XMLFunc.AddValue(parentnode, Gov5Email, governance.Gov_Email, true);
            XmlNode Gov5Telephone = file.CreateElement(xmlns_Gov5, "Telephone", urn_Gov5); XMLFunc.AddValue(parentnode, Gov5Telephone, governance.Gov_Telephone, true);
        }
        #endregion
        #region ИностраннаяОрганизация

        /// <summary>
        /// Добавление информации об ино организациях
        /// </summary>
        /// <param name="file">Файл генерации</param>
        /// <param name="parentnode">Узел, к которому добавить сведения</param>
        /// <param name="foreignorganization">Иностранная организация</param>
        public void AddForeignOrganization(XmlDocument file, XmlNode parentnode, reqForeignOrganizationItem foreignorganization)
        {
            // Foreign organization fields go into parentnode in order: Name, Country, RegNumber,
            // RegDate, then Location, Email and Telephone. Location is left out when the address
            // code is empty.
            XmlNode Foreign3Name = file.CreateElement(xmlns_Foreign3, "Name", urn_Foreign3); XMLFunc.AddValue(parentnode, Foreign3Name, foreignorganization.For_Name, false);
            XmlNode Foreign3Country = file.CreateElement(xmlns_Foreign3, "Country", urn_Foreign3); XMLFunc.AddValue(parentnode, Foreign3Country, foreignorganization.For_Country, false);
            XmlNode Foreign3RegNumber = file.CreateElement(xmlns_Foreign3, "RegNumber", urn_Foreign3); XMLFunc.AddValue(parentnode, Foreign3RegNumber, foreignorganization.For_RegNumber, false);
            XmlNode Foreign3RegDate = file.CreateElement(xmlns_Foreign3, "RegDate", urn_Foreign3); XMLFunc.AddValue(parentnode, Foreign3RegDate, foreignorganization.For_RegDate, false);
            AddLocation(_file, parentnode, xmlns_Foreign3, urn_Foreign3, foreignorganization.For_Location.DB_CODE, true);
            XmlNode Foreign3Email = file.CreateElement(xmlns_Foreign3, "Email", urn_Foreign3); XMLFunc.AddValue(parentnode, Foreign3Email, foreignorganization.For_Email, true);
            XmlNode Foreign3Telephone = file.CreateElement(xmlns_Foreign3, "Telephone", urn_Foreign3); XMLFunc.AddValue(parentnode, Foreign3Telephone, foreignorganization.For_Telephone, true);
        }
        #endregion
        #region Заявители

        /// <summary>
        /// Добавление заявителей
        /// </summary>
        public void AddDeclarants(XmlNode parent)
        {
            // Declarants are read through id_request in the order the lookup returns them, and
            // each one becomes a single Declarant element.
            XmlNode Node_Declarants = _file.CreateElement("Declarants");
            reqDeclarantItem[] decs = reqDeclarantItem.DeclarantGetItems(id_request);
            foreach (reqDeclarantItem dec in decs)
            {
                XmlNode Node_Declarant = _file.CreateElement("Declarant");
                // A null entry still yields an empty Declarant element in the list.
                if (dec != null)
                {
                    // declarantKind is passed with the flag true and set before any party details
                    // are added.
                    XMLFunc.AddAttribute(_file, Node_Declarant, "declarantKind", dec.Declarant_Kind, true);
                    // All four lookups run for every declarant. The branches below take the first
                    // that resolves, in the order person, organization, governance, foreign
                    // organization. Example: a declarant whose person id and organization id both
                    // resolve is written as a Person only.
                    reqPersonItem pr = reqPersonItem.PersonGetItem(dec.Id_Person);
                    reqOrganizationItem or = reqOrganizationItem.OrganizationGetItem(dec.Id_Organization);
                    reqForeignOrganizationItem fo = reqForeignOrganizationItem.ForeignOrganizationGetItem(dec.Id_ForeignOrganization);
                    reqGovernanceItem gv = reqGovernanceItem.GovernanceGetItem(dec.Id_Governance);
                    //Если персона
                    if (pr != null)
                    {
                        // When an Agent is present, it follows the declarant's own fields and
                        // holds the agent's person fields, then agentKind, AttorneyDocument and
                        // Appointment.
                        XmlNode Person = _file.CreateElement(xmlns_GKN3, "Person", urn_GKN3);
                        AddPerson(_file, Person, pr);
                        reqPersonItem ag = reqPersonItem.PersonGetItem(dec.Id_Agent);
                        // The agent block is written only when Id_Agent resolves to a person. The
                        // power of attorney is attached only when Id_Document resolves too.
                        if (ag != null)
                        {
                            XmlNode Agent = _file.CreateElement(xmlns_GKN3, "Agent", urn_GKN3);
                            AddPerson(_file, Agent, ag);
                            // agentKind comes from the declarant record, not from the agent's
                            // person record.
                            XmlNode agentKind = _file.CreateElement(xmlns_GKN3, "agentKind", urn_GKN3); XMLFunc.AddValue(Agent, agentKind, dec.Agent_Kind, false);
                            reqDocumentItem doc = reqDocumentItem.DocumentGetItem(dec.Id_Document);
                            if (doc != null)
                            {
                                AddAttorneyDocument(Agent, doc);
                            }
                            // Appointment also comes from the declarant record and is passed with
                            // the flag true.
                            XmlNode Appointment = _file.CreateElement(xmlns_GKN3, "Appointment", urn_GKN3); XMLFunc.AddValue(Agent, Appointment, dec.Agent_Appointment, true);
                            Person.AppendChild(Agent);
                        }
                        Node_Declarant.AppendChild(Person);
                    }
                    //Если Организация
                    else if (or != null)
                    {
                        // The organization branch repeats the agent handling of the person branch
                        // and appends Agent after the organization fields.
                        XmlNode Organization = _file.CreateElement(xmlns_GKN3, "Organization", urn_GKN3);
                        AddOrganization(_file, Organization, or);
                        reqPersonItem ag = reqPersonItem.PersonGetItem(dec.Id_Agent);
                        if (ag != null)
                        {
                            XmlNode Agent = _file.CreateElement(xmlns_GKN3, "Agent", urn_GKN3);
                            AddPerson(_file, Agent, ag);
                            XmlNode agentKind = _file.CreateElement(xmlns_GKN3, "agentKind", urn_GKN3); XMLFunc.AddValue(Agent, agentKind, dec.Agent_Kind, false);
                            reqDocumentItem doc = reqDocumentItem.DocumentGetItem(dec.Id_Document);
                            if (doc != null)
                            {
                                AddAttorneyDocument(Agent, doc);
                            }
                            XmlNode Appointment = _file.CreateElement(xmlns_GKN3, "Appointment", urn_GKN3); XMLFunc.AddValue(Agent, Appointment, dec.Agent_Appointment, true);
                            Organization.AppendChild(Agent);
                        }
                        Node_Declarant.AppendChild(Organization);
                    }
                    //Если Госорган
                    else if (gv != null)
                    {
                        // Governance is checked before the foreign organization, even though its
                        // lookup ran last.
                        XmlNode Governance = _file.CreateElement(xmlns_GKN3, "Governance", urn_GKN3);
                        AddGovernance(_file, Governance, gv);
                        reqPersonItem ag = reqPersonItem.PersonGetItem(dec.Id_Agent);
                        if (ag != null)
                        {
                            XmlNode Agent = _file.CreateElement(xmlns_GKN3, "Agent", urn_GKN3);
                            AddPerson(_file, Agent, ag);
                            XmlNode agentKind = _file.CreateElement(xmlns_GKN3, "agentKind", urn_GKN3); XMLFunc.AddValue(Agent, agentKind, dec.Agent_Kind, false);
                            reqDocumentItem doc = reqDocumentItem.DocumentGetItem(dec.Id_Document);
                            if (doc != null)
                            {
                                AddAttorneyDocument(Agent, doc);
                            }
                            XmlNode Appointment = _file.CreateElement(xmlns_GKN3, "Appointment", urn_GKN3); XMLFunc.AddValue(Agent, Appointment, dec.Agent_Appointment, true);
                            Governance.AppendChild(Agent);
                        }
                        Node_Declarant.AppendChild(Governance);
                    }
                    //Если ИноОрг
                    else if (fo != null)
                    {
                        // Reached only when none of person, organization or governance resolved.
                        XmlNode ForeignOrganization = _file.CreateElement(xmlns_GKN3, "ForeignOrganization", urn_GKN3);
                        AddForeignOrganization(_file, ForeignOrganization, fo);
                        reqPersonItem ag = reqPersonItem.PersonGetItem(dec.Id_Agent);
                        if (ag != null)
                        {
                            XmlNode Agent = _file.CreateElement(xmlns_GKN3, "Agent", urn_GKN3);
                            AddPerson(_file, Agent, ag);
                            XmlNode agentKind = _file.CreateElement(xmlns_GKN3, "agentKind", urn_GKN3); XMLFunc.AddValue(Agent, agentKind, dec.Agent_Kind, false);
                            reqDocumentItem doc = reqDocumentItem.DocumentGetItem(dec.Id_Document);
                            if (doc != null)
                            {
                                AddAttorneyDocument(Agent, doc);
                            }
                            XmlNode Appointment = _file.CreateElement(xmlns_GKN3, "Appointment", urn_GKN3); XMLFunc.AddValue(Agent, Appointment, dec.Agent_Appointment, true);
                            ForeignOrganization.AppendChild(Agent);
                        }
                        Node_Declarant.AppendChild(ForeignOrganization);
                    }
                    // If none of the four resolved, the Declarant holds only the declarantKind
                    // attribute and IncomingDate.
                    XmlNode IncomingDate = _file.CreateElement(xmlns_GKN3, "IncomingDate", urn_GKN3);
                    // IncomingDate is the local time at which the XML is built, not a date stored
                    // with the request.
                    XMLFunc.AddValue(Node_Declarant, IncomingDate, System.DateTime.Now, false);
                }
                // AppendChild keeps every Declarant, including the empty one created for a null
                // entry.
                Node_Declarants.AppendChild(Node_Declarant);
            }
            // Declarants is added only when the request has at least one declarant entry, null
            // entries included.
            if (decs.Length > 0)
                XMLFunc.AddNode(parent, Node_Declarants);
        }
        #endregion
        #region ДокументПредставителя

        /// <summary>
        /// Writes the attorney document's requisites into AttorneyDocument, then a Quantity marked
        /// as electronic, and attaches the result under the agent.
        /// </summary>
        public void AddAttorneyDocument(XmlNode parent, reqDocumentItem doc)
        {
            XmlNode AttorneyDocument = _file.CreateElement(xmlns_GKN3, "AttorneyDocument", urn_GKN3);
            // The document is loaded again by id inside AddApplied_Document, so the doc passed in
            // serves only as the source of that id.
            AddApplied_Document(_file, AttorneyDocument, doc.Id_Document);
            // This Quantity is in the declarant namespace while its Electronically child is in the
            // quantity namespace. In AddApplied_Documents the Quantity element is unqualified
            // instead.
            XmlNode Qua1 = _file.CreateElement(xmlns_GKN3, "Quantity", urn_GKN3);
            XmlNode qua12 = _file.CreateElement(xmlns_Qua1, "Electronically", urn_Qua1);
            // The attorney document is always declared as supplied electronically.
            XMLFunc.AddValue(Qua1, qua12, true, false);
            // Quantity is appended with AppendChild, after the requisites written by
            // AddApplied_Document.
            AttorneyDocument.AppendChild(Qua1);
            XMLFunc.AddNode(parent, AttorneyDocument);
        }
        #endregion
        #region Документ

        /// <summary>
        /// Добавление реквизитов документа
        /// </summary>
        public void AddApplied_Document(XmlDocument file, XmlNode parentnode, long id_doc)
        {
            // The record is read again by id on every call. The requisites follow in the order
            // CodeDocument, Name, Series, Number, Date, IssueOrgan, Desc, all in the document
            // namespace. Name, Series and Desc pass the flag true and the others pass false.
            reqDocumentItem doc = reqDocumentItem.DocumentGetItem(id_doc);
            // This shared block writes document requisites straight into parentnode. It is used
            // both for applied documents and for attorney documents.
            XmlNode Code_Document = file.CreateElement(xmlns_Doc6, "CodeDocument", urn_Doc6); XMLFunc.AddValue(parentnode, Code_Document, doc.Code_Document, false);
            XmlNode Name = file.CreateElement(xmlns_Doc6, "Name", urn_Doc6); XMLFunc.AddValue(parentnode, Name, doc.Name, true);
            XmlNode Series = file.CreateElement(xmlns_Doc6, "Series", urn_Doc6); XMLFunc.AddValue(parentnode, Series, doc.Series, true);
            XmlNode Number = file.CreateElement(xmlns_Doc6, "Number", urn_Doc6); XMLFunc.AddValue(parentnode, Number, doc.Number, false);
            XmlNode Date = file.CreateElement(xmlns_Doc6, "Date", urn_Doc6); XMLFunc.AddValue(parentnode, Date, doc.Date, false);
            XmlNode IssueOrgan = file.CreateElement(xmlns_Doc6, "IssueOrgan", urn_Doc6); XMLFunc.AddValue(parentnode, IssueOrgan, doc.IssueOrgan, false);
            XmlNode Desc = file.CreateElement(xmlns_Doc6, "Desc", urn_Doc6); XMLFunc.AddValue(parentnode, Desc, doc.Desc, true);
        }
        #endregion

        #region ПрименяемыеДокументы
        /// <summary>
        /// Добавление приложенных документов
        /// </summary>
        public void AddApplied_Documents(XmlNode parent, reqTitleItem title)
        {
            //Директория образов
            string tpath = System.Windows.Forms.Application.StartupPath;
            // The folder path is rebuilt from the Title field in the same way as in SaveToXML. The
            // title argument is the same object, because SaveToXML passes Title.
            tpath += @"\AppliedDocuments";
            if (!System.IO.Directory.Exists(tpath)) System.IO.Directory.CreateDirectory(tpath);
            tpath = tpath + @"\" + Title.Id_Request.ToString().PadLeft(10, '0');
            if (!System.IO.Directory.Exists(tpath)) System.IO.Directory.CreateDirectory(tpath);
            // Source files sit in the request's id folder. They are copied into its "req_"
            // subfolder so the XML and its attachments end up together.
            string tpath_source = tpath;
            tpath = tpath + @"\req_" + Title.GUID;
            if (!System.IO.Directory.Exists(tpath)) System.IO.Directory.CreateDirectory(tpath);
            string tpath_dest = System.Windows.Forms.Application.StartupPath;
            // The destination ends up as the "req_" subfolder. The startup path assigned just
            // before is overwritten.
            tpath_dest = tpath;

            XmlNode AppliedDocuments = _file.CreateElement("AppliedDocuments");
            // Applied documents are read through id_request and keep the order the lookup returns
            // them in.
            reqAppliedDocumentItem[] docs = reqAppliedDocumentItem.AppliedDocumentGetItems(id_request);
            foreach (reqAppliedDocumentItem ad in docs)
            {
                XmlNode AppliedDocument = _file.CreateElement("AppliedDocument");
                // Each AppliedDocument holds the requisites first, then AppliedFile, then
                // Quantity.
                AddApplied_Document(_file, AppliedDocument, ad.Id_Document);
                XmlNode AppliedFile = _file.CreateElement(xmlns_Doc6, "AppliedFile", urn_Doc6);
                // The Kind and Name attributes of AppliedFile come from the applied document
                // record and are passed with the flag true.
                XMLFunc.AddAttribute(_file, AppliedFile, "Kind", ad.AppliedFileKind, true);
                XMLFunc.AddAttribute(_file, AppliedFile, "Name", ad.AppliedFileName, true);
                //Копирование файла образа и его подписи
                if (System.IO.File.Exists(tpath_source + @"\" + ad.AppliedFileName)) System.IO.File.Copy(tpath_source + @"\" + ad.AppliedFileName, tpath_dest + @"\" + ad.AppliedFileName, true);
                // The detached signature is expected as the file name plus ".sig" and is copied
                // the same way when present.
                if (System.IO.File.Exists(tpath_source + @"\" + ad.AppliedFileName + ".sig")) System.IO.File.Copy(tpath_source + @"\" + ad.AppliedFileName + ".sig", tpath_dest + @"\" + ad.AppliedFileName + ".sig", true);
                // Copying happens before the file element is attached. A missing source file is
                // skipped without notice, yet AppliedFile still names it. Example: Name "scan.pdf"
                // copies "scan.pdf" and "scan.pdf.sig" from the id folder into req_<GUID>,
                // overwriting earlier copies.
                AppliedDocument.AppendChild(AppliedFile);

                // Quantity is unqualified while its children use the quantity namespace.
                XmlNode Quantity = _file.CreateElement("Quantity");
                // Quantity content follows DocType: electronic, original and copy, original only,
                // or copy only. Any other value leaves Quantity empty.
                if (ad.DocType == reqAppliedDocumentType.inElectron)
                {
                    XmlNode Qua1 = _file.CreateElement(xmlns_Qua1, "Electronically", urn_Qua1);
                    // The electronic case writes the string "true", whereas AddAttorneyDocument
                    // passes the bool true.
                    XMLFunc.AddValue(Quantity, Qua1, "true", false);
                }
                else
                {
                    if (ad.DocType == reqAppliedDocumentType.inOriginalAndCopy)
                    {
                        XmlNode OriginalAndCopy = _file.CreateElement(xmlns_Qua1, "OriginalAndCopy", urn_Qua1);
                        XmlNode Original = _file.CreateElement(xmlns_Qua1, "Original", urn_Qua1);
                        // Count and sheet attributes come from the record and are passed with the
                        // flag true. Copy uses the same pair of attributes below.
                        XMLFunc.AddAttribute(_file, Original, "Quantity", ad.Quantity_Original, true);
                        XMLFunc.AddAttribute(_file, Original, "QuantitySheet", ad.Quantity_Original_Sheet, true);
                        // Original comes before Copy inside OriginalAndCopy.
                        XMLFunc.AddNode(OriginalAndCopy, Original);
                        XmlNode Copy = _file.CreateElement(xmlns_Qua1, "Copy", urn_Qua1);
                        XMLFunc.AddAttribute(_file, Copy, "Quantity", ad.Quantity_Copy, true);
                        XMLFunc.AddAttribute(_file, Copy, "QuantitySheet", ad.Quantity_Copy_Sheet, true);
                        XMLFunc.AddNode(OriginalAndCopy, Copy);
                        XMLFunc.AddNode(Quantity, OriginalAndCopy);
                    }
                    else if (ad.DocType == reqAppliedDocumentType.inOriginal)
                    {
                        XmlNode Original = _file.CreateElement(xmlns_Qua1, "Original", urn_Qua1);
                        XMLFunc.AddAttribute(_file, Original, "Quantity", ad.Quantity_Original, true);
                        XMLFunc.AddAttribute(_file, Original, "QuantitySheet", ad.Quantity_Original_Sheet, true);
                        XMLFunc.AddNode(Quantity, Original);
                    }
                    else if (ad.DocType == reqAppliedDocumentType.inCopy)
                    {
                        XmlNode Copy = _file.CreateElement(xmlns_Qua1, "Copy", urn_Qua1);
                        XMLFunc.AddAttribute(_file, Copy, "Quantity", ad.Quantity_Copy, true);
                        XMLFunc.AddAttribute(_file, Copy, "QuantitySheet", ad.Quantity_Copy_Sheet, true);
                        XMLFunc.AddNode(Quantity, Copy);
                    }
                }
                // Quantity is appended with AppendChild, so every applied document gets one, even
                // when it is empty.
                AppliedDocument.AppendChild(Quantity);
                AppliedDocuments.AppendChild(AppliedDocument);
            }
            // AppliedDocuments is added only when the request has documents.
            if (docs.Length > 0)
                XMLFunc.AddNode(parent, AppliedDocuments);
        }
        #endregion

        #region Согласие
        /// <summary>
        /// Добавление согласия пользователя
        /// </summary>
        public void AddConsent_v1(XmlNode parent)
        {
            // Consent is the last section under the root, with ProcessingPersonalData before
            // ConfirmationReliability.
            XmlNode Consent = _file.CreateElement("Consent");
            XmlNode background = _file.CreateElement("ProcessingPersonalData");
            // Both consent texts are the fixed constants of this class, not values entered by the
            // user.
            XMLFunc.AddValue(Consent, background, sProcessingPersonalData, false);
            XmlNode ConfirmationReliability = _file.CreateElement("ConfirmationReliability");
            XMLFunc.AddValue(Consent, ConfirmationReliability, sConfirmationReliability, false);

            XMLFunc.AddNode(parent, Consent);
        }
        #endregion
    }
}
