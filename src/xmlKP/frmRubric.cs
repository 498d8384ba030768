/*
 * Shows a dialog where the user picks plan files and a file for each listed document, then saves
 * those picks as XML and restores them later. The picks are written to "<Id>_XML.xml" in the
 * file's document folder, and the same XML is stored in tlsParams under the file id. When the XML
 * is loaded back, the text cached in tlsParams takes priority over the file on disk. InitDocList
 * must build the document controls before LoadXML runs, because each DOCID entry is matched only
 * against controls that already exist in lstDoc. OK saves the picks only when a plan selection
 * exists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using kiCommonType;
using alvaVel;
using xmlControl;
using System.IO;


namespace xmlKP
{
    public partial class frmRubric : Form
    {
        /// <summary>
        /// _file is assigned before InitializeComponent so that usListGraf1.Init receives it;
        /// InitializeComponent does not touch _file.
        /// </summary>
        public frmRubric(ALLFileInfoItem file)
        {
            _file = file;

            InitializeComponent();
            // The designer part only declares lstDoc, so it must be created here before
            // InitDocList or LoadXML can use it.
            lstDoc = new List<usListDocMulti>();
            usListGraf1.Init("План границ объекта",_file);
        }

        /// <summary>
        /// The act's dialog: documents only; the caller sets _file before InitDocList.
        /// </summary>
        public frmRubric() : this(null) { usListGraf1.Visible = false; }

        /// <summary>
        /// Сохранение значений в xml файл.
        /// </summary>
        public void SaveXML(kiCommonType.ALLFileInfoItem file)
        {
            // If CheckDirectoryAuto returns false, nothing is written and tlsParams is not
            // updated.
            if (kiCommonType.ALLDocInfoItem.CheckDirectoryAuto(file.GetDocDir(true)))
            {
                // The name is built from the file id, so a file with Id 42 saves to
                // "<docdir>\42_XML.xml"; LoadXML builds the same path.
                string _xmlname = file.GetDocDir(true) + "\\" + file.Id.ToString() + "_XML.xml";

                XmlDocument xmlDoc = new XmlDocument();
                // The windows-1251 declaration matches the code page 1251 that LoadXML uses when
                // it writes cached text back to disk.
                xmlDoc.AppendChild(xmlDoc.CreateXmlDeclaration("1.0", "windows-1251", null));
                XmlNode openXMLlist = xmlDoc.CreateElement("OpenXMLList");

                //planDoc
                XmlNode XMLDataGEOs = xmlDoc.CreateElement("DataGEOs");
                // Each plan link becomes a DataGEO element only if the file exists, so a missing
                // file is dropped without any message.
                string[] links = this.usListGraf1.SelectLink;
                foreach (string link in links)
                {
                    if (File.Exists(link))
                    {
                        XmlNode XMLDataGEO = xmlDoc.CreateElement("DataGEO");
                        XMLDataGEO.InnerText = link;
                        XMLDataGEOs.AppendChild(XMLDataGEO);
                    }
                }
                openXMLlist.AppendChild(XMLDataGEOs);

                //docDoc;
                XmlNode XMLDocIDs = xmlDoc.CreateElement("DOCIDs");
                // A DOCID is written only for a control that has a Doc and a non-empty link to an
                // existing file; the ID attribute holds Doc.Id, and LoadXML matches on that value.
                foreach (usListDocMulti doc in lstDoc)
                {
                    if (doc.Doc != null)
                    {
                        string link = doc.SelectLink;
                        if (link != String.Empty)
                        {
                            if (File.Exists(link))
                            {
                                XmlNode XMLDocID = xmlDoc.CreateElement("DOCID");
                                AddAttribute(xmlDoc, XMLDocID, "ID", doc.Doc.Id.ToString(), false);
                                XMLDocID.InnerText = link;
                                XMLDocIDs.AppendChild(XMLDocID);
                            }
                        }
                    }
                }
                openXMLlist.AppendChild(XMLDocIDs);

                xmlDoc.AppendChild(openXMLlist);
                // The file is written first, and then the same InnerXml, declaration included,
                // goes into tlsParams keyed by the file id.
                xmlDoc.Save(_xmlname);
                //Запись в класс tlsParams
                tlsParams.UpdateParam(file.Id.ToString(), xmlDoc.InnerXml);
            }
        }

        /// <summary>
        /// Загрузка значений из xml файла.
        /// </summary>
        public void LoadXML(kiCommonType.ALLFileInfoItem file)
        {
            // A non-empty cached value overwrites the XML file on disk, so the cache wins over any
            // older file contents.
            string _str = kiCommonType.tlsParams.GetValue(file.Id.ToString());
            string _xmlname = file.GetDocDir(true) + "\\" + file.Id.ToString() + "_XML.xml";
            //Проверка кеша.
            if (_str != String.Empty)
            {
                // The text is written in code page 1251 so that the encoding matches the
                // declaration SaveXML put in the XML.
                StreamWriter writer = new StreamWriter(_xmlname, false, Encoding.GetEncoding(1251));
                writer.WriteLine(_str);
                writer.Close();
            }

            if (File.Exists(_xmlname))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(_xmlname);

                #region Файлы планов
                XmlNodeList datageo = xmlDoc.GetElementsByTagName("DataGEO");

                // The plan picker is changed only when at least one DataGEO exists; empty entries
                // are skipped. For links "a" and "b", tbLink shows "a; b; " and _links becomes
                // ["a", "b"].
                if (datageo.Count > 0)
                {
                    List<string> lstusListGraf1 = new List<string>();
                    string str1 = String.Empty;
                    foreach (XmlNode docid in datageo)
                    {
                        string link = docid.InnerText;
                        if (link != string.Empty)
                        {
                            lstusListGraf1.Add(link);
                            str1 = str1 + link + "; ";
                        }
                    }
                    this.usListGraf1.tbLink.Text = str1; 
                    this.usListGraf1._links = lstusListGraf1.ToArray();
                }
                #endregion

                #region doc 1
                // Each DOCID sets SelectLink on every control whose Doc.Id text equals the ID
                // attribute; an ID with no matching control is ignored.
                datageo = xmlDoc.GetElementsByTagName("DOCID");
                if (datageo.Count > 0)
                {
                    foreach (XmlNode docid in datageo)
                    {
                        string sid = docid.Attributes["ID"].Value;
                        foreach (usListDocMulti doc in lstDoc)
                        {
                            if (doc.Doc != null)
                            {
                                if (doc.Doc.Id.ToString() == sid)
                                { doc.SelectLink = docid.InnerText; }
                            }
                        }
                    }
                }
                #endregion

                xmlDoc = null;
            }
        }

        /// <summary>
        /// Создание атрибута хмл.
        /// </summary>
        public void AddAttribute(XmlDocument xmlFile, XmlNode xn, string name, string value, bool notnull)
        {
            // With notnull true, an empty value adds no attribute; with false, as SaveXML passes,
            // the attribute is always added, even when empty.
            if (notnull & value == String.Empty) return;
            XmlAttribute xatr = xn.Attributes.Append(xmlFile.CreateAttribute(name));
            xatr.Value = value;
        }

        public void InitChange(bool visible)
        {
        }

        public void InitDoc(string Title, recArrayCODE Dict, string _defaultcode)
        {
        }

        public void InitTarget(string Title, recArrayCODE Dict, string _defaultcode)
        {

        }

        public void InitWay(string Title, recArrayCODE Dict, string _defaultcode)
        {
        }
        /// <summary>
        /// Корректировка документов дела в соответствии с пунктами договора.
        /// </summary>
        /// <param name="arrDoc"></param>
        public void InitDocList(ALLDocInfoItem[] arrDoc)
        {
            // Only documents with doInMPlan or doInclude get a usListDocMulti control, which is
            // added to panelDoc and docked to the top.
            lstDoc.Clear();
            List<usListDocMulti> usList = new List<usListDocMulti>();
            usList.Clear();

            foreach (ALLDocInfoItem doc in arrDoc)
            {
                if (doc.doInMPlan || doc.doInclude)
                {
                    usListDocMulti usl = new usListDocMulti();
                    panelDoc.Controls.Add(usl);
                    usl.Dock = DockStyle.Top;

                    usList.Add(usl);
                    // _file is passed to each control as it stands at the time of the call.
                    usl.Init(doc.doDocName,             //title
                        new dictAllDocument(),
                        doc.doPages,                    //pages
                        doc.doDocImagePath, //pathDoc
                        doc,                            //Doc
                        doc.dpDocTypeCODE,              //_defaultcode
                        false,
                        this._file);
                }
            }

            // lstDoc is filled only after every control has been created and initialised.
            foreach (usListDocMulti usl in usList)
            {
                lstDoc.Add(usl);
            }

        }

        /// <summary>
        /// Cписок документов "подготовленные" для дела, это значит, что выраны файлы для дела и есть результатирующий файл.
        /// </summary>
        public List<usListDocMulti> SelectListDoc { get { return lstDoc; } }

        private void frmRubric_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Both branches set Cancel to false, so closing is never blocked, whatever the
            // DialogResult.
            if (this.DialogResult == DialogResult.OK)
                e.Cancel = false;
            else
            {
                e.Cancel = false;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Without a plan selection, a message is shown and the dialog stays open. Otherwise
            // the picks are saved, and setting DialogResult to OK closes the modal dialog.
            if (this.usListGraf1.SelectLink != null)
            {
                this.SaveXML(_file);
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("Необходимо выбрать файл плана границ");
            }
        }
    }
}
