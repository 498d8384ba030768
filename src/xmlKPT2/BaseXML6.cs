/*
 * Supplies the shared pieces that the XML-building classes derive from: helpers that create
 * attributes and child elements in a given XmlDocument, two small text formatters, and three
 * AddDocument routines that write a document description block and copy its attached file into a
 * destination folder. Subclasses set Doc and then Node in their constructors and use them as the
 * document and the element they build. The helpers take the document as an argument, so they also
 * work before those properties are set. The list-driven AddDocument overloads fall back to Node as
 * the parent when none is passed, so Node must be set before they are called that way.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using System.Xml;
using kiCommonType;


namespace xmlKPT2
{
    /// <summary>
    /// Базовый класс для элементов запроса на прав инфо об объекте
    /// </summary>
    public class BaseXML6
    {
        /// <summary>
        /// No state is set here; Doc and Node stay null until a subclass assigns them.
        /// </summary>
        public BaseXML6()
        {
        }

        /// <summary>
        /// Добавление атрибута
        /// </summary>
        /// <param name="xn">узел</param>
        /// <param name="name">атрибут</param>
        /// <param name="value">значение</param>
        /// <param name="notnull">обязательно</param>

        protected void AddAttribute(System.Xml.XmlDocument xmlFile, XmlNode xn, string name, string value, bool notnull = false)
        {
            // The attribute is written on every call, even for an empty value;
            // AddAttributeIfNotEmpty is the variant that skips empty values. The attribute is
            // created by xmlFile, so xn must belong to that same document or Append throws.
            XmlAttribute xa = xn.Attributes.Append(xmlFile.CreateAttribute(name));
            xa.Value = value;
        }

        /// <summary>
        /// Добавление атрибута при наличии значения
        /// </summary>
        /// <param name="xn">узел</param>
        /// <param name="name">атрибут</param>
        /// <param name="value">значение</param>

        protected void AddAttributeIfNotEmpty(System.Xml.XmlDocument xmlFile, XmlNode xn, string name, string value)
        {
            // Both comparisons are evaluated because & does not short-circuit, which is harmless
            // here. A null or empty value adds nothing, while a value made only of spaces is still
            // written.
            if ((value != null) & (value != string.Empty))
            {
                XmlAttribute xa = xn.Attributes.Append(xmlFile.CreateAttribute(name));
                xa.Value = value;
            }
        }
        /// <summary>
        /// Добавление узла
        /// </summary>
        /// <param name="_parent">Ссылка на начальный узел</param>
		/// <param name="_name">Имя тега</param>
        /// <param name="_value">Значение</param>
		/// <param name="_required">Обязательно</param>
        protected void AddNode(System.Xml.XmlDocument xmlFile, XmlNode _parent, string _name, string _value, bool _required = true)
        {
            // The element is always created but is attached only when _required is true or the
            // value is not exactly the empty string. For example, AddNode(doc, p, "Scale", "",
            // false) leaves p unchanged, while the same call with true appends an empty Scale
            // element.
            XmlNode incopy = xmlFile.CreateElement(_name);
            incopy.InnerText = _value;
            if ((_required) || (!_required & _value != string.Empty)) _parent.AppendChild(incopy);
        }
        protected static bool SameFile(string a, string b)
        {
            // Compares the full contents by reading both files into memory, so both paths must
            // exist; the callers check that with File.Exists first.
            return File.ReadAllBytes(a).SequenceEqual(File.ReadAllBytes(b));
        }

        public string RT(string _st)
        {
            // Returns "-" for null, empty, a single space or a lone carriage return. Anything
            // else, including longer whitespace such as two spaces, comes back unchanged.
            return ((_st != " ") & (_st != null) & (_st != string.Empty) & (_st != "\r")) ? _st : "-";
        }

        public string DT(string _st)
        {
            double numval;
            // Starts from the input, so text that is not a number is returned as given: "n/a"
            // stays "n/a".
            string str = _st;
            // With the invariant culture only a dot is a decimal separator, and NumberStyles.Float
            // does not allow group separators, so "1,5" does not parse and is returned unchanged.
            if (double.TryParse(_st, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out numval))
            {
                // Formats with exactly two decimals: "3.14159" becomes "3.14", "5" becomes "5.00",
                // and "1e3" becomes "1000.00".
                str = numval.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
            }

            // Empty text or a lone carriage return gives "-". A null input fails the parse, passes
            // both inequality tests and is returned as null.
            return ((_st != string.Empty) & (_st != "\r")) ? str : "-";
        }

        /// <summary>
        /// Builds one TAGName element from the given strings and appends it to parent, copying the
        /// file at link into dest when link is set. The child order is fixed: CodeDocument, Name,
        /// Series, Number, Date, IssueOrgan, AppliedFilePDF.
        /// </summary>
        public void AddDocument(XmlDocument doc, XmlNode parent, string TAGName, string Code, string Name, string Series,
            string Number, string Date, string startdate, string IssueOrgan, string Kind, string Original_Sheet,
            string link, string dest, string scale, string datecreate, string dateupdate, long docid, ALLDocInfoItem docum)
        {
            // The children are created here but attached in a fixed order further down, so the
            // output order does not depend on the order in which they are filled.
            XmlNode document = doc.CreateElement(TAGName);

            XmlNode codedocNode = doc.CreateElement("CodeDocument");
            codedocNode.InnerText = Code;
            XmlNode nameNode = doc.CreateElement("Name");
            nameNode.InnerText = Name;
            XmlNode seriesdocNode = doc.CreateElement("Series");
            seriesdocNode.InnerText = Series;
            XmlNode numberdocNode = doc.CreateElement("Number");
            numberdocNode.InnerText = Number;
            XmlNode datedocNode = doc.CreateElement("Date");
            datedocNode.InnerText = Date;
            XmlNode issueorgNode = doc.CreateElement("IssueOrgan");
            issueorgNode.InnerText = IssueOrgan;
            XmlNode fileNode = doc.CreateElement("AppliedFilePDF");
            // Nothing is done with a file when link is empty. When link is set but the file is
            // missing, a message box is shown and no copy is made, yet an AppliedFilePDF element
            // without attributes is still appended below.
            if (link != string.Empty)
            {
                if (File.Exists(link))
                {
                    // The path is split on backslashes only, so the last piece is the file name,
                    // and its last dot-separated piece is the extension. For "C:\in\plan.pdf" and
                    // docid 42 the default name is "pfile42.pdf"; a name with no dot, such as
                    // "scan", yields "pfile42.scan".
                    string[] fn = link.Split('\\');
                    string[] fd = fn[fn.Length - 1].Split('.');
                    string newName = "pfile" + docid.ToString() + "." + fd[fd.Length - 1];
                    // When docum.doECP is set, the pfile name is kept and no signature file is
                    // copied. Otherwise the original name "plan.pdf" is used, unless dest already
                    // holds a plan.pdf with different bytes; then it falls back to "pfile42.pdf"
                    // so that the other file is not overwritten.
                    if (!docum.doECP)
                    {
                        newName = fn[fn.Length - 1];
                        if (File.Exists(dest + "\\" + newName) && !SameFile(link, dest + "\\" + newName))
                            newName = "pfile" + docid.ToString() + "." + fd[fd.Length - 1];
                        // A signature file next to the source, such as plan.pdf.sig, is copied
                        // under the final chosen name, so it matches the data file's name in dest.
                        // A signature file already in dest is kept.
                        if (File.Exists(link + ".sig"))
                        {
                            if (!(File.Exists(dest + "\\" + newName + ".sig")))
                                File.Copy(link + ".sig", dest + "\\" + newName + ".sig", true);
                        }
                    }
                    // An existing file in dest is left as is, so two documents with the same file
                    // name and content share one copy.
                    if (!(File.Exists(dest + "\\" + newName)))
                        File.Copy(link, dest + "\\" + newName, true);
                    // Kind is always "01". Name is the new file name under the fixed
                    // Requests_GZK_Realty folder prefix, not under the dest path that the caller
                    // passes in.
                    AddAttribute(doc, fileNode, "Kind", "01", false);
                    AddAttribute(doc, fileNode, "Name", "Requests_GZK_Realty\\" + newName, false);
                }
                else
                {
                    MessageBox.Show("Файл " + link + "не найден", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            document.AppendChild(codedocNode);
            document.AppendChild(nameNode);
            document.AppendChild(seriesdocNode);
            document.AppendChild(numberdocNode);
            // Date is the only text child that is skipped when empty; the other four are appended
            // even with empty text.
            if (Date != string.Empty)
                document.AppendChild(datedocNode);
            document.AppendChild(issueorgNode);
            if (link != string.Empty)
                document.AppendChild(fileNode);

            // The finished element is attached to parent only after all of its children, so parent
            // must not be null here.
            parent.AppendChild(document);
        }
        /// <summary>
        /// Данные о документах в запрос на предоставление информации об объекте (документ простой, не связанный с картой)
        /// </summary>
        /// <param name="doc">указатель на документ xml-файла</param>
        /// <param name="parent">узел, к которому пристегивается наш</param>
        /// <param name="ParentName">Назание тега, обрамляующего один документ в файле запроса</param>
        /// <param name="docum">Оригинальный документ</param>
        /// <param name="ListDocs">Список документов-оснований</param>
        public void AddDocument(XmlDocument doc, XmlNode parent, string ParentName, ALLDocInfoItem docum, List<usListDocMulti> ListDocs)
        {

            // Добавление данных о документах, поддтверждающих права
            foreach (usListDocMulti li in ListDocs)
                if (li.Doc != null)
                    if (li.SelectUse && li.Doc.Id == docum.Id)
                    {
                        // Each ListDocs entry whose Doc is set, whose SelectUse is true and whose
                        // Doc.Id equals docum.Id yields its own ParentName block. Two matching
                        // entries therefore give two blocks with the same document data but
                        // possibly different codes.
                        XmlNode document = doc.CreateElement(ParentName);
                        XmlNode codedocNode = doc.CreateElement("CodeDocument");
                        // The code comes from the list entry's selected item, while all other
                        // values come from docum, so SelectItem must be set for every selected
                        // matching entry.
                        codedocNode.InnerText = li.SelectItem.Code;
                        document.AppendChild(codedocNode);

                        XmlNode namedocNode = doc.CreateElement("Name");
                        namedocNode.InnerText = docum.doDocName;
                        // Name, Series, Date and IssueOrgan are left out when empty, but Number is
                        // always written, even when empty.
                        if (!string.IsNullOrEmpty(namedocNode.InnerText)) document.AppendChild(namedocNode);
                        XmlNode seriesdocNode = doc.CreateElement("Series");
                        seriesdocNode.InnerText = docum.doDocSeries;
                        if (!string.IsNullOrEmpty(seriesdocNode.InnerText)) document.AppendChild(seriesdocNode);
                        XmlNode numberdocNode = doc.CreateElement("Number");
                        numberdocNode.InnerText = docum.doDocNum;
                        document.AppendChild(numberdocNode);

                        XmlNode datedocNode = doc.CreateElement("Date");
                        // The date text comes from NullConvertorMS.DTtoSTRXML; when that returns
                        // an empty string, the Date element is omitted.
                        datedocNode.InnerText = NullConvertorMS.DTtoSTRXML(docum.doDocDate);
                        if (!string.IsNullOrEmpty(datedocNode.InnerText)) document.AppendChild(datedocNode);
                        XmlNode issueorgNode = doc.CreateElement("IssueOrgan");
                        issueorgNode.InnerText = docum.doIssueOrgName;
                        if (!string.IsNullOrEmpty(issueorgNode.InnerText)) document.AppendChild(issueorgNode);

                        // Without a parent the block goes under Node, which then must already have
                        // been set.
                        if (parent != null)
                            parent.AppendChild(document);
                        else
                            Node.AppendChild(document);
                    }
        }
        /// <summary>
        /// Данные о документах в запрос на предоставление информации об объекте ()
        /// </summary>
        /// <param name="doc">указатель на документ xml-файла</param>
        /// <param name="parent">узел, к которому пристегивается наш</param>
        /// <param name="ParentName">Назание тега, обрамляующего один документ в файле запроса</param>
        /// <param name="dest">Каталов, где разместится запрос и копии образов документов</param>
        /// <param name="docum">Оригинальный документ</param>
        /// <param name="ListDocs">Список документов-оснований</param>
        /// <param name="map">Признак карты</param>
        public void AddDocument(XmlDocument doc, XmlNode parent, string ParentName, string dest,
            ALLDocInfoItem docum, List<usListDocMulti> ListDocs, bool map)
        {

            // Добавление данных о документах, поддтверждающих права
            foreach (usListDocMulti li in ListDocs)
                if (li.Doc != null)
                    if (li.SelectUse && li.Doc.Id == docum.Id)
                    {
                        // Uses the same selection and field rules as the previous overload; this
                        // one also adds the attached file and, for maps, the AdditionalMap block.
                        XmlNode document = doc.CreateElement(ParentName);
                        XmlNode codedocNode = doc.CreateElement("CodeDocument");
                        codedocNode.InnerText = li.SelectItem.Code;
                        document.AppendChild(codedocNode);

                        XmlNode namedocNode = doc.CreateElement("Name");
                        namedocNode.InnerText = docum.doDocName;
                        if (!string.IsNullOrEmpty(namedocNode.InnerText)) document.AppendChild(namedocNode);
                        XmlNode seriesdocNode = doc.CreateElement("Series");
                        seriesdocNode.InnerText = docum.doDocSeries;
                        if (!string.IsNullOrEmpty(seriesdocNode.InnerText)) document.AppendChild(seriesdocNode);
                        XmlNode numberdocNode = doc.CreateElement("Number");
                        numberdocNode.InnerText = docum.doDocNum;
                        document.AppendChild(numberdocNode);

                        XmlNode datedocNode = doc.CreateElement("Date");
                        datedocNode.InnerText = NullConvertorMS.DTtoSTRXML(docum.doDocDate);
                        if (!string.IsNullOrEmpty(datedocNode.InnerText)) document.AppendChild(datedocNode);
                        XmlNode issueorgNode = doc.CreateElement("IssueOrgan");
                        issueorgNode.InnerText = docum.doIssueOrgName;
                        if (!string.IsNullOrEmpty(issueorgNode.InnerText)) document.AppendChild(issueorgNode);

                        // Добавление двоичного образа документа
                        XmlNode fileNode = doc.CreateElement(map ? "AppliedFile" : "AppliedFilePDF");
                        // The file path comes from the list entry, not from docum, and the copied
                        // file is named with docum.Id rather than a separate id.
                        string link = li.SelectLink;
                        if (link != string.Empty)
                        {
                            if (File.Exists(link))
                            {
                                string[] fn = link.Split('\\');
                                string[] fd = fn[fn.Length - 1].Split('.');
                                // Uses the same naming as the first overload but keyed by
                                // docum.Id: for Id 7 and "D:\x\map.tif" the fallback name is
                                // "pfile7.tif".
                                string newName = "pfile" + docum.Id.ToString() + "." + fd[fd.Length - 1];
                                if (!docum.doECP)
                                {
                                    newName = fn[fn.Length - 1];
                                    if (File.Exists(dest + "\\" + newName) && !SameFile(link, dest + "\\" + newName))
                                        newName = "pfile" + docum.Id.ToString() + "." + fd[fd.Length - 1];
                                    if (File.Exists(link + ".sig"))
                                    {
                                        if (!(File.Exists(dest + "\\" + newName + ".sig")))
                                            File.Copy(link + ".sig", dest + "\\" + newName + ".sig", true);
                                    }
                                }
                                if (!(File.Exists(dest + "\\" + newName)))
                                    File.Copy(link, dest + "\\" + newName, true);
                                AddAttribute(doc, fileNode, "Kind", "01", false);
                                AddAttribute(doc, fileNode, "Name", "Requests_GZK_Realty\\" + newName, false);
                                // Unlike the first overload, the file element is attached only
                                // when the source file exists, so a missing file leaves no empty
                                // element behind.
                                document.AppendChild(fileNode);
                            }
                            else
                                MessageBox.Show("Файл " + link + "не найден", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }

                        // AdditionalMap collects Scale, DateMap and DateUpdate, and each is added
                        // only when it has text.
                        if (map)
                        {
                            XmlNode additMap = doc.CreateElement("AdditionalMap");
                            XmlNode scaledocNode = doc.CreateElement("Scale");
                            scaledocNode.InnerText = docum.doScaleDoc;
                            if (!string.IsNullOrEmpty(scaledocNode.InnerText)) additMap.AppendChild(scaledocNode);
                            XmlNode createdocNode = doc.CreateElement("DateMap");
                            createdocNode.InnerText = NullConvertorMS.DTtoSTRXML(docum.doDateCreate);
                            if (!string.IsNullOrEmpty(createdocNode.InnerText)) additMap.AppendChild(createdocNode);
                            XmlNode dateupdatedocNode = doc.CreateElement("DateUpdate");
                            dateupdatedocNode.InnerText = NullConvertorMS.DTtoSTRXML(docum.doDateUpdate);
                            if (!string.IsNullOrEmpty(dateupdatedocNode.InnerText)) additMap.AppendChild(dateupdatedocNode);
                            // The block is kept only when both Scale and DateMap have text, and
                            // DateUpdate alone never causes it to be written. For example, a map
                            // with a scale but no creation date gets no AdditionalMap.
                            if (!string.IsNullOrEmpty(scaledocNode.InnerText) && !string.IsNullOrEmpty(createdocNode.InnerText))
                            {
                                document.AppendChild(additMap);
                            }
                        }
                        if (parent != null)
                            parent.AppendChild(document);
                        else
                            Node.AppendChild(document);
                    }

        }
        /// <summary>
        /// Backing field for Node, the element a subclass builds. It is shared state that the
        /// AddDocument overloads use as the fallback parent.
        /// </summary>
        private XmlNode _node;
        public XmlNode Node
        {
            get { return _node; }
            set { _node = value; }
        }
        /// <summary>
        /// Backing field for Doc, the document that subclasses create their elements with; it holds
        /// a reference to the caller's document.
        /// </summary>
        private XmlDocument _doc;
        public XmlDocument Doc
        {
            get { return _doc; }
            set { _doc = value; }
        }
    }
}
