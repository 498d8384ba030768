/*
 * Provides the shared helpers that the XML element builders in this namespace inherit: attribute
 * and child-element helpers, two string normalisers, and three AddDocument overloads. The
 * AddDocument overloads write a document-description element, and the file-carrying ones also copy
 * the attached file and its .sig companion into a destination folder. Subclasses set Doc, create
 * their own element in Node, and then use these helpers, which create every node through the
 * XmlDocument they are given. The list-based overloads append to parent, or to Node when parent is
 * null, so Node must already exist in that case. Copying uses SameFile to decide whether a file
 * already in the destination can be reused.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.Globalization;
using System.IO;
using kCS = kiCommonType;
using kNC = kiCommonType.NullConvertorMS;

namespace xmlKPT
{
    /// <summary>
    /// Base for element builders: each subclass constructor assigns Doc and builds Node, which
    /// callers read afterwards.
    /// </summary>
    public class BaseXML6
    {
        /// <summary>
        /// Базовый XML класс
        /// </summary>
        private XmlNode _node;
        private XmlDocument _doc;

        public BaseXML6()
        {

        }
        /// <summary>
        /// Creates the attribute from xmlFile, so xn must belong to that document; the value is set
        /// as given, even when empty.
        /// </summary>
        protected void AddAttribute(XmlDocument xmlFile, XmlNode xn, string name, string value, bool notnull = false)
        {
            XmlAttribute attribute = xn.Attributes.Append(xmlFile.CreateAttribute(name));
            attribute.Value = value;
        }
        /// <summary>
        /// Like AddAttribute, but it adds nothing when value is null or empty, so the element then
        /// has no such attribute at all.
        /// </summary>
        protected void AddAttributeIfNotEmpty(XmlDocument xmlFile, XmlNode xn, string name, string value)
        {
            if ((value != null) & (value != string.Empty))
            {
                XmlAttribute attribute = xn.Attributes.Append(xmlFile.CreateAttribute(name));
                attribute.Value = value;
            }
        }
        /// <summary>
        /// The element is always created, but it is attached to _parent only if it is required or
        /// its value is non-empty; a required element is attached even with empty text.
        /// </summary>
        protected void AddNode(XmlDocument xmlFile, XmlNode _parent, string _name, string _value, bool _required = true)
        {
            XmlNode xn = xmlFile.CreateElement(_name);

            xn.InnerText = _value;
            if (_required || (!_required && (_value != string.Empty)))
                _parent.AppendChild(xn);
        }
        /// <summary>
        /// Returns the input unchanged unless it is null, empty, a single space or a single
        /// carriage return, and each of those becomes "-"; for example " " gives "-" while a
        /// two-space string is kept.
        /// </summary>
        public string RT(string _st)
        {
            return ((_st != " ") && (_st != null) && (_st != string.Empty) && (_st != "\r") ? _st : "-");
        }
        /// <summary>
        /// Parses with the invariant culture, so the separator must be a dot, but formats with the
        /// current culture: "3.14159" becomes "3.14" or "3,14" depending on it. Text that does not
        /// parse is returned as it is, and empty input or "\r" gives "-".
        /// </summary>
        public string DT(string _st)
        {
            double dtr; string _ret = _st;
            if (double.TryParse(_st, NumberStyles.Float, CultureInfo.InvariantCulture, out dtr))
            {
                _ret = dtr.ToString("0.00");
            }
            return (_st != string.Empty) && (_st != "\r") ? _ret : "-";
        }
        /// <summary>
        /// Writes one element named TAGName under parent with CodeDocument, Name, Series, Number,
        /// optional Date and IssueOrgan children; when link is set it also copies the file into
        /// dest and records it in an AppliedFilePDF element.
        /// </summary>
        public void AddDocument(XmlDocument doc, XmlNode parent, string TAGName, string Code, string Name, string Series, string Number, string Date, string startdate, string IssueOrgan, string Kind, string Original_Sheet, string link, string dest, string scale, string datecreate, string dateupdate, long docid, kCS.ALLDocInfoItem docum)
        {
            XmlNode doctag = doc.CreateElement(TAGName);

            XmlNode xcode = doc.CreateElement("CodeDocument");
            xcode.InnerText = Code;
            XmlNode xname = doc.CreateElement("Name");
            xname.InnerText = Name;
            XmlNode xseries = doc.CreateElement("Series");
            xseries.InnerText = Series;
            XmlNode xnumber = doc.CreateElement("Number");
            xnumber.InnerText =Number;
            XmlNode xdate = doc.CreateElement("Date");
            xdate.InnerText = Date;            
            XmlNode xissueorgan = doc.CreateElement("IssueOrgan");
            xissueorgan.InnerText = IssueOrgan;
            XmlNode xfile = doc.CreateElement("AppliedFilePDF");

            // An empty link skips both the copy and the AppliedFilePDF element. If link is
            // non-empty but the file is missing, an error box is shown and an AppliedFilePDF
            // element without attributes is still appended below.
            if (link != string.Empty)
            {
                if (File.Exists(link))
                {
                    // The file name is the last backslash-separated segment and the extension is
                    // the text after its last dot. For C:\in\plan.pdf with docid 42 the doECP name
                    // is pfile42.pdf, and a name without a dot such as readme gives
                    // pfile42.readme.
                    string[] lnk = link.Split(new char[] { '\\' });
                    string[] ext = lnk[lnk.Length - 1].Split(new char[] { '.' });
                    string lnkship = "pfile" + docid.ToString() + "." + ext[ext.Length - 1];
                    // When doECP is false the original name plan.pdf is kept, but it becomes
                    // 42_plan.pdf if dest already holds a plan.pdf with different content; only in
                    // this branch is a plan.pdf.sig beside the source copied along.
                    if (!docum.doECP)
                    {
                        lnkship = lnk[lnk.Length - 1];
                        if (File.Exists(dest + "\\" + lnkship) && !SameFile(link, dest + "\\" + lnkship)) lnkship = docid.ToString() + "_" + lnkship;
                        if (File.Exists(link + ".sig"))
                        {
                            // Existing files in dest are never overwritten; a different file
                            // of the same name took the docid prefix above.
                            if (!File.Exists(dest + "\\" + lnkship + ".sig")) File.Copy(link + ".sig", dest + "\\" + lnkship + ".sig", true);
                        }
                    }
                    // A file already present under the target name is left untouched and
                    // referenced as is, so running this again does not copy it a second time.
                    if (!File.Exists(dest + "\\" + lnkship) )File.Copy(link, dest + "\\" + lnkship, true);
                    AddAttribute(doc, xfile, "Kind", "01", false);
                    // The Name attribute records the copied file name behind a fixed folder
                    // segment, not the source path.
                    AddAttribute(doc, xfile, "Name", "Requests_GZK_Realty\\" + lnkship, false);
                }
                else
                {
                    MessageBox.Show("Файл " + link + " не найден", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }

            doctag.AppendChild(xcode);
            doctag.AppendChild(xname);
            doctag.AppendChild(xseries);
            doctag.AppendChild(xnumber);
            // Date is the only optional child here; the other children are appended even when
            // their text is empty.
            if(Date != string.Empty) doctag.AppendChild(xdate);
            doctag.AppendChild(xissueorgan);
            if (link != string.Empty) doctag.AppendChild(xfile);
            parent.AppendChild(doctag);
        }

        /// <summary>
        /// Emits one element named ParentName for every ListDocs entry whose Doc is non-null, whose
        /// SelectUse is true and whose Doc.Id equals docum.Id. Duplicate matches therefore give
        /// duplicate elements, and no match gives nothing.
        /// </summary>
        public void AddDocument(XmlDocument doc, XmlNode parent, string ParentName, kCS.ALLDocInfoItem docum, List<kCS.usListDocMulti> ListDocs)
        {
            foreach (kCS.usListDocMulti doc1 in ListDocs)
            {
                if (doc1.Doc != null)
                {
                    if (doc1.SelectUse && doc1.Doc.Id == docum.Id)
                    {
                        XmlNode doctag = doc.CreateElement(ParentName);

                        XmlNode xcode = doc.CreateElement("CodeDocument");
                        // The code comes from the entry's selected item, while every other value
                        // is read from docum.
                        xcode.InnerText = doc1.SelectItem.Code;
                        doctag.AppendChild(xcode);

                        XmlNode xname = doc.CreateElement("Name");
                        xname.InnerText = docum.doDocName;
                        if (!string.IsNullOrEmpty(xname.InnerText)) doctag.AppendChild(xname);

                        XmlNode xseries = doc.CreateElement("Series");
                        xseries.InnerText = docum.doDocSeries;
                        if (!string.IsNullOrEmpty(xseries.InnerText)) doctag.AppendChild(xseries);

                        XmlNode xnumber = doc.CreateElement("Number");
                        xnumber.InnerText = docum.doDocNum;
                        // CodeDocument and Number are always written. Name, Series, Date and
                        // IssueOrgan are written only when non-empty, with Date first converted
                        // through kNC.DTtoSTRXML.
                        doctag.AppendChild(xnumber);

                        XmlNode xdate = doc.CreateElement("Date");
                        xdate.InnerText = kNC.DTtoSTRXML(docum.doDocDate);
                        if (!string.IsNullOrEmpty(xdate.InnerText)) doctag.AppendChild(xdate);

                        XmlNode xissueorgan = doc.CreateElement("IssueOrgan");
                        xissueorgan.InnerText = docum.doIssueOrgName;
                        if (!string.IsNullOrEmpty(xissueorgan.InnerText)) doctag.AppendChild(xissueorgan);
                        // With a null parent the element goes under this object's Node, which must
                        // already have been created.
                        if (parent != null) parent.AppendChild(doctag);
                        else Node.AppendChild(doctag);
                    }
                }
            }
        }

        /// <summary>
        /// Adds to the previous overload an attached file taken from the entry's SelectLink and,
        /// when map is true, an AdditionalMap block. File naming follows the rules of the first
        /// overload but uses docum.doDocId.
        /// </summary>
        public void AddDocument(XmlDocument doc, XmlNode parent, string ParentName, string dest, kCS.ALLDocInfoItem docum, List<kCS.usListDocMulti> ListDocs, bool map)
        {
            foreach (kCS.usListDocMulti doc1 in ListDocs)
            {
                if (doc1.Doc != null)
                {
                    if (doc1.SelectUse && doc1.Doc.Id == docum.Id)
                    {
                        XmlNode doctag = doc.CreateElement(ParentName);

                        XmlNode xcode = doc.CreateElement("CodeDocument");
                        xcode.InnerText = doc1.SelectItem.Code;
                        doctag.AppendChild(xcode);

                        XmlNode xname = doc.CreateElement("Name");
                        xname.InnerText = docum.doDocName;
                        if(!string.IsNullOrEmpty(xname.InnerText)) doctag.AppendChild(xname);

                        XmlNode xseries = doc.CreateElement("Series");
                        xseries.InnerText = docum.doDocSeries;
                        if (!string.IsNullOrEmpty(xseries.InnerText)) doctag.AppendChild(xseries);

                        XmlNode xnumber = doc.CreateElement("Number");
                        xnumber.InnerText = docum.doDocNum;
                        doctag.AppendChild(xnumber);

                        XmlNode xdate = doc.CreateElement("Date");
                        xdate.InnerText = kNC.DTtoSTRXML(docum.doDocDate);
                        if (!string.IsNullOrEmpty(xdate.InnerText)) doctag.AppendChild(xdate);

                        XmlNode xissueorgan = doc.CreateElement("IssueOrgan");
                        xissueorgan.InnerText = docum.doIssueOrgName;
                        if (!string.IsNullOrEmpty(xissueorgan.InnerText)) doctag.AppendChild(xissueorgan);

                        // map selects AppliedFile as the element name instead of AppliedFilePDF.
                        XmlNode xfile = doc.CreateElement(map ? "AppliedFile" : "AppliedFilePDF");
                        string link = doc1.SelectLink;

                        // Unlike the first overload, the file element is attached only when the
                        // file exists; for a missing file an error box is shown and the element is
                        // left out.
                        if (link != string.Empty)
                        {
                            if (File.Exists(link))
                            {
                                string[] lnk = link.Split(new char[] { '\\' });
                                string[] ext = lnk[lnk.Length - 1].Split(new char[] { '.' });
                                string lnkship = "pfile" + docum.doDocId.ToString() + "." + ext[ext.Length - 1];
                                if (!docum.doECP)
                                {
                                    lnkship = lnk[lnk.Length - 1];
                                    if (File.Exists(dest + "\\" + lnkship) && !SameFile(link, dest + "\\" + lnkship)) lnkship = docum.doDocId.ToString() + "_" + lnkship;
                                    if (File.Exists(link + ".sig"))
                                    {
                                        if (!File.Exists(dest + "\\" + lnkship + ".sig")) File.Copy(link + ".sig", dest + "\\" + lnkship + ".sig", true);
                                    }
                                }
                                if (!File.Exists(dest + "\\" + lnkship)) File.Copy(link, dest + "\\" + lnkship, true);

                                AddAttribute(doc, xfile, "Kind", "01", false);
                                AddAttribute(doc, xfile, "Name", "Requests_GZK_Realty\\" + lnkship, false);

                                doctag.AppendChild(xfile);
                            }
                            else
                            {
                                MessageBox.Show("Файл " + link + " не найден", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        // AdditionalMap is attached only when both Scale and DateMap have text, so
                        // DateUpdate on its own never makes it appear.
                        if (map)
                        {
                            XmlNode xmap = doc.CreateElement("AdditionalMap");
                            XmlNode xscaleD = doc.CreateElement("Scale");
                            xscaleD.InnerText = docum.doScaleDoc;
                            if (!string.IsNullOrEmpty(xscaleD.InnerText)) xmap.AppendChild(xscaleD);

                            XmlNode xdateCreate = doc.CreateElement("DateMap");
                            xdateCreate.InnerText = kNC.DTtoSTRXML(docum.doDateCreate);
                            if (!string.IsNullOrEmpty(xdateCreate.InnerText)) xmap.AppendChild(xdateCreate);

                            XmlNode xdateUpdate = doc.CreateElement("DateUpdate");
                            xdateUpdate.InnerText = kNC.DTtoSTRXML(docum.doDateUpdate);
                            if (!string.IsNullOrEmpty(xdateUpdate.InnerText)) xmap.AppendChild(xdateUpdate);

                            if (!string.IsNullOrEmpty(xscaleD.InnerText) && !string.IsNullOrEmpty(xdateCreate.InnerText))
                            {
                                doctag.AppendChild(xmap);
                            }
                        }
                        if (parent != null) parent.AppendChild(doctag);
                        else Node.AppendChild(doctag);
                    }
                }
            }
        }
        
        /// <summary>
        /// Compares lengths first, so files of different size are rejected without being read;
        /// files of equal size are read fully into memory and compared byte by byte. Both paths
        /// must exist.
        /// </summary>
        protected static bool SameFile(string a, string b)
        {
            return new FileInfo(a).Length == new FileInfo(b).Length && File.ReadAllBytes(a).SequenceEqual(File.ReadAllBytes(b));
        }

        /// <summary>
        /// The element this builder produces; subclass constructors create it, and it is the
        /// fallback parent in the list-based AddDocument overloads.
        /// </summary>
        public XmlNode Node
        {
            get { return _node; }
            set { _node = value; }
        }
        /// <summary>
        /// The document used to create every node; it must be set before Node is created.
        /// </summary>
        public XmlDocument Doc
        {
            get { return _doc; }
            set { _doc = value; }
        }
    }
}
