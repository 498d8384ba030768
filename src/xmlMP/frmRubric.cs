/*
 * A dialog that collects the statement's settings: the document, target and change selections; the
 * graphic attachment lists for a file; and a list of per-document attachments. The constructor
 * binds the graphic lists to the file and reads the zip-only flag. The caller then uses the Init*
 * methods to fill the selection lists and InitDocList to build the document rows, and it must call
 * InitDocList before LoadXML so that saved DOCID links find their rows. On OK, SaveXML writes
 * every chosen path that exists on disk to an XML file in the file's document folder and also
 * stores that XML in tlsParams. LoadXML reads it back from tlsParams or the file and fills the
 * controls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Configuration;
using System.Xml;
using kiCommonType;
using alvaVel;
using xmlControl;

namespace xmlMP
{
    public partial class frmRubric : Form
    {
        /// <summary>
        /// Holds the three fixed hidden rows first, then the rows built from the caller's
        /// documents. SaveXML and LoadXML go through this list, and SelectListDoc returns it as is.
        /// </summary>
        List<usListDocMulti> lstDoc;
        usListCls usListDoc;
        usListCls usListTarget;
        usListCls usListChange;
        private Button btnOk;
        private Panel panelDoc;
        private Panel panel2;
        /// <summary>
        /// The file whose attachments are edited. It is passed to every list control at
        /// construction and saved by the OK button.
        /// </summary>
        private ALLFileInfoItem _file = null;
        public usListGraf usScheme_Geodesic_Plotting;
        public usListGraf usScheme_Disposition_Parcels;
        public usListGraf usDiagram_Parcels_SubParcels;
        public usListGraf usListAgreement;
        public CheckBox cbTargetKR;
        public usListGraf usTitulList;
        public usListGraf usNodalPointSchemes;
        public usListGraf usListTP;
        public usListGraf usListPM;
        public usListGraf usSxemaZip;
        public CheckBox cbChangeBorder;
        private Button button1;
        public CheckBox cbZip;

        /// <summary>
        /// The file is stored before InitializeComponent so that it is ready for the Init calls
        /// that follow. lstDoc starts empty until InitDocList fills it.
        /// </summary>
        public frmRubric(ALLFileInfoItem file)
        {
            _file = file;
            InitializeComponent();

            lstDoc = new List<usListDocMulti>();

            usScheme_Geodesic_Plotting.Init("Схема геодезических построений", _file);
            usScheme_Disposition_Parcels.Init("Схема расположения", _file);
            // Only the drawing list uses the overload with two extra flags. The OK button requires
            // this list to have at least one link.
            usDiagram_Parcels_SubParcels.Init("Чертеж земельных участков", true, true, _file);
            usListAgreement.Init("Акт согласования", _file);
            usNodalPointSchemes.Init("Абрисы узловых точек", _file);
            usTitulList.Init("Титульный лист", _file);
            usListTP.Init("Межевой план", _file);
            usListPM.Init("Проект межевания", _file);
            // The zip scheme list uses InitZip instead of Init. Its saved paths go under the
            // DataGEOZIP tag.
            usSxemaZip.InitZip("Схема расположения ЗУ на КПТ (zip)", _file);

            // The checkbox is ticked only when the stored value is exactly "true". Any other
            // value, including a missing one, leaves it clear. The value is written back when the
            // form closes.
            cbZip.Checked = AllParamXML.GetConfigParam("ZipOnly") == "true" ? true : false;
        }

        /// <summary>
        /// Fills the change list from dictCur_Change with an empty default code, so that no item is
        /// chosen in advance. The caller decides whether the list is shown.
        /// </summary>
        public void InitChange(bool visible)
        {
            this.usListChange.Init("Изменения", new dictCur_Change(), "");
            usListChange.Visible = visible;
        }

        /// <summary>
        /// Passes the title, dictionary and default code straight to the document-type list.
        /// SelectItemDoc reads the result.
        /// </summary>
        public void InitDoc(string Title, recArrayCODE Dict, string _defaultcode)
        {
            this.usListDoc.Init(Title, Dict, _defaultcode);
        }

        public void InitTarget(string Title, recArrayCODE Dict, string _defaultcode)
        {
            this.usListTarget.Init(Title, Dict, _defaultcode);
        }

        /// <summary>
        /// Hides the title page, boundary plan, survey project and zip scheme rows. Their controls
        /// stay initialised, so SaveXML still writes any links they hold.
        /// </summary>
        public void InitMP9()
        {
            usTitulList.Visible = false;
            usListTP.Visible = false;
            usListPM.Visible = false;
            usSxemaZip.Visible = false;
        }

        /// <summary>
        /// Rebuilds lstDoc. Only documents with doInMPlan or doInclude set become rows. The counter
        /// k counts every such document, and rows are created only while k is below 600, so at most
        /// 599 user rows are built and the rest are skipped without notice. Example: 650 qualifying
        /// documents give 599 rows.
        /// </summary>
        public void InitDocList(ALLDocInfoItem[] arrDoc, bool allfiles)
        {
            // Only the list is cleared here; panelDoc.Controls is not cleared by this method.
            lstDoc.Clear();

            // User rows are collected apart from the fixed rows so they can be appended after them
            // at the end.
            List<usListDocMulti> userDocs = new List<usListDocMulti>();

            userDocs.Clear();
            int k = 0;

            foreach (ALLDocInfoItem dk in arrDoc)
            {
                if (dk.doInMPlan || dk.doInclude)
                {
                    k++;

                    if (k < 600)
                    {

                        usListDocMulti d1 = new usListDocMulti(allfiles);
                        panelDoc.Controls.Add(d1);
                        d1.Dock = DockStyle.Top;

                        userDocs.Add(d1);

                        // Each row gets its document's name, page count, image path, the document
                        // item itself and its type code. The false flag sets these rows apart from
                        // the fixed ones below, which pass true.
                        d1.Init(dk.dpFillDocName, new dictAllDocument(), dk.doPages, dk.doDocImagePath, dk, dk.dpDocTypeCODE, false, _file);
                    }
                }
            }

            // Three fixed rows are added, hidden, with a page count of 1, no image path and a null
            // document item. They are built each time InitDocList runs.
            usListDocMulti d3 = new usListDocMulti();
            panelDoc.Controls.Add(d3);
            d3.Dock = DockStyle.Top;
            d3.Visible = false;
            lstDoc.Add(d3);
            d3.Init("Межевой план", new dictAllDocument(), 1, "", null, "558203000000", true, _file);

            usListDocMulti d2 = new usListDocMulti();
            panelDoc.Controls.Add(d2);
            d2.Dock = DockStyle.Top;
            d2.Visible = false;
            lstDoc.Add(d2);
            d2.Init("Доверенность", new dictAllDocument(), 1,"", null, "558301010000", true, _file);

            usListDocMulti d4 = new usListDocMulti();
            panelDoc.Controls.Add(d4);
            d4.Dock = DockStyle.Top;
            d4.Visible = false;
            lstDoc.Add(d4);
            d4.Init("Заявление", new dictAllDocument(), 1, "", null, "558100000000", true, _file);


            // User rows follow the three fixed rows in lstDoc, so in this list they start at index
            // 3.
            foreach (usListDocMulti u in userDocs)
            {
                lstDoc.Add(u);
            }
        }

        public recRecordCODE SelectItemDoc
        {
            get { return usListDoc.SelectItem; }
        }

        public recRecordCODE SelectItemTarget
        {
            get { return usListTarget.SelectItem; }
        }

        public List<usListDocMulti> SelectListDoc
        {
            get { return lstDoc; }
        }

        public recRecordCODE SelectItemChange
        {
            get { return usListChange.SelectItem; }
        }

        /// <summary>
        /// The zip-only flag is saved on every close, including Cancel. Both branches set Cancel to
        /// false, so closing is never blocked.
        /// </summary>
        private void frmRubric_FormClosing(object sender, FormClosingEventArgs e)
        {
            AllParamXML.SetConfigParam("ZipOnly", this.cbZip.Checked ? "true" : "false");
            if (this.DialogResult == DialogResult.OK)
                e.Cancel = false;
            else
            { e.Cancel = false; }
        }

        /// <summary>
        /// Hides the document, target and change lists together. VisibleRec below shows all three
        /// again, which also shows the change list even if InitChange hid it.
        /// </summary>
        public void NoVisibleRec()
        {
            this.usListDoc.Visible = false;
            this.usListTarget.Visible = false;
            this.usListChange.Visible = false;
        }
        public void VisibleRec()
        {
            this.usListDoc.Visible = true;
            this.usListTarget.Visible = true;
            this.usListChange.Visible = true;
        }
        public void SaveXML(ALLFileInfoItem file)
        {
            if (ALLDocInfoItem.CheckDirectoryAuto(file.GetDocDir(true)))
            {
                string fFile = file.GetDocDir(true) + "\\" + file.Id.ToString() + "_XML.xml";
                XmlDocument xmlFile = new XmlDocument();
                // Save uses the windows-1251 encoding named in this declaration. LoadXML writes
                // its copy with code page 1251 too, so both sides use the same encoding.
                xmlFile.AppendChild(xmlFile.CreateXmlDeclaration("1.0", "windows-1251", null));
                XmlNode rootElement = xmlFile.CreateElement("OpenXMLList");

                // Each graphic list becomes a plural container element holding one child per path.
                // The child tag names match the Tag values set on the controls in the designer,
                // and LoadXML looks them up by these names. Only seven lists are written: usListTP
                // and usListPM are not saved.
                XmlNode Scheme_Geodesic_Plotting = xmlFile.CreateElement("DataGEOs");
                foreach (var url in this.usScheme_Geodesic_Plotting.SelectLink)
                {
                    string u = url;
                    // Paths that do not exist when saving are dropped without notice, so a moved
                    // file disappears from the saved list. An empty container is still written.
                    if (File.Exists(u))
                    {
                        XmlNode childnode = xmlFile.CreateElement("DataGEO");
                        childnode.InnerText = u;
                        Scheme_Geodesic_Plotting.AppendChild(childnode);
                    }
                }
                rootElement.AppendChild(Scheme_Geodesic_Plotting);

                XmlNode Scheme_Disposition_Parcels = xmlFile.CreateElement("DataDispositions");
                foreach (var url in this.usScheme_Disposition_Parcels.SelectLink)
                {
                    string u = url;
                    if (File.Exists(u))
                    {
                        XmlNode childnode = xmlFile.CreateElement("DataDisposition");
                        childnode.InnerText = u;
                        Scheme_Disposition_Parcels.AppendChild(childnode);
                    }
                }
                rootElement.AppendChild(Scheme_Disposition_Parcels);
                
                XmlNode Diagram_Parcels_SubParcels = xmlFile.CreateElement("DataDiagrams");
                foreach (var url in this.usDiagram_Parcels_SubParcels.SelectLink)
                {
                    string u = url;
                    if (File.Exists(u))
                    {
                        XmlNode childnode = xmlFile.CreateElement("DataDiagram");
                        childnode.InnerText = u;
                        Diagram_Parcels_SubParcels.AppendChild(childnode);
                    }
                }
                rootElement.AppendChild(Diagram_Parcels_SubParcels);

                XmlNode ListAgreement = xmlFile.CreateElement("DataAgreements");
                foreach (var url in this.usListAgreement.SelectLink)
                {
                    string u = url;
                    if (File.Exists(u))
                    {
                        XmlNode childnode = xmlFile.CreateElement("DataAgreement");
                        childnode.InnerText = u;
                        ListAgreement.AppendChild(childnode);
                    }
                }
                rootElement.AppendChild(ListAgreement);

                XmlNode NodalPointSchems = xmlFile.CreateElement("DataNodals");
                foreach (var url in this.usNodalPointSchemes.SelectLink)
                {
                    string u = url;
                    if (File.Exists(u))
                    {
                        XmlNode childnode = xmlFile.CreateElement("DataNodal");
                        childnode.InnerText = u;
                        NodalPointSchems.AppendChild(childnode);
                    }
                }
                rootElement.AppendChild(NodalPointSchems);

                XmlNode Tituls = xmlFile.CreateElement("DataTituls");
                foreach (var url in this.usTitulList.SelectLink)
                {
                    string u = url;
                    if (File.Exists(u))
                    {
                        XmlNode childnode = xmlFile.CreateElement("DataTitul");
                        childnode.InnerText = u;
                        Tituls.AppendChild(childnode);
                    }
                }
                rootElement.AppendChild(Tituls);

                XmlNode GEOZIPs = xmlFile.CreateElement("DataGEOZIPs");
                foreach (var url in this.usSxemaZip.SelectLink)
                {
                    string u = url;
                    if (File.Exists(u))
                    {
                        XmlNode childnode = xmlFile.CreateElement("DataGEOZIP");
                        childnode.InnerText = u;
                        GEOZIPs.AppendChild(childnode);
                    }
                }
                rootElement.AppendChild(GEOZIPs);

                // Per-document links are written only for rows with a non-null Doc and a non-empty
                // path that exists. Each is keyed by the document Id in the ID attribute, which
                // LoadXML matches against lstDoc.
                XmlNode Docids = xmlFile.CreateElement("DOCIDs");
                foreach (var doc in lstDoc)
                {
                    if (doc.Doc != null)
                    {
                        string url = doc.SelectLink;
                        if (url != String.Empty)
                        {
                            if (File.Exists(url))
                            {
                                XmlNode childnode = xmlFile.CreateElement("DOCID");
                                // The notnull flag is false here, so the ID attribute is always
                                // added, even if the Id text is empty.
                                AddAttribute(xmlFile, childnode, "ID", doc.Doc.Id.ToString(), false);
                                childnode.InnerText = url;
                                Docids.AppendChild(childnode);
                            }
                        }
                    }
                }
                rootElement.AppendChild(Docids);
                xmlFile.AppendChild(rootElement);
                xmlFile.Save(fFile);

                // The same XML is also stored in tlsParams under the file Id. LoadXML prefers this
                // copy and rewrites the file from it.
                tlsParams.UpdateParam(file.Id.ToString(), xmlFile.InnerXml);
            }

        }

        /// <summary>
        /// Loading has two sources. A non-empty value in tlsParams for this file Id overwrites the
        /// XML file on disk, and after that the file, if it exists, is parsed. If tlsParams holds
        /// nothing, an existing file from an earlier save is read unchanged.
        /// </summary>
        public void LoadXML(ALLFileInfoItem file)
        {
            string xmlstr = tlsParams.GetValue(file.Id.ToString());
            string fFile = file.GetDocDir(true) + "\\" + file.Id.ToString() + "_XML.xml";

            if (xmlstr != String.Empty)
            {
                // The false argument truncates any existing file rather than appending to it.
                StreamWriter f = new StreamWriter(fFile, false, System.Text.Encoding.GetEncoding(1251));
                f.WriteLine(xmlstr);
                f.Close();
            }

            if (File.Exists(fFile))
            {
                XmlDocument xmlFile = new XmlDocument();
                xmlFile.Load(fFile);

                // GetElementsByTagName searches the whole document for the singular child tag, so
                // the container elements do not matter here. Each block builds two forms of the
                // same paths: the _links array and a display string. Example: paths A and B give
                // "A; B; ", with a trailing separator.
                XmlNodeList node0 = xmlFile.GetElementsByTagName("DataGEO");
                if (node0.Count > 0)
                {
                    List<string> str = new List<string>();
                    string s = String.Empty;
                    foreach (XmlNode xn in node0)
                    {
                        string s1 = xn.InnerText;
                        // Empty entries are skipped. If every entry is empty, the display text
                        // becomes empty and cbUse is left as it was.
                        if (s1 != String.Empty)
                        {
                            str.Add(s1);
                            s = s + s1 + "; ";
                        }
                    }
                    usScheme_Geodesic_Plotting.tbLink.Text = s;
                    usScheme_Geodesic_Plotting._links = str.ToArray();
                    // cbUse is only ever ticked here, never cleared, so a list with no saved paths
                    // keeps its current state.
                    if (s != String.Empty)
                        usScheme_Geodesic_Plotting.cbUse.Checked = true;
                }

                node0 = xmlFile.GetElementsByTagName("DataDisposition");
                if (node0.Count > 0)
                {
                    List<string> str = new List<string>();
                    string s = String.Empty;
                    foreach (XmlNode xn in node0)
                    {
                        string s1 = xn.InnerText;
                        if (s1 != String.Empty)
                        {
                            str.Add(s1);
                            s = s + s1 + "; ";
                        }
                    }
                    usScheme_Disposition_Parcels.tbLink.Text = s;
                    usScheme_Disposition_Parcels._links = str.ToArray();
                    if (s != String.Empty)
                        usScheme_Disposition_Parcels.cbUse.Checked = true;
                }

                node0 = xmlFile.GetElementsByTagName("DataDiagram");
                if (node0.Count > 0)
                {
                    List<string> str = new List<string>();
                    string s = String.Empty;
                    foreach (XmlNode xn in node0)
                    {
                        string s1 = xn.InnerText;
                        if (s1 != String.Empty)
                        {
                            str.Add(s1);
                            s = s + s1 + "; ";
                        }
                    }
                    // For the drawing list this block sets only the text and links; it does not
                    // touch cbUse.
                    usDiagram_Parcels_SubParcels.tbLink.Text = s;
                    usDiagram_Parcels_SubParcels._links = str.ToArray();
                }

                node0 = xmlFile.GetElementsByTagName("DataAgreement");
                if (node0.Count > 0)
                {
                    List<string> str = new List<string>();
                    string s = String.Empty;
                    foreach (XmlNode xn in node0)
                    {
                        string s1 = xn.InnerText;
                        if (s1 != String.Empty)
                        {
                            str.Add(s1);
                            s = s + s1 + "; ";
                        }
                    }
                    usListAgreement.tbLink.Text = s;
                    usListAgreement._links = str.ToArray();
                    if (s != String.Empty)
                        usListAgreement.cbUse.Checked = true;
                }

                node0 = xmlFile.GetElementsByTagName("DataNodal");
                if (node0.Count > 0)
                {
                    List<string> str = new List<string>();
                    string s = String.Empty;
                    foreach (XmlNode xn in node0)
                    {
                        string s1 = xn.InnerText;
                        if (s1 != String.Empty)
                        {
                            str.Add(s1);
                            s = s + s1 + "; ";
                        }
                    }
                    usNodalPointSchemes.tbLink.Text = s;
                    usNodalPointSchemes._links = str.ToArray();
                    if (s != String.Empty)
                        usNodalPointSchemes.cbUse.Checked = true;
                }

                node0 = xmlFile.GetElementsByTagName("DataTitul");
                if (node0.Count > 0)
                {
                    List<string> str = new List<string>();
                    string s = String.Empty;
                    foreach (XmlNode xn in node0)
                    {
                        string s1 = xn.InnerText;
                        if (s1 != String.Empty)
                        {
                            str.Add(s1);
                            s = s + s1 + "; ";
                        }
                    }
                    usTitulList.tbLink.Text = s;
                    usTitulList._links = str.ToArray();
                    if (s != String.Empty)
                        usTitulList.cbUse.Checked = true;
                }

                node0 = xmlFile.GetElementsByTagName("DataGEOZIP");
                if (node0.Count > 0)
                {
                    List<string> str = new List<string>();
                    string s = String.Empty;
                    foreach (XmlNode xn in node0)
                    {
                        string s1 = xn.InnerText;
                        if (s1 != String.Empty)
                        {
                            str.Add(s1);
                            s = s + s1 + "; ";
                        }
                    }
                    usSxemaZip.tbLink.Text = s;
                    usSxemaZip._links = str.ToArray();
                    if (s != String.Empty)
                        usSxemaZip.cbUse.Checked = true;
                }


                // Every DOCID is compared with every row in lstDoc, so rows must already exist
                // (InitDocList called first). An element without an ID attribute makes the indexer
                // return null, and reading Value then throws. Rows with a null Doc are never
                // matched, and a saved ID with no matching row is ignored.
                node0 = xmlFile.GetElementsByTagName("DOCID");
                if (node0.Count > 0)
                {
                    foreach (XmlNode xn in node0)
                    {
                        string docid = xn.Attributes["ID"].Value;
                        foreach (var doc in lstDoc)
                        {
                            if (doc.Doc != null)
                            {
                                if (doc.Doc.Id.ToString() == docid)
                                {
                                    doc.SelectLink = xn.InnerText;
                                }
                            }
                        }
                    }
                }
                xmlFile = null;
            }
        }

        /// <summary>
        /// Appends an attribute with the given name and value to the node. When notnull is true and
        /// the value is empty, no attribute is added. The &amp; evaluates both sides, which makes
        /// no difference for these bool operands.
        /// </summary>
        public void AddAttribute(XmlDocument xmlFile, XmlNode xn, String name, String value, Boolean notnull)
        {
            if (notnull & value == String.Empty)
                return;
            XmlAttribute idAttr = xn.Attributes.Append(xmlFile.CreateAttribute(name));
            idAttr.Value = value;
        }

        /// <summary>
        /// Reads an appSettings value from the executable's configuration file and returns an empty
        /// string when the key is missing. This is separate from AllParamXML, which the zip flag
        /// uses.
        /// </summary>
        public string GetConfigVal(string name)
        {
            string s = String.Empty;
            Configuration cfg;
            cfg = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (cfg.AppSettings.Settings[name] != null)
                s = cfg.AppSettings.Settings[name].Value;
            return s;
        }

        /// <summary>
        /// Updates the key if it exists and adds it otherwise, then saves only modified sections.
        /// Any exception, for example a read-only config file, is swallowed, so the caller cannot
        /// tell whether the value was saved.
        /// </summary>
        public void SetConfigVal(string name, string val)
        {
            try
            {
                Configuration cfg = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                if (cfg.AppSettings.Settings[name] != null)
                    cfg.AppSettings.Settings[name].Value = val;
                else
                    cfg.AppSettings.Settings.Add(name, val);
                cfg.Save(ConfigurationSaveMode.Modified);
            }
            catch { }
        }

        /// <summary>
        /// OK is accepted only when the land parcel drawing list has at least one link. In that
        /// case SaveXML runs before DialogResult is set to OK, which closes a form shown modally.
        /// Otherwise a message asks for the drawing file and the form stays open.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (usDiagram_Parcels_SubParcels.SelectLink.Length > 0)
            {
                SaveXML(_file);
                this.DialogResult = DialogResult.OK;
            }
            else
                MessageBox.Show("Укажите файл содержащий чертеж земельных участков");

        }

    }
}
