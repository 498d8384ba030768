/*
 * Builds a zipped XML package describing newly formed land parcels, and also offers static helpers
 * that split a '\r'-separated address record into display text or separate fields. The constructor
 * stores the parcel records. SavePackageNew takes the forming method, the declaration document and
 * the coordinate system name from the first record, and writes one NewParcel element per record.
 * For each record it shows a modal form, then asks for PDF files, saves the XML and the PDFs into
 * a fresh folder and zips them. Finally it runs a validation form on the result. Attributes are
 * written through the AddAttribute helper inherited from BaseXMLACT.
 */
#pragma warning disable 108

using System;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using kiCommonType;
using aldeLia;

using System.IO;
using Ionic.Zip;


namespace xmlSxema
{
    // Экспорт схемы расположения
    public class XMLOutSXEMA:BaseXMLACT
	{
		/// <summary>
		/// A new GUID per instance, exposed through PackageGUID; the package files are named with a
		/// separate GUID drawn inside SavePackageNew.
		/// </summary>
		Guid packageGUID;
		Guid coordSysGUID;
		/// <summary>
		/// Parcel records to export; SavePackageNew reads element 0 for package-wide values, so the
		/// array must hold at least one record.
		/// </summary>
		ALLObjectInfoItem[] sxmObjects;
		/// <summary>
		/// Treats the address as value/type pairs at even/odd indices. With Note set, pairs 0 and 2
		/// are written value first, e.g. "Moscow", "obl" gives "Moscow obl.", and later pairs type
		/// first, e.g. "Town", "g" gives "g. Town"; the pieces are joined with ", ".
		/// </summary>
		public static string GetAddressView(string address, bool Note)
		{
			if (address == null) return String.Empty;

			Char p = '.';

			string newstr = string.Empty;
			string del = string.Empty;

			string[] temp = address.Split('\r');
			if (Note)
			{
				// The bound Length - 1 keeps temp_idx + 1 in range; an unpaired trailing part is
				// never read, and pairs whose value is blank are skipped.
				for (int temp_idx = 0; temp_idx < temp.Length - 1; temp_idx += 2)
				{
					if (temp[temp_idx].Trim().Length > 0)
						if (temp_idx <= 2)
						{
							newstr = newstr + del + temp[temp_idx] + " " + (temp[temp_idx + 1].Trim().Length > 0 ? temp[temp_idx + 1] + p : String.Empty);
							del = ", ";
						}
						else
						{
							newstr = newstr + del + (temp[temp_idx + 1].Trim().Length > 0 ? temp[temp_idx + 1] + p : String.Empty) + " " + temp[temp_idx];
							del = ", ";
						}
				}
			}
			else
			{
				// Without Note, reading starts at index 18, where the else branch always applies,
				// so each even part from there on is written alone without its type.
				for (int temp_idx = 18; temp_idx < temp.Length - 1; temp_idx += 2)
				{
					if (temp[temp_idx].Trim().Length > 0)
						if (temp_idx <= 2)
						{
							newstr = newstr + del + temp[temp_idx] + " " + (temp[temp_idx + 1].Trim().Length > 0 ? temp[temp_idx + 1] + p : String.Empty);
							del = ", ";
						}
						else
						{
							newstr = newstr + del + temp[temp_idx];
							del = ", ";
						}
				}
			}
			return newstr;
		}
		/// <summary>
		/// Splits the address into fixed slots: pair 0 subject, 2 raion, 4 gorod, 6 np, 8 street,
		/// 10 dom, 12 korp, 14 stroen, 16 kv, and part 18 inoe. Subject and raion are written value
		/// then type with a dot; the other slots are written type then value.
		/// </summary>
		public static void GetAddressView(string address,
			out string subject, out string raion, out string gorod, out string np,
			out string street, out string dom, out string korp,
			out string stroen, out string kv, out string inoe)
		{
			// Every out parameter is given a value before any return, so early exits leave empty
			// strings.
			inoe = kv = stroen = korp = dom = street = np = gorod = raion = subject = string.Empty;
			if (address == null)
			{
				inoe = kv = stroen = korp = dom = np = gorod = raion = subject = String.Empty;
				return;
			}

			Char p = '.';

			string del = string.Empty;
			string newstr = string.Empty;

			string[] temp = address.Split('\r');
			// Fewer than 19 parts returns with all fields empty rather than filling some of them.
			if (temp.Length < 19) return;
			int i = 0;
				// del is still empty here, so each field gets just its formatted pair; the
				// trailing assignment moves i to the next pair.
				if (temp[i].Trim().Length > 0) subject = subject + del + temp[i] + " " + (temp[i + 1].Trim().Length > 0 ? temp[i + 1] + p : String.Empty); i = 2;
				if (temp[i].Trim().Length > 0) raion = raion + del + temp[i] + " " + (temp[i + 1].Trim().Length > 0 ? temp[i + 1] + p : String.Empty); i = 4;
				if (temp[i].Trim().Length > 0) gorod = gorod + del + (temp[i + 1].Trim().Length > 0 ? temp[i + 1] + p : String.Empty) + " " + temp[i]; i = 6;
				if (temp[i].Trim().Length > 0) np = np + del + (temp[i + 1].Trim().Length > 0 ? temp[i + 1] + p : String.Empty) + " " + temp[i]; i = 8;
				if (temp[i].Trim().Length > 0) street = street + del + (temp[i + 1].Trim().Length > 0 ? temp[i + 1] + p : String.Empty) + " " + temp[i]; i = 10;
				if (temp[i].Trim().Length > 0) dom = dom + del + (temp[i + 1].Trim().Length > 0 ? temp[i + 1] + p : String.Empty) + " " + temp[i]; i = 12;
				if (temp[i].Trim().Length > 0) korp = korp + del + (temp[i + 1].Trim().Length > 0 ? temp[i + 1] + p : String.Empty) + " " + temp[i]; i = 14;
				if (temp[i].Trim().Length > 0) stroen = stroen + del + (temp[i + 1].Trim().Length > 0 ? temp[i + 1] + p : String.Empty) + " " + temp[i]; i = 16;
				if (temp[i].Trim().Length > 0) kv = kv + del + (temp[i + 1].Trim().Length > 0 ? temp[i + 1] + p : String.Empty) + " " + temp[i];
				// Index 18 is present here, since an address with fewer than 19
				// '\r'-separated parts has already returned with empty values.
				inoe = temp[18]; //Текст: "Иное описание местоположения"

		}
		/// <summary>
		/// Returns the raw value and type of each pair separately, with no dot added. Part 20 is
		/// split on '$': field 1 holds the KLADR code with an optional ":OKATO" suffix, field 3
		/// urdist and field 4 sovvil.
		/// </summary>
		public static void GetAddressView(string address,
			out string subject, out string tsubject, out string raion, out string traion,
			out string gorod, out string tgorod, out string np, out string tnp,
			out string street, out string tstreet, out string dom, out string tdom,
			out string korp, out string tkorp, out string stroen, out string tstroen,
			out string kv, out string tkv, out string inoe, out string KLADR, out string OKATO, out string urdist, out string sovvil)
		{
			sovvil = urdist = OKATO = KLADR = inoe = kv = stroen = korp = dom = street = np = gorod = raion = subject = tkv = tstroen = tkorp = tdom = tstreet = tnp = tgorod = traion = tsubject = String.Empty;
			if (address == null)
			{
				sovvil = urdist = OKATO = KLADR = inoe = kv = stroen = korp = dom = street = np = gorod = raion = subject = tkv = tstroen = tkorp = tdom = tstreet = tnp = tgorod = traion = tsubject = String.Empty;
				return;
			}
			string del = string.Empty;
			string newstr = string.Empty;
			string[] temp = address.Split('\r');
			// The index-20 and index-18 reads need at least 21 parts; a shorter address leaves
			// every part empty.
			if (temp.Length > 20)
			{
				int i = 0;
				if (temp[i].Trim().Length > 0) { subject = temp[i]; tsubject = (temp[i + 1].Trim().Length > 0 ? temp[i + 1] : String.Empty); } i = 2;
				if (temp[i].Trim().Length > 0) { raion = temp[i]; traion = (temp[i + 1].Trim().Length > 0 ? temp[i + 1] : String.Empty); } i = 4;
				if (temp[i].Trim().Length > 0) { gorod = temp[i]; tgorod = (temp[i + 1].Trim().Length > 0 ? temp[i + 1] : String.Empty); } i = 6;
				if (temp[i].Trim().Length > 0) { np = temp[i]; tnp = (temp[i + 1].Trim().Length > 0 ? temp[i + 1] : String.Empty); } i = 8;
				if (temp[i].Trim().Length > 0) { street = temp[i]; tstreet = (temp[i + 1].Trim().Length > 0 ? temp[i + 1] : String.Empty); } i = 10;
				if (temp[i].Trim().Length > 0) { dom = temp[i]; tdom = (temp[i + 1].Trim().Length > 0 ? temp[i + 1] : String.Empty); } i = 12;
				if (temp[i].Trim().Length > 0) { korp = temp[i]; tkorp = (temp[i + 1].Trim().Length > 0 ? temp[i + 1] : String.Empty); } i = 14;
				if (temp[i].Trim().Length > 0) { stroen = temp[i]; tstroen = (temp[i + 1].Trim().Length > 0 ? temp[i + 1] : String.Empty); } i = 16;
				if (temp[i].Trim().Length > 0) { kv = temp[i]; tkv = (temp[i + 1].Trim().Length > 0 ? temp[i + 1] : String.Empty); }
				inoe = temp[18]; //Текст: "Иное описание местоположения"
				KLADR = temp[20].Split('$')[1];
				// Text before the first ':' becomes KLADR and text after it becomes OKATO; with no
				// ':' OKATO stays empty.
				string[] str = temp[20].Split('$')[1].Split(':');
				KLADR = str[0];
				OKATO = string.Empty;
				if (str.Length > 1) OKATO = str[1];
				// A 14-character code gets a '0' inserted after character 11, e.g.
				// "12345678901234" becomes "123456789010234", which then falls into the 15-or-more
				// branch below.
				if (KLADR.Length == 14) KLADR = KLADR.Substring(0, 11) + "0" + KLADR.Substring(11, 3);
				if (KLADR.Length >= 15)
				{
					// When characters 11–14 are "0000" the code is cut to 11 characters plus "00",
					// e.g. "123456789010000" becomes "1234567890100". Otherwise "00" is appended,
					// so "123456789010234" becomes "12345678901023400".
					if (KLADR.Substring(11, 4) == "0000") { KLADR = KLADR.Substring(0, 11) + "00"; if (KLADR == "0000000000000") KLADR = ""; }
					else { KLADR = KLADR + "00"; }
				}
				string[] tADR = temp[20].Split('$');
				// The length checks keep the optional '$' fields from throwing; a missing field
				// leaves urdist or sovvil empty.
				if (tADR.Length > 3) urdist = tADR[3];
				if (tADR.Length > 4) sovvil = tADR[4];
			}
		}

		/// <summary>
		/// Returns only the OKATO part of the address, using the same part-20 split as the field
		/// overload; a null address or one with 20 or fewer parts gives an empty string.
		/// </summary>
		public static string GetOKATOView(string address)
		{
			string OKATO = string.Empty;
			if (address == null) return OKATO;
			string del = string.Empty;
			string newstr = string.Empty;
			string[] temp = address.Split('\r');
			if (temp.Length > 20)
			{
				// Throws if index 20 contains no '$'.
				string[] str = temp[20].Split('$')[1].Split(':');
				if (str.Length > 1) OKATO = str[1];
			}
			return OKATO;
		}
        /// <summary>
        /// Int32.MinValue serves as the "no value" marker and becomes an empty string; any other
        /// number is written in plain decimal.
        /// </summary>
        public static string RTI(int _st)
        {
            if (_st == System.Int32.MinValue) return "";
            return _st.ToString();
        }

        /// <summary>
        /// Same as RTI, except zero becomes "0000"; other values are not padded, so 5 gives "5".
        /// </summary>
        public static string RTI4(int _st)
        {
            if (_st == System.Int32.MinValue) return "";
            if (_st == 0) return "0000";
            return _st.ToString();
        }


        /// <summary>
        /// Draws both GUIDs on every construction and keeps a reference to the caller's array.
        /// </summary>
        public XMLOutSXEMA(ALLObjectInfoItem[] _Objects)
            : base()
        {
			packageGUID = Guid.NewGuid();
			coordSysGUID = Guid.NewGuid();
            sxmObjects = _Objects;

        }

		/// <summary>
		/// Appends a Document element whose children use the Doc1 prefix and the document
		/// namespace, in the fixed order Code, Name, Series, Number, Date, IssueOrgan and
		/// AppliedFile. Date is added only when non-empty, and AppliedFile only when a link is
		/// given.
		/// </summary>
		public void AddInputData(XmlDocument doc, XmlNode parent,string Code, string Name,
				string Series, string Number, string Date, string startdate, string IssueOrgan, string Kind,
				string Original_Sheet,string link,string dest,string scale, string datecreate, string dateupdate, bool gr)
		{
			XmlNode Document = doc.CreateElement("Document");
			XmlNode tCodeDocument = doc.CreateElement("Doc1", "CodeDocument", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document/1.0.1");
			tCodeDocument.InnerText = Code;
			XmlNode tName = doc.CreateElement("Doc1", "Name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document/1.0.1");
			tName.InnerText = Name;
			XmlNode tSeries = doc.CreateElement("Doc1", "Series", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document/1.0.1");
			tSeries.InnerText = Series;
			XmlNode tNumber = doc.CreateElement("Doc1", "Number", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document/1.0.1");
			tNumber.InnerText = Number;
			XmlNode tDate = doc.CreateElement("Doc1", "Date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document/1.0.1");
			tDate.InnerText = Date;
			XmlNode tIssueOrgan = doc.CreateElement("Doc1", "IssueOrgan", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document/1.0.1");
			tIssueOrgan.InnerText = IssueOrgan;
			XmlNode tAppliedFile = doc.CreateElement("Doc1", "AppliedFile", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document/1.0.1");
			
			if (link != string.Empty)
			{
				if (File.Exists(link))
				{
					// The file name is the text after the last backslash, e.g. "C:\docs\a.pdf"
					// gives "a.pdf".
					string[] lnk = link.Split('\\');
					string fn = lnk[lnk.Length - 1];
					// A file of the same name already in dest is kept, and that name is still
					// recorded.
					if (!File.Exists(dest + "\\" + fn)) File.Copy(link, dest + "\\" + fn, true);
					AddAttribute(doc, tAppliedFile, "Name", "Requests_GZK_Realty\\" + fn, false);
					AddAttribute(doc, tAppliedFile, "Kind", "01", false);
				}
				else
				{
					MessageBox.Show("Файл " + link + "не найден", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			Document.AppendChild(tCodeDocument);
			Document.AppendChild(tName);
			Document.AppendChild(tSeries);
			Document.AppendChild(tNumber);
			if (Date != string.Empty) Document.AppendChild(tDate);
			Document.AppendChild(tIssueOrgan);
			if (link != string.Empty) Document.AppendChild(tAppliedFile);
			parent.AppendChild(Document);
		}
		
		/// <summary>
		/// Maps null, empty, a single space or a lone "\r" to "-"; any other text is returned
		/// unchanged.
		/// </summary>
		string RT(string _st)
		{
			return _st != " " && _st != null && _st != string.Empty && _st != "\r" ? _st : "-";
		}

		/// <summary>
		/// An invariant-culture number is rewritten with two decimals in the current culture, e.g.
		/// "12.345" gives "12.35". Unparseable text is returned as is, and empty text or "\r" gives
		/// "-".
		/// </summary>
		string DT(string _st)
		{
			double tempD;
			string tempStr = _st;
			if (double.TryParse(_st, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out tempD))
			{
				tempStr = tempD.ToString("0.00");
			}

			return _st != string.Empty && _st != "\r" ? tempStr : "-";
		}


		/// <summary>
		/// With checkonly set, everything is built under a new folder in the temp directory, and
		/// that folder is deleted after validation. Otherwise the output goes to Path. changeXY
		/// swaps the X and Y values written for every point.
		/// </summary>
		public void SavePackageNew(string Path,bool changeXY, bool checkonly)
		{
			bool changeXY2 = false;
			changeXY2 = changeXY;

			string newguid = Guid.NewGuid().ToString();

			string path = Path;
			if (checkonly)
			{
				path = System.IO.Path.GetTempPath() + Guid.NewGuid().ToString();
			}
			if (!Directory.Exists(path)) Directory.CreateDirectory(path);
			// The SchemaParcels_<guid> folder holds the XML and the PDFs; the zip is written
			// beside it as SchemaParcels_<guid>.zip.
			Directory.CreateDirectory(path + @"\SchemaParcels_" + newguid);

			XmlDocument doc = new XmlDocument();
			doc.AppendChild(doc.CreateXmlDeclaration("1.0", null, null));

			XmlNode MP_XML = doc.CreateElement("SchemaParcels");
			AddAttribute(doc, MP_XML, "xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance", false);

			XmlNode ActInfo = doc.CreateElement("eDocument");
			AddAttribute(doc, ActInfo, "Version", "01", false);
			AddAttribute(doc, ActInfo, "GUID", newguid, false);
			MP_XML.AppendChild(ActInfo);

			XmlNode FormingMethod = doc.CreateElement("FormingMethod");

			// Only the first record's flTargetCode picks the forming method; any code other than
			// the four listed leaves "3".
			string FM = "3";
			if (sxmObjects[0].FileParent.flTargetCode == "12") FM = "2";
			if (sxmObjects[0].FileParent.flTargetCode == "60") FM = "2";
			if (sxmObjects[0].FileParent.flTargetCode == "10") FM = "1";
			if (sxmObjects[0].FileParent.flTargetCode == "17") FM = "1";

			AddAttribute(doc, FormingMethod, "FormingMethod", FM, false);
			MP_XML.AppendChild(FormingMethod);

		

			XmlNode DocumentBG = doc.CreateElement("Document");
			
			XmlNode DocNum = doc.CreateElement("Name");
			XmlNode DocSeries = doc.CreateElement("Number");
			XmlNode Date = doc.CreateElement("Date");
			
			XmlNode IssueOrgans = doc.CreateElement("IssueOrgans");
			XmlNode IssueOrgan = doc.CreateElement("IssueOrgan");



			DocNum.InnerText = string.Empty;
			DocSeries.InnerText = string.Empty;
			// Today's date is the fallback when no document is flagged for the declaration.
			Date.InnerText = System.Convert.ToDateTime(System.DateTime.Now).ToString("yyyy-MM-dd");
			IssueOrgan.InnerText = string.Empty;

			ALLDocInfoItem[] sss = sxmObjects[0].FileParent.GetDocList();

			// Each flagged document overwrites the previous one's values, so with several flags
			// the last one in the list wins.
			foreach (ALLDocInfoItem d in sss)
			{
				if (d.doInDeclaration)
				{
					DocNum.InnerText = d.doDocName;
					DocSeries.InnerText = d.doDocNum;
					Date.InnerText = System.Convert.ToDateTime(d.doDocDate).ToString("yyyy-MM-dd");
					IssueOrgan.InnerText = d.doIssueOrgName;
				}
			}

		
			DocumentBG.AppendChild(DocNum);
			DocumentBG.AppendChild(DocSeries);
			DocumentBG.AppendChild(Date);
			IssueOrgans.AppendChild(IssueOrgan);
			
			DocumentBG.AppendChild(IssueOrgans);
			
			MP_XML.AppendChild(DocumentBG);
				

			//Добавляем блок вновь образованных участков
			XmlNode NewParcels = doc.CreateElement("NewParcels");
			foreach(ALLObjectInfoItem oioi in sxmObjects)
			{
			XmlNode NewParcel = doc.CreateElement("NewParcel");
				
				// The Definition attribute is written only when the package holds more than one
				// parcel.
				if (sxmObjects.Length > 1) AddAttribute(doc, NewParcel, "Definition", oioi.zuVellenixlNumber, false);
				XmlNode VellenixlBlock = doc.CreateElement("VellenixlBlock");
				VellenixlBlock.InnerText = oioi.zuVellenixlBlock;
				NewParcel.AppendChild(VellenixlBlock);

				XmlNode Area = doc.CreateElement("Area");
				XmlNode AreaValue = doc.CreateElement("Area");
				AreaValue.InnerText = oioi.zuSquareStr;
				Area.AppendChild(AreaValue);

				XmlNode Unit = doc.CreateElement("Unit");
				Unit.InnerText = "055";
				Area.AppendChild(Unit);



				NewParcel.AppendChild(Area);



				// With exactly one contour it is written directly as Entity_Spatial; an empty list
				// writes no geometry.
				geomContourItem[] ci = geomContourItem.GetContourList(oioi.Id, geomContourTypeObject.tocSpatialData, oioi.zuVellenixlNumber);

				// Every Entity_Spatial refers to the single coordinate system through "ID" plus
				// the package GUID, which matches the Cs_Id written below.
				if (ci.Length > 1)
				{
					XmlNode MultiParcelContour = doc.CreateElement("Contours");
					foreach (geomContourItem c in ci)
					{
						XmlNode Contour = doc.CreateElement("Contour");
						AddAttribute(doc, Contour, "Definition", c.cnNumberRecord, false);
						XmlNode EntitySpatial = doc.CreateElement("Entity_Spatial");
						AddAttribute(doc, EntitySpatial, "Ent_Sys", "ID" + newguid, false);
						c.FillEndPointContours();
						foreach (geomEasyContour ec in c.cnEasyContours)
						{
							XmlNode SpatialElement = doc.CreateElement("Spatial_Element");
							foreach (geomPointItem p in ec.PointArray)
							{
								XmlNode SpelementUnit = doc.CreateElement("Spelement_Unit");
								AddAttribute(doc, SpelementUnit, "Type_Unit", "Точка", false);
								XmlNode NewOrdinate = doc.CreateElement("NewOrdinate");
								// With the swap on, the X attribute takes pntY and Y takes pntX;
								// both are formatted with two decimals in the current culture.
								if (changeXY2)
								{
									AddAttribute(doc, NewOrdinate, "X", p.pntY.ToString("0.00"), false);
									AddAttribute(doc, NewOrdinate, "Y", p.pntX.ToString("0.00"), false);
								}
								else
								{
									AddAttribute(doc, NewOrdinate, "X", p.pntX.ToString("0.00"), false);
									AddAttribute(doc, NewOrdinate, "Y", p.pntY.ToString("0.00"), false);
								}
								SpelementUnit.AppendChild(NewOrdinate);
								SpatialElement.AppendChild(SpelementUnit);
							}
							EntitySpatial.AppendChild(SpatialElement);
						}
						Contour.AppendChild(EntitySpatial);
						MultiParcelContour.AppendChild(Contour);
					}
					NewParcel.AppendChild(MultiParcelContour);
				}
				else if (ci.Length == 1)
				{
					// A single contour is written as Entity_Spatial directly under NewParcel,
					// without a Contours wrapper.
					geomContourItem c = ci[0];
					XmlNode EntitySpatial = doc.CreateElement("Entity_Spatial");
					AddAttribute(doc, EntitySpatial, "Ent_Sys", "ID" + newguid, false);
					c.FillEndPointContours();
					foreach (geomEasyContour ec in c.cnEasyContours)
					{
						XmlNode SpatialElement = doc.CreateElement("Spatial_Element");
						foreach (geomPointItem p in ec.PointArray)
						{
							XmlNode SpelementUnit = doc.CreateElement("Spelement_Unit");
							AddAttribute(doc, SpelementUnit, "Type_Unit", "Точка", false);
							XmlNode NewOrdinate = doc.CreateElement("NewOrdinate");
							if (changeXY2)
							{
								AddAttribute(doc, NewOrdinate, "X", p.pntY.ToString("0.00"), false);
								AddAttribute(doc, NewOrdinate, "Y", p.pntX.ToString("0.00"), false);
							}
							else
							{
								AddAttribute(doc, NewOrdinate, "X", p.pntX.ToString("0.00"), false);
								AddAttribute(doc, NewOrdinate, "Y", p.pntY.ToString("0.00"), false);
							}
							SpelementUnit.AppendChild(NewOrdinate);
							SpatialElement.AppendChild(SpelementUnit);
						}
						EntitySpatial.AppendChild(SpatialElement);
					}
					NewParcel.AppendChild(EntitySpatial);
				}

				//Добавляем дополнительный блок характеристик

				XmlNode PrevVellenixlNumbers = doc.CreateElement("Prev_VellenixlNumbers");

				bool haveprevcn = false;

				AllPrevVellenixlNumber[] pcn = AllPrevVellenixlNumber.GetPrevVellenixlNumber(oioi.Id, ALLICFileType.ficfNone);
				

				foreach (AllPrevVellenixlNumber p in pcn)
				{
					// Only full four-part vellenixl numbers (block:block:block:number) are listed
					// as previous numbers.
					if (p.VellenixlNumber.Split(':').Length == 4)
					{
						XmlNode PrevVellenixlNumber = doc.CreateElement("VellenixlNumber");
						PrevVellenixlNumber.InnerText = p.VellenixlNumber;
						PrevVellenixlNumbers.AppendChild(PrevVellenixlNumber);
						haveprevcn = true;
					}
				}
				// The Prev_VellenixlNumbers element is omitted entirely when no valid numbers were
				// found.
				if (haveprevcn) NewParcel.AppendChild(PrevVellenixlNumbers);


				XmlNode Note = doc.CreateElement("Note");
				Note.InnerText = oioi.zuAddressView;
				NewParcel.AppendChild(Note);


				// Opens a modal form per parcel, pre-filled with the record's utilization text.
				// Export waits until the form closes, and its state is read however it was closed:
				// rbUse selects a Utilization element, otherwise a TerritorialZone is written.
				frmSxemaEdit fSxEdit = new frmSxemaEdit(oioi.zuUtilizationByDoc);
				fSxEdit.ShowDialog();

				if (fSxEdit.rbUse.Checked)
				{
					XmlNode Utilization = doc.CreateElement("Utilization");
					AddAttribute(doc, Utilization, "ByDoc", fSxEdit.ucUse.ucTextValue, false);
					NewParcel.AppendChild(Utilization);
				}
				else
				{
					XmlNode TerritorialZone = doc.CreateElement("TerritorialZone");
					XmlNode AccountNumber = doc.CreateElement("AccountNumber");
					AccountNumber.InnerText = fSxEdit.ucNum.ucTextValue;
					TerritorialZone.AppendChild(AccountNumber);
					XmlNode ZoneName = doc.CreateElement("NameZone");
					ZoneName.InnerText = fSxEdit.ucName.ucTextValue;
					TerritorialZone.AppendChild(ZoneName);
					NewParcel.AppendChild(TerritorialZone);
				}

			

				XmlNode Category= doc.CreateElement("Category");
				AddAttribute(doc, Category, "Category", oioi.zuCategoryCode, false);
				NewParcel.AppendChild(Category);

				NewParcels.AppendChild(NewParcel);
			}
			MP_XML.AppendChild(NewParcels);

			// One coordinate system serves all parcels and takes its name from the first record.
			XmlNode CoordSystems = doc.CreateElement("Coord_Systems");
			XmlNode CoordSystem = doc.CreateElement("Coord_System");
			AddAttribute(doc, CoordSystem, "Cs_Id", "ID" + newguid, false);
			AddAttribute(doc, CoordSystem, "Name", sxmObjects[0].zuSystemCoord, false);
			CoordSystems.AppendChild(CoordSystem);
			MP_XML.AppendChild(CoordSystems);


			// The chosen PDFs are copied as 1.pdf, 2.pdf, … in the order returned by the dialog.
			// If the dialog is cancelled, no ParcelSchema_In_Block element is written.
			OpenFileDialog fd = new OpenFileDialog();
			fd.Filter = "pdf|*.pdf";
			fd.Multiselect = true;
			fd.Title = "Выберите файл схемы расположения";

			if (fd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				XmlNode ParcelSchema = doc.CreateElement("ParcelSchema_In_Block");
				int colfile = 0;
				foreach (string fl in fd.FileNames)
				{
					colfile++;
					FileInfo fi = new FileInfo(fl);
					System.IO.File.Copy(fl, path + @"\SchemaParcels_" + newguid + @"\" + colfile.ToString() + ".pdf");

					XmlNode AppliedFile = doc.CreateElement("AppliedFile");
					AddAttribute(doc, AppliedFile, "Name", colfile.ToString() + ".pdf", false);

					ParcelSchema.AppendChild(AppliedFile);
				}
				MP_XML.AppendChild(ParcelSchema);
			}


			// The root is attached only after all of its children have been built, and is then
			// saved inside the package folder.
			doc.AppendChild(MP_XML);

			doc.Save(path + @"\SchemaParcels_" + newguid + @"\SchemaParcels_" + newguid + ".xml");

			//Сформируем пакет

			string[] xmlfl = Directory.GetFiles(path + @"\SchemaParcels_" + newguid, "*.xml");
			// The folder was created fresh for this GUID, so it holds only the XML and the copied
			// PDFs.
			string[] pdfs = Directory.GetFiles(path + @"\SchemaParcels_" + newguid, "*.pdf");

			try
			{

				// Entries go to the archive root, with names encoded using code page 866.
				using (ZipFile zip = new ZipFile(Encoding.GetEncoding(866)))
				{
					foreach (string fl in xmlfl)
					{
						ZipEntry e = zip.AddFile(fl, "");
					}
					foreach (string fl in pdfs)
					{
						ZipEntry e = zip.AddFile(fl, "");
					}
					zip.Comment = "";
					zip.Save(path + @"\SchemaParcels_" + newguid + ".zip");
				}
			}
			catch (System.Exception ex1)
			{
				// A failure to build the archive is logged and thrown on, so no check form and no
				// completion message follow it.
				System.Console.Error.WriteLine("exception: " + ex1);
				throw;
			}



			kiCommonType.frmCheckXML tfrm = new frmCheckXML();
			// The form receives the folder, the zip, the XML and the schema path under the startup
			// folder. Its button handler is invoked directly so validation runs before the form is
			// shown.
			tfrm.Init(path + @"\SchemaParcels_" + newguid, path + @"\SchemaParcels_" + newguid + ".zip", path + @"\SchemaParcels_" + newguid + @"\SchemaParcels_" + newguid + ".xml", Application.StartupPath + @"\XMLShemas\16_SchemaParcels_V02\SchemaParcels.xsd", checkonly);
			tfrm.button1_Click(null, null);
			tfrm.ShowDialog();

			MessageBox.Show("Формирование пакета завершено.", "Внимание", MessageBoxButtons.OK);
			if (checkonly)
			{
				// In check-only mode the whole temporary path is removed, so the package exists
				// only while the check form is open.
				if (Directory.Exists(path)) Directory.Delete(path, true);
			}

		}

		


		public Guid PackageGUID
		{
			get { return packageGUID; }
		}
		public Guid CoordSysGUID
		{
			get { return coordSysGUID; }
		}


	}

	/// <summary>
	/// Supplies the AddAttribute helper and Node/Doc slots that derived exporters can set and read.
	/// </summary>
	public class BaseXMLACT
	{
		private XmlNode _node;
		private XmlDocument _doc;

		public BaseXMLACT()
		{
		}

		protected void AddAttribute(XmlDocument xmlFile, XmlNode xn, string name, string value, bool notnull = false)
		{
			// With notnull set, an empty value adds no attribute; every call in XMLOutSXEMA passes
			// false, so the attribute is always written there.
			if (notnull & value == string.Empty) return;
			XmlAttribute xa = xn.Attributes.Append(xmlFile.CreateAttribute(name));
			xa.Value = value;
		}
		
		
		public XmlNode Node
		{
			set { _node = value; }
			get { return _node; }
		}
		public XmlDocument Doc
		{
			set { _doc = value; }
			get { return _doc; }
		}

	}
}
