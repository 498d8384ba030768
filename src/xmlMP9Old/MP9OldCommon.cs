/*
 * Builds the XML elements of an exchange document through classes derived from BaseXML9. Each
 * class creates its element in the shared XmlDocument inside its constructor and keeps it in Node.
 * BaseXML9 supplies helpers for attributes, child nodes and document blocks, and AddDocument also
 * copies attached files into a destination folder. The point-method and accuracy classes walk
 * parcels and their parts and add a block for each distinct method or formula. They report through
 * ok whether anything was written and attach their container to Parent only then. eDocument6 and
 * eContractor6 leave their element for the caller to attach.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using alvaVel;
using xmlControl;

namespace xmlMP9Old {
    public class BaseXML9 {
        /// <summary>
        /// Хранилище для очередного узла
        /// </summary>
        private XmlNode _node;
        private XmlDocument _doc;
        public BaseXML9() {
        }
        /// <summary>
        /// Добавляет атрибут
        /// </summary>
        /// <param name="xmlFile">Документ XMLовский</param>
        /// <param name="xn">Узел куда добавлять</param>
        /// <param name="name">Имя добавляемого аттрибута</param>
        /// <param name="value">Значение добавляемого аттрибута</param>
        /// <param name="notnull">Признак обязательности (не учитывается)</param>
        protected void AddAttribute(XmlDocument xmlFile, XmlNode xn, string name, string value, bool notnull = false) {
            // The attribute is always appended, and the value is set after appending. An empty
            // string still produces the attribute with an empty value.
            XmlAttribute constraintAttr = xn.Attributes.Append(xmlFile.CreateAttribute(name));
            constraintAttr.Value = value;
        }

        /// <summary>
        /// Добавляет атрибут как constraint - т.е. Необязательный параметр
        /// </summary>
        /// <param name="xmlFile">Документ XMLовский</param>
        /// <param name="xn">Узел куда добавлять</param>
        /// <param name="name">Имя добавляемого аттрибута</param>
        /// <param name="value">Значение добавляемого аттрибута</param>
        protected void AddAttributeIfNotEmpty(XmlDocument xmlFile, XmlNode xn, string name, string value) {
            // A null or empty value adds nothing to the node.
            if (value != null & value != string.Empty) {
                XmlAttribute constraintAttr = xn.Attributes.Append(xmlFile.CreateAttribute(name));
                constraintAttr.Value = value;
            }
        }

        /// <summary>
        /// Добавляет новый XmlElement в XmlNode
        /// </summary>
        /// <param name="xmlFile">Документ XMLовский</param>
        /// <param name="_parent">Родительский узел</param>
        /// <param name="_name">Имя XmlElement, которое будет добавлено в XmlNode</param>
        /// <param name="_value">Значение XmlElement, которое будет добавлено в XmlNode</param>
        /// <param name="_required">Обязательное поле или нет? Если нет, и надо ли добавлять если вообще пустое</param>
        protected void AddNode(XmlDocument xmlFile, XmlNode _parent, string _name, string _value, bool _required = true) {
            //Создаем новый элемент
            XmlNode xn = xmlFile.CreateElement(_name);
            // The element is always created, even when it is not appended. An optional element is
            // dropped only when its value equals the empty string, because the check compares
            // against nothing else.
            xn.InnerText = _value;
            //если обязательное поле или необязательное но не пустое и надо добавить => добавляем
            if (_required || (!_required) && (_value != string.Empty)) _parent.AppendChild(xn);
        }

        /// <summary>
        /// Интерфейс методов документов, адаптированный под базовый класс XMLовских документов
        /// </summary>
        /// <param name="doc">Документ</param>
        /// <param name="parent">Родительский узел</param>
        /// <param name="TAGName">Тэг создаваемого блока</param>
        /// <param name="Code">Код документа</param>
        /// <param name="Name">Имя документа</param>
        /// <param name="Series">Серия документа</param>
        /// <param name="Number">Номер документа</param>
        /// <param name="Date">Дата</param>
        /// <param name="startdate">Дата вступления в силу</param>
        /// <param name="IssueOrgan">Орган, выдавший документ</param>
        /// <param name="Kind">Действителен до...</param>
        /// <param name="Original_Sheet">Оригинал/копия</param>
        /// <param name="link">Путь к файлу для включения в АД</param>
        public void AddDocument(XmlDocument doc, XmlNode parent, string TAGName, string Code, string Name,
            string Series, string Number, string Date, string startdate, string IssueOrgan, string Kind, string Original_Sheet, string link,
            string dest, string scale, string datecreate, string dateupdate, long docid, kiCommonType.ALLDocInfoItem docum) {
            // Children are created first and then appended in a fixed order: CodeDocument, Name,
            // Series, Number, Date, IssueOrgan, AppliedFilePDF. Date is skipped when it is an
            // empty string.
            XmlNode xn = doc.CreateElement(TAGName);

            XmlNode xnCode = doc.CreateElement("CodeDocument");
            xnCode.InnerText = Code;

            XmlNode xnName = doc.CreateElement("Name");
            xnName.InnerText = Name;

            XmlNode xnSeries = doc.CreateElement("Series");
            xnSeries.InnerText = Series;

            XmlNode xnNumber = doc.CreateElement("Number");
            xnNumber.InnerText = Number;

            XmlNode xnDate = doc.CreateElement("Date");
            xnDate.InnerText = Date;

            XmlNode xnIssueOrgan = doc.CreateElement("IssueOrgan");
            xnIssueOrgan.InnerText = IssueOrgan;

            XmlNode xnPDFFile = doc.CreateElement("AppliedFilePDF");

            // A non-empty link must name an existing file, which is then copied into dest and
            // referenced from AppliedFilePDF. When the file is missing, a message box is shown and
            // AppliedFilePDF is still appended below, without attributes.
            if (link != string.Empty) {
                if (System.IO.File.Exists(link)) {
                    //Получим только имя файла
                    string[] pdf = link.Split('\\');
                    //Получим только расширение
                    string[] ext = pdf[pdf.Length - 1].Split('.');
                    // The default target name is "pfile" plus docid plus the source extension
                    // taken after the last dot. For example, link "dir\plan.pdf" with docid 15
                    // gives "pfile15.pdf", and this name is kept when docum.doECP is set.
                    string s = "pfile" + docid.ToString() + "." + ext[ext.Length - 1];
                    if (!docum.doECP) {
                        // Without doECP the source file name is kept. It gets a docid prefix only
                        // when dest already holds a file of that name with different bytes, so
                        // "plan.pdf" becomes "15_plan.pdf".
                        s = pdf[pdf.Length - 1];
                        if (System.IO.File.Exists(dest + @"\" + s) && !System.IO.File.ReadAllBytes(dest + @"\" + s).SequenceEqual(System.IO.File.ReadAllBytes(link))) s = docid.ToString() + "_" + s;
                        // Нет в конечной папке
                        if (System.IO.File.Exists(link + ".sig")) {
                            // The ".sig" file next to the source is copied under the target name
                            // plus ".sig", unless dest already has that file. This happens only in
                            // the branch without doECP.
                            if (!System.IO.File.Exists(dest + @"\" + s + ".sig")) System.IO.File.Copy(link + ".sig", dest + @"\" + s + ".sig", true);
                        }

                    }
                    //Нет в конечной папке
                    if (!System.IO.File.Exists(dest + @"\" + s)) System.IO.File.Copy(link, dest + @"\" + s, true);
                    //Добавим атрибуты
                    AddAttribute(doc, xnPDFFile, "Kind", "01", false);
                    // The Name attribute points to the copied file under the Requests_GZK_Realty
                    // folder, for example "Requests_GZK_Realty\pfile15.pdf". The copy above runs
                    // only when no file of that name is already in dest.
                    AddAttribute(doc, xnPDFFile, "Name", @"Requests_GZK_Realty\" + s, false);
                }
                else {
                    // Выводим сообщение об ошибке
                    System.Windows.Forms.MessageBox.Show("Файл " + link + "не найден", "Ошибка",
                         System.Windows.Forms.MessageBoxButtons.OK,
                         System.Windows.Forms.MessageBoxIcon.Hand);
                }
            }

            //Добавляем код
            xn.AppendChild(xnCode);
            //Имя
            xn.AppendChild(xnName);
            //Серию
            xn.AppendChild(xnSeries);
            //Номер
            xn.AppendChild(xnNumber);
            //Дата
            if (Date != string.Empty) xn.AppendChild(xnDate);
            //Кто выдал
            xn.AppendChild(xnIssueOrgan);
            //Ссылка на файл, если есть
            if (link != string.Empty) xn.AppendChild(xnPDFFile);
            //Это была xml-овская часть, которая теперь присоединяется к вышестоящему блоку
            parent.AppendChild(xn);
        }

        /// <summary>
        /// Хранит в один узел
        /// </summary>
        public XmlNode Node {
            // Node is the element the constructor built. For classes that attach only when
            // something was written, it can stay detached from the tree.
            get { return _node; }
            set { _node = value; }
        }

        /// <summary>
        /// Хранит XML-овский файл
        /// </summary>
        public XmlDocument Doc {
            // This is the document that creates every element. Nodes made here can only be
            // appended to parents from the same XmlDocument.
            get { return _doc; }
            set { _doc = value; }
        }
    }

    /// <summary>
    /// Builds the root eDocument element of the package. Neither constructor attaches it, so the
    /// caller must append Node.
    /// </summary>
    public class eDocument6 : BaseXML9 {
        private string _CodeType;
        private string _Version;
        private string _GUID;
        /// <summary>
        /// Only the second constructor sets Sender.
        /// </summary>
        private eSender6 Sender;
        /// <summary>
        /// Сведения о передаваемом пакете
        /// </summary>
        /// <param name="code">Тип/код передаваемого документа</param>
        /// <param name="version">Версия документа</param>
        /// <param name="guid">GUID</param>
        public eDocument6(XmlDocument doc, string code, string version, string guid) {
            this.Doc = doc;
            _CodeType = code; _Version = version; _GUID = guid;
            this.Node = Doc.CreateElement("eDocument"); // Базовый
            // CodeType, Version and GUID are written in that order, always, whatever the flag
            // passed.
            AddAttribute(Doc, this.Node, "CodeType", _CodeType, true);
            AddAttribute(Doc, this.Node, "Version", _Version, true);
            AddAttribute(Doc, this.Node, "GUID", _GUID, true);
        }
        /// <summary>
        /// Сведения о передаваемом пакете
        /// </summary>
        public eDocument6(XmlDocument doc, string code, string version, string scode, string sname) {
            this.Doc = doc;
            _CodeType = code; _Version = version;
            this.Node = Doc.CreateElement("eDocument"); // Базовый
            AddAttribute(Doc, this.Node, "CodeType", _CodeType, true);
            AddAttribute(Doc, this.Node, "Version", _Version, true);
            // The Sender element becomes a child of eDocument, with Kod and Name attributes.
            Sender = new eSender6(Doc, this.Node, scode, sname);
        }


    }

    /// <summary>
    /// Builds the Sender element and appends it to the given parent as soon as it is built.
    /// </summary>
    public class eSender6 : BaseXML9 {

        private string _code;
        private string _name;
        private string _date_upload;
        private string _appointment;
        private string _fio;
        private string _email;
        private string _telephone;

        public eSender6(XmlDocument doc, XmlNode parent, string code, string name, string date_upload, string appointment, string fio, string email, string telephone) {
            this.Doc = doc;
            _code = code; _name = name; _date_upload = date_upload; _appointment = appointment;
            _fio = fio; _email = email; _telephone = telephone;
            this.Node = Doc.CreateElement("Sender");
            AddAttribute(Doc, this.Node, "Kod", _code, false);
            // This constructor fills the Name attribute from fio, while the shorter constructor
            // below fills it from name. Date_Upload is written exactly as passed.
            AddAttribute(Doc, this.Node, "Name", _fio, true);
            AddAttribute(Doc, this.Node, "Date_Upload", _date_upload, true);
            parent.AppendChild(this.Node);
        }
        public eSender6(XmlDocument doc, XmlNode parent, string code, string name) {
            this.Doc = doc;
            _code = code; _name = name;
            this.Node = Doc.CreateElement("Sender");
            AddAttribute(Doc, this.Node, "Kod", _code, false);
            AddAttribute(Doc, this.Node, "Name", _name, true);
            parent.AppendChild(this.Node);
        }
    }

    /// <summary>
    /// Сведения об исполнителе работ или его представителе
    /// </summary>
    public class eContractor6 : BaseXML9 {

        private eVellenixl_Engineer6 Vellenixl_Engineer;

        /// <summary>
        /// Создаёт сведения об исполнителе
        /// </summary>
        /// <param name="doc">Файл XMLовский куда будет загружаться</param>
        /// <param name="f">Фамилия</param>
        /// <param name="i">Имя</param>
        /// <param name="o">Отчество</param>
        /// <param name="ogrnip">ОГРНИП</param>
        /// <param name="snils">СНИЛС</param>
        /// <param name="reestrnumber">Номер в реестре</param>
        /// <param name="reestrdate">Дата добавления в реестр</param>
        /// <param name="telephone">Контактный телефон</param>
        /// <param name="email">Контактный email</param>
        /// <param name="address">Адрес</param>
        /// <param name="orgname">Наименование организации</param>
        /// <param name="orgadress">Адрес организации</param>
        /// <param name="dognum">Номер договора с организацией</param>
        /// <param name="dogdate">Дата договора с организацией</param>
        public eContractor6(XmlDocument doc, string f, string i, string o, string ogrnip, string snils, string reestrnumber, DateTime reestrdate,
            string telephone, string email, string address, string orgname, string orgadress, string dognum, DateTime dogdate) {
            this.Doc = doc;

            this.Node = Doc.CreateElement("Contractor");

            // The engineer data is written with the Contractor element as its parent. Contractor
            // itself is not appended here, so the caller attaches Node.
            Vellenixl_Engineer = new eVellenixl_Engineer6(Doc, this.Node, f, i, o, ogrnip, snils, reestrnumber, reestrdate,
            telephone, email, address, orgname, orgadress, dognum, dogdate);



        }
    }

    /// <summary>
    /// Компонент сведений о кадастровом инженере
    /// </summary>
    public class tFIO6 : BaseXML9 {
        private string _Surname;
        private string _First;
        private string _Patronymic;
        /// <summary>
        /// The element name comes from type. Surname and First are always written, and Patronymic
        /// only when it is not the empty string.
        /// </summary>
        public tFIO6(XmlDocument doc, XmlNode parent, string type, string Surname, string First, string Patronymic) {
            this.Doc = doc;
            _Surname = Surname; _First = First; _Patronymic = Patronymic;
            this.Node = Doc.CreateElement(type);
            XmlNode Sr = Doc.CreateElement("Surname"); Sr.InnerText = Surname;
            XmlNode Fr = Doc.CreateElement("First"); Fr.InnerText = First;
            XmlNode Pr = Doc.CreateElement("Patronymic"); Pr.InnerText = Patronymic;
            this.Node.AppendChild(Sr);
            this.Node.AppendChild(Fr);
            if (Patronymic != string.Empty) this.Node.AppendChild(Pr);

            parent.AppendChild(this.Node);
        }
        /// <summary>
        /// Works like the overload above, plus an Appointment child placed after Patronymic, added
        /// only when appr is not the empty string.
        /// </summary>
        public tFIO6(XmlDocument doc, XmlNode parent, string type, string Surname, string First, string Patronymic, string appr) {
            this.Doc = doc;
            _Surname = Surname; _First = First; _Patronymic = Patronymic;
            this.Node = Doc.CreateElement(type);
            XmlNode Sr = Doc.CreateElement("Surname"); Sr.InnerText = Surname;
            XmlNode Fr = Doc.CreateElement("First"); Fr.InnerText = First;
            XmlNode Pr = Doc.CreateElement("Patronymic"); Pr.InnerText = Patronymic;
            XmlNode Ap = Doc.CreateElement("Appointment"); Ap.InnerText = appr;
            this.Node.AppendChild(Sr);
            this.Node.AppendChild(Fr);
            if (Patronymic != string.Empty) this.Node.AppendChild(Pr);
            if (appr != string.Empty) this.Node.AppendChild(Ap);
            parent.AppendChild(this.Node);
        }
    }
    public class eGeopoint_Opred6 : BaseXML9 {
        /// <summary>
        /// For each parcel and each of its parts, collects the distinct point measurement methods
        /// into GeopointOpred blocks under one GeopointsOpred element. ok becomes true when any
        /// block is written, and only then is the container appended to Parent.
        /// </summary>
        public eGeopoint_Opred6(XmlDocument doc, XmlNode Parent, kiCommonType.ALLObjectInfoItem[] zc, string GUID, bool changeXY, out bool ok) {
            // Выходной 
            this.Doc = doc;
            ok = false;
            this.Node = Doc.CreateElement("GeopointsOpred");

            // Словарь кодов методов измерений
            recArrayCODE dictGeopointOpredCode = new kiCommonType.dictGeopointOpredCode();
            // Номер обрабатываемого земельного участка при подсчете количества обрабатываемых ЗУ
            int i = 0;
            // Цикл по парцелям  
            foreach (kiCommonType.ALLObjectInfoItem lf in zc) {

                // Цикл по обрабатываемым ЗУ
                // Код метода при обходе пунктов ЗУ
                List<string> lcd = new List<string>();
                i++;

                bool oke = false;

                aldeLia.geomPointItem[] p = aldeLia.geomPointItem.GetObjectPoints(lf.Id, true);
                // Контур
                XmlNode GeopointsOpredP = Doc.CreateElement("GeopointOpred");
                // КН  
                XmlNode VellenixlNumberDefinition = Doc.CreateElement("VellenixlNumberDefinition");
                // Each block is identified by the parcel number. For parts below, "/" and the part
                // record number are appended, so parcel number N with part record 3 gives "N/3".
                VellenixlNumberDefinition.InnerText = lf.zuVellenixlNumber;
                GeopointsOpredP.AppendChild(VellenixlNumberDefinition);
                // Цикл по пунктам 
                foreach (aldeLia.geomPointItem wp in p) {
                    XmlNode Methods = Doc.CreateElement("Methods");
                    // Метод измерений в номерную строку - может быть либо число либо строка
                    XmlNode GeopointOpred = Doc.CreateElement("GeopointOpred");
                    string s = wp.pntMethod;
                    // Each method text other than the empty string is written once per parcel, in
                    // first-seen order. For example, point methods "A", "A", "B" give two Methods
                    // children, "A" then "B". lcd is new for each parcel, so a method can appear
                    // again under another parcel.
                    if (s != string.Empty) if (!lcd.Contains(s)) {
                            GeopointOpred.InnerText = s;
                            Methods.AppendChild(GeopointOpred);
                            GeopointsOpredP.AppendChild(Methods);
                            lcd.Add(s);
                            oke = true;
                        }
                }
                // A parcel with no usable method adds no block, but its parts are still examined
                // below.
                if (oke) {
                    Node.AppendChild(GeopointsOpredP);
                    ok = true;
                }

                // Обходим частии
                kiCommonType.ALLObjPartInfoItem[] lp = lf.GetPartList();

                // Уточняемый номер. Общий - нумерация с 1 (номера частей)
                int i2 = 0;
                // Цикл по частям
                foreach (kiCommonType.ALLObjPartInfoItem lp1 in lp) {
                    // Код метода при обходе пунктов ЗУ
                    List<string> lcd3 = new List<string>();
                    i2++;

                    bool ok3 = false;

                    // Part points get the same first-seen deduplication, using their own list lcd3
                    // for each part.
                    aldeLia.geomPointItem[] p1 = aldeLia.geomPointItem.GetObjectPartPoints(lp1.Id, true);
                    // Контур
                    XmlNode GeopointsOpredP1 = Doc.CreateElement("GeopointOpred");
                    // КН части
                    XmlNode VellenixlNumberDefinition1 = Doc.CreateElement("VellenixlNumberDefinition");
                    VellenixlNumberDefinition1.InnerText = lf.zuVellenixlNumber + "/" + lp1.partNumberRecord; ;
                    GeopointsOpredP1.AppendChild(VellenixlNumberDefinition1);

                    // Цикл по пунктам 
                    foreach (aldeLia.geomPointItem wp1 in p1) {
                        XmlNode Methods1 = Doc.CreateElement("Methods");
                        // Метод измерений в номерную строку - может быть либо число либо строка
                        XmlNode GeopointOpred1 = Doc.CreateElement("GeopointOpred");
                        string s1 = wp1.pntMethod;
                        if (s1 != string.Empty) if (!lcd3.Contains(s1)) {
                                GeopointOpred1.InnerText = s1;
                                Methods1.AppendChild(GeopointOpred1);
                                GeopointsOpredP1.AppendChild(Methods1);
                                lcd3.Add(s1);
                                ok3 = true;
                            }
                    }

                    if (ok3) {
                        Node.AppendChild(GeopointsOpredP1);
                        ok = true;
                    }
                }
            }

            // The container is attached only when at least one parcel or part block was added, and
            // ok tells the caller whether that happened.
            if (ok) Parent.AppendChild(Node);
        }
    }
    public class eTochn_Geopoint6 : BaseXML9 {
        /// <summary>
        /// For each parcel, writes one TochnGeopointsParcel for each distinct point formula that is
        /// neither empty nor null. Each element repeats the parcel number.
        /// </summary>
        public eTochn_Geopoint6(XmlDocument doc, XmlNode Parent, kiCommonType.ALLObjectInfoItem[] zc, out bool ok) {
            // Выходной 
            this.Doc = doc;
            this.Node = Doc.CreateElement("TochnGeopointsParcels");
            bool oke = false;
            // Цикл по ЗУ
            foreach (kiCommonType.ALLObjectInfoItem lf in zc) {
                // Код формул
                List<string> lcd = new List<string>();
                aldeLia.geomPointItem[] p = aldeLia.geomPointItem.GetObjectPoints(lf.Id, true);
                foreach (aldeLia.geomPointItem wp in p) {
                    // A new element is created for every point but appended only when its formula
                    // is new for this parcel; the rest are discarded. For example, formulas "F1",
                    // "F1", "F2" give two blocks.
                    XmlNode GeopointsOpredP = Doc.CreateElement("TochnGeopointsParcel");
                    XmlNode VellenixlNumberDefinition = Doc.CreateElement("VellenixlNumberDefinition");
                    VellenixlNumberDefinition.InnerText = lf.zuVellenixlNumber;
                    GeopointsOpredP.AppendChild(VellenixlNumberDefinition);
                    // Формула
                    string s = wp.pntFormula;
                    if ((wp.pntFormula != string.Empty) && (wp.pntFormula != null) && (!lcd.Contains(s))) {
                        XmlNode Formula = Doc.CreateElement("Formula");
                        Formula.InnerText = s;
                        GeopointsOpredP.AppendChild(Formula);
                        lcd.Add(s);
                        Node.AppendChild(GeopointsOpredP);
                        oke = true;
                    }
                }
            }
            // TochnGeopointsParcels is attached only when a block was added, and ok reports that.
            if (oke) Parent.AppendChild(Node);
            ok = oke;
        }
    }
    public class eTochnPart_Geopoint6 : BaseXML9 {
        /// <summary>
        /// Works like eTochn_Geopoint6 but for parcel parts: it writes one TochnGeopointsSubParcel
        /// for each distinct formula in each part.
        /// </summary>
        public eTochnPart_Geopoint6(XmlDocument doc, XmlNode Parent, kiCommonType.ALLObjectInfoItem[] zc, out bool ok) {
            // Выходной   
            this.Doc = doc;
            this.Node = Doc.CreateElement("TochnGeopointsSubParcels");
            bool oke = false;
            // Цикл по ЗУ
            foreach (kiCommonType.ALLObjectInfoItem lf in zc) {
                kiCommonType.ALLObjPartInfoItem[] lp = lf.GetPartList();
                // Цикл по частям
                foreach (kiCommonType.ALLObjPartInfoItem lp1 in lp) {
                    // Код формул
                    List<string> lcd3 = new List<string>();
                    aldeLia.geomPointItem[] p1 = aldeLia.geomPointItem.GetObjectPartPoints(lp1.Id, true);
                    foreach (aldeLia.geomPointItem wp1 in p1) {
                        XmlNode GeopointsOpredP1 = Doc.CreateElement("TochnGeopointsSubParcel");
                        XmlNode VellenixlNumberDefinition1 = Doc.CreateElement("VellenixlNumberDefinition");
                        // The parent parcel number is used without a part suffix. The part is
                        // identified by the NumberRecordDefinition added after the formula.
                        VellenixlNumberDefinition1.InnerText = lf.zuVellenixlNumber;
                        GeopointsOpredP1.AppendChild(VellenixlNumberDefinition1);
                        // Формула
                        string s1 = wp1.pntFormula;
                        if ((wp1.pntFormula != string.Empty) && (wp1.pntFormula != null) && (!lcd3.Contains(s1))) {
                            XmlNode Formula = Doc.CreateElement("Formula");
                            Formula.InnerText = s1;
                            GeopointsOpredP1.AppendChild(Formula);
                            lcd3.Add(s1);
                            XmlNode NumberRecordDefinition = Doc.CreateElement("NumberRecordDefinition");
                            NumberRecordDefinition.InnerText = lp1.partNumberRecord;
                            GeopointsOpredP1.AppendChild(NumberRecordDefinition);
                            Node.AppendChild(GeopointsOpredP1);
                            oke = true;
                        }
                    }
                }
            }
            if (oke) Parent.AppendChild(Node);

            ok = oke;
        }
    }
    public class eTochnArea_Geopoint6 : BaseXML9 {
        /// <summary>
        /// Writes one TochnAreaParcel for each parcel whose formula is set, holding the parcel
        /// number, the formula and the area.
        /// </summary>
        public eTochnArea_Geopoint6(XmlDocument doc, XmlNode Parent, kiCommonType.ALLObjectInfoItem[] zc, out bool ok) {
            // Выходной 
            this.Doc = doc;
            this.Node = Doc.CreateElement("TochnAreaParcels");

            bool oke = false;
            // Цикл по парцелям  
            foreach (kiCommonType.ALLObjectInfoItem lf in zc) {
                // Рез. на парцель
                XmlNode TochnAreaParcel = Doc.CreateElement("TochnAreaParcel");
                // КН  
                XmlNode VellenixlNumberDefinition = Doc.CreateElement("VellenixlNumberDefinition");
                VellenixlNumberDefinition.InnerText = lf.zuVellenixlNumber;
                TochnAreaParcel.AppendChild(VellenixlNumberDefinition);
                // Фоормула
                XmlNode Formula = Doc.CreateElement("Formula");
                Formula.InnerText = lf.zuFormula;
                TochnAreaParcel.AppendChild(Formula);

                // Площадь целая
                XmlNode Area = Doc.CreateElement("Area");// <Area>95704</Area>
                // The value sits in an inner Area element next to Unit, giving the structure
                // Area/Area plus Area/Unit.
                XmlNode AreaDelta = Doc.CreateElement("Area");
                XmlNode AreaUnit = Doc.CreateElement("Unit");
                // Format "0" rounds to whole units with no decimal separator, so 95703.6 gives
                // "95704".
                AreaDelta.InnerText = lf.zuSquare.ToString("0");
                AreaUnit.InnerText = "055";
                Area.AppendChild(AreaDelta);
                Area.AppendChild(AreaUnit);
                TochnAreaParcel.AppendChild(Area);

                // The element is built for every parcel but appended only when zuFormula is
                // neither empty nor null.
                if ((lf.zuFormula != string.Empty) && (lf.zuFormula != null)) {
                    Node.AppendChild(TochnAreaParcel);
                    oke = true;
                }
            }
            if (oke) Parent.AppendChild(Node);
            ok = oke;
        }
    }

    public class eTochnAreaPart_Geopoint6 : BaseXML9 {
        /// <summary>
        /// Writes one TochnAreaSubParcel for each part that has a formula and is not flagged
        /// partIsFull, using the parent parcel number and the part record number.
        /// </summary>
        public eTochnAreaPart_Geopoint6(XmlDocument doc, XmlNode Parent, kiCommonType.ALLObjectInfoItem[] zc, out bool ok) {
            // Выходной 
            this.Doc = doc;
            this.Node = Doc.CreateElement("TochnAreaSubParcels");

            bool oke = false;
            // Цикл по объекту 
            foreach (kiCommonType.ALLObjectInfoItem i in zc) {
                kiCommonType.ALLObjPartInfoItem[] i1 = i.GetPartList();

                // Цикл по обрабатываемым ЗУ
                foreach (kiCommonType.ALLObjPartInfoItem lp1 in i1) {
                    // Рез. на парцель
                    XmlNode TochnAreaParcel = Doc.CreateElement("TochnAreaSubParcel");
                    // КН  
                    XmlNode VellenixlNumberDefinition = Doc.CreateElement("VellenixlNumberDefinition");
                    VellenixlNumberDefinition.InnerText = i.zuVellenixlNumber; // КН ЗУ - родителя!!!
                    TochnAreaParcel.AppendChild(VellenixlNumberDefinition);



                    XmlNode Formula = Doc.CreateElement("Formula");
                    Formula.InnerText = lp1.partFormula;
                    TochnAreaParcel.AppendChild(Formula);

                    // Порядер записи
                    XmlNode NumberRecordDefinition = Doc.CreateElement("NumberRecordDefinition");
                    NumberRecordDefinition.InnerText = lp1.partNumberRecord;
                    TochnAreaParcel.AppendChild(NumberRecordDefinition);

                    // Площадь целая
                    XmlNode Area = Doc.CreateElement("Area");// <Area>95704</Area>
                    XmlNode AreaDelta = Doc.CreateElement("Area");
                    XmlNode AreaUnit = Doc.CreateElement("Unit");
                    // A decimal comma is turned into a point, so "12,5" becomes "12.5". The text
                    // is otherwise used as given.
                    AreaDelta.InnerText = lp1.dopSquareStr.Replace(',', '.');
                    AreaUnit.InnerText = "055";
                    Area.AppendChild(AreaDelta);
                    Area.AppendChild(AreaUnit);
                    TochnAreaParcel.AppendChild(Area);

                    if ((lp1.partFormula != string.Empty) && (lp1.partFormula != null)) {
                        // Parts flagged partIsFull are skipped even when they have a formula.
                        if (!lp1.partIsFull) {
                            Node.AppendChild(TochnAreaParcel);
                            oke = true;
                        }
                    }
                }
            }
            // TochnAreaSubParcels is attached only when at least one part was written, and ok
            // reports that.
            if (oke) Parent.AppendChild(Node);
            ok = oke;
        }
    }
}
