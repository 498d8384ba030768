/*
 * Builds a cadastral package from a set of land objects: an MP XML document, the files it
 * references, an optional signature step and a zip archive. SavePackage creates the working
 * folders, collects choices through a rubric dialog and an EditTarget dialog, then calls SaveGKU,
 * which assembles the XML and copies the selected files into the package folder and its
 * Requests_GZK_Realty subfolder. Unless running in check-only mode, SavePackage then signs the
 * collected files, zips the folder and shows a check form. The GUID made in the constructor names
 * the folder, the XML and the zip. Most lookups go through arrObj[0], so the object array must not
 * be empty.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Runtime.InteropServices;
using System.Globalization;
using Ionic.Zip;

namespace xmlMP8 {
    /// <summary>
    /// Реализует формирование пакета межевого плана
    /// </summary>
    public class MP8 : BaseXML8 {
        /// <summary>
        /// Generated once per instance. Its string form names the package folder, the GKUZU XML
        /// file and the zip, so a single MP instance always produces one set of names.
        /// </summary>
        private Guid packageGUIDu;
        private string packageGUIDString;
        /// <summary>
        /// The same GUID string is handed to ePackage8 and to eGeopoint_Opred8, so both parts of
        /// the XML refer to one coordinate-system id.
        /// </summary>
        private Guid coordSysGUID;
        /// <summary>
        /// Objects that make up the package. Element 0 supplies FileParent, Project and zuOperation
        /// for nearly every section, so an empty array makes SaveGKU and SavePackage throw
        /// IndexOutOfRangeException.
        /// </summary>
        private kiCommonType.ALLObjectInfoItem[] arrObj;

        private Boolean _changeXY = false;

        /// <summary>
        /// Both GUIDs are new for every instance. The array reference is stored as given, so later
        /// changes to the caller's array are seen here.
        /// </summary>
        public MP8(kiCommonType.ALLObjectInfoItem[] arrObj) {
            packageGUIDu = Guid.NewGuid();
            coordSysGUID = Guid.NewGuid();
            packageGUIDString = packageGUIDu.ToString();
            this.arrObj = arrObj;
        }

        /// <summary>
        /// Returns false only for the two Prepare_Request operations (existing and new) and true
        /// for every other operation. SavePackage uses the result to choose the folder prefix
        /// ("chz_" for false, "nwz_" for true) and the default codes for the rubric dialog.
        /// </summary>
        public static Boolean NewOrExist(kiCommonType.ALLZUOperation op) {
            if ((op == kiCommonType.ALLZUOperation.ALLZUOperation_Prepare_Request_existing) ||
                (op == kiCommonType.ALLZUOperation.ALLZUOperation_Prepare_Request_new))
                return false;
            else
                return true;
        }

        /// <summary>
        /// Returns true when any object other than a SchemeEZP object lists cadnum among its
        /// zuPrevNumbers. The comparison is exact string equality. The loops keep scanning after a
        /// match, and an empty array gives false. The arrObj parameter hides the field of the same
        /// name, although SaveGKU passes that field.
        /// </summary>
        private Boolean IsParentObj(string cadnum, kiCommonType.ALLObjectInfoItem[] arrObj) {
            Boolean result = false;
            foreach (kiCommonType.ALLObjectInfoItem obj in arrObj) {
                if (obj.zuName != kiCommonType.ALLZUName.ALLZUName_SchemeEZP) {
                    string[] prevC = obj.zuPrevNumbers.ToArray();
                    foreach (string k in prevC) {
                        if (k == cadnum) result = true;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// запись элемента документов подающего карту плана территории и их исходных данных
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="parent"></param>
        public void AddInputData(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number, string Date, string startdate, string IssueOrgan, string Kind, string Original_Sheet, string link, string dest, string scale, string datecreate, string dateupdate, bool gr, long docid, kiCommonType.ALLDocInfoItem docum) {
            //<Document Code="3" Name="Договор на выполнение комплексных кадастровых работ" Series="66:23:1304004" Number="01" Date="2009-11-31" IssueOrgan="не указан" Kind="517020020000"/> i
            XmlNode Document = doc.CreateElement("Document");

            //<Document Code="3"/>
            XmlNode codeattr = doc.CreateElement("CodeDocument");
            // AddInputData builds one Document element and appends it to parent. Despite the
            // "attr" variable names, every field is a child element, in this order: CodeDocument,
            // Name, Series, Number, Date (only when non-empty), IssueOrgan, AppliedFile (only when
            // link is non-empty) and AdditionalMap (under the conditions below). Empty Name,
            // Series and Number values are written as empty elements. SaveGKU replaces empty
            // values with "б/н" or "н/н" before calling.
            codeattr.InnerText = Code;

            //<Document Name="Договор на выполнение комплексных кадастровых работ"/>
            XmlNode Nameattr = doc.CreateElement("Name");
            Nameattr.InnerText = Name;

            //<Document Series="66:23:1304004"/>
            XmlNode Seriesattr = doc.CreateElement("Series");
            Seriesattr.InnerText = Series;

            //<Document Number="1"/>
            XmlNode Numberattr = doc.CreateElement("Number");
            Numberattr.InnerText = Number;

            //<Document Date="2009-01-31"/>
            XmlNode Dateattr = doc.CreateElement("Date");
            Dateattr.InnerText = Date;

            //<Document IssueOrgan="Роснедвижимость"/>
            XmlNode IssueOrganattr = doc.CreateElement("IssueOrgan");
            IssueOrganattr.InnerText = IssueOrgan;

            // Gets Kind and Name attributes only when the linked file exists. If link is non-empty
            // but the file is missing, a message box is shown, and the element is still appended
            // further down, without attributes.
            XmlNode AppliedFileattr = doc.CreateElement("AppliedFile");
            if (link != String.Empty) {
                if (File.Exists(link)) {
                    // The file name is the part after the last backslash, and the extension is the
                    // part after its last dot. For example, link "C:\in\plan.scan.pdf" with docid
                    // 42 gives the default name "pfile42.pdf". A name with no dot uses the whole
                    // name as its extension, so "README" becomes "pfile42.README".
                    string[] fi = link.Split('\\');
                    string[] exten = fi[fi.Length - 1].Split('.');
                    string nFile = "pfile" + docid.ToString() + "." + exten[exten.Length - 1];
                    // When docum.doECP is true, the "pfile<docid>" name is kept and no .sig file
                    // is copied. Otherwise the original file name is used, and a .sig file lying
                    // next to the source is copied along with it.
                    if (!docum.doECP) {
                        nFile = fi[fi.Length - 1];
                        // A different file with the same name already in dest would be
                        // overwritten, so the name gets the docid as a prefix: "plan.pdf" becomes
                        // "42_plan.pdf". A byte-identical file keeps the plain name, and the copy
                        // below is skipped.
                        if (File.Exists(dest + "\\" + nFile) && !SameFile(link, dest + "\\" + nFile)) nFile = docid.ToString() + "_" + nFile;
                        if (File.Exists(link + ".sig")) {
                            // Files already present in dest are not copied again. Two documents
                            // with the same original name and content share one file.
                            if (!File.Exists(dest + "\\" + nFile + ".sig"))
                                File.Copy(link + ".sig", dest + "\\" + nFile + ".sig", true);
                        }
                    }
                    // Copies only when the target name is free. The overwrite flag therefore has
                    // no effect here, and a target that already exists, for example from an
                    // earlier document with the same docid, is left as it is.
                    if (!File.Exists(dest + "\\" + nFile))
                        File.Copy(link, dest + "\\" + nFile,true);
                    AddAttribute(doc, AppliedFileattr, "Kind", "01", false);
                    // The Name is a path relative to the package folder. SavePackage passes that
                    // folder's Requests_GZK_Realty subfolder as dest, so the path points at the
                    // copy just made.
                    AddAttribute(doc, AppliedFileattr, "Name", "Requests_GZK_Realty\\" + nFile, false);
                } else {
                    MessageBox.Show("Файл " + link + "не найден",
                        "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            Document.AppendChild(codeattr);
            Document.AppendChild(Nameattr);
            Document.AppendChild(Seriesattr);
            Document.AppendChild(Numberattr);
            if (Date != String.Empty)
                Document.AppendChild(Dateattr);
            Document.AppendChild(IssueOrganattr);

            if (link != String.Empty)
                Document.AppendChild(AppliedFileattr);
            // Each AdditionalMap child is added only when its value is non-empty. The map itself
            // is attached only when scale is non-empty. For example, scale "" with datecreate
            // "2010-05-01" writes no AdditionalMap at all. SaveGKU calls this method with gr set
            // to true.
            if (gr) {
                XmlNode AdditionalMap = doc.CreateElement("AdditionalMap");
                XmlNode Scaleattr = doc.CreateElement("Scale");
                Scaleattr.InnerText = scale;
                XmlNode Datecreateattr = doc.CreateElement("DateMap");
                Datecreateattr.InnerText = datecreate;
                XmlNode Dateupdateattr = doc.CreateElement("DateUpdate");
                Dateupdateattr.InnerText = dateupdate;

                if (scale != String.Empty)
                    AdditionalMap.AppendChild(Scaleattr);
                if (datecreate != String.Empty)
                    AdditionalMap.AppendChild(Datecreateattr);
                if (dateupdate != String.Empty)
                    AdditionalMap.AppendChild(Dateupdateattr);

                if (scale != String.Empty) {
                    Document.AppendChild(AdditionalMap);
                }
            }
            parent.AppendChild(Document);
        }

        /// <summary>
        /// Builds one AppliedFiles entry for the Appendix. Its number is the parent's current child
        /// count plus one, and an entry is appended only when link is non-empty, so repeated calls
        /// on the same Appendix number the entries 1, 2, 3 and so on. File naming, collision
        /// handling and .sig copying follow the same rules as AddInputData.
        /// </summary>
        public void AddInputDataAppendix(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number, string Date, string startdate, string IssueOrgan, string Kind, string Original_Sheet, string link, string dest, string scale, string datecreate, string dateupdate, bool gr, long docid, kiCommonType.ALLDocInfoItem docum) {
            int number = parent.ChildNodes.Count + 1;
            XmlNode AppliedFiles = doc.CreateElement("AppliedFiles");

            XmlNode NumberAppendix = doc.CreateElement("NumberAppendix");
            NumberAppendix.InnerText = number.ToString();
            XmlNode NameAppendix = doc.CreateElement("NameAppendix");
            NameAppendix.InnerText = Name;

            AppliedFiles.AppendChild(NumberAppendix);
            AppliedFiles.AppendChild(NameAppendix);

            XmlNode AppliedFileattr = doc.CreateElement("AppliedFile");

            // If the file is missing, a message box is shown. The AppliedFiles entry is still
            // appended with only its number and name, so it still takes up a number.
            if (link != String.Empty) {
                if (File.Exists(link)) {
                    string[] fi = link.Split('\\');
                    string[] exten = fi[fi.Length - 1].Split('.');
                    string nFile = "pfile" + docid.ToString() + "." + exten[exten.Length - 1];
                    if (!docum.doECP) {
                        nFile = fi[fi.Length - 1];
                        if (File.Exists(dest + "\\" + nFile) && !SameFile(link, dest + "\\" + nFile)) nFile = docid.ToString() + "_" + nFile;
                        if (File.Exists(link + ".sig")) {
                            if (!File.Exists(dest + "\\" + nFile + ".sig"))
                                File.Copy(link + ".sig", dest + "\\" + nFile + ".sig", true);
                        }
                    }
                    if (!File.Exists(dest + "\\" + nFile))
                        File.Copy(link, dest + "\\" + nFile, true);
                    AddAttribute(doc, AppliedFileattr, "Kind", "01", false);
                    AddAttribute(doc, AppliedFileattr, "Name", "Requests_GZK_Realty\\" + nFile, false);
                    AppliedFiles.AppendChild(AppliedFileattr);
                } else {
                    MessageBox.Show("Файл " + link + "не найден",
                        "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            if (link != String.Empty)
                parent.AppendChild(AppliedFiles);
        }
        /// <summary>
        /// проверка на пустую строку и возвращение прочерка в случае если строка пустая
        /// </summary>
        /// <param name="_st"></param>
        /// <returns></returns>
        private string RT(string _st) {
            // Returns "-" for null, for an empty string or for a lone carriage return. Any other
            // value, including whitespace, is returned unchanged.
            return (_st != null && _st != string.Empty && _st != "\r") ? _st : "-";
        }

        /// <summary>
        /// Compares two existing files. Differing lengths return false without reading either file.
        /// Otherwise both files are read fully into memory and compared byte by byte, and the equal
        /// lengths keep the index inside both arrays.
        /// </summary>
        internal static bool SameFile(string a, string b) {
            if (new FileInfo(a).Length != new FileInfo(b).Length) return false;
            byte[] x = File.ReadAllBytes(a), y = File.ReadAllBytes(b);
            for (int i = 0; i < x.Length; i++) if (x[i] != y[i]) return false;
            return true;
        }
        /// <summary>
        /// вставка лидирующего нуля к дробной части координаты
        /// </summary>
        /// <param name="_st"></param>
        /// <returns></returns>
        private string DT(string _st) {
            // Parses the text with the invariant culture and, on success, reformats it with two
            // decimals, so "12.3" becomes "12.30". The formatting uses the current culture, which
            // is why callers replace "," with ".". Text that does not parse is returned as is. An
            // empty string or "\r" gives "-".
            double res; string st = _st;
            if (double.TryParse(_st, NumberStyles.Float, CultureInfo.InvariantCulture, out res)) {
                st = res.ToString("0.00");
            }
            return (_st != string.Empty && _st != "\r") ? st : "-";
        }

        /// <summary>
        /// формирование файла документа
        /// </summary>
        /// <param name="filename"></param>
        public void SaveGKU(string filename, kiCommonType.itUserItem ki, bool changeXY, int xml3, bool EZPChild, DateTime enddate, string GUIDTitle, xmlMP.frmRubric frm, string dest, string desttitul,bool sro) {
            // Called before any XML is built, with the user's id and a count of 1 in the first
            // numeric slot.
            soltaRix.objSUBJECT_MELLETO.AddNowStatistic(ki.Id, 1, 0, 0, 0, 0, 0);
            Dictionary<string, string> d = kiCommonType.SetupParams.GetParamsDict();
            XmlDocument doc = new XmlDocument();

            // The declaration is added to the document first. The root MP element is attached only
            // at the end, after all its children are built, so the declaration stays first.
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
            XmlNode MP = doc.CreateElement("MP");
            AddAttribute(doc, MP, "xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance",false);
            // SavePackage passes the package GUID string here, so the GUID attribute matches the
            // GUID in the XML and zip file names.
            AddAttribute(doc, MP, "GUID", GUIDTitle,false);
            AddAttribute(doc, MP, "Version", "08",false);
            AddAttribute(doc, MP, "NameSoftware", "Личный кабинет КИЮ",false);
            AddAttribute(doc, MP, "VersionSoftware", xmlMP.clsVersion.strVersion,false);

            // ePackage8 builds the Package part from arrObj. The changeXY, xml3, EZPChild, form
            // and dest values come straight from SavePackage; in the shown call, xml3 is 2 and
            // EZPChild is false.
            XmlNode Package = new ePackage8(doc, arrObj, CoordSysGUID.ToString(), changeXY, xml3, EZPChild, frm,dest).Node;
            MP.AppendChild(Package);
                        
            XmlNode GeneralVellenixlWorks = doc.CreateElement("GeneralVellenixlWorks");
            AddAttribute(doc, GeneralVellenixlWorks, "DateVellenixl", enddate.ToString("yyyy-MM-dd"), false);

            string crnm = arrObj[0].FileParent.flNumDog;
            DateTime crdt = arrObj[0].FileParent.flDateDog;
            // The contractor is built from the signed-in user's data. Spaces and hyphens are
            // removed from the SNILS value, so "111-222-333 44" becomes "11122233344". The
            // contract number and date come from the first object's FileParent.
            XmlNode Contractor = new eContractor8(doc, true, ki.LastName, ki.Name, ki.PatName, ki.SNILS.Replace(" ", "").Replace("-",""), ki.Ros_Num, ki.Telefon, ki.Email, ki.Adres, ki.ParentSubject.urShortName, ki.ParentSubject.GetAdressView(), enddate, ki.Sro_Name,crnm,crdt).Node;
            GeneralVellenixlWorks.AppendChild(Contractor);

            XmlNode Reason = doc.CreateElement("Reason");
            Reason.InnerText = kiCommonType.AllFileTarget.GetFileTarget(arrObj[0].FileParent.Id).Text_Target;
            GeneralVellenixlWorks.AppendChild(Reason);

            XmlNode Clients = doc.CreateElement("Clients");
            XmlNode Client = null;
            // Customer type 1 builds the client from the customer id alone. Any other type builds
            // it from the customer name plus the INN, OGRN and country of the subject; type 4 sets
            // the IP flag. GetSubject is called three times with the same id.
            if (arrObj[0].FileParent.dpFileCustomerType == 1) {
                Client = new eClient8(doc, arrObj[0].FileParent.flCustomerId).Node;
            }else{
                Boolean IP = (arrObj[0].FileParent.dpFileCustomerType == 4);
                Client = new eClient8(doc, arrObj[0].FileParent.dpFileCustomer, IP, kiCommonType.itSubjectItem.GetSubject(arrObj[0].FileParent.flCustomerId).urINN, kiCommonType.itSubjectItem.GetSubject(arrObj[0].FileParent.flCustomerId).urOGRN, kiCommonType.itSubjectItem.GetSubject(arrObj[0].FileParent.flCustomerId).urCountry).Node;
            }
            Clients.AppendChild(Client);

            // Subjects linked to the file add further Client elements after the main customer,
            // with the same type rule: 1 uses the id, 4 sets the IP flag, and anything else uses
            // the name fields.
            kiCommonType.ALLLinkFileSubject[] links= kiCommonType.ALLLinkFileSubject.GetList(arrObj[0].FileParent);
            if(links.Length!=0) {
                foreach (kiCommonType.ALLLinkFileSubject link in links) {
                    kiCommonType.itSubjectItem item=link.Subject;
                    if (item.nTypeSubject == 1) {
                        Client = new eClient8(doc, item.nSubjectID).Node;
                    }else{
                        Boolean IP = (item.nTypeSubject == 4);
                        Client = new eClient8(doc, item.urFullName, IP, item.urINN, item.urOGRN, item.urCountry).Node;
                    }
                    Clients.AppendChild(Client);
                }
            }
            GeneralVellenixlWorks.AppendChild(Clients);

            // Purpose is written only when cbTargetKR is checked. It stays "-" unless the first
            // object's operation is Selection and its category code equals "003001000000", in
            // which case the fixed legal text is used.
            XmlNode Purpose = doc.CreateElement("Purpose");
            Purpose.InnerText = "-";
            if (frm.cbTargetKR.Checked) {
                if (arrObj[0].zuOperation == kiCommonType.ALLZUOperation.ALLZUOperation_Selection) {
                    if (arrObj[0].zuCategoryCode == "003001000000") {
                        Purpose.InnerText = "Выдел земельных участков в счет доли (долей) в праве на земельный участок из состава земель сельскохозяйственного назначения в целях осуществления видов деятельности в соответствии с требованиями Федерального закона от 24 июля 2002 г. N 101-ФЗ \"Об обороте земель сельскохозяйственного назначения\"";
                    }
                }
                GeneralVellenixlWorks.AppendChild(Purpose);
            }
            
            MP.AppendChild(GeneralVellenixlWorks);

            XmlNode InputData = doc.CreateElement("InputData");

            // документы-основения для выполнения кадастровых работ (для образования земельного участка).
            kiCommonType.ALLObjectInfoItem[] fileObjList = arrObj[0].FileParent.GetObjectList(true);

            XmlNode Documents = doc.CreateElement("Documents");// кадастровый инженер предоставляет Перечень документов-оснований, в соответствии с заказчиком предоставленных
            bool isDocumentExist = false;
            kiCommonType.ALLDocInfoItem[] docList = arrObj[0].FileParent.GetDocList();
            // Only documents flagged doInclude and also selected in the form (SelectUse, with a
            // matching Id) become Document elements. A document listed twice in SelectListDoc is
            // written twice. Missing name, series and number become "б/н", and a missing issuer
            // becomes "н/н". Dates equal to DateTime.MinValue stay empty, so their elements are
            // omitted.
            foreach (kiCommonType.ALLDocInfoItem docItem in docList)
                if(docItem.doInclude) {
                    #region Обработка экзепляра документа
                    string doName = docItem.doDocName, doSeries = docItem.doDocSeries, doNumber = docItem.doDocNum, doIssue = docItem.doIssueOrgName,
                           doDate = String.Empty, doDatePr = String.Empty, doDateCreate = String.Empty, doDateUpdate = String.Empty, doScale = docItem.doScaleDoc;
                    if (doName == String.Empty || doName == null) doName = "б/н";
                    if (doSeries == String.Empty || doSeries == null) doSeries = "б/н";
                    if (doNumber == String.Empty || doNumber == null) doNumber = "б/н";
                    if (doIssue == String.Empty || doIssue == null) doIssue = "н/н";
                    if (docItem.doDocDate != DateTime.MinValue) doDate = docItem.doDocDate.ToString("yyyy-MM-dd");
                    if (docItem.GetStartDate() != DateTime.MinValue) doDatePr = docItem.GetStartDate().ToString("yyyy-MM-dd");
                    if (docItem.doDateCreate != DateTime.MinValue) doDateCreate = docItem.doDateCreate.ToString("yyyy-MM-dd");
                    if (docItem.doDateUpdate != DateTime.MinValue) doDateUpdate = docItem.doDateUpdate.ToString("yyyy-MM-dd");
                    // Turns a null scale into an empty string, so the non-empty test in
                    // AddInputData decides whether AdditionalMap appears.
                    if (doScale == String.Empty || doScale == null) doScale = String.Empty;

                    foreach (kiCommonType.usListDocMulti usDocItem in frm.SelectListDoc)
                        if (usDocItem.Doc != null) {
                            if (usDocItem.SelectUse && usDocItem.Doc.Id == docItem.Id) {
                                isDocumentExist = true;

                                AddInputData(doc, Documents, usDocItem.SelectItem.Code, doName, doSeries, doNumber, doDate,
                                doDatePr, doIssue,
                                "558403170000", usDocItem.SelectCountPages.ToString(), usDocItem.SelectLink, dest, doScale, doDateCreate, doDateUpdate, true, usDocItem.Doc.Id, usDocItem.Doc);
                            }
                        }

                    #endregion
                }
            // Documents is attached only if at least one entry was added.
            if (isDocumentExist) InputData.AppendChild(Documents);


            // геодезическая основа кадастровых работ
            kiCommonType.itOMSItem[] allOms = kiCommonType.itOMSItem.GetList(false);
            kiCommonType.geomOMSSimple[] geomList = arrObj[0].Project.GetOMSSimple(arrObj);
            List<kiCommonType.geomOMSSimpleXML> xmlOmsList = new List<kiCommonType.geomOMSSimpleXML>();
            foreach (kiCommonType.geomOMSSimple omsItem in geomList) {
                string name = string.Empty, type = string.Empty, classOMS = string.Empty, desc = string.Empty;
                bool exist = false;
                if (allOms != null)
                    foreach (kiCommonType.itOMSItem omsType in allOms)
                        if (omsType.Num == omsItem.Name && omsType.X.ToString("0.##") == omsItem.X.ToString("0.##") && omsType.Y.ToString("0.##") == omsItem.Y.ToString("0.##")) {
                            name = omsType.Num;
                            type = omsType.Type;
                            classOMS = omsType.Class;
                            desc = omsType.Descr;
                            exist = true;
                        }
                if (exist) {
                    bool alreadyListed = false;
                    foreach (kiCommonType.geomOMSSimpleXML item in xmlOmsList) {
                        // Skips a point already in the list with the same name and coordinates.
                        // When changeXY is set, the stored X holds the source Y, so the comparison
                        // swaps them. For example, X 512345.678 is formatted "0.##" to
                        // "512345.68", DT keeps it at two decimals, and the comma replacement
                        // makes the separator a dot.
                        if (!changeXY) {
                            if (item.Name == RT(name) && item.X == DT(omsItem.X.ToString("0.##")).Replace(",", ".") && item.Y == DT(omsItem.Y.ToString("0.##")).Replace(",", ".")) alreadyListed = true;
                        }else{
                            if (item.Name == RT(name) && item.Y == DT(omsItem.X.ToString("0.##")).Replace(",", ".") && item.X == DT(omsItem.Y.ToString("0.##")).Replace(",", ".")) alreadyListed = true;
                        }
                    }
                    if (!alreadyListed) {
                        // With changeXY set, the source Y is stored as X and the source X as Y.
                        // The GeodesicBase OrdX and OrdY elements below inherit that swap.
                        if (!changeXY) {
                            xmlOmsList.Add(new kiCommonType.geomOMSSimpleXML(0, "", RT(type), RT(name), RT(classOMS), DT(omsItem.X.ToString("0.##")).Replace(",", "."), DT(omsItem.Y.ToString("0.##")).Replace(",", "."), RT(desc)));
                        } else {
                            xmlOmsList.Add(new kiCommonType.geomOMSSimpleXML(0, "", RT(type), RT(name), RT(classOMS), DT(omsItem.Y.ToString("0.##")).Replace(",", "."), DT(omsItem.X.ToString("0.##")).Replace(",", "."), RT(desc)));
                        }
                    }
                }else{
                    bool alreadyListed = false;
                    foreach (kiCommonType.geomOMSSimpleXML item in xmlOmsList) {
                        if (!changeXY) {
                            if (item.Name == RT(omsItem.Name) && item.X == DT(omsItem.X.ToString("0.##")).Replace(",", ".") && item.Y == DT(omsItem.Y.ToString("0.##")).Replace(",", ".")) alreadyListed = true;
                        }else{
                            if (item.Name == RT(omsItem.Name) && item.Y == DT(omsItem.X.ToString("0.##")).Replace(",", ".") && item.X == DT(omsItem.Y.ToString("0.##")).Replace(",", ".")) alreadyListed = true;
                        }
                    }
                    if (!alreadyListed) {
                        if (!changeXY) {
                            xmlOmsList.Add(new kiCommonType.geomOMSSimpleXML(true, "", RT(type), RT(omsItem.Name), RT("-"), DT(omsItem.X.ToString("0.##")).Replace(",", "."), DT(omsItem.Y.ToString("0.##")).Replace(",", ".")));
                        }else{
                            xmlOmsList.Add(new kiCommonType.geomOMSSimpleXML(true, "", RT(type), RT(omsItem.Name), RT("-"), DT(omsItem.Y.ToString("0.##")).Replace(",", "."), DT(omsItem.X.ToString("0.##")).Replace(",", ".")));
                        }
                    }
                }
            }

            // For every collected point, the children are written in this order: PName
            // (description), PKind (type), PKlass (class), OrdX, OrdY. The section is attached
            // only when the list is non-empty.
            XmlNode GeodesicBases = doc.CreateElement("GeodesicBases");
            bool geodesicExist = false;
            if (xmlOmsList.Count > 0) {
                geodesicExist = true;
                foreach (kiCommonType.geomOMSSimpleXML itemOms in xmlOmsList) {
                    XmlNode GeodesicBase = doc.CreateElement("GeodesicBase");
                    XmlNode GeodesicClassName = doc.CreateElement("PName");
                    GeodesicClassName.InnerText = itemOms.Desc;
                    XmlNode GeodesicNameInfo = doc.CreateElement("PKind");
                    GeodesicNameInfo.InnerText = itemOms.Type;
                    XmlNode GeodesicNameInfo1 = doc.CreateElement("PKlass");
                    GeodesicNameInfo1.InnerText = itemOms.Class;
                    XmlNode GeodesicCoordX = doc.CreateElement("OrdX");
                    GeodesicCoordX.InnerText = itemOms.X;
                    XmlNode GeodesicCoordY = doc.CreateElement("OrdY");
                    GeodesicCoordY.InnerText = itemOms.Y;

                    GeodesicBase.AppendChild(GeodesicClassName);
                    GeodesicBase.AppendChild(GeodesicNameInfo);
                    GeodesicBase.AppendChild(GeodesicNameInfo1);
                    GeodesicBase.AppendChild(GeodesicCoordX);
                    GeodesicBase.AppendChild(GeodesicCoordY);
                    GeodesicBases.AppendChild(GeodesicBase);
                }
                InputData.AppendChild(GeodesicBases);
            }

            XmlNode MeanSurveys = doc.CreateElement("MeansSurvey");
            bool meansSurveyExist = false;
            // Measuring instruments are looked up by the id of the project's file, not by
            // FileParent. Name and CertificateVerification go through RT, so empty values become
            // "-". Number and Duration are written as stored.
            kiCommonType.itSredIzmItem[] sredItems = kiCommonType.itSredIzmItem.GetSredIzmFileList(arrObj[0].Project.File.Id);
            foreach (kiCommonType.itSredIzmItem sredItem in sredItems) {
                meansSurveyExist = true;

                XmlNode MeanSurvey = doc.CreateElement("MeanSurvey");
                XmlNode Name = doc.CreateElement("Name");
                Name.InnerText = RT(sredItem.Name);
                XmlNode Registration = doc.CreateElement("Registration");
                XmlNode Number = doc.CreateElement("Number");
                Number.InnerText = sredItem.Number;
                Registration.AppendChild(Number);
                XmlNode Duration = doc.CreateElement("Duration");
                Duration.InnerText = sredItem.Duration;
                Registration.AppendChild(Duration);
                XmlNode CertificateVerification = doc.CreateElement("CertificateVerification");
                CertificateVerification.InnerText = RT(sredItem.Svidetelstvo);

                MeanSurvey.AppendChild(Name);
                MeanSurvey.AppendChild(Registration);
                MeanSurvey.AppendChild(CertificateVerification);

                MeanSurveys.AppendChild(MeanSurvey);
            }
            if (meansSurveyExist) InputData.AppendChild(MeanSurveys);

            XmlNode ObjectsRealtys = doc.CreateElement("ObjectsRealty");
            bool ObjectsRealtyExist = false;
            // A parcel of the file is listed only when some object in arrObj names its vellenixl
            // number as a previous number. The inner loop keeps scanning after a match, so the
            // cost grows with arrObj size times prev-number count.
            foreach (kiCommonType.ALLObjectInfoItem InObjItem in fileObjList) {
                // Set when any prev-number record of any package object equals this file object's
                // vellenixl number.
                bool isPreviousNumber = false;
                foreach (kiCommonType.ALLObjectInfoItem ObjItem in this.arrObj) {
                    // предыдущие учетные номера
                    kiCommonType.AllPrevVellenixlNumber[] prevCadasters = kiCommonType.AllPrevVellenixlNumber.GetPrevVellenixlNumber(ObjItem.Id, kiCommonType.ALLICFileType.ALLICFileType_ParcelInfo);
                    foreach (kiCommonType.AllPrevVellenixlNumber prevCadaster in prevCadasters) {
                        if (prevCadaster.VellenixlNumber == InObjItem.zuVellenixlNumber) isPreviousNumber = true;
                    }
                }
                if (isPreviousNumber) {
                    //проверить есть ли предыдущие номера
                    XmlNode ObjectsRealty = doc.CreateElement("ObjectRealty");
                    // The InnerVellenixlNumbers and OldNumbers groups are each added only when
                    // they have entries. The ObjectRealty element, with the parcel number last, is
                    // attached only if at least one group exists. ObjectsRealtyExist is set inside
                    // those loops, so parcels that have no numbers do not enable the section.
                    XmlNode NewNumbers = doc.CreateElement("InnerVellenixlNumbers");
                    bool prevCadNEx = false;
                    // новые учетные номера
                    kiCommonType.AllInnerVellenixlNumber[] newCadasters = kiCommonType.AllInnerVellenixlNumber.GetInnerVellenixlNumber(InObjItem.Id, kiCommonType.ALLICFileType.ALLICFileType_ParcelInfo);
                    foreach (kiCommonType.AllInnerVellenixlNumber newCadaster in newCadasters) {
                        ObjectsRealtyExist = true;
                        prevCadNEx = true;
                        XmlNode NewNumber = doc.CreateElement("VellenixlNumber");
                        NewNumber.InnerText = newCadaster.VellenixlNumber;
                        NewNumbers.AppendChild(NewNumber);
                    }

                    if (prevCadNEx) {
                        ObjectsRealty.AppendChild(NewNumbers);
                    }

                    XmlNode PrevNumbers = doc.CreateElement("OldNumbers");
                    bool prevNumEx = false;

                    // предыдущие учетные номера
                    kiCommonType.AllOldNumber[] oldNumbers = kiCommonType.AllOldNumber.GetOldNumber(InObjItem.Id, kiCommonType.ALLICFileType.ALLICFileType_OldNumber);
                    foreach (kiCommonType.AllOldNumber PrevNumber in oldNumbers) {
                        ObjectsRealtyExist = true;
                        prevNumEx = true;
                        XmlNode OldNumber = doc.CreateElement("OldNumber");
                        AddAttribute(doc, OldNumber, "Type", PrevNumber.Type_Number, true);
                        AddAttribute(doc, OldNumber, "Number", PrevNumber.Number, true);
                        PrevNumbers.AppendChild(OldNumber);
                    }

                    if (prevNumEx) {
                        ObjectsRealty.AppendChild(PrevNumbers);
                    }

                    // A non-short-circuit OR of two booleans; the result is the same as with ||.
                    if (prevNumEx | prevCadNEx) {
                        XmlNode VellenixlNumberParcel = doc.CreateElement("VellenixlNumberParcel");
                        VellenixlNumberParcel.InnerText = InObjItem.zuVellenixlNumber;
                        ObjectsRealty.AppendChild(VellenixlNumberParcel);

                        ObjectsRealtys.AppendChild(ObjectsRealty);
                    }
                }
            }
            if (ObjectsRealtyExist) InputData.AppendChild(ObjectsRealtys);

            XmlNode SubParces = doc.CreateElement("SubParcels");
            bool subParcelsExist = false;
            // наличие родственного У.з. к которому относится Ч.У.з.  (для частей земельных участков)
            foreach (kiCommonType.ALLObjectInfoItem InObjItem in fileObjList) {
                // Unlike the ObjectsRealty test, which reads GetPrevVellenixlNumber records, this
                // test reads zuPrevNumbers through IsParentObj and ignores SchemeEZP objects. Each
                // part of a matching parcel becomes one SubParcel holding the parcel number and
                // the part's record number.
                if (IsParentObj(InObjItem.zuVellenixlNumber, this.arrObj)) {
                    kiCommonType.ALLObjPartInfoItem[] parts = InObjItem.GetPartList();
                    foreach (kiCommonType.ALLObjPartInfoItem item in parts) {
                        subParcelsExist = true;
                        XmlNode SubParcelRealty = doc.CreateElement("SubParcel");
                        XmlNode VellenixlNumberParcel = doc.CreateElement("VellenixlNumberParcel");
                        VellenixlNumberParcel.InnerText = InObjItem.zuVellenixlNumber;
                        XmlNode NumberRec = doc.CreateElement("NumberRecord");
                        NumberRec.InnerText = item.partNumberRecord;

                        SubParcelRealty.AppendChild(VellenixlNumberParcel);
                        SubParcelRealty.AppendChild(NumberRec);

                        SubParces.AppendChild(SubParcelRealty);
                    }
                }
            }
            if (subParcelsExist)
                InputData.AppendChild(SubParces);
            // добавление узла InputData если документы или основа или средства измерения или обекты недвижимости имеются
            if (meansSurveyExist || geodesicExist || isDocumentExist || ObjectsRealtyExist || subParcelsExist)
                MP.AppendChild(InputData);

            //сведения  о выполнении кадастровых работ: текстовое описание: место расположения, метод определения координат.() 
            // геодезические определения здесь (50 < 0.1)
            XmlNode Survey = doc.CreateElement("Survey");
            bool surveyExist = false;

            // Flattens the project's objects together with one level of children, each parent
            // followed by its own children. The five builders below each receive this list and
            // append their output into the same Survey node, in the order shown.
            List<kiCommonType.ALLObjectInfoItem> iObjList = new List<kiCommonType.ALLObjectInfoItem>();
            kiCommonType.ALLObjectInfoItem[] objectsList = arrObj[0].Project.GetObjectList(true);
            foreach (kiCommonType.ALLObjectInfoItem itemObj in objectsList) {
                iObjList.Add(itemObj);
                kiCommonType.ALLObjectInfoItem[] childList = itemObj.GetChildList(true);
                foreach (kiCommonType.ALLObjectInfoItem child in childList) {
                    iObjList.Add(child);
                }
            }
            // Only surveyExist, as reported by this builder, decides below whether Survey is
            // attached to MP.
            eGeopoint_Opred8 geopoitn = new eGeopoint_Opred8(doc, Survey, iObjList.ToArray(), CoordSysGUID.ToString(), changeXY, out surveyExist); //оп 30

            bool Tochn_GeopointExist = false;
            eTochn_Geopoint8 Tochn_Geopoint = new eTochn_Geopoint8(doc, Survey, iObjList.ToArray(), out Tochn_GeopointExist); // оп 31

            bool Tochn_GeopointPartExist = false;
            eTochnPart_Geopoint8 Tochn_GeopointPart =
                new eTochnPart_Geopoint8(doc, Survey, iObjList.ToArray(), out Tochn_GeopointPartExist); // оп 32

            bool Tochn_AreaExist = false;
            eTochnArea_Geopoint8 Tochn_Area =
                new eTochnArea_Geopoint8(doc, Survey, iObjList.ToArray(), out Tochn_AreaExist); // оп 33

            bool Tochn_AreaPartExist = false;
            eTochnAreaPart_Geopoint8 Tochn_AreaPart =
                new eTochnAreaPart_Geopoint8(doc, Survey, iObjList.ToArray(), out Tochn_AreaPartExist); // оп 34

            if (surveyExist)
                MP.AppendChild(Survey);
            
            // заключение о выполнении проекта межевания
            bool Conclusion = false;
            XmlNode Conclusions = doc.CreateElement("Conclusion");
            // The conclusion text is requested twice with the same user id and sro flag. The
            // element is attached only when the text is non-empty.
            Conclusions.InnerText = arrObj[0].Project.prjEndPrint(ki.Id,sro);
            Conclusion = arrObj[0].Project.prjEndPrint(ki.Id,sro).Length > 0;
            if(Conclusion)
                MP.AppendChild(Conclusions);

            // Добавление схемы геодезических построений
            bool SchemeGeodesicPlottingExist = false;
            // Each selected file that exists is copied into dest under a counter-based name. The
            // counter advances only for files that exist, so a missing file leaves no gap. For
            // example, a second existing file "b.jpg" becomes "Scheme_Geodesic_Plotting2.jpg".
            // Kind and Name are added to the same element for every file, and it is attached only
            // if at least one file was copied.
            XmlNode SchemeGeodesicPlottingAttr = doc.CreateElement("SchemeGeodesicPlotting");
            int SchemeGeodesicPlottingCount = 0;

            if (frm.usScheme_Geodesic_Plotting.SelectUse) {
                foreach (String linkrubr in frm.usScheme_Geodesic_Plotting.SelectLink) {

                    string dest1 = dest;
                    string link1 = linkrubr;
                    if (File.Exists(link1)) {
                        SchemeGeodesicPlottingCount++;
                        string[] fi = link1.Split('.');
                        string exten = fi[fi.Length - 1];
                        // The extension is the part after the last dot of the whole path. Copying
                        // overwrites files of the same name left by an earlier run in this folder.
                        File.Copy(link1, dest1 + "\\Scheme_Geodesic_Plotting" + SchemeGeodesicPlottingCount.ToString() + "." + exten, true);
                        AddAttribute(doc, SchemeGeodesicPlottingAttr, "Kind", "01", true);
                        AddAttribute(doc, SchemeGeodesicPlottingAttr, "Name", "Requests_GZK_Realty\\Scheme_Geodesic_Plotting" + SchemeGeodesicPlottingCount.ToString() + "." + exten, false);
                        SchemeGeodesicPlottingExist = true;
                    }
                }
                if (SchemeGeodesicPlottingExist) MP.AppendChild(SchemeGeodesicPlottingAttr);
            }

            // Добавление схемы расположения                (данные об образуемых  земельных участка, границы которых установлены в соответствии с требованиями земельного законодательства. )
            bool SchemeDispositionExist = false;
            // Same pattern as the geodesic scheme, with files named Scheme_Disposition_Parcels<n>.
            XmlNode SchemeDispositionAttr = doc.CreateElement("SchemeDisposition");
            int SchemeDispositionCount = 0;

            if (frm.usScheme_Disposition_Parcels.SelectUse) {
                foreach (String linkrubr in frm.usScheme_Disposition_Parcels.SelectLink) {

                    string dest1 = dest;
                    string link1 = linkrubr;
                    if (File.Exists(link1)) {
                        SchemeDispositionCount++;
                        string[] fi = link1.Split('.');
                        string exten = fi[fi.Length - 1];
                        File.Copy(link1, dest1 + "\\Scheme_Disposition_Parcels" + SchemeDispositionCount.ToString() + "." + exten, true);
                        AddAttribute(doc, SchemeDispositionAttr, "Kind", "01", true);
                        AddAttribute(doc, SchemeDispositionAttr, "Name", "Requests_GZK_Realty\\Scheme_Disposition_Parcels" + SchemeDispositionCount.ToString() + "." + exten, false);
                        SchemeDispositionExist = true;
                    }
                }
                if (SchemeDispositionExist) MP.AppendChild(SchemeDispositionAttr);
            }

            // Добавление чертежа земельных участков и их частей
            bool DiagramParcelsSubParcelsExist = false;
            // Same pattern, with files named Diagram_Parcels_SubParcels<n>.
            XmlNode DiagramParcelsSubParcelsAttr = doc.CreateElement("DiagramParcelsSubParcels");
            int DiagramParcelsSubParcelsCount = 0;

            if (frm.usDiagram_Parcels_SubParcels.SelectUse) {
            foreach (String linkrubr in frm.usDiagram_Parcels_SubParcels.SelectLink) {
                
                string dest1=dest;
                string link1=linkrubr;
                    if (File.Exists(link1)){
                        DiagramParcelsSubParcelsCount++;
                        string[] fi = link1.Split('.');
                        string exten = fi[fi.Length - 1];
                        File.Copy(link1, dest1 + "\\Diagram_Parcels_SubParcels" + DiagramParcelsSubParcelsCount.ToString() + "." + exten, true);
                        AddAttribute(doc, DiagramParcelsSubParcelsAttr, "Kind", "01", true);
                        AddAttribute(doc, DiagramParcelsSubParcelsAttr, "Name", "Requests_GZK_Realty\\Diagram_Parcels_SubParcels" + DiagramParcelsSubParcelsCount.ToString() + "." + exten, false);
                        DiagramParcelsSubParcelsExist = true;
                    }
                }
                if (DiagramParcelsSubParcelsExist) MP.AppendChild(DiagramParcelsSubParcelsAttr);
            }

            // Добавление документ согласования
            bool AgreementDocumentExist = false;
            // Same pattern, with files named Agreement_Document<n>.
            XmlNode AgreementDocumentAttr = doc.CreateElement("AgreementDocument");
            int AgreementDocumentCount = 0;

            if (frm.usListAgreement.SelectUse) {
                foreach (String linkrubr in frm.usListAgreement.SelectLink) {

                    string dest1 = dest;
                    string link1 = linkrubr;
                    if (File.Exists(link1)) {
                        AgreementDocumentCount++;
                        string[] fi = link1.Split('.');
                        string exten = fi[fi.Length - 1];
                        File.Copy(link1, dest1 + "\\Agreement_Document" + AgreementDocumentCount.ToString() + "." + exten, true);
                        AddAttribute(doc, AgreementDocumentAttr, "Kind", "01", true);
                        AddAttribute(doc, AgreementDocumentAttr, "Name", "Requests_GZK_Realty\\Agreement_Document" + AgreementDocumentCount.ToString() + "." + exten, false);
                        AgreementDocumentExist = true;
                    }
                }
                if (AgreementDocumentExist) MP.AppendChild(AgreementDocumentAttr);
            }

            bool NodalPointSchemesExist = false;
            XmlNode NodalPointSchemes = doc.CreateElement("NodalPointSchemes");//оп 41
            
            // Every selected link adds a NodalPointScheme with Definition "-", even when its file
            // is missing; in that case it has no AppliedFile child. The whole NodalPointSchemes
            // block is attached only if at least one file existed and was copied as
            // NodalPointScheme<n>.
            if (frm.usNodalPointSchemes.SelectUse) {
                int appFileCount = 0;
                foreach (string link in frm.usNodalPointSchemes.SelectLink) {
                    XmlNode appFile = doc.CreateElement("NodalPointScheme");//оп 42
                    AddAttribute(doc, appFile, "Definition", "-", true);//оп 42.1-деф
                    string dest1 = dest;
                    string link1 = link;
                    if (File.Exists(link1)) {
                        appFileCount++;
                        string[] fi = link1.Split('.');
                        string exten = fi[fi.Length - 1];
                        File.Copy(link1, dest1 + "\\NodalPointScheme" + appFileCount.ToString() + "." + exten, true);
                        XmlNode appFileAttr = doc.CreateElement("AppliedFile");//оп 42.2-вапп.файл
                        AddAttribute(doc, appFileAttr, "Kind", "01", true);
                        AddAttribute(doc, appFileAttr, "Name", "Requests_GZK_Realty\\NodalPointScheme" + appFileCount.ToString() + "." + exten, false);
                        appFile.AppendChild(appFileAttr);
                        NodalPointSchemesExist = true;
                    }
                    NodalPointSchemes.AppendChild(appFile); 
                }
                if (NodalPointSchemesExist) {
                    MP.AppendChild(NodalPointSchemes);
                }
            }
            //формирование приложения документов
            XmlNode Appendix = doc.CreateElement("Appendix");
            bool AddInputDataExist = false;
            // The document list is read again. Here the selection flag is doInMPlan, and only form
            // entries with a non-empty link go to AddInputDataAppendix, which numbers them in the
            // order they are added.
            docList = arrObj[0].FileParent.GetDocList();
            foreach (kiCommonType.ALLDocInfoItem docItem in docList)
                if (docItem.doInMPlan) {
                    #region Обработка экзепляра документа
                    string doName = docItem.doDocName, doSeries = docItem.doDocSeries, doNumber = docItem.doDocNum, doIssue = docItem.doIssueOrgName,
                           doDate = String.Empty, doDatePr = String.Empty, doDateCreate = String.Empty, doDateUpdate = String.Empty, doScale = docItem.doScaleDoc;
                    if (doName == String.Empty || doName == null) doName = "б/н";
                    if (doSeries == String.Empty || doSeries == null) doSeries = "б/н";
                    if (doNumber == String.Empty || doNumber == null) doNumber = "б/н";
                    if (doIssue == String.Empty || doIssue == null) doIssue = "н/н";
                    if (docItem.doDocDate != DateTime.MinValue) doDate = docItem.doDocDate.ToString("yyyy-MM-dd");
                    if (docItem.GetStartDate() != DateTime.MinValue) doDatePr = docItem.GetStartDate().ToString("yyyy-MM-dd");
                    if (docItem.doDateCreate != DateTime.MinValue) doDateCreate = docItem.doDateCreate.ToString("yyyy-MM-dd");
                    if (docItem.doDateUpdate != DateTime.MinValue) doDateUpdate = docItem.doDateUpdate.ToString("yyyy-MM-dd");
                    if (doScale == String.Empty || doScale == null) doScale = String.Empty;

                    foreach (kiCommonType.usListDocMulti usDocItem in frm.SelectListDoc)
                        if (usDocItem.Doc != null) {
                            if (usDocItem.SelectUse && usDocItem.Doc.Id == docItem.Id) {
                                if (usDocItem.SelectLink != "") {
                                    AddInputDataExist = true;
                                    AddInputDataAppendix(doc, Appendix, usDocItem.SelectItem.Code, doName, doSeries, doNumber,
                                    doDate,
                                    doDatePr, doIssue, "558403170000", usDocItem.SelectCountPages.ToString(),
                                    usDocItem.SelectLink, dest, doScale, doDateCreate, doDateUpdate, false, usDocItem.Doc.Id, usDocItem.Doc);
                                }
                            }
                        }

                    #endregion
                }
            if (AddInputDataExist)
                MP.AppendChild(Appendix);
                        
            #region Формирование титульного файла
            // титульный лист
            if (frm.usTitulList.SelectUse) {
                int FileCount = 0;
                foreach (String linkrubr in frm.usTitulList.SelectLink) {

                    string dest1 = desttitul;
                    string link1 = linkrubr;
                    if (File.Exists(link1)) {
                        FileCount++;
                        string[] fi = link1.Split('.');
                        string exten = fi[fi.Length - 1];
                        File.Copy(link1, dest1 + "\\Titul_List" + FileCount.ToString() + "." + exten, true);
                    }
                }
            }

            // Копирование файла Титульного листа плана межевания
            if (frm.usListTP.SelectUse) {
                int FileCount = 0;
                foreach (String link in frm.usListTP.SelectLink) {

                    string dest1 = desttitul;
                    string link1 = link;
                    if (File.Exists(link1)) {
                        FileCount++;
                        string[] fi = link1.Split('.');
                        string exten = fi[fi.Length - 1];
                        File.Copy(link1, dest1 + "\\MP_List" + FileCount.ToString() + "." + exten, true);
                    }
                }
            }

            // Копирование файла Плана межевания
            if (frm.usListPM.SelectUse) {
                int FileCount = 0;
                foreach (String link in frm.usListPM.SelectLink) {

                    string dest1 = desttitul;
                    string link1 = link;
                    if (File.Exists(link1)) {
                        FileCount++;
                        string[] fi = link1.Split('.');
                        string exten = fi[fi.Length - 1];
                        File.Copy(link1, dest1 + "\\PM_List" + FileCount.ToString() + "." + exten, true);
                    }
                }
            }
            //xml - файл схемы набора документов документов

            if (frm.usSxemaZip.SelectUse) {
                // Files selected here keep their own names and go into the Requests_GZK_Realty
                // subfolder, together with a .sig file next to them when one exists. Because of
                // that .sig file, SavePackage does not add them to the signing list.
                foreach (String link in frm.usSxemaZip.SelectLink) {
                    string dest1 = desttitul;
                    string link1 = link;
                    if (File.Exists(link1)) {
                        FileInfo fi = new FileInfo(link1);
                        File.Copy(link1, dest1 + "\\Requests_GZK_Realty\\" + fi.Name, true);
                        if (File.Exists(link1 + ".sig")) {
                            File.Copy(link1 + ".sig", dest1 + "\\Requests_GZK_Realty\\" + fi.Name + ".sig", true);
                        }
                    }
                }
            }
            #endregion
            doc.AppendChild(MP);
            // filename is the package folder, so the XML lands beside the copied files as
            // GKUZU_<package GUID>.xml.
            doc.Save(filename + @"\GKUZU_" + PackageGUIDString + ".xml");
        }
        /// <summary>
        /// создание пакета
        /// </summary>
        public void SavePackage(string aPath, kiCommonType.itUserItem ki, bool changeXY, DateTime enddate,bool checkonly) {
            // aPath is joined by plain concatenation, so it has to end with a path separator. In
            // check-only mode a fresh folder under the temp path is used instead, and it is
            // deleted at the end.
            string basePath = aPath + @"XML_package";
            if (checkonly) {
                basePath = Path.GetTempPath() + Guid.NewGuid().ToString();
            }
            if (!Directory.Exists(basePath)) Directory.CreateDirectory(basePath);
            basePath += "\\";
            Boolean EZPChild = false;
            Boolean EZPNew = false;
            // Fixed at 3, so NoVisibleRec is called on the form and the zip branch below runs.
            int mp_version = 3;
            this._changeXY=changeXY;

            foreach (kiCommonType.ALLObjectInfoItem obj in arrObj) {
                if (obj.zuName == kiCommonType.ALLZUName.ALLZUName_SchemeEZP) EZPNew = true;
            }
            if (EZPNew) EZPChild = false;
            // NewOrExist returns false only for Prepare_Request operations, which get the "chz_"
            // prefix; every other operation gets "nwz_".
            string january = (!NewOrExist(arrObj[0].zuOperation) ? "chz_" : "nwz_");

            #region Создание временных папок для отдельного MP
            string packageGUIDstr = packageGUIDString;
            // The package folder is basePath + prefix + GUID. SaveGKU receives this folder as its
            // XML location and desttitul, and its Requests_GZK_Realty subfolder as dest.
            string sFN = basePath + january + packageGUIDString;
            Directory.CreateDirectory(basePath + january + packageGUIDString);
            Directory.CreateDirectory(basePath + january + packageGUIDString + @"\Requests_GZK_Realty");
            #endregion

            #region Формирование списка существующих документов, их обработка
            // The dialog size is restored from stored config values when they are non-empty.
            // Convert.ToInt32 throws on a non-numeric value.
            xmlMP.frmRubric frm = new xmlMP.frmRubric(arrObj[0].FileParent);
            string h1=kiCommonType.AllParamXML.GetConfigParam("frmRubricMPW");
            if (h1 != String.Empty) frm.Width = Convert.ToInt32(h1);
            string h2 = kiCommonType.AllParamXML.GetConfigParam("frmRubricMPH");
            if (h2 != String.Empty) frm.Height = Convert.ToInt32(h2);

            // The default request-document and purpose codes depend on NewOrExist. The dialog is
            // filled with the file's documents and the stored XML state before it is shown.
            frm.InitDoc("Наименование документа", new kiCommonType.dictRequestDoc(), NewOrExist(arrObj[0].zuOperation) ? "558101020000" : "558101030000");
            frm.InitTarget("Цель обращения", new kiCommonType.dictVisit_Purpose(), NewOrExist(arrObj[0].zuOperation) ? "659001002000" : "659001003000");
            frm.InitDocList(arrObj[0].FileParent.GetDocList(), true);
            frm.InitChange(!NewOrExist(arrObj[0].zuOperation));
            frm.LoadXML(arrObj[0].FileParent);
            if((mp_version !=1)&&(mp_version!=4)) frm.NoVisibleRec();
            // Cancelling throws ArgumentException. The empty folders created above stay on disk.
            if (frm.ShowDialog() != DialogResult.OK)
                throw new System.ArgumentException("Формирование пакета прервано.");
            // The final dialog size is stored for the next run, and the border-change checkbox is
            // saved as "true" or "false".
            kiCommonType.AllParamXML.SetConfigParam("frmRubricMPW", frm.Width.ToString());
            kiCommonType.AllParamXML.SetConfigParam("frmRubricMPH", frm.Height.ToString());
            kiCommonType.kiParamItem.param_Dyrka = (frm.cbChangeBorder.Checked ? "true" : "false");


            kiCommonType.EditTarget et = new kiCommonType.EditTarget();
            et.Init(this.arrObj);
            // Only when this second dialog returns OK are the XML built, the package signed,
            // zipped and checked; otherwise the method ends with just the folders created.
            if (et.ShowDialog() == DialogResult.OK) {
                // Passed to SaveGKU as xml3 and forwarded to ePackage8.
                int version = 2;
                SaveGKU(sFN, ki, changeXY, version, EZPChild, enddate, packageGUIDstr,
                    frm, (basePath + january + packageGUIDString + @"\Requests_GZK_Realty"), (basePath + january + packageGUIDString), et.sro);

                frm.Dispose();


                if (!checkonly) {
                #region Формирование ZIP архива пакета

                if (mp_version == 3) {
                    // The signing list holds the GKUZU XML, the MP_List files when setting
                    // cbMPSign is "1", the Titul_List files when cbSignTitul is "1", and every
                    // Requests_GZK_Realty file that has no .sig beside it and is not itself a
                    // .sig. For example, with a.pdf, a.pdf.sig and b.pdf present, only b.pdf is
                    // added from that folder.
                    string[] docList = Directory.GetFiles(sFN + @"\Requests_GZK_Realty\");
                    string[] titulList = Directory.GetFiles(sFN, "Titul_List*.*");
                    string[] mpList = Directory.GetFiles(sFN, "MP_List*.*");
                    List<string> sf = new List<string>();
                    sf.Clear();
                    sf.Add(sFN + @"\GKUZU_" + PackageGUIDString + ".xml");
                    if (kiCommonType.SetupParams.GetValue("cbMPSign", true) == "1") {
                        foreach (string fn in mpList) {
                            sf.Add(fn);
                        }
                    }
                    if (kiCommonType.SetupParams.GetValue("cbSignTitul", true) == "1") {
                        foreach (string fn in titulList) {
                            sf.Add(fn);
                        }
                    }
                    foreach (string fn in docList) {
                        if (!File.Exists(fn + ".sig")) {
                            FileInfo fi = new FileInfo(fn);
                            if (fi.Extension.ToUpper() != ".SIG") sf.Add(fn);
                        }
                    }
                    ellaLix.clsSigner s = new ellaLix.clsSigner(ki);
                    s.SetSign(sf.ToArray());


                    // The folders are listed again after signing. itemSxema holds the Titul_List
                    // files and itemTitulList holds the MP_List files.
                    string[] itemDoc = Directory.GetFiles(sFN + @"\Requests_GZK_Realty");
                    string[] itemSxema = Directory.GetFiles(sFN , "Titul_List*.*");
                    string[] itemTitulList = Directory.GetFiles(sFN , "MP_List*.*");
                    try {
                        // Entry names are encoded with code page 866, the DOS Cyrillic code page,
                        // so Cyrillic file names are stored in that form.
                        using (ZipFile zip = new ZipFile(System.Text.Encoding.GetEncoding(866))) {

                            // The XML, its .xml.sig file and the Titul_List and MP_List files are
                            // placed at the zip root. The Requests_GZK_Realty folder is added as a
                            // directory of the same name only when it contains files.
                            ZipEntry fZ = zip.AddFile(sFN + "\\GKUZU_" + packageGUIDString + ".xml", "");
                            ZipEntry fSig = zip.AddFile(sFN + "\\GKUZU_" + packageGUIDString + ".xml.sig", "");
                            foreach (String itm in itemSxema) {
                                ZipEntry ffZ = zip.AddFile(itm, "");
                            }

                            foreach (String itm in itemTitulList) {
                                ZipEntry ffZ = zip.AddFile(itm, "");
                            }

                            if (!(itemDoc.Length == 0)) {
                                String dName = sFN + @"\Requests_GZK_Realty";
                                ZipEntry directoryEntry = zip.AddDirectory(dName, @"Requests_GZK_Realty");
                            }
                            zip.Comment = "";
                            // The zip is written into basePath, next to the package folder rather
                            // than inside it.
                            zip.Save(@basePath + @"GKUZU_" + packageGUIDString +".zip");
                        }
                    } catch (Exception e) {
                        Console.Error.WriteLine("exception: " + e);
                        MessageBox.Show(e.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                }
                    #endregion
                }
                #region Запись информации об успешном завершении формирования пакета
                kiCommonType.frmCheckXML fc = new kiCommonType.frmCheckXML();
                // The form receives the folder, the zip path, the XML path and the schema path
                // under the application folder. button1_Click is invoked directly, before the
                // dialog is shown.
                fc.Init(sFN, basePath + @"GKUZU_" + packageGUIDString + ".zip", sFN + @"\GKUZU_" + packageGUIDString + ".xml", Application.StartupPath + "\\XMLShemas\\MP_v06\\MP_v06.xsd",checkonly);
                fc.button1_Click(null,null);
                fc.ShowDialog();
                MessageBox.Show("Формирование пакета завершено.",
                    "Внимание", MessageBoxButtons.OK);

                // Check-only mode removes the whole temporary base folder. Otherwise the package
                // folder is removed only when cbZip is checked, which leaves the zip in basePath.
                if(checkonly){
                    if (Directory.Exists(basePath)) Directory.Delete(basePath, true);
                }else{
                    if (frm.cbZip.Checked) if (Directory.Exists(sFN)) Directory.Delete(sFN, true);
                }
                #endregion
            }
            #endregion
        }

        /// <summary>
        /// The package GUID string set in the constructor; it does not change for the life of the
        /// instance.
        /// </summary>
        public string PackageGUIDString {
            get { return packageGUIDString; }
        }

        /// <summary>
        /// The coordinate-system GUID created in the constructor; SaveGKU passes its string form to
        /// the XML builders.
        /// </summary>
        public Guid CoordSysGUID {
            get { return coordSysGUID; }
        }

    }
}
