/*
 * Builds XML fragments for a client and for attached documents on top of BaseXML9. BaseXML9 holds
 * the owning XmlDocument and the element being built, and supplies helpers for adding attributes,
 * child elements and document entries. Each eClient6 constructor creates a Client element in Node
 * but does not attach it, so the caller must append Node where it belongs. AddDocument also copies
 * the referenced file, and a signature file beside it, into a destination folder and records the
 * copied name on the entry.
 */
using System;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using norviVo;
using kiCommonType;




namespace xmlMP9_R03
{
    public class eClient6 : BaseXML9
    {
        public eClient6(XmlDocument doc, long idclient)
        {
            this.Doc = doc;
            this.Node = this.Doc.CreateElement("Client");
            XmlNode Person = this.Doc.CreateElement("Person");
            // The person's markup comes whole from the ZUDBigItemDesc call and is set as the inner
            // XML of Person.
            Person.InnerXml = ZUDBigItemDesc.GetSubjectDescDECFIZTitulDocAdresSnils_v9(idclient, true);
            this.Node.AppendChild(Person);

        }
        public eClient6(XmlDocument doc, string name, bool orgif, string inn, string ogrn, string country)
        {
            this.Doc = doc;
            this.Node = this.Doc.CreateElement("Client");
            // The tag starts as Organization and becomes Governance when orgif is set. It becomes
            // ForeignOrganization whenever country differs from string.Empty, which overrides
            // orgif; a null country also counts as different.
            string TagName = "Organization";
            if (orgif) TagName = "Governance";
            if (country != string.Empty) TagName = "ForeignOrganization";
            XmlNode Org = this.Doc.CreateElement(TagName);
            XmlNode Name = this.Doc.CreateElement("Name");
            Name.InnerText = name;
            Org.AppendChild(Name);
            XmlNode Inn = this.Doc.CreateElement("INN");
            Inn.InnerText = inn;
            Org.AppendChild(Inn);
            XmlNode Ogrn = this.Doc.CreateElement("OGRN");
            Ogrn.InnerText = ogrn;
            Org.AppendChild(Ogrn);
            if (country != string.Empty)
            {
                XmlNode Country = this.Doc.CreateElement("Country");
                Country.InnerText = country;
                Org.AppendChild(Country);
            }
            this.Node.AppendChild(Org);
        }
    }
    public class BaseXML9
    {
        XmlNode _node;
        XmlDocument _doc;
        public BaseXML9() { }
        protected void AddAttribute(System.Xml.XmlDocument xmlFile, System.Xml.XmlNode xn, string name, string value, bool notnull = false)
        {
            // The attribute is appended whatever the value, including an empty string.
            XmlAttribute at = xn.Attributes.Append(xmlFile.CreateAttribute(name));
            at.Value = value;
        }
        protected void AddAttributeIfNotEmpty(System.Xml.XmlDocument xmlFile, System.Xml.XmlNode xn, string name, string value)
        {
            // Both comparisons are evaluated, because & does not short-circuit. The attribute is
            // added only for a value that is neither null nor empty.
            if (value != null & value != string.Empty)
            {
                XmlAttribute at = xn.Attributes.Append(xmlFile.CreateAttribute(name));
                at.Value = value;
            }
        }
        protected void AddNode(System.Xml.XmlDocument xmlFile, System.Xml.XmlNode _parent, string _name, string _value, bool _required = true)
        {
            XmlNode _xn = xmlFile.CreateElement(_name);
            _xn.InnerText = _value;
            // Required nodes are appended unconditionally. Optional ones are appended only when
            // the value is not string.Empty, so an optional null value is still appended.
            if (_required || (!_required && _value != string.Empty))
                _parent.AppendChild(_xn);
        }


        public void AddDocument(XmlDocument doc, XmlNode parent, string TAGName, string Code, string Name, string Series, string Number, string Date, string startdate, string IssueOrgan, string Kind, string Original_Sheet, string link, string dest, string scale, string datecreate, string dateupdate, long docid, ALLDocInfoItem docum)
        {
            XmlNode E = doc.CreateElement(TAGName);
            XmlNode CodeDoc = doc.CreateElement("CodeDocument");
            CodeDoc.InnerText = Code;
            XmlNode Nm = doc.CreateElement("Name");
            Nm.InnerText = Name;
            XmlNode Sr = doc.CreateElement("Series");
            Sr.InnerText = Series;
            XmlNode Num = doc.CreateElement("Number");
            Num.InnerText = Number;
            XmlNode EnterData = doc.CreateElement("Date");
            EnterData.InnerText = Date;
            XmlNode ISo = doc.CreateElement("IssueOrgan");
            ISo.InnerText = IssueOrgan;
            XmlNode data = doc.CreateElement("AppliedFilePDF");
            
            if (link != string.Empty)
            {
                if (System.IO.File.Exists(link))
                {
                    // The file name is the last backslash-separated segment, and the extension is
                    // whatever follows its last dot. Link "C:\in\plan.pdf" with docid 42 gives
                    // "pfile42.pdf", which is the name kept when docum.doECP is set.
                    string[] links = link.Split('\\');
                    string[] ss = links[links.Length - 1].Split('.');
                    string newname = "pfile" + docid.ToString() + "." + ss[ss.Length - 1];
                    if (!docum.doECP)
                    {
                        // Without doECP the source name is kept. If dest already holds a file of
                        // that name with different bytes, the name becomes "42_plan.pdf";
                        // identical content reuses the existing file.
                        newname = links[links.Length - 1];
                        if (System.IO.File.Exists(dest + "\\" + newname) && !System.IO.File.ReadAllBytes(dest + "\\" + newname).SequenceEqual(System.IO.File.ReadAllBytes(link))) newname = docid.ToString() + "_" + newname;
                        // A companion .sig file is copied beside the new name only in this branch,
                        // and only if dest has none yet.
                        if (System.IO.File.Exists(link + ".sig"))
                        {
                            if (!System.IO.File.Exists(dest + "\\" + newname + ".sig"))
                                System.IO.File.Copy(link + ".sig", dest + "\\" + newname + ".sig", true);
                        }
                    }
                    // An existing target is never overwritten; a source with other content under
                    // the same name was given the document id as a prefix above.
                    if (!System.IO.File.Exists(dest + "\\" + newname))
                        System.IO.File.Copy(link, dest + "\\" + newname, true);
                    AddAttribute(doc, data, "Kind", "01", false);
                    // The recorded name is relative, under the Requests_GZK_Realty folder, not the
                    // dest path used for copying.
                    AddAttribute(doc, data, "Name", @"Requests_GZK_Realty\" + newname, false);
                }
                else
                {
                    // A missing file only shows an error box. No attributes are added, so the
                    // entry is written without a file node.
                    System.Windows.Forms.MessageBox.Show("Файл " + link + "не найден", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Child order is fixed; Date is skipped when empty and the file node when no link was
            // given or its file was not found.
            E.AppendChild(CodeDoc); E.AppendChild(Nm); E.AppendChild(Sr); E.AppendChild(Num); if (Date != string.Empty) E.AppendChild(EnterData); E.AppendChild(ISo); if (link != string.Empty && data.Attributes.Count > 0) E.AppendChild(data);
            parent.AppendChild(E);
        }

        /// <summary>
        /// Each subclass constructor sets Doc before Node, because Node is created from Doc.
        /// </summary>
        public XmlNode Node { get { return this._node; } set { this._node = value; } }
        public XmlDocument Doc { get { return _doc; } set { _doc = value; } }

    }
}
