/*
 * Builds a technical-plan package: a folder holding one XML file plus attached files, which is
 * then signed and zipped. The XML covers a building, flat, construction or unfinished object.
 * SavePackage creates a folder named after the package GUID, collects the user's choices through
 * two dialogs and stores the method code and graphic paths in fields. It then calls SaveGKU, which
 * writes the XML and copies documents, schemes and plan images into the folder. Outside check-only
 * mode it signs the files through clsSigner and zips them with DotNetZip. SaveGKU reads MetodZU
 * from the field rather than a parameter, so the field must be set first. Element 0 of the object
 * array decides the object type and supplies the file, project and coordinate system for every
 * section.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using kiCommonType;
using System.IO;
using ellaLix;
using Ionic.Zip;

namespace xmlTP
{
    /// <summary>
    /// Derives from BaseXML; AddAttribute is not declared here, so each call to it resolves to that
    /// base chain.
    /// </summary>
    public class XMLOKS3 : BaseXML
    {
        /// <summary>
        /// Created once per instance and used as the TP GUID attribute and in the folder, XML and
        /// ZIP names, so calling SavePackage twice on one instance reuses the same names.
        /// </summary>
        private Guid packageGUID;

        /// <summary>
        /// Generated once per instance; the same string goes to every element builder and to the
        /// coordinate system node, so references between them agree.
        /// </summary>
        private Guid coordSysGUID;

        /// <summary>
        /// Every section reads arrObj[0] without a length check, so the array must hold at least
        /// one object; the reference is kept as passed, not copied.
        /// </summary>
        private ALLObjectInfoItem[] arrObj;

        /// <summary>
        /// Created by SavePackage and holds the user's picks: selected documents with their links,
        /// graphic files, the ZIP archive, the title list and the zip checkbox.
        /// </summary>
        public xmlTP7.frmRubric7 frm;

        private bool _changeXY = false;

        /// <summary>
        /// Filled by SavePackage from the first selected file on the form, or left empty, before
        /// being passed to SaveGKU.
        /// </summary>
        public string GrafGeo = string.Empty;

        public string GrafSxm = string.Empty;

        /// <summary>
        /// Stays null until SavePackage copies the form's plan selection into it.
        /// </summary>
        public string[] GrafPlan = null;

        /// <summary>
        /// Holds the code that dictMetod returns for the method value chosen on the form; SaveGKU
        /// passes it to the package builders.
        /// </summary>
        public string MetodZU = string.Empty;

        #region Методы класса

        /// <summary>
        /// Возвращает адрес, определенный на уровнях представления
        /// </summary>
        /// <param name="address">Адрес типа ПредставлениеАдреса</param>
        public static void GetAddressView(string address, out string subject, out string tsubject, 
            out string raion, out string traion, out string gorod, out string tgorod,
            out string np, out string tnp, out string street, out string tstreet, 
            out string dom, out string tdom, out string korp, out string tkorp, out string kv, out string tkv)
        {
            // Every output starts empty, so any level missing from the input stays empty; the
            // value and its type sit in pairs at indices 0/1, 2/3 and so on up to 14/15.
            subject = tsubject = raion = traion = gorod = tgorod = np = tnp = street = tstreet = dom = tdom = korp = tkorp = kv = tkv = String.Empty;
            // A null address leaves all sixteen outputs empty.
            if (address == null)
            {
                subject = tsubject = raion = traion = gorod = tgorod = np = tnp = street = tstreet = dom = tdom = korp = tkorp = kv = tkv = String.Empty;
            }
            else
            { 
            string stFull = String.Empty, stPart = String.Empty;
                // Only '\r' separates parts, so in a "\r\n" string each later part keeps a leading
                // '\n'; Trim hides it in the emptiness tests, but the stored value keeps it.
                string[] strIndex = address.Split('\r');
                // Short lists are padded to 16 so that index 15 is always valid; for example
                // "A\rB\rC" gives 3 parts plus 13 empty strings, while lists longer than 16 keep
                // their extra parts and ignore them.
                if (strIndex.Length > 1 && strIndex.Length < 16) strIndex = strIndex.Concat(Enumerable.Repeat(string.Empty, 16 - strIndex.Length)).ToArray();
                // A string with no '\r' splits into a single part and sets nothing, even when it
                // holds text.
                if (strIndex.Length > 1)
                {
                    // A level is filled only when its value part is not blank, and its type part
                    // is copied only when that is not blank either; a blank value at index 4
                    // leaves gorod and tgorod empty even if index 5 has text.
                    if(strIndex[0].Trim().Length>0)
                    {
                        subject = strIndex[0];
                        tsubject = (strIndex[0 + 1].Trim().Length > 0) ? strIndex[0 + 1] : string.Empty;
                    }
                    if (strIndex[2].Trim().Length > 0)
                    {
                        raion = strIndex[2];
                        traion = (strIndex[2 + 1].Trim().Length > 0) ? strIndex[2 + 1] : string.Empty;
                    }
                    if (strIndex[4].Trim().Length > 0)
                    {
                        gorod = strIndex[4];
                        tgorod = (strIndex[4 + 1].Trim().Length > 0) ? strIndex[4 + 1] : string.Empty;
                    }
                    if (strIndex[6].Trim().Length > 0)
                    {
                        np = strIndex[6];
                        tnp = (strIndex[6 + 1].Trim().Length > 0) ? strIndex[6 + 1] : string.Empty;
                    }
                    if (strIndex[8].Trim().Length > 0)
                    {
                        street = strIndex[8];
                        tstreet = (strIndex[8 + 1].Trim().Length > 0) ? strIndex[8 + 1] : string.Empty;
                    }
                    if (strIndex[10].Trim().Length > 0)
                    {
                        dom = strIndex[10];
                        tdom = (strIndex[10 + 1].Trim().Length > 0) ? strIndex[10 + 1] : string.Empty;
                    }
                    if (strIndex[12].Trim().Length > 0)
                    {
                        korp = strIndex[12];
                        tkorp = (strIndex[12 + 1].Trim().Length > 0) ? strIndex[12 + 1] : string.Empty;
                    }
                    if (strIndex[14].Trim().Length > 0)
                    {
                        // The last pair reads index 15, which exists because of the padding above.
                        kv = strIndex[14];
                        tkv = (strIndex[14 + 1].Trim().Length > 0) ? strIndex[14 + 1] : string.Empty;
                    }
                }
            }
            
        }

        /// <summary>
        /// int.MinValue serves as the "no value" marker and becomes an empty string; any other
        /// number is written in the current culture, so -5 gives "-5".
        /// </summary>
        public static string RTI(int _st)
        {
            if (_st == int.MinValue) return ""; else return _st.ToString();
        }

        /// <summary>
        /// Shares the int.MinValue marker but writes zero as "0000"; other values get no padding,
        /// so 7 gives "7", not "0007".
        /// </summary>
        public static string RTI4(int _st)
        {
            if (_st == int.MinValue) return ""; else if (_st == 0) return "0000"; else return _st.ToString();
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        public XMLOKS3(ALLObjectInfoItem[] arrObj)
        {
            // Пакет
            packageGUID = Guid.NewGuid();

            // Система координат
            coordSysGUID = Guid.NewGuid();
            // Keeps the caller's array reference, so later changes to its elements are seen by
            // SaveGKU.
            this.arrObj = arrObj;
        }

        /// <summary>
        /// Exact string match against a fixed set of target codes; null or a padded form such as "
        /// 1" gives false. In SavePackage, true selects the "nwh" folder prefix and the first of
        /// each pair of default codes, and false marks the package as a change.
        /// </summary>
        public static bool NewOrExist(string op)
        {
            if (op == "1" || op == "4" || op == "7" || op == "9" || op == "21" || op == "22" || op == "23" || op == "24"
             || op == "29" || op == "602" || op == "31" || op == "32" || op == "33" || op == "34" || op == "603"
             || op == "71" || op == "72" || op == "41" || op == "42" || op == "43" || op == "44" || op == "604"
             || op == "51" || op == "52" || op == "53" || op == "54" || op == "605"
             || op == "401" || op == "402" || op == "403" || op == "404") return true; else return false;
        }

        /// <summary>
        /// Appends one Document element under parent and copies the attached file into dest. The
        /// children are created first and appended later in a fixed order, so that order does not
        /// depend on which values are empty.
        /// </summary>
        public void AddInputData(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number,
             string Date, string startdate, string IssueOrgan, string Kind, string Original_Sheet, string link,
             string dest, string scale, string datecreate, string dateupdate, bool gr, long docid, ALLDocInfoItem docum)
        {
            XmlNode el = doc.CreateElement("Document");

            XmlNode nCodeDoc = doc.CreateElement("CodeDocument");
            nCodeDoc.InnerText = Code;

            XmlNode nName = doc.CreateElement("Name");
            nName.InnerText = Name;

            XmlNode nSer = doc.CreateElement("Series");
            nSer.InnerText = Series;

            XmlNode nNum = doc.CreateElement("Number");
            nNum.InnerText = Number;

            XmlNode nDate = doc.CreateElement("Date");
            nDate.InnerText = Date;

            XmlNode nIssOrg = doc.CreateElement("IssueOrgan");
            nIssOrg.InnerText = IssueOrgan;

            // Created even without a link; if a link is given but its file is missing, the element
            // is still appended below, with no attributes.
            XmlNode nAppl = doc.CreateElement("AppliedFilePDF");
            if (link != String.Empty)
            {
                // Если файл есть
                if (File.Exists(link))
                {
                    // The file name is the text after the last backslash and the extension is the
                    // text after its last dot; for link "C:\d\plan.v2.pdf" and docid 42, the first
                    // guess is "pfile42.pdf".
                    string[] tmpArr = link.Split('\\');
                    string[] tmpArrExt = tmpArr[tmpArr.Length - 1].Split('.');
                    string _fName = "pfile" + docid.ToString() + "." + tmpArrExt[tmpArrExt.Length - 1];
                    // With doECP set, the file is renamed to pfile<docid>.<ext>. Without it, the
                    // original name is kept, and only a file with the same name but different
                    // bytes in dest forces a prefix, giving "42_plan.pdf"; identical content
                    // reuses the file already there.
                    if (!docum.doECP)
                    {
                        _fName = tmpArr[tmpArr.Length - 1];
                        if (File.Exists(dest + "\\" + _fName) && !File.ReadAllBytes(dest + "\\" + _fName).SequenceEqual(File.ReadAllBytes(link))) _fName = docid.ToString() + "_" + _fName;
                        // A detached signature next to the source is copied under the chosen name
                        // only when doECP is off and dest has none yet.
                        if (File.Exists(link + ".sig"))
                        {
                            if(!File.Exists(dest + "\\" + _fName + ".sig")) File.Copy(link + ".sig", dest + "\\" + _fName + ".sig", true);
                        }
                    }
                    // An existing file in the package folder is never overwritten; a different
                    // file of the same name took the docid prefix above.
                    if (!File.Exists(dest + "\\" + _fName)) File.Copy(link, dest + "\\" + _fName, true);

                    // The Name attribute is relative to the package root, so it stays valid once
                    // the folder is zipped.
                    AddAttribute(doc, nAppl, "Kind", "01", false);
                    AddAttribute(doc, nAppl, "Name", "Requests_GZK_Realty\\" + _fName, false);
                }
                else
                {
                    // A missing source file shows a message and is not treated as an error, so the
                    // package continues without the file.
                    System.Windows.Forms.MessageBox.Show("Файл " + link + "не найден", "Ошибка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            
            el.AppendChild(nCodeDoc);
            el.AppendChild(nName);
            el.AppendChild(nSer);
            el.AppendChild(nNum);
            // Date is the only text element left out when empty; the others are written even as
            // empty strings.
            if(Date!=String.Empty) el.AppendChild(nDate);
            el.AppendChild(nIssOrg);
            if (link != String.Empty) el.AppendChild(nAppl);

            if (gr)
            {
                XmlNode xGrafMap = doc.CreateElement("AdditionalMap");

                XmlNode xScale = doc.CreateElement("Scale");
                xScale.InnerText = scale;
                XmlNode xDateA = doc.CreateElement("DateMap");
                xDateA.InnerText = datecreate;
                XmlNode xDateB = doc.CreateElement("DateUpdate");
                xDateB.InnerText = dateupdate;
                // AdditionalMap appears only when scale or datecreate is set; a document with only
                // an update date gets no map element, and that date is dropped.
                bool cr = false;
                if (scale != String.Empty)
                {
                    xGrafMap.AppendChild(xScale);
                    cr = true;
                }
                if (datecreate != String.Empty)
                {
                    xGrafMap.AppendChild(xDateA);
                    cr = true;
                }
                if (dateupdate != String.Empty) xGrafMap.AppendChild(xDateB);
                if(cr) el.AppendChild(xGrafMap);
            }
            parent.AppendChild(el);
        }

        /// <summary>
        /// Appends one numbered AppliedFiles entry and reports whether it did; the caller uses the
        /// result to decide whether Appendix is written at all.
        /// </summary>
        public bool AddInputDataAppendix(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number,
            string Date, string startdate, string IssueOrgan, string Kind, string Original_Sheet, string link,
            string dest, string scale, string datecreate, string dateupdate, bool gr, long docid, ALLDocInfoItem docum)
        { 
            bool Rec = false;
            // The number comes from the entries already under parent, so appended entries are
            // numbered 1, 2, 3 in call order; with two present, the next gets 3.
            int num = parent.ChildNodes.Count + 1;
            XmlNode el = doc.CreateElement("AppliedFiles");

            XmlNode nNumApp = doc.CreateElement("NumberAppendix");
            nNumApp.InnerText =num.ToString();

            XmlNode nNameApp = doc.CreateElement("NameAppendix");
            nNameApp.InnerText = Name;

            el.AppendChild(nNumApp);
            el.AppendChild(nNameApp);

            // AppliedFile is added only when the source exists; a missing file shows a message,
            // but the entry with its number and name is still appended and true is returned.
            XmlNode nAppl = doc.CreateElement("AppliedFile");

            if (link != String.Empty)
            {
                if (File.Exists(link))
                { 
                    string[] tmpArr = link.Split('\\');
                    string[] tmpArrExt = tmpArr[tmpArr.Length - 1].Split('.');
                    string _fName = "pfile" + docid.ToString() + "." + tmpArrExt[tmpArrExt.Length - 1];
                    // Same file-naming rules as AddInputData: with doECP set the name becomes
                    // pfile<docid>.<ext>, and otherwise the original name is kept or takes a docid
                    // prefix when the content differs.
                    if (!docum.doECP)
                    {
                        _fName = tmpArr[tmpArr.Length - 1];
                        if (File.Exists(dest + "\\" + _fName) && !File.ReadAllBytes(dest + "\\" + _fName).SequenceEqual(File.ReadAllBytes(link))) _fName = docid.ToString() + "_" + _fName;
                        if (File.Exists(link + ".sig"))
                        {
                            if (!File.Exists(dest + "\\" + _fName + ".sig")) File.Copy(link + ".sig", dest + "\\" + _fName + ".sig", true);
                        }
                    }
                    if (!File.Exists(dest + "\\" + _fName)) File.Copy(link, dest + "\\" + _fName, true);

                    AddAttribute(doc, nAppl, "Kind", "01", false);
                    AddAttribute(doc, nAppl, "Name", "Requests_GZK_Realty\\" + _fName, false);
                    el.AppendChild(nAppl);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Файл " + link + "не найден", "Ошибка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }

            // The entry is appended whenever a link is given, whether or not the file was found,
            // so an empty link is the only case that returns false.
            if (link != String.Empty)
            { 
                parent.AppendChild(el);
                Rec = true; 
            }
            return Rec;
        }

        /// <summary>
        /// Replaces null, empty, a single space or a lone "\r" with "-"; other whitespace such as
        /// two spaces passes through unchanged.
        /// </summary>
        private string RT(string _st)
        {
            return (_st != " " && _st != null & _st != String.Empty & _st != "\r") ? _st : "-";
        }

        /// <summary>
        /// Text that parses under the invariant culture is rewritten with two decimals, so "12.5"
        /// becomes "12.50". ToString uses the current culture, which is why callers replace commas
        /// with dots afterwards. Text that does not parse is returned as given, and empty or "\r"
        /// becomes "-".
        /// </summary>
        private string DT(string _st)
        {
            double drslt;
            string _tmp = _st;
            if (double.TryParse(_st, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out drslt))
            { 
                _tmp = drslt.ToString("0.00");
            }
            return (_st != String.Empty & _st != "\r") ? _tmp : "-";
        }

        /// <summary>
        /// Picks the plural form when multi is set, otherwise the singular one.
        /// </summary>
        public string GetEnd(bool multi, string sone, string smulti)
        {
            if (multi) return smulti; else return sone;
        }

        /// <summary>
        /// Сформировать файл XML
        /// </summary>
        /// <param name="filename">Имя файла</param>
        public void SaveGKU(string filename,itUserItem ki, bool changeXY, DateTime enddate, string fn, string GrafGeo, string GrafSxm, string[] GrafPlan,
            xmlTP7.frmRubric7 frm, string dest, bool sro)
        {
            // Records the user's statistic before any XML is built, so it is counted even if a
            // later step throws.
            soltaRix.objSUBJECT_MELLETO.AddNowStatistic((long)ki.Id, 0, 1, 0, 0, 0, 0);

            Dictionary<string, string> dictSettingsRecord = SetupParams.GetParamsDict();

            XmlDocument xmlDoc = new XmlDocument();

            XmlNode xmlDecl;
            // XmlDocument.Save honours this declaration, so the file is written as UTF-8.
            xmlDecl = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            xmlDoc.AppendChild(xmlDecl);

            // The root carries the package GUID passed in as fn, the same value that names the XML
            // file at the end.
            XmlNode nTP = xmlDoc.CreateElement("TP");
            AddAttribute(xmlDoc, nTP, "GUID", fn, false);
            AddAttribute(xmlDoc, nTP, "Version", "03", false);
            AddAttribute(xmlDoc, nTP, "NameSoftware", "Личный кабинет КИЮ", false);
            AddAttribute(xmlDoc, nTP, "VersionSoftware", xmlMP.clsVersion.strVersion, false);
            AddAttribute(xmlDoc, nTP, "xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance", false);
            XmlNode num = null;
            XmlNode nnum = null;
            // The file type of the first object picks the type element and its builder: Building,
            // Flat and Constructions are matched, and any other type becomes Uncompleted. Builders
            // that copy files receive the Requests_GZK_Realty folder; the Uncompleted builder does
            // not.
            if (arrObj[0].FileParent.flType == (ALLFileType)usFileType.Building)
            {
                num = xmlDoc.CreateElement("Building");
                nnum = new ePackageBuilding(xmlDoc, arrObj, CoordSysGUID.ToString(), changeXY, MetodZU, filename + "\\Requests_GZK_Realty").Node;
            }
            else if (arrObj[0].FileParent.flType == (ALLFileType)usFileType.Flat)
            {
                num = xmlDoc.CreateElement("Flat");
                // The flat builder takes the folder before MetodZU, the reverse of the building
                // and construction builders.
                nnum = new ePackageFlat(xmlDoc, arrObj, CoordSysGUID.ToString(), changeXY, filename + "\\Requests_GZK_Realty",MetodZU).Node;
            }
            else if (arrObj[0].FileParent.flType == (ALLFileType)usFileType.Constructions)
            {
                num = xmlDoc.CreateElement("Construction");
                nnum = new ePackageConstruction(xmlDoc, arrObj, CoordSysGUID.ToString(), changeXY, MetodZU, filename + "\\Requests_GZK_Realty").Node;
            }
            else
            {
                num = xmlDoc.CreateElement("Uncompleted");
                nnum = new ePackageUnderConstruction(xmlDoc, arrObj, CoordSysGUID.ToString(), changeXY, MetodZU).Node;
            }

            num.AppendChild(nnum);

            XmlNode xLoad = xmlDoc.CreateElement("GeneralVellenixlWorks");
            // The work date is written as yyyy-MM-dd from enddate; the contractor block is built
            // from the user and the user's parent subject.
            AddAttribute(xmlDoc, xLoad, "DateVellenixl", enddate.ToString("yyyy-MM-dd"), false);
            XmlNode cad_item = new eContractor5(xmlDoc, true, ki.LastName, ki.Name, ki.PatName, ki.Attestat, ki.Telefon, ki.Email, ki.Adres, ki.ParentSubject.urShortName, ki.ParentSubject.GetAdressView(), enddate).Node;
            
            xLoad.AppendChild(cad_item);

            XmlNode xReason = xmlDoc.CreateElement("Reason");
            xReason.InnerText = AllFileTarget.GetFileTarget(arrObj[0].FileParent.Id).Text_Target;
            xLoad.AppendChild(xReason);

            XmlNode xClientData = xmlDoc.CreateElement("Clients");

            XmlNode xClient = null;

            // Customer type 1 is built from the customer id alone. Any other type is built from
            // the customer's name, INN, OGRN and country, with the flag set only for type 4.
            if (arrObj[0].FileParent.dpFileCustomerType == 1)
            {
                xClient = new eClient5(xmlDoc, arrObj[0].FileParent.flCustomerId).Node;
            }
            else
            {
                bool ct = ((arrObj[0].FileParent.dpFileCustomerType == 4) ? true : false);
                xClient = new eClient5(xmlDoc, arrObj[0].FileParent.dpFileCustomer, ct, itSubjectItem.GetSubject(arrObj[0].FileParent.flCustomerId).urINN, itSubjectItem.GetSubject(arrObj[0].FileParent.flCustomerId).urOGRN, itSubjectItem.GetSubject(arrObj[0].FileParent.flCustomerId).urCountry).Node;
            }
            xClientData.AppendChild(xClient);

            // Each subject linked to the file becomes another client, using the same type-1 and
            // type-4 rule as the main customer.
            ALLLinkFileSubject[] subj = ALLLinkFileSubject.GetList(arrObj[0].FileParent);

            if (subj.Length>0)
            { 
                foreach(ALLLinkFileSubject lnk in subj)
                {
                    itSubjectItem sbj = lnk.Subject;
                    if (sbj.nTypeSubject==1)
                    {
                        xClient = new eClient5(xmlDoc, sbj.nSubjectID).Node;
                    }
                    else
                    {
                        bool ct = ((sbj.nTypeSubject == 4) ? true : false);
                        xClient = new eClient5(xmlDoc, sbj.urFullName, ct, sbj.urINN, sbj.urOGRN, sbj.urCountry).Node;
                    }
                    xClientData.AppendChild(xClient);
                }
            }

            xLoad.AppendChild(xClientData);

            num.AppendChild(xLoad);

            // The coordinate system node is always built but is added only for objects that are
            // not flats.
            XmlNode nCoord = new eCoord_Systems5(xmlDoc, coordSysGUID.ToString(), arrObj[0].zuSystemCoord, "", arrObj).Node;
            if (arrObj[0].FileParent.flType != (ALLFileType)usFileType.Flat) num.AppendChild(nCoord);

            XmlNode nInputData = xmlDoc.CreateElement("InputData");

            XmlNode xDocuments = xmlDoc.CreateElement("Documents");

            // Only documents marked for inclusion are written. Each is matched by Id against the
            // form's selected rows, and every matching row with SelectUse writes its own Document,
            // so a document chosen in two rows appears twice.
            ALLDocInfoItem[] docs = arrObj[0].FileParent.GetDocList();

            foreach(ALLDocInfoItem docum in docs)
            {
                if (docum.doInclude)
                {
                    // Empty or null name, series and number become the placeholder "б/н", and an
                    // empty issuing organ becomes "н/н".
                    string name = docum.doDocName; if (name == String.Empty || name == null) name = "б/н";
                    string ser = docum.doDocSeries; if (ser == String.Empty || ser == null) ser = "б/н";
                    string num_d = docum.doDocNum; if (num_d == String.Empty || num_d == null) num_d = "б/н";
                    string iss = docum.doIssueOrgName; if (iss == String.Empty || iss == null) iss = "н/н";
                    string dat = String.Empty;
                    // DateTime.MinValue marks an unset date and maps to an empty string, which
                    // AddInputData then leaves out.
                    if (docum.doDocDate != DateTime.MinValue) dat = docum.doDocDate.ToString("yyyy-MM-dd");

                    string stdat = String.Empty;
                    if (docum.GetStartDate() != DateTime.MinValue) stdat = docum.GetStartDate().ToString("yyyy-MM-dd");

                    string dcreate = String.Empty;
                    if (docum.doDateCreate != DateTime.MinValue) dcreate = docum.doDateCreate.ToString("yyyy-MM-dd");
                    string dupdate = String.Empty;
                    if (docum.doDateUpdate != DateTime.MinValue) dupdate = docum.doDateUpdate.ToString("yyyy-MM-dd");
                    string scale = docum.doScaleDoc;
                    if (scale == String.Empty || scale == null) scale = string.Empty;
                    long docid = docum.Id;
                    foreach (usListDocMulti uld in frm.SelectListDoc)
                    {
                        if (uld.Doc != null)
                        { 
                            if (uld.SelectUse && uld.Doc.Id == docum.Id)
                            {
                                // The code, link and document come from the form row rather than
                                // from docum, so the row's choices win.
                                AddInputData(xmlDoc, xDocuments, uld.SelectItem.Code, name, ser, num_d,
                                    dat, stdat, iss, "558403170000", uld.SelectCountPages.ToString(),
                                    uld.SelectLink, dest, scale, dcreate, dupdate, true, docid, uld.Doc);
                            }
                        }
                    }
                }
            }
            
            nInputData.AppendChild(xDocuments);

            // Collects the geodesic base points used by these objects and enriches each one from
            // the point registry when a registry entry matches it.
            itOMSItem[] omsList = itOMSItem.GetList(false);
            geomOMSSimple[] omsFilter = arrObj[0].Project.GetOMSSimple(arrObj);

            List<geomOMSSimpleXML> omsList2 = new List<geomOMSSimpleXML>();

            foreach (geomOMSSimple simple in omsFilter)
            {
                string OMS_Num = string.Empty, OMS_Type = string.Empty, OMS_Class = string.Empty, OMS_Descr = string.Empty;
                bool bUseOMS = false;

                if (omsList != null)
                { 
                    foreach (itOMSItem it in omsList)
                    { 
                        // A match needs the same number and the same coordinates at up to two
                        // decimals, so 100.004 and 100.001 both print as "100" and match; if
                        // several entries match, the last one wins.
                        if (it.Num == simple.Name & it.X.ToString("0.##") == simple.X.ToString("0.##") & it.Y.ToString("0.##") == simple.Y.ToString("0.##"))
                        {
                            OMS_Num = it.Num;
                            OMS_Type = it.Type;
                            OMS_Class = it.Class;
                            OMS_Descr = it.Descr;
                            bUseOMS = true;
                        }
                    }
                }

                // Points already in omsList2 with the same number and formatted coordinates are
                // skipped. With changeXY the axes are swapped both when stored and when compared:
                // X 1.5 and Y 2.25 are stored as X "2.25" and Y "1.50".
                if (bUseOMS)
                {
                    bool bFind = false;
                    foreach (geomOMSSimpleXML s2 in omsList2)
                    {
                        if (!changeXY)
                        { 
                            if (s2.Name == RT(OMS_Num) & s2.X == DT(simple.X.ToString("0.##")).Replace(",", ".") & s2.Y == DT(simple.Y.ToString("0.##")).Replace(",", "."))
                                bFind = true;
                        }
                        else
                        {
                            if (s2.Name == RT(OMS_Num) & s2.Y == DT(simple.X.ToString("0.##")).Replace(",", ".") & s2.X == DT(simple.Y.ToString("0.##")).Replace(",", "."))
                                bFind = true;
                        }
                    }
                    if (!bFind) 
                    {
                        if (!changeXY)
                        { 
                            omsList2.Add(new geomOMSSimpleXML(0, "", RT(OMS_Type), RT(OMS_Num), RT(OMS_Class), DT(simple.X.ToString("0.##")).Replace(",", "."), DT(simple.Y.ToString("0.##")).Replace(",", "."), RT(OMS_Descr)));
                        }
                        else
                        {
                            omsList2.Add(new geomOMSSimpleXML(0, "", RT(OMS_Type), RT(OMS_Num), RT(OMS_Class), DT(simple.Y.ToString("0.##")).Replace(",", "."), DT(simple.X.ToString("0.##")).Replace(",", "."), RT(OMS_Descr)));
                        }
                    }
                }
                else
                {
                    // A point with no registry match keeps its own name and gets "-" for class;
                    // OMS_Type is still empty here, so RT turns the type into "-" as well.
                    bool bFind = false;
                    foreach (geomOMSSimpleXML s2 in omsList2)
                    {
                        if (!changeXY)
                        { 
                            if (s2.Name == RT(simple.Name) & s2.X == DT(simple.X.ToString("0.##")).Replace(",", ".") & s2.Y == DT(simple.Y.ToString("0.##")).Replace(",", "."))
                                bFind = true;
                        }
                        else
                        {
                            if (s2.Name == RT(simple.Name) & s2.Y == DT(simple.X.ToString("0.##")).Replace(",", ".") & s2.X == DT(simple.Y.ToString("0.##")).Replace(",", "."))
                                bFind = true;
                        }
                    }
                    if (!bFind)
                    {
                        if (!changeXY)
                        {
                            omsList2.Add(new geomOMSSimpleXML(true, "", RT(OMS_Type), RT(simple.Name), RT("-"), DT(simple.X.ToString("0.##")).Replace(",", "."), DT(simple.Y.ToString("0.##")).Replace(",", ".")));
                        }
                        else
                        {
                            omsList2.Add(new geomOMSSimpleXML(true, "", RT(OMS_Type), RT(simple.Name), RT("-"), DT(simple.Y.ToString("0.##")).Replace(",", "."), DT(simple.X.ToString("0.##")).Replace(",", ".")));
                        }
                    }
                }
            }

            // GeodesicBases is written only when at least one point survived, with children in the
            // order PName, PKind, PKlass, OrdX, OrdY.
            XmlNode xGeodesicBases = xmlDoc.CreateElement("GeodesicBases");

            if (omsList2.Count>0)
            { 
                foreach (geomOMSSimpleXML s2 in omsList2)
                {
                    XmlNode xGeodesicBase = xmlDoc.CreateElement("GeodesicBase");
                    XmlNode xPName = xmlDoc.CreateElement("PName");
                    xPName.InnerText = s2.Desc;
                    XmlNode xPKind = xmlDoc.CreateElement("PKind");
                    xPKind.InnerText = s2.Type;
                    XmlNode xPKlass = xmlDoc.CreateElement("PKlass");
                    xPKlass.InnerText = s2.Class;
                    XmlNode xOrdX = xmlDoc.CreateElement("OrdX");
                    xOrdX.InnerText = s2.X;
                    XmlNode xOrdY = xmlDoc.CreateElement("OrdY");
                    xOrdY.InnerText = s2.Y;
                
                    xGeodesicBase.AppendChild(xPName);
                    xGeodesicBase.AppendChild(xPKind);
                    xGeodesicBase.AppendChild(xPKlass);
                    xGeodesicBase.AppendChild(xOrdX);
                    xGeodesicBase.AppendChild(xOrdY);
                    xGeodesicBases.AppendChild(xGeodesicBase);
                }
                nInputData.AppendChild(xGeodesicBases);                
            }

            XmlNode xMeansSurvey = xmlDoc.CreateElement("MeansSurvey");
            bool survey = false;
            // Survey instruments come from the project's file; MeansSurvey is added only when
            // there is at least one, with name and certificate passed through RT and number and
            // duration written as stored.
            itSredIzmItem[] sri = itSredIzmItem.GetSredIzmFileList(arrObj[0].Project.File.Id);
            
            foreach (itSredIzmItem its in sri)
            {
                survey = true;
                XmlNode xMeanSurvey = xmlDoc.CreateElement("MeanSurvey");
                XmlNode xPName = xmlDoc.CreateElement("Name");
                xPName.InnerText = RT(its.Name);

                XmlNode xRegistration = xmlDoc.CreateElement("Registration");
                XmlNode xNumber = xmlDoc.CreateElement("Number");
                xNumber.InnerText = its.Number;
                xRegistration.AppendChild(xNumber);
                XmlNode xDuration = xmlDoc.CreateElement("Duration");
                xDuration.InnerText = its.Duration;
                xRegistration.AppendChild(xDuration);

                XmlNode xCert = xmlDoc.CreateElement("CertificateVerification");
                xCert.InnerText = RT(its.Svidetelstvo);
                
                xMeanSurvey.AppendChild(xPName);
                xMeanSurvey.AppendChild(xRegistration);
                xMeanSurvey.AppendChild(xCert);
                
                xMeansSurvey.AppendChild(xMeanSurvey);
            }
            if (survey) nInputData.AppendChild(xMeansSurvey);

            num.AppendChild(nInputData);

            // Flats get no Survey section. The three builders append into xSurvey and report
            // through their out flags whether they wrote anything, and Survey is attached only if
            // at least one did.
            if (arrObj[0].FileParent.flType != (ALLFileType)usFileType.Flat)
            { 
                XmlNode xSurvey = xmlDoc.CreateElement("Survey");
                
                bool bpoint = false;
                new eGeopoint_Opred(xmlDoc, xSurvey, arrObj, CoordSysGUID.ToString(), changeXY, out bpoint);
                
                // Точки
                bool bgp = false;
                new eTochn_Geopoint(xmlDoc, xSurvey, arrObj, CoordSysGUID.ToString(), changeXY, out bgp, arrObj[0].FileParent.flType);

                // Подземные геопункты 
                bool bsgp = false;
                new eTochn_SubGeopoint(xmlDoc, xSurvey, arrObj, CoordSysGUID.ToString(), changeXY, out bsgp, arrObj[0].FileParent.flType);

                if (bpoint || bgp || bsgp) num.AppendChild(xSurvey);
            }
            

            // Заключение кадастрового инженера
            XmlNode xEND = xmlDoc.CreateElement("Conclusion");
            // The conclusion text is produced by the project from the user id and the SRO flag
            // taken from the conclusion dialog.
            xEND.InnerText = arrObj[0].Project.prjEndPrint((long)ki.Id, sro);
            num.AppendChild(xEND);

            // картографическая основа
            if (arrObj[0].FileParent.flType != (ALLFileType)usFileType.Flat)
            {
                // GrafGeo here is the parameter, not the field. The file is copied under the fixed
                // name Sxema_Geo.<ext>, replacing any earlier copy, and a missing file is skipped
                // with no message.
                if (GrafGeo != String.Empty)
                {
                    string dirdoc = filename + "\\Requests_GZK_Realty";

                    string sourceFile = GrafGeo;

                    if (File.Exists(sourceFile))
                    {
                        string[] tmpArr = sourceFile.Split('.');
                        string tmpArrExt = tmpArr[tmpArr.Length - 1];

                        File.Copy(sourceFile, dirdoc + "\\Sxema_Geo." + tmpArrExt, true);
                        XmlNode xSxema2 = xmlDoc.CreateElement("SchemeGeodesicPlotting");

                        AddAttribute(xmlDoc, xSxema2, "Kind", "01", true);
                        AddAttribute(xmlDoc, xSxema2, "Name", "Requests_GZK_Realty\\Sxema_Geo." + tmpArrExt, false);

                        num.AppendChild(xSxema2);
                    }
                }
                
                // The scheme follows the same pattern under the fixed name Sxema_Sxm.<ext>.
                if (GrafSxm != String.Empty)
                {
                    string dirdoc = filename + "\\Requests_GZK_Realty";

                    string sourceFile = GrafSxm;

                    if (File.Exists(sourceFile))
                    {
                        string[] tmpArr = sourceFile.Split('.');
                        string tmpArrExt = tmpArr[tmpArr.Length - 1];

                        File.Copy(sourceFile, dirdoc + "\\Sxema_Sxm." + tmpArrExt, true);

                        XmlNode xSxema = xmlDoc.CreateElement("SchemeDisposition");

                        AddAttribute(xmlDoc, xSxema, "Kind", "01", true);
                        AddAttribute(xmlDoc, xSxema, "Name", "Requests_GZK_Realty\\Sxema_Sxm." + tmpArrExt, false);

                        num.AppendChild(xSxema);
                    }
                }
            }
                
            // Схема ОКС
            if (arrObj[0].FileParent.flType == (ALLFileType)usFileType.Constructions)
                if(GrafPlan.Length>0)
                {
                    string dirdoc = filename + "\\Requests_GZK_Realty";

                    XmlNode xSxemaOKS = xmlDoc.CreateElement("DiagramContour");

                    // diagramNumber advances only for files that exist, so the numbers stay consecutive:
                    // Sxema_Plan1, Sxema_Plan2, and so on.
                    int diagramNumber = 1;
                    foreach (string s in GrafPlan)
                    {
                        if (File.Exists(s))
                        {
                            string[] tmpArr = s.Split('.');
                            string tmpArrExt = tmpArr[tmpArr.Length - 1];

                            File.Copy(s, dirdoc + "\\Sxema_Plan" + diagramNumber.ToString() + "." + tmpArrExt, true);
                           
                            XmlNode xSxemaOKS2 = xmlDoc.CreateElement("AppliedFile");

                            AddAttribute(xmlDoc, xSxemaOKS2, "Kind", "01", true);
                            AddAttribute(xmlDoc, xSxemaOKS2, "Name", "Requests_GZK_Realty\\Sxema_Plan" + diagramNumber.ToString() + "." + tmpArrExt, false);

                            xSxemaOKS.AppendChild(xSxemaOKS2);
                            diagramNumber++;
                        }
                    }
                    // DiagramContour is appended whenever the plan list is non-empty, even if none
                    // of its files exist and it has no children.
                    num.AppendChild(xSxemaOKS);
                }

            // Buildings and unfinished objects use only the first plan file, under the unnumbered
            // name Sxema_Plan.<ext>, with the attributes set on DiagramContour itself.
            if ((arrObj[0].FileParent.flType != (ALLFileType)usFileType.Constructions) &
                (arrObj[0].FileParent.flType != (ALLFileType)usFileType.Flat))
                if (GrafPlan.Length > 0)
                {
                    string dirdoc = filename + "\\Requests_GZK_Realty";

                    string sourceFile = GrafPlan[0];

                    if (File.Exists(sourceFile))
                    {
                        string[] tmpArr = sourceFile.Split('.');
                        string tmpArrExt = tmpArr[tmpArr.Length - 1];

                        File.Copy(sourceFile, dirdoc + "\\Sxema_Plan." + tmpArrExt, true);

                        XmlNode xSxema = xmlDoc.CreateElement("DiagramContour");

                        AddAttribute(xmlDoc, xSxema, "Kind", "01", true);
                        AddAttribute(xmlDoc, xSxema, "Name", "Requests_GZK_Realty\\Sxema_Plan." + tmpArrExt, false);

                        num.AppendChild(xSxema);
                    }
                }

            // Если был присоединен ZIP файл с рук. вектры, скопируем его в пакет
            if (frm.SelectRVZip!= String.Empty)
            {
                string dirdoc = filename + "\\Requests_GZK_Realty";

                string sourceFile = frm.SelectRVZip;

                if (File.Exists(sourceFile))
                {
                    string[] tmpArr = sourceFile.Split('.');
                    string tmpArrExt = tmpArr[tmpArr.Length - 1];

                    FileInfo info = new FileInfo(sourceFile);

                    File.Copy(sourceFile, dirdoc + "\\" + info.Name, true);
                }
            }

            // Если был присоединен титульный список и оно не квартира, то скопировать его в корневую пакета
            if (arrObj[0].FileParent.flType != (ALLFileType)usFileType.Flat)
            { 
                if (frm.SelectTPList != String.Empty)  // Если присоединен титульный список
                {
                    string dirdoc = filename;

                    string sourceFile = frm.SelectTPList;

                    if (File.Exists(sourceFile))
                    {
                        string[] tmpArr = sourceFile.Split('.');
                        string tmpArrExt = tmpArr[tmpArr.Length - 1];

                        File.Copy(sourceFile, dirdoc + "\\TP_List." + tmpArrExt, true);
                    }
                }
            }

                // Приложения
                XmlNode xAppendix = xmlDoc.CreateElement("Appendix");

                bool yApp = false;

                ALLDocInfoItem[] docsApp = arrObj[0].FileParent.GetDocList();

                foreach (ALLDocInfoItem docum in docsApp)
                {
                    if (docum.doInMPlan)
                    {
                        
                        string name = docum.doDocName; if (name == String.Empty || name == null) name = "б/н";
                        string ser = docum.doDocSeries; if (ser == String.Empty || ser == null) ser = "б/н";
                        string num_span = docum.doDocNum; if (num_span == String.Empty || num_span == null) num_span = "б/н";
                        string iss = docum.doIssueOrgName; if (iss == String.Empty || iss == null) iss = "н/н";
                        string dat = String.Empty;
                        if (docum.doDocDate != DateTime.MinValue) dat = docum.doDocDate.ToString("yyyy-MM-dd");

                        string stdat = String.Empty;
                        if (docum.GetStartDate() != DateTime.MinValue) stdat = docum.GetStartDate().ToString("yyyy-MM-dd");

                        string dcreate = String.Empty;
                        if (docum.doDateCreate != DateTime.MinValue) dcreate = docum.doDateCreate.ToString("yyyy-MM-dd");
                        string dupdate = String.Empty;
                        if (docum.doDateUpdate != DateTime.MinValue) dupdate = docum.doDateUpdate.ToString("yyyy-MM-dd");
                        string scale = docum.doScaleDoc;
                        if (scale == String.Empty || scale == null) scale = string.Empty;
                        long docid = docum.Id;
                        foreach (usListDocMulti uld in frm.SelectListDoc)
                        {
                            if (uld.Doc != null)
                            {
                                if (uld.SelectUse & uld.Doc.Id == docum.Id)
                                {
                                    bool dc = AddInputDataAppendix(xmlDoc, xAppendix, uld.SelectItem.Code, name, ser, num_span,
                                        dat, stdat, iss, "558403170000", uld.SelectCountPages.ToString(),
                                        uld.SelectLink, dest, scale, dcreate, dupdate, false, docid, uld.Doc);
                                    if (dc) yApp = true;
                                }
                            }
                        }
                    }
                }

                if (yApp) num.AppendChild(xAppendix);               

            // заключительная работа
            if (arrObj[0].FileParent.flType != (ALLFileType)usFileType.Flat)
            {  
                string dirTitul = arrObj[0].Project.File.GetDocDir(false);

                ALLDocInfoItem.CheckDirectory(dirTitul);

                int planNumber = 0;
                foreach (ALLObjectInfoItem ob in arrObj)
                {
                    AllPositionInObject[] api = AllPositionInObject.GetPositionInObject(ob.Id, ALLTypePositionInObject.PlanPosition);
                    foreach (AllPositionInObject it in api)
                    {
                        string[] files1 = ALLDocInfoItem.GetPlanFiles(dirTitul, it.Id, "*.jpg");

                        if (files1.Length > 0)
                        {
                            foreach (string fl in files1)
                            {
                                string sourceFile = fl;

                                if (sourceFile != String.Empty)
                                {
                                    if (File.Exists(sourceFile))
                                    {
                                        planNumber++;
                                        FileInfo info = new FileInfo(sourceFile);

                                        string nn = "PlanPosition" + planNumber.ToString() + ".jpg";

                                        if (!File.Exists(filename + "\\" + nn)) File.Copy(sourceFile, filename + "\\" + nn, true);
                                    }
                                }
                            }
                        }
                    }
                }    
            }

            // The root is assembled last. The file is saved as GKUOKS_<fn>.xml in the package
            // folder, the name SavePackage later signs and zips.
            nTP.AppendChild(num);
            xmlDoc.AppendChild(nTP);
            xmlDoc.Save(filename + "\\GKUOKS_"+fn+".xml");
        }
        
        /// <summary>
        /// Сформировать пакет (XML файл и все приложения)
        /// </summary>
        public void SavePackage(string aPath, itUserItem ki, bool changeXY, DateTime enddate, bool checkonly)
        {
            // aPath is joined with no separator, so it must end with one; in check-only mode a
            // fresh temp folder is used instead and removed at the end.
            string path = aPath + "XML_package";

            if (checkonly)
            {
                path = System.IO.Path.GetTempPath() + Guid.NewGuid().ToString();
            }

            if (!Directory.Exists(path)) Directory.CreateDirectory(path);
            // The trailing backslash lets the folder and ZIP names below be appended directly.
            path += "\\";

            // The form's size is restored from the saved settings before it is shown and written
            // back after it closes with OK.
            frm = new xmlTP7.frmRubric7(arrObj[0].FileParent);
            string vs = AllParamXML.GetConfigParam("frmRubricTPW");
            if (vs != string.Empty) frm.Width = Convert.ToInt32(vs);
            string vh = AllParamXML.GetConfigParam("frmRubricTPH");
            if (vh != string.Empty) frm.Height = Convert.ToInt32(vh);

            _changeXY = changeXY;

            // typeXML is fixed at 3, so the signing and ZIP block below runs whenever checkonly is
            // false.
            int typeXML = 3;

            // For example, with path "D:\out\XML_package\", a new-object target gives the folder
            // "D:\out\XML_package\nwh_<guid>", and Requests_GZK_Realty is created inside it.
            string change = !NewOrExist(arrObj[0].FileParent.flTargetCode) ? "chh" : "nwh";
            string fn = packageGUID.ToString();
            string dirName = path + change + "_" + fn;
            Directory.CreateDirectory(dirName);
            Directory.CreateDirectory(dirName + "\\Requests_GZK_Realty");

            // The form is set up before ShowDialog: graphics from the first object, then the
            // document and target dictionaries with defaults chosen by NewOrExist, then the
            // document list, the change flag and the saved state of the file.
            frm.InitGraf(arrObj[0]);
            frm.InitDoc("Наименование документа", new dictRequestDocOKS(), NewOrExist(arrObj[0].FileParent.flTargetCode)?"558103010000":"558103030000");            
            frm.InitTarget("Цель обращения", new dictVisit_PurposeOKS(), NewOrExist(arrObj[0].FileParent.flTargetCode) ? "659009001000" : "659009003000");
            frm.InitDocList(arrObj[0].FileParent.GetDocList(),true);
            frm.InitChange(!NewOrExist(arrObj[0].FileParent.flTargetCode));
            frm.LoadXML(arrObj[0].FileParent);
            
            // The method is reset to "-" on the form; whatever the user leaves there is looked up
            // in dictMetod after the dialogs.
            frm.MetodZU = "-";

            
            if (typeXML != (int)usPackageType.Individplota & typeXML != (int)usPackageType.Obnovlenie) frm.NoVisibleRec();

            // Cancelling throws, which leaves the folders created above in place.
            if (frm.ShowDialog() != System.Windows.Forms.DialogResult.OK) throw new ArgumentException("Формирование пакета прервано.");
            
            AllParamXML.SetConfigParam("frmRubricTPW", frm.Width.ToString());
            AllParamXML.SetConfigParam("frmRubricTPH", frm.Height.ToString());

            // Заключение
            EditTarget et = new EditTarget();
            et.Init(arrObj);
            // If the conclusion dialog is not confirmed, the method returns with no XML written
            // and the package folders empty.
            if (et.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                xmlType.dictMetod DM = new xmlType.dictMetod();
                // The form's method value is mapped to its code, and SaveGKU then reads that code
                // from the field.
                MetodZU = DM.GetRecByValue(frm.MetodZU).Code;

                // Only the first selected file of each kind is used; an empty selection gives an
                // empty string, which SaveGKU skips.
                GrafGeo = frm.SelectGrafGeo.FirstOrDefault() ?? string.Empty;
                GrafSxm = frm.SelectGrafSxm.FirstOrDefault() ?? string.Empty;
                GrafPlan = frm.SelectGrafPlans;

                // dest points at Requests_GZK_Realty, where AddInputData and AddInputDataAppendix
                // copy the documents.
                SaveGKU(dirName, ki, changeXY, enddate, fn, GrafGeo, GrafSxm, GrafPlan, frm, dirName + "\\Requests_GZK_Realty", et.sro);

                frm.Dispose();

                if (!checkonly)
                {
                    if (typeXML == 3)
                    {
                        // The folders are listed before signing to build the list of files to
                        // sign.
                        string[] reqFiles = Directory.GetFiles(dirName + "\\Requests_GZK_Realty\\");
                        string[] titulFiles = Directory.GetFiles(dirName, "Titul_List*.*");
                        string[] tpFiles = Directory.GetFiles(dirName, "TP_List*.*");
                        string[] planFiles = Directory.GetFiles(dirName, "PlanPosition*.*");

                        // Список файлов для подписи
                        List<string> signFiles = new List<string>();
                        signFiles.Clear();
                        // The XML and every plan image are always signed; the TP list and title
                        // list are signed only when their settings equal "1".
                        signFiles.Add(dirName + "\\GKUOKS_" + fn + ".xml");

                        if (SetupParams.GetValue("cbTPSign", true) == "1")
                        {
                            foreach (string s in tpFiles) signFiles.Add(s);
                        }
                        if (SetupParams.GetValue("cbSignTitulOKS", true) == "1")
                        {
                            foreach (string s in titulFiles) signFiles.Add(s);
                        }
                        foreach (string s in planFiles) signFiles.Add(s);

                        foreach (string s in reqFiles)
                        {
                            FileInfo info = new FileInfo(s);
                            // Package ZIP files in Requests_GZK_Realty are signed unless cbTPZip
                            // is "0". Other files are signed only when they have no .sig beside
                            // them and are not .sig files themselves, so documents whose
                            // signatures were copied earlier are skipped.
                            if (info.Name.Contains("GKUOKS") & info.Extension.ToUpper().Contains("ZIP"))
                            {
                                if (SetupParams.GetValue("cbTPZip", true) != "0") signFiles.Add(s);
                            }
                            else
                            {
                                if (!File.Exists(s + ".sig"))
                                {
                                    FileInfo info2 = new FileInfo(s);
                                    if (info2.Extension.ToUpper() != ".SIG") signFiles.Add(s);
                                }
                            }
                        }

                        clsSigner signer = new clsSigner(ki);
                        signer.SetSign(signFiles.ToArray());

                        // Listing again after signing brings the new .sig files into the archive.
                        string[] reqFilesSigned = Directory.GetFiles(dirName + "\\Requests_GZK_Realty");
                        string[] titulFilesSigned = Directory.GetFiles(dirName, "Titul_List*.*");
                        string[] tpFilesSigned = Directory.GetFiles(dirName, "TP_List*.*");
                        string[] planFilesSigned = Directory.GetFiles(dirName, "PlanPosition*.*");

                        // Архив пакета
                        try
                        {
                            // Entry names use code page 866. The XML, its .sig and the root-level
                            // lists go to the archive root, and Requests_GZK_Realty becomes a
                            // subfolder only when it holds files. DotNetZip's AddFile throws if
                            // the XML's .sig does not exist.
                            using (ZipFile zip = new ZipFile(Encoding.GetEncoding(866)))
                            {
                                zip.AddFile(dirName + "\\GKUOKS_" + fn + ".xml", "");
                                zip.AddFile(dirName + "\\GKUOKS_" + fn + ".xml.sig", "");
                                foreach (string s in titulFilesSigned) zip.AddFile(s, "");
                                foreach (string s in tpFilesSigned) zip.AddFile(s, "");
                                foreach (string s in planFilesSigned) zip.AddFile(s, "");
                                if (reqFilesSigned.Length > 0) zip.AddDirectory(dirName + "\\Requests_GZK_Realty", "Requests_GZK_Realty");
                                zip.Comment = "";
                                zip.Save(path + "GKUOKS_" + fn + ".zip");
                            }
                        }
                        catch (Exception ex)
                        {
                            // A ZIP failure is written to the error stream and passed on, so the
                            // check form is not opened and the unpacked folder is kept.
                            Console.Error.WriteLine("exception: " + ex);
                            throw;
                        }
                    }
                }

                // форма просмотра и подписи
                frmCheckXML frm1 = new frmCheckXML();

                // The check form gets the folder, the ZIP, the XML and the schema under the
                // startup folder; its button handler is called directly, so that action runs
                // before the form is shown.
                frm1.Init(dirName, path + "GKUOKS_" + fn + ".zip", dirName + "\\GKUOKS_" + fn + ".xml", System.Windows.Forms.Application.StartupPath + "\\XMLShemas\\TP_v03\\TP_v03.xsd", checkonly);
                frm1.button1_Click(null, null);
                frm1.ShowDialog();

                System.Windows.Forms.MessageBox.Show("Формирование пакета завершено.", "Внимание", System.Windows.Forms.MessageBoxButtons.OK);

                // Check-only mode removes the whole temp folder. Otherwise the unpacked folder is
                // deleted only when the zip checkbox was ticked, which keeps the ZIP beside it.
                if (checkonly)
                {
                    if (Directory.Exists(path)) Directory.Delete(path, true);
                }
                else
                {
                    if (frm.cbZip.Checked) if (Directory.Exists(dirName)) Directory.Delete(dirName, true);
                }
            }
        }

        private void PS_loadEventDetailsCompleted(object sender, loadEventDetailsCompletedEventArgs e)
        {
            
        }

        private void PS_getEventsCompleted(object sender, getEventsCompletedEventArgs e)
        {
            
        }

        private void PS_createRequestCompleted(object sender, createRequestCompletedEventArgs e)
        {
            
        }

        #endregion

        #region Переменные и константы класса

        public Guid PackageGUID
        {
            get { return packageGUID; }
        }

        /// <summary>
        /// SaveGKU reads this property for the builders and the field directly for the coordinate
        /// system node; both return the single value set in the constructor.
        /// </summary>
        public Guid CoordSysGUID
        {
            get { return coordSysGUID; }
        }

        #endregion
    }
}
