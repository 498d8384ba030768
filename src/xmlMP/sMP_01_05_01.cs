/*
 * Builds XML elements of an exchange document with System.Xml: the root with its sender and
 * recipient, the client, the contractor and engineer, person names, attached documents, and
 * per-object sections on point methods and accuracy formulas. Each class derives from BaseXML6 and
 * keeps the shared XmlDocument in Doc and its own element in Node. Most constructors append their
 * element to a given parent at once. eClient6, eDocument6 and eContractor6 leave their Node
 * detached, so the caller must attach it. The geopoint classes build one section from a list of
 * objects and their parts, attach it only when it holds at least one entry, and report this
 * through the out flag.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using kiCommonType;
using aldeLia;
using alvaVel;
using xmlControl;

namespace xmlMP
{
    /// <summary>
    /// Client element for a natural person or an organization; the constructors build it but never
    /// attach it to a parent.
    /// </summary>
    public class eClient6 : BaseXML6
    {
        public eClient6(XmlDocument doc, long idclient)
        {
            Doc = doc;
            this.Node = doc.CreateElement("Client");
            XmlNode Person = doc.CreateElement("Person");
            // The person's inner XML comes ready made from norviVo for the given client id.
            Person.InnerXml = norviVo.ZUDBigItemDesc.GetSubjectDescDECFIZTitulDocAdresSnils_v6(idclient, true);
            this.Node.AppendChild(Person);
        }
        /// <summary>
        /// The element is named Organization by default, Governance when orgif is set, and
        /// ForeignOrganization whenever country is not the empty string, which overrides orgif.
        /// Only the foreign form gets a Country child. A null country also takes the foreign
        /// branch.
        /// </summary>
        public eClient6(XmlDocument doc, string name, bool orgif, string inn, string ogrn, string country)
        {
            Doc = doc;
            this.Node = doc.CreateElement("Client");
            string tg = "Organization";
            if (orgif) tg = "Governance";
            if (country != string.Empty) tg = "ForeignOrganization";
            XmlNode Organization = doc.CreateElement(tg);
            XmlNode Name = doc.CreateElement("Name");
            Name.InnerText = name;
            Organization.AppendChild(Name);
            XmlNode INN = doc.CreateElement("INN");
            INN.InnerText = inn;
            Organization.AppendChild(INN);
            XmlNode OGRN = doc.CreateElement("OGRN");
            OGRN.InnerText = ogrn;
            Organization.AppendChild(OGRN);
            if (country != string.Empty)
            {
                XmlNode Country = doc.CreateElement("Country");
                Country.InnerText = country;
                Organization.AppendChild(Country);
            }
            this.Node.AppendChild(Organization);
        }
    }

    /// <summary>
    /// Shared base for the element builders: it holds the document all nodes are created in and the
    /// element this builder made, and offers helpers that add attributes, leaf nodes and document
    /// descriptions.
    /// </summary>
    public class BaseXML6
    {
        private XmlNode _node;   //Текущий узел документа
        private XmlDocument _doc;   //Созданный документ
        ///<summary>
        ///BaseXML6() - конструктор по умолчанию для базового класса xml-документов
        /// </summary>
        public BaseXML6()
        {
        }
        /// <summary>
        /// AddAttribute - добавляет аттрибут с именем name и значением value к узлу xn 
        /// </summary>
        protected void AddAttribute(XmlDocument xmlFile, XmlNode xn, string name, string value, bool notnull = false)
        {
            // Adds the attribute whatever the value, including an empty string.
            XmlAttribute attr = xn.Attributes.Append(xmlFile.CreateAttribute(name));
            attr.Value = value;
        }
        protected void AddAttributeIfNotEmpty(XmlDocument xmlFile, XmlNode xn, string name, string value)
        {
            // The attribute is added only when the value is neither null nor empty; with the
            // non-short-circuit & both comparisons run, which is harmless for null.
            if (value != null & value!=string.Empty)
            {
                XmlAttribute attr = xn.Attributes.Append(xmlFile.CreateAttribute(name));
                attr.Value = value;
            }
        }
        /// <summary>
        /// AddNode создает лист node в xmlFile и добавляет его к никоторой ноде parent
        /// </summary>
        protected void AddNode(XmlDocument xmlFile, XmlNode _parent, string _name, string _value, bool _required = true)
        {
            XmlNode node = xmlFile.CreateElement(_name);
            node.InnerText = _value;
            // A required node is always appended; an optional one only when its value is not the
            // empty string. The node is created either way.
            if (_required || (!_required && _value != string.Empty)) _parent.AppendChild(node);
        }
        /// <summary>
        /// AddDocument добавляет Document к некоторому узлу parent
        /// </summary>
        public void AddDocument(XmlDocument doc, XmlNode parent, string TAGName, string Code, string Name, string Series, string Number, string Date, string startdate, string IssueOrgan, string Kind, string Original_Sheet, string link, string dest, string scale, string datecreate, string dateupdate,long docid, ALLDocInfoItem docum)
        {
            // Children are appended in a fixed order: CodeDocument, Name, Series, Number, Date
            // (only when not empty), IssueOrgan, then AppliedFilePDF (only when link is not
            // empty). The file named by link is copied into the dest folder under a name that the
            // PDF element's Name attribute records.
            XmlNode Document = doc.CreateElement(TAGName);
            XmlNode CodeDocument = doc.CreateElement("CodeDocument");
            CodeDocument.InnerText = Code;
            XmlNode docName = doc.CreateElement("Name");
            docName.InnerText = Name;
            XmlNode docSeries = doc.CreateElement("Series");
            docSeries.InnerText = Series;
            XmlNode docNumber = doc.CreateElement("Number");
            docNumber.InnerText = Number;
            XmlNode docCreateDate = doc.CreateElement("Date");
            docCreateDate.InnerText = Date;
            XmlNode docissueorgan = doc.CreateElement("IssueOrgan");
            docissueorgan.InnerText = IssueOrgan;
            XmlNode docPDFLink = doc.CreateElement("AppliedFilePDF");
            if (link != string.Empty)
            {
                if (System.IO.File.Exists(link))
                {
                    // The file name is the last backslash-separated piece of link and the
                    // extension is its last dot-separated piece. For docid 42 and "C:\a\scan.pdf"
                    // the default name is "pfile42.pdf"; a name without a dot is used whole as the
                    // extension, as in "pfile42.scan".
                    string[] tstr1 = link.Split(new char[] { '\\' });
                    string[] tstr = tstr1[tstr1.Length - 1].Split(new char[] { '.' });
                    string docname = "pfile" + docid.ToString() + "." + tstr[tstr.Length - 1];
                    if (!docum.doECP)
                    {
                        // Without signing the original name is kept. If dest already holds a file
                        // of that name with different content, the id is prefixed, e.g.
                        // "42_scan.pdf". A signature file of the source name plus ".sig" is copied
                        // beside it when present and not yet in dest.
                        docname = tstr1[tstr1.Length - 1];
                        if (System.IO.File.Exists(dest + @"\" + docname) && !eSubParcels6.SameContent(link, dest + @"\" + docname)) docname = docid.ToString() + "_" + docname;
                        if (System.IO.File.Exists(link + ".sig"))
                        {
                            if (!System.IO.File.Exists(dest + @"\" + docname + ".sig")) System.IO.File.Copy(link + ".sig", dest + @"\" + docname + ".sig", true);
                        }
                    }
                    // An existing file of the same name in dest is left in place and not
                    // overwritten.
                    if (!System.IO.File.Exists(dest + @"\" + docname)) System.IO.File.Copy(link, dest + @"\" + docname, true);
                    AddAttribute(doc, docPDFLink, "Kind", "01", false);
                    // In C# "\\" is one backslash, so the stored value reads
                    // Requests_GZK_Realty\pfile42.pdf.
                    AddAttribute(doc, docPDFLink, "Name", "Requests_GZK_Realty\\" + docname, false);
                }
                else
                {
                    // After this message the AppliedFilePDF element is still appended below, but
                    // with no attributes.
                    MessageBox.Show("Файл " + link + "не найден", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            Document.AppendChild(CodeDocument);
            Document.AppendChild(docName);
            Document.AppendChild(docSeries);
            Document.AppendChild(docNumber);
            if (Date != string.Empty) Document.AppendChild(docCreateDate);
            Document.AppendChild(docissueorgan);
            if (link != string.Empty) Document.AppendChild(docPDFLink);
            parent.AppendChild(Document);
        }
        public XmlNode Node{
            get { return this._node; }
            set { this._node = value; }
        }
        public XmlDocument Doc
        {
            get { return this._doc; }
            set { this._doc = value; }
        }
    }
    /// <summary>
    /// Root eDocument element with CodeType and Version attributes. One constructor adds a GUID
    /// attribute, the other a Sender child instead. The root itself is left detached.
    /// </summary>
    public class eDocument6 : BaseXML6
    {
        private string _CodeType;
        private string _Version;
        private string _GUID;
        /// <summary>
        /// Set only by the constructor that takes sender code and name.
        /// </summary>
        eSender6 Sender;  
        public eDocument6(XmlDocument doc, string code, string version, string guid)
        {
            Doc = doc;
            _CodeType = code;
            _Version = version;
            _GUID = guid;

            this.Node = Doc.CreateElement("eDocument");
            AddAttribute(Doc, Node, "CodeType", _CodeType, true);
            AddAttribute(Doc, Node, "Version", _Version, true);
            AddAttribute(Doc, Node, "GUID", _GUID, true);
        }

        public eDocument6(XmlDocument doc, string code, string version, string scode, string sname)
        {
            Doc = doc;
            _CodeType = code;
            _Version = version;

            Node = Doc.CreateElement("eDocument");
            AddAttribute(Doc, Node, "CodeType", _CodeType, true);
            AddAttribute(Doc, Node, "Version", _Version, true);
            // The Sender name attribute is written from the name passed here.
            Sender = new eSender6(Doc, Node, scode, sname);
        }
    }

    public class eSender6 : BaseXML6
    {
        private string _code;
        private string _name;
        private string _date_upload;
        private string _appointment;
        private string _fio;
        private string _email;
        private string _telephone;
        /// <summary>
        /// Writes Kod, Name and Date_Upload attributes in that order and appends the element to
        /// parent at once.
        /// </summary>
        public eSender6(XmlDocument doc, XmlNode parent,string code, string name, string date_upload, string appointment, string fio, string email, string telephone)
        {
            this.Doc = doc;
            _code = code;
            _name = name;
            _date_upload = date_upload;
            _appointment = appointment;
            _fio = fio;
            _email = email;
            _telephone = telephone;
            this.Node = Doc.CreateElement("Sender");
            this.AddAttribute(Doc, Node, "Kod", _code, false);
            // Name takes the name argument; appointment, fio, email and telephone are stored but
            // not written.
            this.AddAttribute(Doc, Node, "Name", _name, true);
            this.AddAttribute(Doc, Node, "Date_Upload", _date_upload, true);
            parent.AppendChild(Node);
        }
        /// <summary>
        /// Same as the longer constructor but without a Date_Upload attribute.
        /// </summary>
        public eSender6(XmlDocument doc, XmlNode parent, string code, string name)
        {
            this.Doc = doc;
            _code = code;
            _name = name;
            this.Node = Doc.CreateElement("Sender");
            this.AddAttribute(Doc, Node, "Kod", _code, false);
            this.AddAttribute(Doc, Node, "Name", _name, true);
            parent.AppendChild(Node);
        }
    }
    public class eRecipient6 : BaseXML6
    {
        private string _code;
        private string _name;
        /// <summary>
        /// Adds Kod and Name attributes, even when empty, appends to parent at once, and keeps both
        /// values for the read-only properties.
        /// </summary>
        public eRecipient6(XmlDocument doc, XmlNode parent, string code, string name)
        {
            this.Doc = doc;
            _code = code;
            _name = name;
            this.Node = Doc.CreateElement("Recipient");
            this.AddAttribute(Doc, Node, "Kod", _code, false);
            this.AddAttribute(Doc, Node, "Name", _name, false);
            parent.AppendChild(Node);
        }
        public string Code
        {
            get { return _code; }
        }
        public string Name
        {
            get { return _name; }
        }
    }
    /// <summary>
    /// The Contractor element stays detached; the engineer's fields are appended directly into it
    /// as children.
    /// </summary>
    public class eContractor6 : BaseXML6
    {
        eVellenixl_Engineer6 Vellenixl_Engineer;
        public eContractor6(XmlDocument doc, bool org,string f, string i, string o, string sertificat, string telephone, string email, string address, string orgname, string orgadress, DateTime enddate)
        {
            this.Doc = doc;
            this.Node = Doc.CreateElement("Contractor");
            this.Vellenixl_Engineer = new eVellenixl_Engineer6(this.Doc, this.Node, org, f, i, o, sertificat, telephone, email, address, orgname, orgadress);
        }
    }
    public class tFIO6 : BaseXML6
    {
        private string _Surname;
        private string _First;
        private string _Patronymic;
        /// <summary>
        /// The element takes its name from type, e.g. type "Person" gives Person with Surname and
        /// First. Patronymic is added only when it is not the empty string.
        /// </summary>
        public tFIO6(XmlDocument doc, XmlNode parent, string type, string Surname, string First, string Patronymic)
        {
            this.Doc = doc;
            _Surname = Surname;
            _First = First;
            _Patronymic = Patronymic;
            this.Node = Doc.CreateElement(type);
            XmlNode docSurname = doc.CreateElement("Surname");
            docSurname.InnerText = Surname;
            XmlNode docFirst = doc.CreateElement("First");
            docFirst.InnerText = First;
            XmlNode docPatronymic = doc.CreateElement("Patronymic");
            docPatronymic.InnerText = Patronymic;
            this.Node.AppendChild(docSurname);
            this.Node.AppendChild(docFirst);
            if (Patronymic != string.Empty) this.Node.AppendChild(docPatronymic);
            parent.AppendChild(Node);
        }
        /// <summary>
        /// As the other constructor, plus an Appointment child added after Patronymic only when
        /// appr is not empty.
        /// </summary>
        public tFIO6(XmlDocument doc, XmlNode parent, string type, string Surname, string First, string Patronymic, string appr)
        {
            this.Doc = doc;
            _Surname = Surname;
            _First = First;
            _Patronymic = Patronymic;
            this.Node = Doc.CreateElement(type);
            XmlNode docSurname = doc.CreateElement("Surname");
            docSurname.InnerText = Surname;
            XmlNode docFirst = doc.CreateElement("First");
            docFirst.InnerText = First;
            XmlNode docPatronymic = doc.CreateElement("Patronymic");
            docPatronymic.InnerText = Patronymic;
            XmlNode docAppr = doc.CreateElement("Appointment");
            docAppr.InnerText = appr;
            this.Node.AppendChild(docSurname);
            this.Node.AppendChild(docFirst);
            if (Patronymic != string.Empty) this.Node.AppendChild(docPatronymic);
            if (appr != string.Empty) this.Node.AppendChild(docAppr);
            parent.AppendChild(Node);
        }
    }
    public class eGeopoint_Opred6 : BaseXML6
    {
        /// <summary>
        /// For each object and then each of its parts, builds one GeopointOpred entry with the
        /// number and one Methods element per distinct non-empty point method, in first-seen order.
        /// Point methods "A", "", "A", "B" give Methods A and Methods B. ok is true when any entry
        /// was kept, and only then is the section attached to Parent.
        /// </summary>
        public eGeopoint_Opred6(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem[] zc, string GUID, bool changeXY, out bool ok)
        {
            this.Doc = doc;
            ok = false;
            //Формируем ДОМ врезульт ачтах вычислений
            this.Node = Doc.CreateElement("GeopointsOpred");
            recArrayCODE coord;
            coord = new dictGeopointOpredCode();
            //Цикл по объектам
            int numberOb = 0;
            foreach (ALLObjectInfoItem ZUder in zc)
            {
                // Reset for each object, so the same method is dropped only within one object and
                // may appear again for another object or for a part.
                List<string> modMetod = new List<string>();
                numberOb++;
                bool found = false;
                //читаем точки
                geomPointItem[] pts = geomPointItem.GetObjectPoints(ZUder.Id, true);   //В ПОРЯДКЕ НУЖНОМ
                XmlNode articleElmnt = Doc.CreateElement("GeopointOpred");
                XmlNode dNTag = Doc.CreateElement("VellenixlNumberDefinition");
                dNTag.InnerText = ZUder.zuVellenixlNumber;
                articleElmnt.AppendChild(dNTag);
                foreach (geomPointItem pnt in pts)
                {
                    XmlNode mtdTag = Doc.CreateElement("Methods"); //Methods
                    XmlNode modTag = Doc.CreateElement("GeopointOpred"); //GeopointOpred
                    string tmetod = pnt.pntMethod;
                    if(tmetod != string.Empty)
                      if (!modMetod.Contains(tmetod))
                      {
                          modTag.InnerText = tmetod;
                          mtdTag.AppendChild(modTag);
                          articleElmnt.AppendChild(mtdTag);
                          modMetod.Add(tmetod);
                          found = true;
                      }
                }
                // An object whose points carry no method is left out entirely, number included.
                if (found)
                {
                    Node.AppendChild(articleElmnt);
                    ok = true;
                }
                //Теперь части
                ALLObjPartInfoItem[] prt = ZUder.GetPartList();
                int numObp = 0;
                foreach (ALLObjPartInfoItem prz in prt)
                {
                    List<string> modMetodp = new List<string>();
                    numObp++;
                    bool foundp = false;
                    //читаем точки
                    geomPointItem[] ptsp = geomPointItem.GetObjectPartPoints(prz.Id, true);   //В ПОРЯДКЕ НУЖНОМ
                    XmlNode articleElmntp = Doc.CreateElement("GeopointOpred");
                    XmlNode dNTagp = Doc.CreateElement("VellenixlNumberDefinition");
                    // A part is identified by the object number, a slash and its record number,
                    // e.g. "12:34:0000567:89/3".
                    dNTagp.InnerText = ZUder.zuVellenixlNumber + "/" + prz.partNumberRecord;
                    articleElmntp.AppendChild(dNTagp);
                    foreach (geomPointItem pnt in ptsp)
                    {
                        XmlNode mtdTag = Doc.CreateElement("Methods"); //Methods
                        XmlNode modTag = Doc.CreateElement("GeopointOpred"); //GeopointOpred
                        string tmetod = pnt.pntMethod;
                        if (tmetod != string.Empty)
                            if (!modMetodp.Contains(tmetod))
                            {
                                modTag.InnerText = tmetod;
                                mtdTag.AppendChild(modTag);
                                articleElmntp.AppendChild(mtdTag);
                                modMetodp.Add(tmetod);
                                foundp = true;
                            }
                    }
                    if (foundp)
                    {
                        Node.AppendChild(articleElmntp);
                        ok = true;
                    }
                }
                
            }
            if (ok)
                Parent.AppendChild(Node);
        }
    }
    public class eTochn_Geopoint6 : BaseXML6
    {
        public eTochn_Geopoint6(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem[] zc, out bool ok)
        {
            this.Doc = doc;
            //Формируем ДОМ врезульт ачтах вычислений
            this.Node = Doc.CreateElement("TochnGeopointsParcels");
            ok = false;
            foreach (ALLObjectInfoItem ZUder in zc)
            {
                // Holds the formulas already written for this object, so each distinct formula
                // appears once per object.
                List<string> Ochi = new List<string>();
                //читаем точки
                geomPointItem[] pts = geomPointItem.GetObjectPoints(ZUder.Id, true);   //В ПОРЯДКЕ НУЖНОМ
                foreach (geomPointItem pnt in pts)
                {
                    // A new entry is created for every point but appended only when its formula is
                    // new and not empty. With formulas "F1", "F1", "F2" the object gets two
                    // entries.
                    XmlNode artElmnt1 = Doc.CreateElement("TochnGeopointsParcel");
                    XmlNode dNTg1 = Doc.CreateElement("VellenixlNumberDefinition");
                    dNTg1.InnerText = ZUder.zuVellenixlNumber;
                    artElmnt1.AppendChild(dNTg1);
                    //Есть ли значение?
                    string frm = pnt.pntFormula;
                    if (pnt.pntFormula !=string.Empty && pnt.pntFormula != null && !Ochi.Contains(frm))
                    {
                        XmlNode fTag = Doc.CreateElement("Formula"); //Formula
                        fTag.InnerText = frm;
                        artElmnt1.AppendChild(fTag);
                        Ochi.Add(frm);
                        Node.AppendChild(artElmnt1);
                        ok = true;
                    }
                }
            }
            if (ok)
                Parent.AppendChild(Node);
        }
    }
    public class eTochnPart_Geopoint6 : BaseXML6
    {
        public eTochnPart_Geopoint6(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem[] zc, out bool ok)
        {
            Doc = doc;
            //Формируем ДОМ
            Node = Doc.CreateElement("TochnGeopointsSubParcels");
            ok = false;
            //Цикл по объектам
            foreach (ALLObjectInfoItem ZUder in zc)
            {
                // Formulas are deduplicated per part, not per object, because the list below is
                // reset for each part.
                ALLObjPartInfoItem[] prt = ZUder.GetPartList();
                //Цикл по частям ЗУ
                foreach (ALLObjPartInfoItem prz in prt)
                {
                    List<string> Ochi = new List<string>();
                    //читаем точки
                    geomPointItem[] pts = geomPointItem.GetObjectPartPoints(prz.Id, true);   //В ПОРЯДКЕ НУЖНОМ
                    //Цикл по точкам контура
                    foreach (geomPointItem pnt in pts)
                    {
                        XmlNode artElmnt1 = Doc.CreateElement("TochnGeopointsSubParcel");
                        XmlNode dNTg1 = doc.CreateElement("VellenixlNumberDefinition");
                        dNTg1.InnerText = ZUder.zuVellenixlNumber;
                        artElmnt1.AppendChild(dNTg1);
                        string frm = pnt.pntFormula;
                        if (pnt.pntFormula != string.Empty && pnt.pntFormula!=null && !Ochi.Contains(frm))
                        {
                            XmlNode fTag1 = doc.CreateElement("Formula"); //Formula
                            fTag1.InnerText = frm;
                            artElmnt1.AppendChild(fTag1);
                            Ochi.Add(frm);
                            // The entry holds the object number; the part is named by
                            // NumberRecordDefinition, added after Formula.
                            XmlNode dNTgp = doc.CreateElement("NumberRecordDefinition");
                            dNTgp.InnerText = prz.partNumberRecord;
                            artElmnt1.AppendChild(dNTgp);
                            Node.AppendChild(artElmnt1);
                            ok = true;
                        }
                    }
                }
            }
            if (ok)
                Parent.AppendChild(Node);
        }
    }
    public class eTochnArea_Geopoint6 : BaseXML6
    {
        public eTochnArea_Geopoint6(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem[] zc, out bool ok)
        {
            this.Doc = doc;
            //Формируем ДОМ
            Node = Doc.CreateElement("TochnAreaParcels");
            //Цикл по объектам
            ok = false;
            foreach (ALLObjectInfoItem ZUder in zc)
            {
                // One entry per object, with the area nested as Area with Area and Unit children;
                // it is kept only when the object has a formula.
                XmlNode artElmnt1 = Doc.CreateElement("TochnAreaParcel");
                XmlNode dNTg1 = Doc.CreateElement("VellenixlNumberDefinition");
                dNTg1.InnerText = ZUder.zuVellenixlNumber;
                artElmnt1.AppendChild(dNTg1);
                XmlNode fTag1 = Doc.CreateElement("Formula"); //Formula
                fTag1.InnerText = ZUder.zuFormula;
                artElmnt1.AppendChild(fTag1);
                XmlNode sqTag1 = Doc.CreateElement("Area"); //Area
                XmlNode sqTag2 = Doc.CreateElement("Area");
                XmlNode sqTag3 = Doc.CreateElement("Unit");
                // Rounded to whole units with no decimals, e.g. 1234.6 is written as "1235".
                sqTag2.InnerText = (ZUder.zuSquare).ToString("0");
                // Fixed unit code, the same as in the part areas below.
                sqTag3.InnerText = "055";
                sqTag1.AppendChild(sqTag2);
                sqTag1.AppendChild(sqTag3);
                artElmnt1.AppendChild(sqTag1);
                if (ZUder.zuFormula != string.Empty && ZUder.zuFormula != null)
                { 
                    Node.AppendChild(artElmnt1);
                    ok = true;
                }
            }
            if (ok)
                Parent.AppendChild(Node);
        }
    }
    public class eTochnAreaPart_Geopoint6 : BaseXML6
    {
        public eTochnAreaPart_Geopoint6(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem[] zc, out bool ok)
        {
            this.Doc = doc;
            //Формируем ДОМ
            Node = Doc.CreateElement("TochnAreaSubParcels");
            //Цикл по объектам
            ok = false;
            foreach (ALLObjectInfoItem ZUder in zc)
            {
                // One entry per part. It is dropped when the part has no formula or is marked
                // full, so full parts never appear in this section.
                ALLObjPartInfoItem[] prt = ZUder.GetPartList();
                foreach (ALLObjPartInfoItem prz in prt)
                {
                    XmlNode artElmnt1 = Doc.CreateElement("TochnAreaSubParcel");
                    XmlNode dNTg1 = Doc.CreateElement("VellenixlNumberDefinition");
                    dNTg1.InnerText = ZUder.zuVellenixlNumber;
                    artElmnt1.AppendChild(dNTg1);
                    XmlNode fTag1 = Doc.CreateElement("Formula"); //Formula
                    fTag1.InnerText = prz.partFormula;
                    artElmnt1.AppendChild(fTag1);
                    XmlNode dNTg = Doc.CreateElement("NumberRecordDefinition");
                    dNTg.InnerText = prz.partNumberRecord;
                    artElmnt1.AppendChild(dNTg);
                    XmlNode sqTag1 = Doc.CreateElement("Area"); //Area
                    XmlNode sqTag2 = Doc.CreateElement("Area");
                    XmlNode sqTag3 = Doc.CreateElement("Unit");
                    // The area text is passed through with commas turned into periods, e.g. "12,5"
                    // becomes "12.5"; it is not reformatted.
                    sqTag2.InnerText = (prz.dopSquareStr).Replace(',','.');
                    sqTag3.InnerText = "055";
                    sqTag1.AppendChild(sqTag2);
                    sqTag1.AppendChild(sqTag3);
                    artElmnt1.AppendChild(sqTag1);
                    if (prz.partFormula != string.Empty && prz.partFormula != null && !prz.partIsFull) 
                    { 
                        Node.AppendChild(artElmnt1);
                        ok = true;
                    }
                }
            }
            if (ok)
                Parent.AppendChild(Node);
        }
    }
    public class eVellenixl_Engineer6 : BaseXML6
    {
        private string _N_Certificate;
        private string _Telephone;
        private string _E_mail;
        private string _Address;
    public eVellenixl_Engineer6(XmlDocument doc, XmlNode parent, bool org, string f, string i, string o, string sertificat, string telephone, string email, string address, string orgname, string orgadress)
    {
        this.Doc = doc;
        _N_Certificate = sertificat;
        _Telephone = telephone;
        _E_mail = email;
        _Address = address;
        XmlNode docSurname = doc.CreateElement("FamilyName");
        docSurname.InnerText = f;
        XmlNode docFirst = doc.CreateElement("FirstName");
        docFirst.InnerText = i;
        XmlNode docPatronymic = doc.CreateElement("Patronymic");
        docPatronymic.InnerText = o;
        XmlNode docSertif = doc.CreateElement("NCertificate");
        docSertif.InnerText = sertificat;
        XmlNode docTel = doc.CreateElement("Telephone");
        docTel.InnerText = telephone;
        XmlNode docAdress = doc.CreateElement("Address");
        docAdress.InnerText = address;
        XmlNode docEmail = doc.CreateElement("Email");
        docEmail.InnerText = email;
        XmlNode docOrg = doc.CreateElement("Organization");
        XmlNode docOrgName = doc.CreateElement("Name");
        docOrgName.InnerText = orgname;
        XmlNode docOrgAdress = doc.CreateElement("AddressOrganization");
        docOrgAdress.InnerText = orgadress;
        docOrg.AppendChild(docOrgName);
        docOrg.AppendChild(docOrgAdress);
        parent.AppendChild(docSurname);
        parent.AppendChild(docFirst);
        if (o != string.Empty) parent.AppendChild(docPatronymic);
        parent.AppendChild(docSertif);
        parent.AppendChild(docTel);
        parent.AppendChild(docAdress);
        parent.AppendChild(docEmail);
        if (orgname != string.Empty) parent.AppendChild(docOrg);
    }
    }
}
