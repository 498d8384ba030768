/*
 * Dialog that collects attachment files and delivery details for an application. Callers fill its
 * sections through the Init methods, the user picks files and a delivery option, and OK checks the
 * contour drawing and the office address before the chosen paths are saved. Those paths go as XML
 * both to a file in the document directory and under the file id in tlsParams, and LoadXML reads
 * them back into the same sections. LoadXML can only restore document links into rows that are
 * already in lstDoc, so InitDocList must run before it. Callers then read the results through the
 * Select properties, which respect each section's tick box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using alvaVel;
using xmlControl;
using kiCommonType;


namespace xmlTP7
{
	/// <summary>
	/// A modal dialog: btnOk_Click is the only code here that sets DialogResult.OK, and it does so
	/// only after validation and SaveXML; button1 carries DialogResult.Cancel.
	/// </summary>
	public class frmRubric7 : Form
	{
		/// <summary>
		/// The ZipOnly setting is read here and written back in FormClosing.
		/// </summary>
		public frmRubric7(ALLFileInfoItem file)
		{
			// Stored before anything else, so btnOk_Click has a file type to check even if
			// InitGraf is never called.
			this._file = file;
			this.InitializeComponent();
			// Must exist before InitDocList, SaveXML, LoadXML or SelectListDoc touch it.
			this.lstDoc = new List<usListDocMulti>();
			// Setting the index raises SelectedIndexChanged, which makes tbOrgGet visible for
			// index 0.
			this.cbWayDelivery.SelectedIndex = 0;
			// Starts empty, so OK is refused while delivery option 0 is selected until an address
			// is typed.
			this.tbOrgGet.Text = string.Empty;
			// Any stored value other than exactly "true", including an empty one, leaves the box
			// unticked.
			this.cbZip.Checked = AllParamXML.GetConfigParam("ZipOnly") == "true";
		}

		public void InitChange(bool visible)
		{
			// Passes an empty default code, so no entry is given as the default; visible only
			// controls whether the section is shown.
			this.usListChange.Init("Изменения", new dictCur_Change(), "");
			this.usListChange.Visible = visible;
		}

		/// <summary>
		/// Sections hidden here for file types 6 and 12 are also the ones btnOk_Click stops
		/// requiring a contour drawing for.
		/// </summary>
		public void InitGraf(ALLObjectInfoItem obj)
		{
			this.usListGrafGeo.Init("Схема геодезических построений", true, true, false, false, false, obj.FileParent);
			this.usListGrafSxm.Init("Схема расположения на участке", true, true, false, false, false, obj.FileParent);
			bool hasContour = false;
			if (obj.FileParent.flType == ALLFileType.ftBuilding)
			{
                hasContour = true;
				this.usListGrafPlan.Init("Чертеж контура", hasContour, true, false, false, false, obj.FileParent);
			}
			else
			{
                hasContour = true;
				this.usListGrafPlan.Init("Чертеж контура", hasContour, true, false, false, false, obj.FileParent);
			}
            // Of these five sections, only usRVZip passes true in the fourth flag position.
            this.usRVZip.Init("ТП для разрешения на ввод (zip)", false, true, false, true, false, obj.FileParent);
			this.usListTP.Init("Технический план", false, true, false, false, false, obj.FileParent);
			// Replaces the file passed to the constructor; SaveXML and the OK check use this one.
			this._file = obj.FileParent;
			if (obj.FileParent.flType == ALLFileType.ftFlat)
			{
				this.usListGrafGeo.Visible = false;
				this.usListGrafSxm.Visible = false;
				this.usListGrafPlan.Visible = false;
				this.usListGrafPlan.cbUse.Checked = false;
			}
			// Unlike the ftFlat case, this type keeps the layout scheme section visible.
			if (obj.FileParent.flType == ((ALLFileType) 12))
			{
				this.usListGrafGeo.Visible = false;
				this.usListGrafPlan.Visible = false;
				this.usListGrafPlan.cbUse.Checked = false;
			}
			// Runs after both type checks, so the contour section ends up ticked for every file
			// type, including the ones whose section was just hidden.
			this.usListGrafPlan.cbUse.Checked = true;
		}

		public void InitDoc(string Title, recArrayCODE Dict, string _defaultcode)
		{
			// InitDoc, InitTarget and InitWay forward their arguments unchanged to one usListCls
			// section each.
			this.usListDoc.Init(Title, Dict, _defaultcode);
		}

		public void InitTarget(string Title, recArrayCODE Dict, string _defaultcode)
		{
			this.usListTarget.Init(Title, Dict, _defaultcode);
		}

		public void InitWay(string Title, recArrayCODE Dict, string _defaultcode)
		{
			this.usListWay.Init(Title, Dict, _defaultcode);
		}

		/// <summary>
		/// Rebuilds lstDoc. When tp is set, the hidden technical plan entry goes in first and the
		/// included documents follow in input order.
		/// </summary>
		public void InitDocList(ALLDocInfoItem[] arrDoc, bool tp)
		{
			// Only the list is cleared; rows from an earlier call stay in panelDoc.Controls and
			// new rows are added beside them.
			this.lstDoc.Clear();
			// Visible rows are gathered here first so that the technical plan row, created after
			// them, can still be placed ahead of them in lstDoc.
			List<usListDocMulti> list = new List<usListDocMulti>();
			list.Clear();
			foreach (ALLDocInfoItem doc in arrDoc)
			{
				// Only documents marked for the plan or for inclusion get a row.
				if (doc.doInMPlan || doc.doInclude)
				{
					usListDocMulti item = new usListDocMulti();
					this.panelDoc.Controls.Add(item);
					item.Dock = DockStyle.Top;
					list.Add(item);
					string docCODE = doc.dpDocTypeCODE;
                    // Both subtype codes are shown under the common code 558206000000.
                    if (docCODE == "558206010000" || docCODE == "558206020000") docCODE = "558206000000";
                    // The document is passed to the row so that SaveXML and LoadXML can pair a
                    // saved path with it by id; the page count and image path also come from the
                    // document.
                    item.Init(doc.dpFillDocName, new dictAllDocument(), doc.doPages, doc.doDocImagePath, doc, docCODE, false, this._file);
				}
			}
			if (tp)
			{
				usListDocMulti usListDocMulti = new usListDocMulti();
				this.panelDoc.Controls.Add(usListDocMulti);
				usListDocMulti.Dock = DockStyle.Top;
				usListDocMulti.Visible = false;
				this.lstDoc.Add(usListDocMulti);
				// Fixed entry: one page, no image path, no document and code 558211010000, so it
				// cannot be matched by id when saving or loading.
				usListDocMulti.Init("Технический план", new dictAllDocument(), 1, "", null, "558211010000", true, this._file);
			}
			foreach (usListDocMulti obj in list)
			{
				this.lstDoc.Add(obj);
			}
		}

		/// <summary>
		/// The Select* properties return an empty array or empty string when their section is
		/// unticked.
		/// </summary>
		public string[] SelectGrafGeo
		{
			get
			{
				// Each Select property checks the section's SelectUse first, so a path that is
				// filled in but unticked is not returned.
				if (this.usListGrafGeo.SelectUse)
				{
					return this.usListGrafGeo.SelectLinks;
				}
				return new string[0];
			}
		}

		public string[] SelectGrafSxm
		{
			get
			{
				if (this.usListGrafSxm.SelectUse)
				{
					return this.usListGrafSxm.SelectLinks;
				}
				return new string[0];
			}
		}

		/// <summary>
		/// Returns one link from the contour section; SelectGrafPlans below returns all of that
		/// section's links.
		/// </summary>
		public string SelectGrafPlan
		{
			get
			{
				if (this.usListGrafPlan.SelectUse)
				{
					return this.usListGrafPlan.SelectLink;
				}
				return string.Empty;
			}
		}

		public string[] SelectGrafPlans
		{
			get
			{
				if (this.usListGrafPlan.SelectUse)
				{
					return this.usListGrafPlan.SelectLinks;
				}
				return new string[0];
			}
		}

		public string SelectRVZip
		{
			get
			{
				if (this.usRVZip.SelectUse)
				{
					return this.usRVZip.SelectLink;
				}
				return string.Empty;
			}
		}

		public string SelectTPList
		{
			get
			{
				if (this.usListTP.SelectUse)
				{
					return this.usListTP.SelectLink;
				}
				return string.Empty;
			}
		}

		/// <summary>
		/// cbMetod sits in panel3, which InitializeComponent hides, so this value is only seen if a
		/// caller shows that panel.
		/// </summary>
		public string MetodZU
		{
			get
			{
				return this.cbMetod.Text;
			}
			set
			{
				this.cbMetod.Text = value;
			}
		}

		public recRecordCODE SelectItemDoc
		{
			get
			{
				return this.usListDoc.SelectItem;
			}
		}

		public recRecordCODE SelectItemTarget
		{
			get
			{
				return this.usListTarget.SelectItem;
			}
		}

		/// <summary>
		/// Returns the live list, not a copy, so changes made by a caller also change what SaveXML
		/// writes.
		/// </summary>
		public List<usListDocMulti> SelectListDoc
		{
			get
			{
				return this.lstDoc;
			}
		}

		public recRecordCODE SelectItemChange
		{
			get
			{
				return this.usListChange.SelectItem;
			}
		}

		/// <summary>
		/// e.Cancel is left false whatever the dialog result, so closing is never blocked here.
		/// </summary>
		private void frmRubric_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Saved on every close, including cancel, so the checkbox state persists either way.
			AllParamXML.SetConfigParam("ZipOnly", this.cbZip.Checked ? "true" : "false");
			if (this.DialogResult != DialogResult.OK)
			{
				e.Cancel = false;
			}
			else
			{
				e.Cancel = false;
			}
		}

		/// <summary>
		/// Hides the delivery panel and the three usListCls sections; VisibleRec shows the same
		/// four again.
		/// </summary>
		public void NoVisibleRec()
		{
			this.panel1.Visible = false;
			this.usListDoc.Visible = false;
			this.usListTarget.Visible = false;
			this.usListChange.Visible = false;
		}

		public void VisibleRec()
		{
			this.panel1.Visible = true;
			this.usListDoc.Visible = true;
			this.usListTarget.Visible = true;
			this.usListChange.Visible = true;
		}

		/// <summary>
		/// Element names written here must match the names LoadXML searches for. The same XML is
		/// stored both as a file and under the file id in tlsParams.
		/// </summary>
		public void SaveXML(ALLFileInfoItem file)
		{
			// If the directory check fails, neither the file nor the parameter is written.
			if (ALLDocInfoItem.CheckDirectoryAuto(file.GetDocDir(true)))
			{
				// Example: with id 42 the path is the document directory followed by
				// "\42_XML.xml"; LoadXML builds the same path.
				string filename = file.GetDocDir(true) + "\\" + file.Id.ToString() + "_XML.xml";
				XmlDocument xmlDocument = new XmlDocument();
				// XmlDocument.Save encodes the output to match this declaration, so the file on
				// disk is in windows-1251.
				xmlDocument.AppendChild(xmlDocument.CreateXmlDeclaration("1.0", "windows-1251", null));
				XmlNode xmlNode = xmlDocument.CreateElement("OpenXMLList");
				XmlNode xmlNode2 = xmlDocument.CreateElement("DataGEOs");
				// Reads SelectLinks directly rather than through SelectGrafGeo, so links are saved
				// even when the section is unticked.
				string[] selectLinks = this.usListGrafGeo.SelectLinks;
				for (int i = 0; i < selectLinks.Length; i++)
				{
					string item = selectLinks[i];
					if (item != string.Empty)
					{
						// Paths that are empty or no longer exist on disk are dropped, so a
						// deleted file disappears from the saved list.
						if (File.Exists(item))
						{
							XmlNode xmlNode3 = xmlDocument.CreateElement("DataGEO");
							xmlNode3.InnerText = item;
							xmlNode2.AppendChild(xmlNode3);
						}
					}
				}
				xmlNode.AppendChild(xmlNode2);
				XmlNode xmlNode4 = xmlDocument.CreateElement("DataDispositions");
				// The layout and contour sections follow the same pattern as the geo section: each
				// existing path becomes one child element.
				selectLinks = this.usListGrafSxm.SelectLinks;
				for (int i = 0; i < selectLinks.Length; i++)
				{
					string item2 = selectLinks[i];
					if (item2 != string.Empty)
					{
						if (File.Exists(item2))
						{
							XmlNode xmlNode3 = xmlDocument.CreateElement("DataDisposition");
							xmlNode3.InnerText = item2;
							xmlNode4.AppendChild(xmlNode3);
						}
					}
				}
				xmlNode.AppendChild(xmlNode4);
				XmlNode xmlNode5 = xmlDocument.CreateElement("DataDiagrams");
				selectLinks = this.usListGrafPlan.SelectLinks;
				for (int i = 0; i < selectLinks.Length; i++)
				{
					string item3 = selectLinks[i];
					if (item3 != string.Empty)
					{
						if (File.Exists(item3))
						{
							XmlNode xmlNode3 = xmlDocument.CreateElement("DataDiagram");
							xmlNode3.InnerText = item3;
							xmlNode5.AppendChild(xmlNode3);
						}
					}
				}
				xmlNode.AppendChild(xmlNode5);
				XmlNode xmlNode6 = xmlDocument.CreateElement("DataSurveys");
				// Single-link sections add at most one child each, but their empty wrapper element
				// is still written.
				string selectLink = this.usRVZip.SelectLink;
				if (selectLink != string.Empty)
				{
					if (File.Exists(selectLink))
					{
						XmlNode xmlNode3 = xmlDocument.CreateElement("DataSurvey");
						xmlNode3.InnerText = selectLink;
						xmlNode6.AppendChild(xmlNode3);
					}
				}
				xmlNode.AppendChild(xmlNode6);
				XmlNode xmlNode7 = xmlDocument.CreateElement("ListTPs");
				string selectLink2 = this.usListTP.SelectLink;
				if (selectLink2 != string.Empty)
				{
					if (File.Exists(selectLink2))
					{
						XmlNode xmlNode3 = xmlDocument.CreateElement("ListTP");
						xmlNode3.InnerText = selectLink2;
						xmlNode7.AppendChild(xmlNode3);
					}
				}
				xmlNode.AppendChild(xmlNode7);
				XmlNode xmlNode8 = xmlDocument.CreateElement("DOCIDs");
				foreach (usListDocMulti usListDocMulti in this.lstDoc)
				{
					// Only entries with a Doc are saved; the hidden technical plan entry added by
					// InitDocList is skipped.
					if (usListDocMulti.Doc != null)
					{
						string selectLink3 = usListDocMulti.SelectLink;
						if (selectLink3 != string.Empty)
						{
							if (File.Exists(selectLink3))
							{
								XmlNode xmlNode3 = xmlDocument.CreateElement("DOCID");
								// notnull is false, so the ID attribute is always written, even
								// when its value is empty.
								this.AddAttribute(xmlDocument, xmlNode3, "ID", usListDocMulti.Doc.Id.ToString(), false);
								xmlNode3.InnerText = selectLink3;
								xmlNode8.AppendChild(xmlNode3);
							}
						}
					}
				}
				xmlNode.AppendChild(xmlNode8);
				// The root is appended after the declaration, which keeps the declaration as the
				// first node.
				xmlDocument.AppendChild(xmlNode);
				xmlDocument.Save(filename);
				// Keeps the stored copy in step with the file, because LoadXML prefers the stored
				// copy.
				tlsParams.UpdateParam(file.Id.ToString(), xmlDocument.InnerXml);
			}
		}

		/// <summary>
		/// Restores the previous selections. A value stored under the file id takes precedence: it
		/// overwrites the XML file on disk before that file is read, so the file only matters when
		/// no stored value exists.
		/// </summary>
		public void LoadXML(ALLFileInfoItem file)
		{
			// Any non-empty stored value is taken as the saved list and written out over the file.
			string val = tlsParams.GetValue(file.Id.ToString());
			string filename = file.GetDocDir(true) + "\\" + file.Id.ToString() + "_XML.xml";
			if (val != string.Empty)
			{
				// Written in code page 1251 to match the windows-1251 declaration that SaveXML
				// puts at the top of the document.
				StreamWriter streamWriter = new StreamWriter(filename, false, Encoding.GetEncoding(1251));
				// The file is overwritten, not appended to, and the line break added by WriteLine
				// is ignored by the XML parser.
				streamWriter.WriteLine(val);
				streamWriter.Close();
			}
			if (File.Exists(filename))
			{
				XmlDocument xmlDocument = new XmlDocument();
				// No external entities or DTDs are resolved while parsing the saved list.
				xmlDocument.XmlResolver = null;
				// A malformed file makes Load throw here, and none of the sections below is
				// restored.
				xmlDocument.Load(filename);
				// GetElementsByTagName searches the whole document, so restoring depends only on
				// element names and not on the wrapper elements SaveXML writes.
				XmlNodeList elementsByTagName = xmlDocument.GetElementsByTagName("DataGEO");
				if (elementsByTagName.Count > 0)
				{
					List<string> list = new List<string>();
					List<string> geoPaths = new List<string>();
					string geoLinks = string.Empty;
					foreach (object element in elementsByTagName)
					{
						string innerText = ((XmlNode)element).InnerText;
						if (innerText != string.Empty)
						{
							list.Add(innerText);
							geoPaths.Add(innerText);
							geoLinks = geoLinks + innerText + ";";
						}
					}
					// Multiple paths are joined with ';' and the trailing separator is dropped.
					// For example, "a.dxf" and "b.dxf" become "a.dxf;b.dxf".
					this.usListGrafGeo.tbLink.Text = geoLinks.TrimEnd(new char[]
					{
						';'
					});
					// links keeps the separate paths while tbLink shows them joined, so both must
					// be set together.
					this.usListGrafGeo.links = geoPaths.ToArray();
					if (geoLinks != string.Empty)
					{
						// The section is ticked only when at least one non-empty path was
						// restored.
						this.usListGrafGeo.cbUse.Checked = true;
					}
				}
				// Restored values are not checked for existence, unlike SaveXML, so a path to a
				// file deleted since saving still reappears.
				elementsByTagName = xmlDocument.GetElementsByTagName("ListTP");
				if (elementsByTagName.Count > 0)
				{
					List<string> list3 = new List<string>();
					string tpLink = string.Empty;
					foreach (object element in elementsByTagName)
					{
						string str = ((XmlNode)element).InnerText;
						if (str != string.Empty)
						{
							list3.Add(str);
							// Only one path is shown, so when several ListTP elements exist the
							// last non-empty one wins.
							tpLink = str;
						}
					}
					this.usListTP.tbLink.Text = tpLink;
					if (tpLink != string.Empty)
					{
						this.usListTP.cbUse.Checked = true;
					}
				}
				elementsByTagName = xmlDocument.GetElementsByTagName("DataDisposition");
				if (elementsByTagName.Count > 0)
				{
					List<string> list4 = new List<string>();
					List<string> dispositionPaths = new List<string>();
					string dispositionLinks = string.Empty;
					foreach (object element in elementsByTagName)
					{
						string innerText2 = ((XmlNode)element).InnerText;
						if (innerText2 != string.Empty)
						{
							list4.Add(innerText2);
							dispositionPaths.Add(innerText2);
							dispositionLinks = dispositionLinks + innerText2 + ";";
						}
					}
					this.usListGrafSxm.tbLink.Text = dispositionLinks.TrimEnd(new char[]
					{
						';'
					});
					// Follows the geo section's pattern for the layout scheme.
					this.usListGrafSxm.links = dispositionPaths.ToArray();
					if (dispositionLinks != string.Empty)
					{
						this.usListGrafSxm.cbUse.Checked = true;
					}
				}
				elementsByTagName = xmlDocument.GetElementsByTagName("DataDiagram");
				if (elementsByTagName.Count > 0)
				{
					List<string> list6 = new List<string>();
					List<string> diagramPaths = new List<string>();
					string diagramLinks = string.Empty;
					foreach (object element in elementsByTagName)
					{
						string innerText3 = ((XmlNode)element).InnerText;
						if (innerText3 != string.Empty)
						{
							list6.Add(innerText3);
							diagramPaths.Add(innerText3);
							diagramLinks = diagramLinks + innerText3 + ";";
						}
					}
					this.usListGrafPlan.tbLink.Text = diagramLinks.TrimEnd(new char[]
					{
						';'
					});
					// Follows the geo section's pattern for the contour drawing.
					this.usListGrafPlan.links = diagramPaths.ToArray();
					if (diagramLinks != string.Empty)
					{
						this.usListGrafPlan.cbUse.Checked = true;
					}
				}
				elementsByTagName = xmlDocument.GetElementsByTagName("DataSurvey");
				if (elementsByTagName.Count > 0)
				{
					List<string> list8 = new List<string>();
					string surveyLink = string.Empty;
					foreach (object element in elementsByTagName)
					{
						string innerText4 = ((XmlNode)element).InnerText;
						if (innerText4 != string.Empty)
						{
							list8.Add(innerText4);
							// As with ListTP, the last non-empty DataSurvey entry wins.
							surveyLink = innerText4;
						}
					}
					this.usRVZip.tbLink.Text = surveyLink;
					if (surveyLink != string.Empty)
					{
						this.usRVZip.cbUse.Checked = true;
					}
				}
				elementsByTagName = xmlDocument.GetElementsByTagName("DOCID");
				if (elementsByTagName.Count > 0)
				{
					foreach (object element in elementsByTagName)
					{
						XmlNode xmlNode = (XmlNode)element;
						// Every DOCID written by SaveXML carries an ID attribute, and this lookup
						// relies on it.
						string value = xmlNode.Attributes["ID"].Value;
						foreach (usListDocMulti usListDocMulti in this.lstDoc)
						{
							if (usListDocMulti.Doc != null)
							{
								// Matches by document id, so entries whose document is no longer
								// in lstDoc are ignored. The hidden technical plan entry has no
								// Doc and is never restored.
								if (usListDocMulti.Doc.Id.ToString() == value)
								{
									// If several DOCID elements carry the same ID, the path from
									// the last of them is the one kept.
									usListDocMulti.SelectLink = xmlNode.InnerText;
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// When notnull is true, an empty value is skipped; when it is false, an empty attribute is
		/// still written.
		/// </summary>
		public void AddAttribute(XmlDocument xmlFile, XmlNode xn, string name, string value, bool notnull)
		{
			// Example: notnull true with value "" skips the attribute, notnull true with "5"
			// writes it, and notnull false always writes it.
			if (!(notnull & (value == string.Empty)))
			{
				XmlAttribute xmlAttribute = xn.Attributes.Append(xmlFile.CreateAttribute(name));
				xmlAttribute.Value = value;
			}
		}

		/// <summary>
		/// Returns an empty string when the key is absent.
		/// </summary>
		public string GetConfigVal(string name)
		{
			string result = string.Empty;
			// Opens the executable's configuration on every call, so a value saved by SetConfigVal
			// is read back on the next call.
			Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
			if (configuration.AppSettings.Settings[name] != null)
			{
				result = configuration.AppSettings.Settings[name].Value;
			}
			return result;
		}

		/// <summary>
		/// Adds the key if it is missing. Any exception while opening or saving the configuration
		/// is swallowed, so a failed write leaves the old value without notice.
		/// </summary>
		public void SetConfigVal(string name, string val)
		{
			try
			{
				Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
				if (configuration.AppSettings.Settings[name] != null)
				{
					configuration.AppSettings.Settings[name].Value = val;
				}
				else
				{
					configuration.AppSettings.Settings.Add(name, val);
				}
				// Modified mode writes only the settings that were changed.
				configuration.Save(ConfigurationSaveMode.Modified);
			}
			catch {}
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			// A contour drawing is required unless the file type is 6 or 12.
			if (!(this.usListGrafPlan.SelectLink.Length <= 0 && this._file.flType != ALLFileType.ftFlat && this._file.flType != ((ALLFileType) 12)))
			{
				// The office address is required only while tbOrgGet is visible, which is delivery
				// option 0.
				if (this.tbOrgGet.Visible && this.tbOrgGet.Text == string.Empty)
				{
					MessageBox.Show("Отсутствует адрес офиса получения документов");
				}
				else
				{
					// Saving happens before DialogResult is set, so the list is on disk when the
					// dialog closes with OK.
					this.SaveXML(this._file);
					// Setting DialogResult closes the modal form, which raises FormClosing and
					// saves the ZipOnly setting.
					this.DialogResult = DialogResult.OK;
				}
			}
			else
			{
				// Reached when no contour path is set and the file type requires one; the dialog
				// stays open.
				MessageBox.Show("Укажите файл содержащий чертеж контура");
			}
		}

		private void cbWayDelivery_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index 0 is the first entry, collection in person at the office, the only option that
			// needs an office address.
			this.tbOrgGet.Visible = (this.cbWayDelivery.SelectedIndex == 0);
		}

		protected override void Dispose(bool disposing)
		{
			// components is never assigned in this form, so in practice only base.Dispose runs.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Top-docked controls stack in reverse order of being added, so panel1, added last, is at
		/// the top and panelDoc fills the space left over. The Tag values on the graphic sections
		/// are not read by SaveXML or LoadXML, which use their own literal element names.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnOk = new Button();
			this.panelDoc = new Panel();
			this.panel2 = new Panel();
			this.cbZip = new CheckBox();
			this.cbTargetKR = new CheckBox();
			this.button1 = new Button();
			this.panel1 = new Panel();
			this.tbOrgGet = new TextBox();
			this.label1 = new Label();
			this.cbWayDelivery = new ComboBox();
			this.usRVZip = new usListGraf7();
			this.usListGrafPlan = new usListGraf7();
			this.usListGrafSxm = new usListGraf7();
			this.usListGrafGeo = new usListGraf7();
			this.usListChange = new usListCls();
			this.usListTarget = new usListCls();
			this.usListDoc = new usListCls();
			this.usListTP = new usListGraf7();
			this.usListWay = new usListCls();
			this.panel3 = new Panel();
			this.cbMetod = new ComboBox();
			this.label2 = new Label();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel3.SuspendLayout();
			base.SuspendLayout();
			this.btnOk.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.btnOk.Location = new Point(625, 4);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new Size(75, 23);
			this.btnOk.TabIndex = 3;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += this.btnOk_Click;
			this.panelDoc.AutoScroll = true;
			this.panelDoc.Dock = DockStyle.Fill;
			this.panelDoc.Location = new Point(0, 281);
			this.panelDoc.Name = "panelDoc";
			this.panelDoc.Size = new Size(784, 149);
			this.panelDoc.TabIndex = 4;
			this.panel2.Controls.Add(this.cbZip);
			this.panel2.Controls.Add(this.cbTargetKR);
			this.panel2.Controls.Add(this.button1);
			this.panel2.Controls.Add(this.btnOk);
			this.panel2.Dock = DockStyle.Bottom;
			this.panel2.Location = new Point(0, 430);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(784, 30);
			this.panel2.TabIndex = 5;
			this.cbZip.AutoSize = true;
			this.cbZip.Location = new Point(246, 6);
			this.cbZip.Name = "cbZip";
			this.cbZip.Size = new Size(168, 17);
			this.cbZip.TabIndex = 8;
			this.cbZip.Text = "Оставлять только Zip-архив";
			this.cbZip.UseVisualStyleBackColor = true;
			this.cbTargetKR.AutoSize = true;
			this.cbTargetKR.Location = new Point(6, 6);
			this.cbTargetKR.Name = "cbTargetKR";
			this.cbTargetKR.Size = new Size(204, 17);
			this.cbTargetKR.TabIndex = 5;
			this.cbTargetKR.Text = "Выводить цель кадастровых работ";
			this.cbTargetKR.UseVisualStyleBackColor = true;
			this.cbTargetKR.Visible = false;
			this.button1.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.button1.DialogResult = DialogResult.Cancel;
			this.button1.Location = new Point(706, 4);
			this.button1.Name = "button1";
			this.button1.Size = new Size(75, 23);
			this.button1.TabIndex = 4;
			this.button1.Text = "Отмена";
			this.button1.UseVisualStyleBackColor = true;
			this.panel1.Controls.Add(this.tbOrgGet);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.cbWayDelivery);
			this.panel1.Dock = DockStyle.Top;
			this.panel1.Location = new Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(784, 34);
			this.panel1.TabIndex = 8;
			this.tbOrgGet.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.tbOrgGet.Location = new Point(409, 7);
			this.tbOrgGet.Name = "tbOrgGet";
			this.tbOrgGet.Size = new Size(372, 20);
			this.tbOrgGet.TabIndex = 10;
			this.label1.AutoSize = true;
			this.label1.Location = new Point(3, 10);
			this.label1.Name = "label1";
			this.label1.Size = new Size(99, 13);
			this.label1.TabIndex = 9;
			this.label1.Text = "Способ получения";
			this.cbWayDelivery.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbWayDelivery.FormattingEnabled = true;
			this.cbWayDelivery.Items.AddRange(new object[]
			{
				"Лично в офисе",
				"Почтовым отправлением",
				"По адресу электронной почты",
				"В персональном разделе заявителя на официальном сайте"
			});
			this.cbWayDelivery.Location = new Point(121, 7);
			this.cbWayDelivery.Name = "cbWayDelivery";
			this.cbWayDelivery.Size = new Size(282, 21);
			this.cbWayDelivery.TabIndex = 0;
			this.cbWayDelivery.SelectedIndexChanged += this.cbWayDelivery_SelectedIndexChanged;
			this.usRVZip.Dock = DockStyle.Top;
			this.usRVZip.Location = new Point(0, 178);
			this.usRVZip.Name = "usRVZip";
			this.usRVZip.Padding = new Padding(7, 0, 3, 0);
			this.usRVZip.Size = new Size(784, 21);
			this.usRVZip.TabIndex = 13;
			this.usRVZip.Tag = "DataAgreement";
			this.usListGrafPlan.Dock = DockStyle.Top;
			this.usListGrafPlan.Location = new Point(0, 157);
			this.usListGrafPlan.Name = "usListGrafPlan";
			this.usListGrafPlan.Padding = new Padding(7, 0, 3, 0);
			this.usListGrafPlan.Size = new Size(784, 21);
			this.usListGrafPlan.TabIndex = 11;
			this.usListGrafPlan.Tag = "DataDiagram";
			this.usListGrafSxm.Dock = DockStyle.Top;
			this.usListGrafSxm.Location = new Point(0, 136);
			this.usListGrafSxm.Name = "usListGrafSxm";
			this.usListGrafSxm.Padding = new Padding(7, 0, 3, 0);
			this.usListGrafSxm.Size = new Size(784, 21);
			this.usListGrafSxm.TabIndex = 10;
			this.usListGrafSxm.Tag = "DataDisposition";
			this.usListGrafGeo.Dock = DockStyle.Top;
			this.usListGrafGeo.Location = new Point(0, 115);
			this.usListGrafGeo.Name = "usListGrafGeo";
			this.usListGrafGeo.Padding = new Padding(7, 0, 3, 0);
			this.usListGrafGeo.Size = new Size(784, 21);
			this.usListGrafGeo.TabIndex = 9;
			this.usListGrafGeo.Tag = "DataGEO";
			this.usListChange.Dock = DockStyle.Top;
			this.usListChange.Location = new Point(0, 88);
			this.usListChange.Name = "usListChange";
			this.usListChange.Size = new Size(784, 27);
			this.usListChange.TabIndex = 6;
			this.usListTarget.Dock = DockStyle.Top;
			this.usListTarget.Location = new Point(0, 61);
			this.usListTarget.Name = "usListTarget";
			this.usListTarget.Size = new Size(784, 27);
			this.usListTarget.TabIndex = 2;
			this.usListDoc.Dock = DockStyle.Top;
			this.usListDoc.Location = new Point(0, 34);
			this.usListDoc.Name = "usListDoc";
			this.usListDoc.Size = new Size(784, 27);
			this.usListDoc.TabIndex = 1;
			this.usListTP.Dock = DockStyle.Top;
			this.usListTP.Location = new Point(0, 199);
			this.usListTP.Name = "usListTP";
			this.usListTP.Padding = new Padding(7, 0, 3, 0);
			this.usListTP.Size = new Size(784, 21);
			this.usListTP.TabIndex = 16;
			this.usListTP.Tag = "DataTitul";
			this.usListTP.Visible = false;
			this.usListWay.Dock = DockStyle.Top;
			this.usListWay.Location = new Point(0, 220);
			this.usListWay.Name = "usListWay";
			this.usListWay.Size = new Size(784, 27);
			this.usListWay.TabIndex = 18;
			this.usListWay.Visible = false;
			this.panel3.Controls.Add(this.cbMetod);
			this.panel3.Controls.Add(this.label2);
			this.panel3.Dock = DockStyle.Top;
			this.panel3.Location = new Point(0, 247);
			this.panel3.Name = "panel3";
			this.panel3.Size = new Size(784, 34);
			this.panel3.TabIndex = 19;
			this.panel3.Visible = false;
			this.cbMetod.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbMetod.FormattingEnabled = true;
			this.cbMetod.Items.AddRange(new object[]
			{
				"Раздел",
				"Выдел",
				"Иное",
				"-"
			});
			this.cbMetod.Location = new Point(121, 7);
			this.cbMetod.Name = "cbMetod";
			this.cbMetod.Size = new Size(660, 21);
			this.cbMetod.TabIndex = 1;
			this.label2.AutoSize = true;
			this.label2.Location = new Point(3, 10);
			this.label2.Name = "label2";
			this.label2.Size = new Size(108, 13);
			this.label2.TabIndex = 0;
			this.label2.Text = "Метод образования";
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(784, 460);
			base.Controls.Add(this.panelDoc);
			base.Controls.Add(this.panel3);
			base.Controls.Add(this.usListWay);
			base.Controls.Add(this.usListTP);
			base.Controls.Add(this.usRVZip);
			base.Controls.Add(this.usListGrafPlan);
			base.Controls.Add(this.usListGrafSxm);
			base.Controls.Add(this.usListGrafGeo);
			base.Controls.Add(this.usListChange);
			base.Controls.Add(this.panel2);
			base.Controls.Add(this.usListTarget);
			base.Controls.Add(this.usListDoc);
			base.Controls.Add(this.panel1);
			base.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			base.Name = "frmRubric6";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Заявление";
			base.FormClosing += this.frmRubric_FormClosing;
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Document rows in the order InitDocList builds them, with the hidden technical plan row
		/// first when requested; SaveXML and LoadXML walk this list, not panelDoc.
		/// </summary>
		private List<usListDocMulti> lstDoc;

		private usListCls usListDoc;

		private usListCls usListTarget;

		private Button btnOk;

		private Panel panelDoc;

		private Panel panel2;

		/// <summary>
		/// Hidden by InitializeComponent and not read anywhere in this form.
		/// </summary>
		public CheckBox cbTargetKR;

		private usListCls usListChange;

		/// <summary>
		/// The four graphic sections are public so callers can reach their cbUse, tbLink and links
		/// directly, as LoadXML does.
		/// </summary>
		public usListGraf7 usListGrafGeo;

		public usListGraf7 usListGrafSxm;

		public usListGraf7 usListGrafPlan;

		private Button button1;

		private Panel panel1;

		private Label label1;

		public ComboBox cbWayDelivery;

		public TextBox tbOrgGet;

		public usListGraf7 usRVZip;

		public usListGraf7 usListTP;

		private usListCls usListWay;

		private Panel panel3;

		public ComboBox cbMetod;

		private Label label2;

		/// <summary>
		/// Starts null; btnOk_Click reads its flType, so a file must come from the constructor or
		/// from InitGraf.
		/// </summary>
		private ALLFileInfoItem _file = null;

		private IContainer components = null;
		public CheckBox cbZip;
	}
}
