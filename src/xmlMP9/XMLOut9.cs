/*
 * Builds an MP XML package for a set of objects, copies and signs the attached files, zips the
 * result and shows a schema check of it. SavePackage is the entry point. It creates the package
 * folders, collects choices through two modal dialogs, and then calls SaveGKU. SaveGKU assembles
 * the document from the shared object array and the form's selections, with help from
 * AddInputData, AddInputDataAppendix, RT and DT. The GUIDs generated in the constructor name the
 * XML, the zip and the package folder, so one instance stands for one package.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using kiCommonType;
using alvaVel;
using Ionic.Zip;
using ellaLix;

namespace xmlMP9
{
    /// <summary>
    /// Holds one package's identifiers and object array; XML attributes are written through the
    /// inherited AddAttribute.
    /// </summary>
    public class XMLOut9 : BaseXML9
    {
         /// <summary>
         /// Generated once in the constructor; its string form names the XML file, the package
         /// folder and the zip.
         /// </summary>
         private Guid packageGUIDu;
        /// <summary>
        /// Cached text of packageGUIDu so every file and folder name built from it uses the same
        /// spelling.
        /// </summary>
        private string packageGUIDString;
        /// <summary>
        /// Random per instance as well; SaveGKU passes it as text to ePackage6.
        /// </summary>
        private Guid coordSysGUID;


        /// <summary>
        /// Objects the package is built from. SaveGKU and SavePackage read the file, project and
        /// operation data from its first element, so the array must hold at least one item.
        /// </summary>
        ALLObjectInfoItem[] arrObj;

        /// <summary>
        /// Returns true only for the exact lowercase text "true" in the global setting; "True" or
        /// an empty value give false.
        /// </summary>
        public static bool GetPartParam()
        {
            bool result = false;
            result = kiParamItem.param_ConturPart == "true";
            return result;
        }

        /// <summary>
        /// Splits an address stored as carriage-return separated fields into eight value/companion
        /// pairs. Index 0 and 1 give subject and tsubject, 2 and 3 give raion and traion, and so on
        /// up to 14 and 15 for kv and tkv. A value is taken only when its trimmed text is
        /// non-blank, and its companion only when that is non-blank too.
        /// </summary>
        public static void GetAddressView(string address, out string subject, out string tsubject, out string raion, out string traion, out string gorod, out string tgorod, out string np, out string tnp, out string street, out string tstreet, out string dom, out string tdom, out string korp, out string tkorp, out string kv, out string tkv)
        {
            // Out parameters must be assigned on every path, so all sixteen start empty and
            // untaken ones stay empty; a null address returns with them all empty.
            kv = korp = dom = street = np = gorod = raion = subject = tkv = tkorp = tdom = tstreet = tnp = tgorod = traion = tsubject = string.Empty;
            if (address == null)
            {
                kv = korp = dom = street = np = gorod = raion = subject = tkv = tkorp = tdom = tstreet = tnp = tgorod = traion = tsubject = string.Empty;
            }
            else
            {
                string s1 = string.Empty;
                string s2 = string.Empty;
                // Example: "A\rB\r\rC…" gives subject A and tsubject B, while raion and traion
                // both stay empty because index 2 is blank, even though index 3 holds C.
                string[] addr = address.Split('\x000D');
                if (addr.Length > 1)
                {
                    int ind = 0;
                    if (addr[ind].Trim().Length > 0)
                    {
                        subject = addr[ind];
                        tsubject = addr[ind + 1].Trim().Length > 0 ? addr[ind + 1] : string.Empty;
                    }
                    ind = 2;
                    if (addr[ind].Trim().Length > 0)
                    {
                        raion = addr[ind];
                        traion = addr[ind + 1].Trim().Length > 0 ? addr[ind + 1] : string.Empty;
                    }
                    ind = 4;
                    if (addr[ind].Trim().Length > 0)
                    {
                        gorod = addr[ind];
                        tgorod = addr[ind + 1].Trim().Length > 0 ? addr[ind + 1] : string.Empty;
                    }
                    ind = 6;
                    if (addr[ind].Trim().Length > 0)
                    {
                        np = addr[ind];
                        tnp = addr[ind + 1].Trim().Length > 0 ? addr[ind + 1] : string.Empty;
                    }
                    ind = 8;
                    if (addr[ind].Trim().Length > 0)
                    {
                        street = addr[ind];
                        tstreet = addr[ind + 1].Trim().Length > 0 ? addr[ind + 1] : string.Empty;
                    }
                    ind = 10;
                    if (addr[ind].Trim().Length > 0)
                    {
                        dom = addr[ind];
                        tdom = addr[ind + 1].Trim().Length > 0 ? addr[ind + 1] : string.Empty;
                    }
                    ind = 12;
                    if (addr[ind].Trim().Length > 0)
                    {
                        korp = addr[ind];
                        tkorp = addr[ind + 1].Trim().Length > 0 ? addr[ind + 1] : string.Empty;
                    }
                    ind = 14;
                    if (addr[ind].Trim().Length > 0)
                    {
                        kv = addr[ind];
                        tkv = addr[ind + 1].Trim().Length > 0 ? addr[ind + 1] : string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Copy of the changeXY flag set by SavePackage; SaveGKU works from its own parameter
        /// instead.
        /// </summary>
        private bool _changeXY = false;
        /// <summary>
        /// Generates fresh package and coordinate-system GUIDs and keeps a reference to the object
        /// array; nothing is written to disk until SavePackage runs.
        /// </summary>
        public XMLOut9(ALLObjectInfoItem[] arrObj)
        {
            packageGUIDu = Guid.NewGuid();
            coordSysGUID = Guid.NewGuid();
            packageGUIDString = packageGUIDu.ToString();
            this.arrObj = arrObj;
        }

        /// <summary>
        /// Editing attributes and deletion count as changes to existing objects and return false;
        /// every other operation returns true. SavePackage uses this to pick the chz_ or nwz_
        /// folder prefix and the default codes handed to the form.
        /// </summary>
        public static bool NewOrExist(ALLZUOperation op)
        {
            if (op == ALLZUOperation.operationEditAttribut || op == ALLZUOperation.operationDelete)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Returns true when cadnum appears among the previous numbers of any object that is not an
        /// EntryObject. The scan visits every object and number without stopping at the first
        /// match, and an empty array gives false.
        /// </summary>
        private bool IsParentObj(string cadnum, ALLObjectInfoItem[] arrObj)
        {
            bool result = false;
            foreach (ALLObjectInfoItem o in arrObj)
            {
                if (o.zuName != ALLZUName.EntryObject)
                {
                    string[] pn = o.zuPrevNumbers.ToArray();
                    foreach (string s in pn)
                        if (s == cadnum) result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Appends one Document element holding the code, name, series, number, an optional date,
        /// the issuing organ, an optional AppliedFile and, when gr is set, an optional
        /// AdditionalMap. The linked file is copied into dest and referenced by a path relative to
        /// the package, under Requests_GZK_Realty.
        /// </summary>
        public void AddInputData(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number, string Date, string startdate, string IssueOrgan, string Kind, string Original_Sheet, string link, string dest, string scale, string datecreate, string dateupdate, bool gr, long docid, ALLDocInfoItem docum)
        {
            XmlNode Document = doc.CreateElement("Document");
            XmlNode CodeDocument = doc.CreateElement("CodeDocument");
            
            CodeDocument.InnerText = Code;
            XmlNode nName = doc.CreateElement("Name");
            nName.InnerText = Name;
            XmlNode nSeries = doc.CreateElement("Series");
            nSeries.InnerText = Series;
            XmlNode nNumber = doc.CreateElement("Number");
            nNumber.InnerText = Number;
            XmlNode nDate = doc.CreateElement("Date");
            nDate.InnerText = Date;
            XmlNode nIssueOrgan = doc.CreateElement("IssueOrgan");
            nIssueOrgan.InnerText = IssueOrgan;
            XmlNode nAppliedFile = doc.CreateElement("AppliedFile");
            // An empty link skips both the copy and the AppliedFile element. A link to a file that
            // does not exist only shows an error box, and no copy is made.
            if (link != string.Empty)
            {
                if (File.Exists(link))
                {
                    string[] sln = link.Split('\\');
                    string[] slnx = sln[sln.Length - 1].Split('.');
                    // With doECP set, the copy is named pfile<docid>.<ext>, so docid 42 and
                    // C:\in\plan.pdf give pfile42.pdf; otherwise the original name plan.pdf is
                    // kept.
                    string nameTitul = "pfile" + docid.ToString() + "." + slnx[slnx.Length - 1];
                    if (!docum.doECP)
                    {
                        nameTitul = sln[sln.Length - 1];
                        // If dest already holds a file of that name with different bytes, the
                        // docid is prefixed (42_plan.pdf) so the two documents do not collide;
                        // identical content reuses the existing file.
                        if (File.Exists(dest + @"\" + nameTitul) && !File.ReadAllBytes(dest + @"\" + nameTitul).SequenceEqual(File.ReadAllBytes(link)))
                            nameTitul = docid.ToString() + "_" + nameTitul;
                        // A detached .sig file beside the source is copied under the chosen name.
                        // This happens only in the non-doECP branch, and only when dest has no
                        // such file yet.
                        if (File.Exists(link + ".sig"))
                            if (!File.Exists(dest + @"\" + nameTitul + ".sig")) File.Copy(link + ".sig", dest + @"\" + nameTitul + ".sig", true);
                    }
                    // The file is copied only when absent, so a file shared by several documents
                    // is written once.
                    if (!File.Exists(dest + @"\" + nameTitul)) File.Copy(link, dest + @"\" + nameTitul, true);
                    // Kind is 01 and Name is a backslash path relative to the package root; the
                    // absolute source path never reaches the XML.
                    AddAttribute(doc, nAppliedFile, "Kind", "01", false);
                    AddAttribute(doc, nAppliedFile, "Name", "Requests_GZK_Realty\\" + nameTitul, false);
                }
                else
                {
                    MessageBox.Show("Файл " + link + "не найден", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            Document.AppendChild(CodeDocument);
            Document.AppendChild(nName);
            Document.AppendChild(nSeries);
            Document.AppendChild(nNumber);
            // Date is omitted when empty, which SaveGKU produces for DateTime.MinValue.
            if (Date != string.Empty) Document.AppendChild(nDate);
            Document.AppendChild(nIssueOrgan);
            if (link != string.Empty) Document.AppendChild(nAppliedFile);
            // gr is true from the InputData loop in SaveGKU and false from the Appendix path. The
            // map block is attached only when a scale is present, so dates given without a scale
            // are dropped along with it.
            if (gr)
            {
                XmlNode AdditionalMap = doc.CreateElement("AdditionalMap");
                XmlNode AppliedFile_Scale = doc.CreateElement("Scale");
                AppliedFile_Scale.InnerText = scale;
                XmlNode AppliedFile_DateMap = doc.CreateElement("DateMap");
                AppliedFile_DateMap.InnerText = datecreate;
                XmlNode AppliedFile_DateUpdate = doc.CreateElement("DateUpdate");
                AppliedFile_DateUpdate.InnerText = dateupdate;
                if (scale != string.Empty) AdditionalMap.AppendChild(AppliedFile_Scale);
                if (datecreate != string.Empty) AdditionalMap.AppendChild(AppliedFile_DateMap);
                if (dateupdate != string.Empty) AdditionalMap.AppendChild(AppliedFile_DateUpdate);
                if (scale != string.Empty) { Document.AppendChild(AdditionalMap); }
            }
            parent.AppendChild(Document);
        }

        /// <summary>
        /// Appendix variant: writes an AppliedFiles element numbered by position, carrying the
        /// document name and its copied file. It follows the same copy and naming rules as
        /// AddInputData.
        /// </summary>
        public void AddInputDataAppendix(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number, string Date, string startdate, string IssueOrgan, string Kind, string Original_Sheet, string link, string dest, string scale, string datecreate, string dateupdate, bool gr, long docid, ALLDocInfoItem docum)
        {
            // The number is the parent's current child count plus one, so successive calls on the
            // same Appendix node give 1, 2, 3. It counts every child of the parent, whatever its
            // element name.
            int cntnow = parent.ChildNodes.Count + 1;
            XmlNode Appendix = doc.CreateElement("AppliedFiles");
            XmlNode NumberAppendix = doc.CreateElement("NumberAppendix");
            NumberAppendix.InnerText = cntnow.ToString();
            XmlNode NameAppendix = doc.CreateElement("NameAppendix");
            NameAppendix.InnerText = Name;
            Appendix.AppendChild(NumberAppendix);
            Appendix.AppendChild(NameAppendix);
            XmlNode AppliedFile = doc.CreateElement("AppliedFile");
            if (link != string.Empty)
            {
                if (File.Exists(link))
                {
                    string[] sln = link.Split('\\');
                    string[] slnx = sln[sln.Length - 1].Split('.');
                    string nameTitul = "pfile" + docid.ToString() + "." + slnx[slnx.Length - 1];
                    if (!docum.doECP)
                    {
                        nameTitul = sln[sln.Length - 1];
                        if (File.Exists(dest + @"\" + nameTitul) && !File.ReadAllBytes(dest + @"\" + nameTitul).SequenceEqual(File.ReadAllBytes(link)))
                            nameTitul = docid.ToString() + "_" + nameTitul;
                        if (File.Exists(link + ".sig"))
                            if (!File.Exists(dest + @"\" + nameTitul + ".sig")) File.Copy(link + ".sig", dest + @"\" + nameTitul + ".sig", true);
                    }
                    if (!File.Exists(dest + @"\" + nameTitul)) File.Copy(link, dest + @"\" + nameTitul, true);
                    AddAttribute(doc, AppliedFile, "Kind", "01", false);
                    AddAttribute(doc, AppliedFile, "Name", "Requests_GZK_Realty\\" + nameTitul, false);
                    Appendix.AppendChild(AppliedFile);

                }
                else
                {
                    MessageBox.Show("Файл " + link + "не найден", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Nothing is added for an empty link; SaveGKU only calls this with non-empty links.
            if (link != string.Empty) parent.AppendChild(Appendix);
         }

        /// <summary>
        /// Text placeholder: null, empty, or a lone carriage return (the character GetAddressView
        /// splits on) become "-", and anything else is returned unchanged.
        /// </summary>
        private string RT(string _st)
        {
            return ((_st != null) & (_st != string.Empty) & (_st != "\x000d")) ? _st : "-";
        }

        private string DT(string _st)
        {
            double d;
            string Dd = _st;
            if (double.TryParse(_st, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture , out d))
            {
                // The "0.00" format uses the current culture, so the separator may be a comma;
                // SaveGKU replaces "," with "." afterwards.
                Dd = d.ToString("0.00");
            }
            return ((_st != string.Empty) & (_st != "\x000d")) ? Dd : "-";
        }

        

        /// <summary>
        /// Builds the whole MP document in a fixed order and saves it to filename\GKUZU_&lt;package
        /// guid&gt;.xml. The order is Package, GeneralVellenixlWorks, InputData, Conclusion, the
        /// scheme and agreement attachments, NodalPointSchemes, then Appendix. Sections with no
        /// content are left out. dest is the attachments folder that files are copied into, and
        /// GUIDTitle becomes the root GUID attribute.
        /// </summary>
        public void SaveGKU(string filename, itUserItem ki, bool changeXY, int xml3, bool EZPChild, DateTime enddate, string GUIDTitle, xmlMP.frmRubric frm, string dest,string desttitul, bool sro)
        {
            // Records a statistics entry for the user before any XML is built.
            soltaRix.objSUBJECT_MELLETO.AddNowStatistic(ki.Id, 1, 0, 0, 0, 0, 0);
            Dictionary<string, string> paramsDict = SetupParams.GetParamsDict();

            XmlDocument doc = new XmlDocument();

            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));

            XmlNode MP = doc.CreateElement("MP");
            AddAttribute(doc, MP, "xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance", false);
            // SavePackage passes the package GUID string here, so the root attribute and the
            // output file name carry the same value.
            AddAttribute(doc, MP, "GUID", GUIDTitle, false);

            // Version 09 corresponds to the MP_v09 schema that SavePackage validates against.
            AddAttribute(doc, MP, "Version", "09", false);
            AddAttribute(doc, MP, "NameSoftware", "Личный кабинет КИЮ", false);            
            AddAttribute(doc, MP, "VersionSoftware", xmlMP.clsVersion.strVersion, false);            
        
            // The Package section comes from ePackage6, built from the objects, the coordinate
            // GUID text, the axis-swap flag, the version value, the form and dest.
            XmlNode Package = new ePackage6(doc, arrObj, CoordSysGUID.ToString(), changeXY, xml3, EZPChild, frm, dest).Node;
            MP.AppendChild(Package);

            XmlNode GeneralVellenixlWorks = doc.CreateElement("GeneralVellenixlWorks");
            // Completion date in ISO yyyy-MM-dd form.
            AddAttribute(doc, GeneralVellenixlWorks, "DateVellenixl", enddate.ToString("yyyy-MM-dd"), false);
            // Contractor data comes from the user record, and the SNILS value has hyphens and
            // spaces stripped, so "123-456 78" becomes "12345678". The contract number and date
            // come from the first object's file.
            XmlNode Contractor = new eContractor6(doc, ki.LastName, ki.Name, ki.PatName, ki.OGRN, ki.SNILS.Replace("-", "").Replace(" ", ""), ki.Sro_Reestr, ki.Sro_ReestrDate, ki.Telefon, ki.Email, ki.Adres, ki.ParentSubject.urShortName, ki.ParentSubject.GetAdressView(), arrObj[0].FileParent.flNumDog, arrObj[0].FileParent.flDateDog).Node;
            GeneralVellenixlWorks.AppendChild(Contractor);

            XmlNode Reason = doc.CreateElement("Reason");
            // Reason text is the target record of the first object's file.
            Reason.InnerText = AllFileTarget.GetFileTarget(arrObj[0].FileParent.Id).Text_Target;
            GeneralVellenixlWorks.AppendChild(Reason);

            XmlNode Clients = doc.CreateElement("Clients");
            XmlNode Client = null;

            // Customer type 1 builds the client from the customer id. Any other type uses the
            // customer name plus the subject's INN, OGRN and country, and type 4 marks the client
            // as foreign.
            if (arrObj[0].FileParent.dpFileCustomerType == 1)
            {
                Client = new eClient6(doc, arrObj[0].FileParent.flCustomerId).Node;
            }
            else
            {
                bool isForeign = arrObj[0].FileParent.dpFileCustomerType == 4;
                Client = new eClient6(doc, arrObj[0].FileParent.dpFileCustomer, isForeign, itSubjectItem.GetSubject(arrObj[0].FileParent.flCustomerId).urINN, itSubjectItem.GetSubject(arrObj[0].FileParent.flCustomerId).urOGRN, itSubjectItem.GetSubject(arrObj[0].FileParent.flCustomerId).urCountry).Node;
            }

            Clients.AppendChild(Client);

            // Subjects linked to the file are added as further Client elements after the main
            // customer, using the same type rule.
            ALLLinkFileSubject[] linkf = ALLLinkFileSubject.GetList(arrObj[0].FileParent);
            if (linkf.Length != 0)
            {
                foreach (ALLLinkFileSubject l in linkf)
                {
                    itSubjectItem subj = l.Subject;
                    if (subj.nTypeSubject == 1)
                    {
                        Client = new eClient6(doc, subj.nSubjectID).Node;
                    }
                    else
                    {
                        bool isForeign = subj.nTypeSubject == 4;
                        Client = new eClient6(doc, subj.urFullName, isForeign, subj.urINN, subj.urOGRN, subj.urCountry).Node;
                    }
                    Clients.AppendChild(Client);
                }
            }
            GeneralVellenixlWorks.AppendChild(Clients);
            MP.AppendChild(GeneralVellenixlWorks);

            XmlNode InputData = doc.CreateElement("InputData");

            //реальные объекты
            ALLObjectInfoItem[] obj = arrObj[0].FileParent.GetObjectList(true);

            XmlNode Documents = doc.CreateElement("Documents");
            bool isDoc = false;

            ALLDocInfoItem[] docs = arrObj[0].FileParent.GetDocList();

            // Only documents flagged doInclude are written, and only when a form entry is ticked
            // for the same document id. A document ticked in two entries yields two Document
            // elements.
            foreach (ALLDocInfoItem d in docs)
            {
                if (d.doInclude)
                {
                    string docName = d.doDocName;
                    // A missing name, series or number gets one placeholder text and a missing
                    // issuing organ another, so these elements are never empty.
                    if (docName == string.Empty || docName == null) docName = "б/н";
                    string series = d.doDocSeries;
                    if (series == string.Empty || series == null) series = "б/н";
                    string number = d.doDocNum;
                    if (number == string.Empty || number == null) number = "б/н";
                    string IssueOrgan = d.doIssueOrgName;
                    if (IssueOrgan == string.Empty || IssueOrgan == null) IssueOrgan = "н/н";
                    string date = string.Empty;
                    // Dates equal to DateTime.MinValue count as unset and become empty strings,
                    // which makes AddInputData omit them.
                    if (d.doDocDate != DateTime.MinValue) date = d.doDocDate.ToString("yyyy-MM-dd");
                    string Startdate = string.Empty;
                    if (d.GetStartDate() != DateTime.MinValue) Startdate = d.GetStartDate().ToString("yyyy-MM-dd");
                    string dateCreate = string.Empty;
                    if (d.doDateCreate != DateTime.MinValue) dateCreate = d.doDateCreate.ToString("yyyy-MM-dd");
                    string dateUpdate = string.Empty;
                    if (d.doDateUpdate != DateTime.MinValue) dateUpdate = d.doDateUpdate.ToString("yyyy-MM-dd");
                    string scaleDoc = d.doScaleDoc;
                    if (scaleDoc == string.Empty || scaleDoc == null) scaleDoc = string.Empty;

                    foreach (usListDocMulti s in frm.SelectListDoc)
                    {
                        if (s.Doc != null)
                        {
                            if (s.SelectUse & s.Doc.Id == d.Id)
                            {
                                isDoc = true;
                                // The code, page count and link come from the form selection
                                // rather than from the document record.
                                AddInputData(doc, Documents, s.SelectItem.Code, docName, series,
                                number, date, Startdate, IssueOrgan, "558403170000", s.SelectCountPages.ToString(),
                                s.SelectLink, dest, scaleDoc, dateCreate, dateUpdate, true, s.Doc.Id, s.Doc);
                            }
                        }
                    }
                }
            }

            // Documents is attached only when at least one Document was written.
            if (isDoc) InputData.AppendChild(Documents);

            // Geodetic base points: every simple point of the project is matched against the
            // stored point list and written at most once.
            itOMSItem[] oms_items = itOMSItem.GetList(false);
            geomOMSSimple[] arr = arrObj[0].Project.GetOMSSimple(arrObj);
            List<geomOMSSimpleXML> newarr = new List<geomOMSSimpleXML>();
            foreach (geomOMSSimple om in arr)
            {
                string Num = string.Empty;
                string Type = string.Empty;
                string Vid = string.Empty;
                string Class = string.Empty;
                string Descr = string.Empty;
                bool isItem = false;
                if (oms_items != null)
                {
                    foreach (itOMSItem i in oms_items)
                    {
                        // A match needs an equal number/name and both coordinates equal after
                        // "0.##" rounding; for example, 1234.567 and 1234.5701 both give
                        // "1234.57". The loop never breaks, so when several stored points match,
                        // the last one supplies the attributes.
                        if (i.Num == om.Name & i.X.ToString("0.##") == om.X.ToString("0.##") & i.Y.ToString("0.##") == om.Y.ToString("0.##"))
                        {
                            Num = i.Num;
                            Type = i.Type;
                            Vid = i.Vid;
                            Class = i.Class;
                            Descr = i.Descr;
                            isItem = true;
                        }
                    }
                }

                // Matched points take kind, type, class and description from the stored record.
                // Unmatched points use their own name as both name and description, with "-" for
                // the rest.
                if (isItem)
                {
                    bool inlist = false;
                    foreach (geomOMSSimpleXML sm in newarr)
                    {
                        // The duplicate check compares against already converted values, so X and
                        // Y are swapped here exactly as when adding. Without this, a swapped point
                        // would never be recognised as already listed.
                        if (!changeXY)
                        {
                            if (sm.Name == RT(Num) & sm.X == DT(om.X.ToString("0.##")).Replace(",", ".") & sm.Y == DT(om.Y.ToString("0.##")).Replace(",", "."))
                                inlist = true;
                        }
                        else
                        {
                            if (sm.Name == RT(Num) & sm.Y == DT(om.X.ToString("0.##")).Replace(",", ".") & sm.X == DT(om.Y.ToString("0.##")).Replace(",", "."))
                                inlist = true;
                        }
                    }
                    if (!inlist)
                    {
                        if (!changeXY)
                        {
                            // Each coordinate passes through "0.##", then DT, then comma
                            // replacement. Under a dot-decimal culture, X 1234.5 becomes "1234.5",
                            // then "1234.50".
                            newarr.Add(new geomOMSSimpleXML(RT(Vid), RT(Type), RT(Num), RT(Class), DT(om.X.ToString("0.##")).Replace(",", "."), DT(om.Y.ToString("0.##")).Replace(",", "."), om.StatusOuterCode, om.StatusInnerCode,om.StatusMarkerCode, om.StatusDate, RT(Descr)));
                        }
                        else
                        {
                            // With changeXY the stored X is the source Y and the stored Y is the
                            // source X.
                            newarr.Add(new geomOMSSimpleXML(RT(Vid), RT(Type), RT(Num), RT(Class), DT(om.Y.ToString("0.##")).Replace(",", "."), DT(om.X.ToString("0.##")).Replace(",", "."), om.StatusOuterCode, om.StatusInnerCode, om.StatusMarkerCode, om.StatusDate, RT(Descr)));
                        }
                    }
                }
                else
                {
                    // Unmatched point: Vid and Type are still empty at this point, so RT turns
                    // them into "-".
                    bool inlist = false;
                    foreach (geomOMSSimpleXML sm in newarr)
                    {
                        if (!changeXY)
                        {
                            if (sm.Name == RT(om.Name) & sm.X == DT(om.X.ToString("0.##")).Replace(",", ".") & sm.Y == DT(om.Y.ToString("0.##")).Replace(",", "."))
                                inlist = true;
                        }
                        else
                        {
                            if (sm.Name == RT(om.Name) & sm.Y == DT(om.X.ToString("0.##")).Replace(",", ".") & sm.X == DT(om.Y.ToString("0.##")).Replace(",", "."))
                                inlist = true;
                        }
                    }
                    if (!inlist)
                    {
                        if (!changeXY)
                        {
                            newarr.Add(new geomOMSSimpleXML(RT(Vid), RT(Type), RT(om.Name), RT("-"), DT(om.X.ToString("0.##")).Replace(",", "."), DT(om.Y.ToString("0.##")).Replace(",", "."), om.StatusOuterCode, om.StatusInnerCode, om.StatusMarkerCode, om.StatusDate, RT(om.Name)));
                        }
                        else
                        {
                            newarr.Add(new geomOMSSimpleXML(RT(Vid), RT(Type), RT(om.Name), RT("-"), DT(om.Y.ToString("0.##")).Replace(",", "."), DT(om.X.ToString("0.##")).Replace(",", "."), om.StatusOuterCode, om.StatusInnerCode, om.StatusMarkerCode, om.StatusDate, RT(om.Name)));
                        }

                    }
                }
            }
            XmlNode GeodesicBases = doc.CreateElement("GeodesicBases");
            bool isGPoints = false;

            if (newarr.Count > 0)
            {
                isGPoints = true;
                dictMeasureStatusCode dictMs = new dictMeasureStatusCode();
                dictMeasureStatus dictMsv = new dictMeasureStatus();

                foreach (geomOMSSimpleXML gp in newarr)
                {
                    // Each status code is translated in two steps. First the dictMeasureStatusCode
                    // record is found by code and its Value is taken; then the dictMeasureStatus
                    // record with that value supplies the Code.
                    string DicInnerCode = dictMsv.GetRecByValue(dictMs.GetRecByCode(gp.StatusInnerCode).Value).Code;
                    string DicOuterCode = dictMsv.GetRecByValue(dictMs.GetRecByCode(gp.StatusOuterCode).Value).Code;
                    string DicMarkerCode = dictMsv.GetRecByValue(dictMs.GetRecByCode(gp.StatusMarkerCode).Value).Code;
                    XmlNode GeodesicBase = doc.CreateElement("GeodesicBase");
                    XmlNode PType = doc.CreateElement("PType");
                    PType.InnerText = gp.Vid;
                    XmlNode PName = doc.CreateElement("PName");
                    // PName carries the description field, not the point number.
                    PName.InnerText = gp.Desc;
                    XmlNode PKind = doc.CreateElement("PKind");
                    PKind.InnerText = gp.Type;
                    XmlNode PKlass = doc.CreateElement("PKlass");
                    PKlass.InnerText = gp.Class;
                    XmlNode OrdX = doc.CreateElement("OrdX");
                    OrdX.InnerText = gp.X;
                    XmlNode OrdY = doc.CreateElement("OrdY");
                    OrdY.InnerText = gp.Y;
                    GeodesicBase.AppendChild(PType);
                    GeodesicBase.AppendChild(PName);
                    GeodesicBase.AppendChild(PKind);
                    GeodesicBase.AppendChild(PKlass);
                    GeodesicBase.AppendChild(OrdX);
                    GeodesicBase.AppendChild(OrdY);
                    XmlNode ConditionPoint = doc.CreateElement("ConditionPoint"); //состояние
                    // The point's status date is written as AsOfDate in yyyy-MM-dd form.
                    AddAttribute(doc, ConditionPoint, "AsOfDate", gp.StatusDate.ToString("yyyy-MM-dd"), false);
                    XmlNode OutdoorPoint = doc.CreateElement("OutdoorPoint");
                    // Each part (outdoor, centre, mark) gets a StateConservation child from the
                    // translated code and a NetworkPoints child from the raw code. Each child is
                    // added only when its code is neither empty nor "-". The part element itself
                    // is always added, even when it stays empty.
                    if (DicOuterCode != "" && DicOuterCode != "-")
                    {
                        XmlNode XDicInnerCode = doc.CreateElement("StateConservation");
                        XDicInnerCode.InnerText = DicOuterCode;
                        OutdoorPoint.AppendChild(XDicInnerCode);
                    }
                    if (gp.StatusOuterCode != "" && gp.StatusOuterCode != "-")
                    {
                        XmlNode StatusCode = doc.CreateElement("NetworkPoints");
                        StatusCode.InnerText = gp.StatusOuterCode;
                        OutdoorPoint.AppendChild(StatusCode);
                    }
                    ConditionPoint.AppendChild(OutdoorPoint);
                    XmlNode CenterPoint = doc.CreateElement("CenterPoint");
                    if (DicInnerCode != "" && DicInnerCode != "-")
                    {
                        XmlNode XDicInnerCode = doc.CreateElement("StateConservation");
                        XDicInnerCode.InnerText = DicInnerCode;
                        CenterPoint.AppendChild(XDicInnerCode);
                    }
                    if (gp.StatusInnerCode != "" && gp.StatusInnerCode != "-")
                    {
                        XmlNode StatusCode = doc.CreateElement("NetworkPoints");
                        StatusCode.InnerText = gp.StatusInnerCode;
                        CenterPoint.AppendChild(StatusCode);
                    }
                    ConditionPoint.AppendChild(CenterPoint);
                    XmlNode Mark = doc.CreateElement("Mark");
                    if (DicMarkerCode != "" && DicMarkerCode != "-")
                    {
                        XmlNode XDicInnerCode = doc.CreateElement("StateConservation");
                        XDicInnerCode.InnerText = DicMarkerCode;
                        Mark.AppendChild(XDicInnerCode);
                    }

                    if (gp.StatusMarkerCode != "" && gp.StatusMarkerCode != "-")
                    {
                        XmlNode StatusCode = doc.CreateElement("NetworkPoints");
                        StatusCode.InnerText = gp.StatusMarkerCode;
                        Mark.AppendChild(StatusCode);
                    }
                    ConditionPoint.AppendChild(Mark);
                    GeodesicBase.AppendChild(ConditionPoint);
                    GeodesicBases.AppendChild(GeodesicBase);
                }
                // GeodesicBases is attached only when at least one point survived deduplication.
                InputData.AppendChild(GeodesicBases);
            }
            XmlNode MeansSurvey = doc.CreateElement("MeansSurvey");
            bool issrizm = false;

            // Measuring instruments registered for the project's file; a missing name, number or
            // certificate is written as "-" through RT.
            itSredIzmItem[] sr = itSredIzmItem.GetSredIzmFileList(arrObj[0].Project.File.Id);
            foreach (itSredIzmItem s in sr)
            {
                issrizm = true;
                XmlNode MeanSurvey = doc.CreateElement("MeanSurvey");
                XmlNode nSredName = doc.CreateElement("Name");
                nSredName.InnerText = RT(s.Name);
                XmlNode nSredNumber = doc.CreateElement("Number");
                nSredNumber.InnerText = RT(s.SeriesNumber);
                XmlNode nSredSvid = doc.CreateElement("CertificateVerification");
                nSredSvid.InnerText = RT(s.Svidetelstvo);
                MeanSurvey.AppendChild(nSredName);
                MeanSurvey.AppendChild(nSredNumber);
                MeanSurvey.AppendChild(nSredSvid);
                MeansSurvey.AppendChild(MeanSurvey);
            }
            if (issrizm) InputData.AppendChild(MeansSurvey);

            // InputData appears only if documents, points or instruments were written; the
            // non-short-circuit | gives the same result as || here.
            if (issrizm | isGPoints | isDoc) MP.AppendChild(InputData);

            bool isConclusion = false;
            XmlNode Conclusion = doc.CreateElement("Conclusion");
            // The conclusion text comes from the project, using the user id, the sro flag and the
            // objects; an empty string leaves the element out.
            string NeedMgp = arrObj[0].Project.prjEndPrintNotDostup(ki.Id, sro, arrObj);
            Conclusion.InnerText = NeedMgp;
            isConclusion = NeedMgp.Length>0;
            if (isConclusion) MP.AppendChild(Conclusion);

            bool isSchemeGeodesicPlotting = false;
            XmlNode SchemeGeodesicPlotting = doc.CreateElement("SchemeGeodesicPlotting");
            int indphotogp = 0;
            // Each attachment block below copies ticked files into dest as <Prefix><n>.<ext>,
            // overwriting existing copies. n counts only files that exist, so links a.pdf,
            // missing.png and b.jpg give Prefix1.pdf and Prefix2.jpg.
            if (frm.usScheme_Geodesic_Plotting.SelectUse)
            {
                foreach (string s in frm.usScheme_Geodesic_Plotting.SelectLink)
                {
                    string destToCopy = dest;
                    string fileToCopy = s;
                    if (File.Exists(fileToCopy))
                    {
                        indphotogp++;
                        // The extension is the text after the last dot of the whole path.
                        string[] sln = fileToCopy.Split('.');
                        string Kind = sln[sln.Length - 1];
                        File.Copy(fileToCopy, destToCopy + @"\Scheme_Geodesic_Plotting" + (indphotogp).ToString() + "." + Kind, true);
                        // The attributes are set on the SchemeGeodesicPlotting element itself
                        // rather than on a child, so with several files every call targets that
                        // same element.
                        AddAttribute(doc, SchemeGeodesicPlotting, "Kind", "01", true);
                        AddAttribute(doc, SchemeGeodesicPlotting, "Name", "Requests_GZK_Realty\\Scheme_Geodesic_Plotting" + (indphotogp).ToString() + "." + Kind, false);
                        isSchemeGeodesicPlotting = true;
                    }
                }
                if (isSchemeGeodesicPlotting) MP.AppendChild(SchemeGeodesicPlotting);
            }

            bool isSchemeDisposition_Parcels = false;
            XmlNode SchemeDisposition_Parcels = doc.CreateElement("SchemeDisposition");
            int indphotodisp = 0;
            if (frm.usScheme_Disposition_Parcels.SelectUse)
            {
                foreach (string s in frm.usScheme_Disposition_Parcels.SelectLink)
                {
                    string destToCopy = dest;
                    string fileToCopy = s;
                    if (File.Exists(fileToCopy))
                    {
                        indphotodisp++;
                        string[] sln = fileToCopy.Split('.');
                        string Kind = sln[sln.Length - 1];
                        File.Copy(fileToCopy, destToCopy + @"\Scheme_Disposition_Parcels" + (indphotodisp).ToString() + "." + Kind, true);
                        // Same pattern as the geodesic scheme: the attributes go on the
                        // SchemeDisposition element itself.
                        AddAttribute(doc, SchemeDisposition_Parcels, "Kind", "01", true);
                        AddAttribute(doc, SchemeDisposition_Parcels, "Name", "Requests_GZK_Realty\\Scheme_Disposition_Parcels" + (indphotodisp).ToString() + "." + Kind, false);
                        isSchemeDisposition_Parcels = true;
                    }
                }
                if (isSchemeDisposition_Parcels) MP.AppendChild(SchemeDisposition_Parcels);
            }

            bool isDT = false;
            XmlNode DiagramParcelsSubParcels = doc.CreateElement("DiagramParcelsSubParcels");
            int indphotodt = 0;
            if (frm.usDiagram_Parcels_SubParcels.SelectUse)
            {
                foreach (string s in frm.usDiagram_Parcels_SubParcels.SelectLink)
                {
                    string destToCopy = dest;
                    string fileToCopy = s;
                    if (File.Exists(fileToCopy))
                    {
                        indphotodt++;
                        string[] sln = fileToCopy.Split('.');
                        string Kind = sln[sln.Length - 1];
                        File.Copy(fileToCopy, destToCopy + @"\Diagram_Parcels_SubParcels" + (indphotodt).ToString() + "." + Kind, true);
                        // Unlike the two blocks above, each file here gets its own AppliedFile
                        // child.
                        XmlNode AppliedFile = doc.CreateElement("AppliedFile");
                        AddAttribute(doc, AppliedFile, "Kind", "01", true);
                        AddAttribute(doc, AppliedFile, "Name", "Requests_GZK_Realty\\Diagram_Parcels_SubParcels" + (indphotodt).ToString() + "." + Kind, false);
                        DiagramParcelsSubParcels.AppendChild(AppliedFile);
                        isDT = true;
                    }
                }
                if (isDT) MP.AppendChild(DiagramParcelsSubParcels);
            }

            bool isAgreementDocument = false;
            XmlNode AgreementDocument = doc.CreateElement("AgreementDocument");
            int indphoto2 = 0;
            // Agreement documents follow the per-file AppliedFile pattern, named
            // Agreement_Document<n>.
            if (frm.usListAgreement.SelectUse)
            {
                foreach (string s in frm.usListAgreement.SelectLink)
                {
                    string destToCopy = dest;
                    string fileToCopy = s;
                    if (File.Exists(fileToCopy))
                    {
                        XmlNode nAppliedFile = doc.CreateElement("AppliedFile");
                        indphoto2++;
                        string[] sln = fileToCopy.Split('.');
                        string Kind = sln[sln.Length - 1];
                        File.Copy(fileToCopy, destToCopy + @"\Agreement_Document" + (indphoto2).ToString() + "." + Kind, true);
                        AddAttribute(doc, nAppliedFile, "Kind", "01", true);
                        AddAttribute(doc, nAppliedFile, "Name", "Requests_GZK_Realty\\Agreement_Document" + (indphoto2).ToString() + "." + Kind, false);
                        isAgreementDocument = true;
                        AgreementDocument.AppendChild(nAppliedFile);
                    }
                }
                if (isAgreementDocument) MP.AppendChild(AgreementDocument);
            }

            bool isNodalPointSchemes = false;
            XmlNode NodalPointSchemes = doc.CreateElement("NodalPointSchemes");
            int indNode = 0;
            if (frm.usNodalPointSchemes.SelectUse)
            {
                foreach (string s in frm.usNodalPointSchemes.SelectLink)
                {
                    // A NodalPointScheme with Definition "-" is created and appended for every
                    // link, even one whose file is missing. The container is attached to MP only
                    // if at least one file was copied.
                    XmlNode NodalPointScheme = doc.CreateElement("NodalPointScheme");
                    AddAttribute(doc, NodalPointScheme, "Definition", "-", true);
                    string destToCopy = dest;
                    string fileToCopy = s;
                    if (File.Exists(fileToCopy))
                    {
                        indNode++;
                        string[] sln = fileToCopy.Split('.');
                        string Kind = sln[sln.Length - 1];
                        File.Copy(fileToCopy, destToCopy + @"\NodalPointScheme" + (indNode).ToString() + "." + Kind, true);
                        XmlNode nAppliedFile = doc.CreateElement("AppliedFile");
                        AddAttribute(doc, nAppliedFile, "Kind", "01", true);
                        AddAttribute(doc, nAppliedFile, "Name", "Requests_GZK_Realty\\NodalPointScheme" + (indNode).ToString() + "." + Kind, false);
                        NodalPointScheme.AppendChild(nAppliedFile);
                        isNodalPointSchemes = true;
                    }
                    NodalPointSchemes.AppendChild(NodalPointScheme);
                }
                if (isNodalPointSchemes)
                {
                    MP.AppendChild(NodalPointSchemes);
                }
            }

            XmlNode Appendix = doc.CreateElement("Appendix");
            bool isDoc2 = false;
            // The document list is fetched again for the Appendix pass. This pass selects on
            // doInMPlan instead of doInclude and skips selections with an empty link.
            docs = arrObj[0].FileParent.GetDocList();
            foreach (ALLDocInfoItem d in docs)
            {
                if (d.doInMPlan)
                {
                    string docName = d.doDocName;
                    if (docName == string.Empty || docName == null) docName = "б/н";
                    string series = d.doDocSeries;
                    if (series == string.Empty || series == null) series = "б/н";
                    string number = d.doDocNum;
                    if (number == string.Empty || number == null) number = "б/н";
                    string IssueOrgan = d.doIssueOrgName;
                    if (IssueOrgan == string.Empty || IssueOrgan == null) IssueOrgan = "н/н";
                    string date = string.Empty;
                    if (d.doDocDate != DateTime.MinValue) date = d.doDocDate.ToString("yyyy-MM-dd");
                    string Startdate = string.Empty;
                    if (d.GetStartDate() != DateTime.MinValue) Startdate = d.GetStartDate().ToString("yyyy-MM-dd");
                    string dateCreate = string.Empty;
                    if (d.doDateCreate != DateTime.MinValue) dateCreate = d.doDateCreate.ToString("yyyy-MM-dd");
                    string dateUpdate = string.Empty;
                    if (d.doDateUpdate != DateTime.MinValue) dateUpdate = d.doDateUpdate.ToString("yyyy-MM-dd");
                    string scaleDoc = d.doScaleDoc;
                    if (scaleDoc == string.Empty || scaleDoc == null) scaleDoc = string.Empty;
                    foreach (usListDocMulti s in frm.SelectListDoc)
                    {
                        if (s.Doc != null)
                        {
                            if (s.SelectUse & s.Doc.Id == d.Id)
                            {
                                if (s.SelectLink != "")
                                {
                                    isDoc2 = true;
                                    // gr is false here, so no map block is written, and numbering
                                    // follows the Appendix child count.
                                    AddInputDataAppendix(doc, Appendix, s.SelectItem.Code, docName, series,
                                    number, date, Startdate, IssueOrgan, "558403170000", s.SelectCountPages.ToString(),
                                    s.SelectLink, dest, scaleDoc, dateCreate, dateUpdate, false, s.Doc.Id, s.Doc);
                                }
                            }
                        }
                    }
                }
            }

            if (isDoc2) MP.AppendChild(Appendix);

            // MP is attached after the declaration, so the declaration stays the first node.
            doc.AppendChild(MP);
            // filename is a folder path; the file name uses this instance's package GUID.
            doc.Save(filename + "\\GKUZU_" + PackageGUIDString + ".xml");
        }

        /// <summary>
        /// Top-level export. It prepares the folders, asks the user through frmRubric and
        /// EditTarget, and calls SaveGKU. Unless checkonly is set, it then signs and zips the
        /// package. Finally it shows the schema check. With checkonly, everything is built in a
        /// throwaway temp folder that is deleted at the end.
        /// </summary>
        public void SavePackage(string aPath, itUserItem ki, bool changeXY, DateTime enddate, bool checkonly)
        {
            // aPath is concatenated directly, so it needs a trailing separator; "C:\work\" gives
            // "C:\work\XML_package".
            string physPath = aPath + @"XML_package";

            if (checkonly)
            {
                // Check-only runs use a fresh GUID-named folder under the temp path.
                physPath = Path.GetTempPath() + Guid.NewGuid().ToString();
            }

            if (!Directory.Exists(physPath)) Directory.CreateDirectory(physPath);
            physPath = physPath + @"\";

            // isParent stays false on every path and reaches SaveGKU as EZPChild; isDelete records
            // whether any object is an EntryObject.
            bool isParent = false;
            bool isDelete = false;
            // UserType is fixed at 3, so NoVisibleRec is called below and the signing and zipping
            // branch runs.
            int UserType = 3;

            foreach (ALLObjectInfoItem o in arrObj)
                if (o.zuName == ALLZUName.EntryObject) isDelete = true;

            if (isDelete) isParent = false;

            _changeXY = changeXY;
            // Edit-attribute and delete operations give the chz_ prefix and all others give nwz_,
            // so the package folder becomes physPath\nwz_<guid> for a new object.
            string fstr = !NewOrExist(arrObj[0].zuOperation) ? "chz_" : "nwz_";
            string packageGUID = PackageGUIDString;
            string FullName = physPath + fstr + PackageGUIDString;
            Directory.CreateDirectory(physPath + fstr + PackageGUIDString);
            // Attachments go into Requests_GZK_Realty, matching the relative paths written into
            // the XML.
            Directory.CreateDirectory(physPath + fstr + PackageGUIDString + @"\" + "Requests_GZK_Realty");

            xmlMP.frmRubric frm = new xmlMP.frmRubric(arrObj[0].FileParent);
            // Restores the form size saved by the previous run. An empty setting keeps the default
            // size, while non-numeric text makes Convert.ToInt32 throw.
            string wfrm = AllParamXML.GetConfigParam("frmRubricMPW");
            if (wfrm != string.Empty) frm.Width = Convert.ToInt32(wfrm);
            string hfrm = AllParamXML.GetConfigParam("frmRubricMPH");
            if (hfrm != string.Empty) frm.Height = Convert.ToInt32(hfrm);

            // The default dictionary codes depend on whether the operation counts as new.
            frm.InitDoc("Наименование документа", new dictRequestDoc(), NewOrExist(arrObj[0].zuOperation) ? "558101020000" : "558101030000");
            frm.InitTarget("Цель обращения", new dictVisit_Purpose(), NewOrExist(arrObj[0].zuOperation) ? "659001002000" : "659001003000");
            frm.InitDocList(arrObj[0].FileParent.GetDocList(), true);
            frm.InitChange(!NewOrExist(arrObj[0].zuOperation));

            frm.LoadXML(arrObj[0].FileParent);

            if (!(UserType == 1 | UserType == 4)) frm.NoVisibleRec();

            frm.InitMP9();

            // Cancelling the first dialog throws ArgumentException with an abort message, so no
            // XML is written; the folders created above remain.
            if (frm.ShowDialog() != DialogResult.OK)
                throw new ArgumentException("Формирование пакета прервано.");

            // Saves the current form size for the next run.
            AllParamXML.SetConfigParam("frmRubricMPW", frm.Width.ToString());
            AllParamXML.SetConfigParam("frmRubricMPH", frm.Height.ToString());

            // The border checkbox sets the global param_Dyrka string to "true" or "false".
            if (frm.cbChangeBorder.Checked) kiCommonType.kiParamItem.param_Dyrka = "true";
            else
                kiCommonType.kiParamItem.param_Dyrka = "false";

            EditTarget fEditTarget = new EditTarget();
            fEditTarget.Init(arrObj);

            // If the second dialog is not confirmed, the method returns without generating
            // anything.
            if (fEditTarget.ShowDialog() == DialogResult.OK)
            {
                // The value 2 is passed to SaveGKU as xml3, which forwards it to ePackage6.
                int XMLVersion = 2;

                // FullName is the folder the XML goes into; dest is its Requests_GZK_Realty
                // subfolder.
                SaveGKU(FullName, ki, changeXY, XMLVersion, isParent, enddate, packageGUID, frm, physPath + fstr + PackageGUIDString + @"\" + "Requests_GZK_Realty", physPath + fstr + PackageGUIDString, fEditTarget.sro);
                frm.Dispose();

                if (!checkonly)
                {
                    if (UserType == 3)
                    {
                        // Builds the list of files to sign. The main XML is always included.
                        // MP_List* and Titul_List* files are added only when the cbMPSign or
                        // cbSignTitul setting equals "1". Every attachment is added unless it is
                        // itself a .sig or already has a .sig beside it.
                        string[] filesSig = Directory.GetFiles(FullName + @"\Requests_GZK_Realty\");
                        string[] titsign = Directory.GetFiles(FullName, "Titul_List*.*");
                        string[] mpsign = Directory.GetFiles(FullName, "MP_List*.*");
                        List<string> needsign = new List<string>();
                        needsign.Clear();
                        needsign.Add(FullName + @"\GKUZU_" + PackageGUIDString + ".xml");
                        if (kiCommonType.SetupParams.GetValue("cbMPSign", true) == "1")
                        {
                            foreach (string m in mpsign) needsign.Add(m);
                        }
                        if (kiCommonType.SetupParams.GetValue("cbSignTitul", true) == "1")
                        {
                            foreach (string t in titsign) needsign.Add(t);
                        }
                        foreach (string s in filesSig)
                        {
                            if (!File.Exists(s + ".sig"))
                            {
                                FileInfo fi = new FileInfo(s);
                                if (fi.Extension.ToUpper() != ".SIG")
                                    needsign.Add(s);
                            }
                        }
                        // clsSigner signs every collected path for this user in one call.
                        clsSigner fsigner = new clsSigner(ki);
                        fsigner.SetSign(needsign.ToArray());

                        // The folder listings are read again after signing, so files created by
                        // signing are included.
                        string[] files = Directory.GetFiles(FullName + @"\Requests_GZK_Realty");
                        titsign = Directory.GetFiles(FullName, "Titul_List*.*");
                        mpsign = Directory.GetFiles(FullName, "MP_List*.*");
                        try
                        {
                            // Zip entry names are encoded with code page 866. The XML and its
                            // .xml.sig go to the archive root, followed by the MP_List* and
                            // Titul_List* files. The attachments folder is added under its own
                            // name only when it is not empty.
                            using (var zip = new ZipFile(System.Text.Encoding.GetEncoding(866)))
                            {
                                var xmlZip = zip.AddFile(FullName + @"\GKUZU_" + packageGUID + ".xml", "");
                                var sigZip = zip.AddFile(FullName + @"\GKUZU_" + packageGUID + ".xml.sig", "");
                                foreach (string t in titsign)
                                {
                                    var titZip = zip.AddFile(t, "");
                                }
                                foreach (string m in mpsign)
                                {
                                    var mpZip = zip.AddFile(m, "");
                                }
                                if (files.Length != 0)
                                {
                                    var filesZip = zip.AddDirectory(FullName + @"\Requests_GZK_Realty", "Requests_GZK_Realty");
                                }
                                zip.Comment = "";
                                // The zip is written next to the package folder as
                                // physPath\GKUZU_<guid>.zip.
                                zip.Save(physPath + @"GKUZU_" + packageGUID + ".zip");
                            }
                        }
                        catch (Exception ex1)
                        {
                            // Any failure while building or saving the archive is written to
                            // standard error and rethrown to the caller.
                            Console.Error.WriteLine("exception: " + ex1);
                            throw;
                        }
                    }
                }
                // The check dialog gets the package folder, the zip, the XML and the MP_v09 schema
                // path under the application folder. button1_Click is invoked directly so the
                // check runs before the dialog appears.
                kiCommonType.frmCheckXML fCheckXML = new kiCommonType.frmCheckXML();
                fCheckXML.Init(FullName, physPath + @"GKUZU_" + PackageGUIDString + @".zip", FullName + @"\GKUZU_" + PackageGUIDString + ".xml", Application.StartupPath + @"\XMLShemas\MP_v09_R04\MP_v09.xsd", checkonly);
                fCheckXML.button1_Click(null, null);
                fCheckXML.ShowDialog();

                MessageBox.Show("Формирование пакета завершено.", "Внимание", MessageBoxButtons.OK);
                // Check-only removes the whole temp folder. A real run removes the unpacked
                // package folder only when the zip option was ticked, leaving just the zip.
                if (checkonly)
                {
                    if (Directory.Exists(physPath))
                        Directory.Delete(physPath, true);
                }
                else
                {
                    if (frm.cbZip.Checked)
                        if (Directory.Exists(FullName))
                            Directory.Delete(FullName, true);
                }
            }
        }

        /// <summary>
        /// Event handlers that return at once without using their arguments.
        /// </summary>
        private void PS_loadEventDetailsCompleted(object sender, loadEventDetailsCompletedEventArgs e)
        {
            return;
        }

        private void PS_getEventsCompleted(object sender, getEventsCompletedEventArgs e)
        {
            return;
        }

        private void PS_createRequestCompleted(object sender, createRequestCompletedEventArgs e)
        {
            return;
        }

     


        /// <summary>
        /// Exposes the package GUID created in the constructor.
        /// </summary>
        public Guid PackageGUIDu
        {
            get { return packageGUIDu; }
        }

        public string PackageGUIDString
        {
            get { return packageGUIDString; }
        }

        /// <summary>
        /// Exposes the coordinate-system GUID that SaveGKU passes to ePackage6.
        /// </summary>
        public Guid CoordSysGUID
        {
            get { return coordSysGUID; }
        }
    }
}
