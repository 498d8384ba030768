/*
 * Builds one signed, zipped XML package for a set of objects, all under a root element named
 * TPLinear. SavePackage drives the whole run. It creates the package folder and its
 * Requests_GZK_Realty subfolder, then shows two dialogs. Next it calls SaveGKUPart once per
 * object, collects the returned part file names, and passes them to SaveGKULinear, which writes
 * the summary document that lists those parts. AddInputData and AddInputDataAppendix copy each
 * selected document file into the subfolder and add XML elements that point to the copy. Both save
 * methods share the package GUID, the coordinate-system GUID, the new/change flag and the scheme
 * paths taken from the dialog, so the dialogs must finish before either save method runs.
 */
using System;
using System.Linq;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using System.Windows.Forms;
using Ionic.Zip;
using kiCommonType;
using xmlMP;


namespace xmlTP_line
{
    /// <summary>
    /// One instance produces one package. The GUIDs are fixed when the object is constructed, and
    /// arrObj[0] supplies the file-level data (customer, documents, project) for every document
    /// written.
    /// </summary>
    public class XMLOKS3L : xmlTP.BaseXML
    {
        /// <summary>
        /// Created once per instance. SavePackage uses its string as fn, which becomes the GUID
        /// attribute of every root element and part of the folder name and every output file name.
        /// </summary>
        private Guid packageGUID;
        /// <summary>
        /// The same value goes to the package construction, coordinate-system and survey builders
        /// in every document, so references between those sections match inside each file and
        /// across the parts.
        /// </summary>
        private Guid coordSysGUID;
        /// <summary>
        /// Must hold at least one item, because both save methods and SavePackage read arrObj[0]
        /// without a length check.
        /// </summary>
        private ALLObjectInfoItem[] arrObj;
        /// <summary>
        /// Set only by the two-argument constructor and read only by SaveGKULinear when prNewObj is
        /// false.
        /// </summary>
        private ALLObjectInfoItem parentObj;
        /// <summary>
        /// Created and shown in SavePackage. The save methods read SelectListDoc from the form
        /// passed to them, and SavePackage reads cbZip after the save methods have run.
        /// </summary>
        public xmlTP7.frmRubric7 frm;
        /// <summary>
        /// SaveGKULinear and SaveGKUPart declare parameters with this name and with GrafSxm and
        /// GrafPlan, so inside those methods the parameters are used, not these fields.
        /// </summary>
        public string GrafGeo = string.Empty;
        public string GrafSxm = string.Empty;
        /// <summary>
        /// Starts null and is filled from the dialog in SavePackage. Both save methods read
        /// GrafPlan.Length, so the array passed to them must not be null.
        /// </summary>
        public string[] GrafPlan = null;
        /// <summary>
        /// Not a parameter of the save methods, so they read this field directly. SavePackage must
        /// set it before it calls them.
        /// </summary>
        public string MetodZU = string.Empty;
        /// <summary>
        /// True for a new object and false when a parent object is given. It selects the
        /// package-construction builder, the folder prefix ("nwh" or "chh") and the dictionary
        /// codes given to the dialog.
        /// </summary>
        private bool prNewObj = true;

        /// <summary>
        /// New-object mode: no parent, and prNewObj is true, so the L and P builders are used.
        /// </summary>
        public XMLOKS3L(ALLObjectInfoItem[] arrObj)
        {
            this.packageGUID = Guid.NewGuid();
            this.coordSysGUID = Guid.NewGuid();
            this.arrObj = arrObj;
            this.parentObj = null;
            this.prNewObj = true;
        }

        /// <summary>
        /// Change mode: the parent goes to ePackageConstructionLE, and prNewObj is false, so the LE
        /// and PE builders are used.
        /// </summary>
        public XMLOKS3L(ALLObjectInfoItem parentObj, ALLObjectInfoItem[] arrObj)
        {
            this.packageGUID = Guid.NewGuid();
            this.coordSysGUID = Guid.NewGuid();
            this.arrObj = arrObj;
            this.parentObj = parentObj;
            this.prNewObj = false;
        }

        /// <summary>
        /// Appends one Document element under parent. Its children are CodeDocument, Name, Series,
        /// Number, an optional Date, IssueOrgan and an optional AppliedFilePDF, and their order
        /// follows the AppendChild calls below. When link names an existing file, the file is also
        /// copied into dest, and the copy is referenced by a path relative to the package folder.
        /// </summary>
        public void AddInputData(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number,
           string Date, string startdate, string IssueOrgan, string Kind, string Original_Sheet, string link,
            string dest, string scale, string datecreate, string dateupdate, bool gr, Int64 docid, ALLDocInfoItem docum)
        {
            XmlNode elem = doc.CreateElement("Document");
            XmlNode node = doc.CreateElement("CodeDocument");
            node.InnerText = Code;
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
            XmlNode nAppliedFilePDF = doc.CreateElement("AppliedFilePDF");
            // An empty link means no copy is made and no AppliedFilePDF element is written.
            if (link != string.Empty)
            {
                if (File.Exists(link))
                {
                    // The last segment after a backslash is the file name, and the text after its
                    // last dot is the extension. For example, link C:\docs\plan.pdf with docid 42
                    // gives pfile42.pdf. A file name without a dot, such as scan, gives
                    // pfile42.scan.
                    string[] spl = link.Split(new char[] { '\\' });
                    string[] spl2 = spl[spl.Length - 1].Split(new char[] { '.' });
                    string pfile = "pfile" + docid.ToString() + "." + spl2[spl2.Length - 1];
                    // With doECP false the original file name is kept instead. If dest already
                    // holds a file with that name and different bytes, docid is prefixed: plan.pdf
                    // becomes 42_plan.pdf. If the bytes are identical, the existing file is reused
                    // under the plain name.
                    if (!docum.doECP)
                    {
                        pfile = spl[spl.Length - 1];
                        if (File.Exists(dest + "\\" + pfile) && !File.ReadAllBytes(dest + "\\" + pfile).SequenceEqual(File.ReadAllBytes(link))) pfile = docid.ToString() + "_" + pfile;
                        // A detached signature next to the source (link plus .sig) is copied under
                        // the final target name, so it stays paired with the copied file. It is
                        // not copied when a .sig with that name is already in dest.
                        if (File.Exists(link + ".sig"))
                        {
                            if (!File.Exists(dest + "\\" + pfile + ".sig"))
                                File.Copy(link + ".sig", dest + "\\" + pfile + ".sig", true);
                        }
                    }
                    // Copies only when no file of that name exists yet, so a file already placed
                    // in dest by an earlier document is never overwritten.
                    if (!File.Exists(dest + "\\" + pfile))
                        File.Copy(link, dest + "\\" + pfile, true);

                    AddAttribute(doc, nAppliedFilePDF, "Kind", "01", false);
                    // Uses the same subfolder name that SavePackage creates under the package
                    // folder, so the reference resolves from the location of the saved XML.
                    AddAttribute(doc, nAppliedFilePDF, "Name", @"Requests_GZK_Realty\" + pfile, false);
                }
                else
                {
                    // Shows the message and carries on. The AppliedFilePDF element is still
                    // appended below, because that test checks only that link is non-empty, but it
                    // has no attributes.
                    MessageBox.Show("Файл " + link + "не найден", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            elem.AppendChild(node);
            elem.AppendChild(nName);
            elem.AppendChild(nSeries);
            elem.AppendChild(nNumber);
            // Callers pass an empty Date when the document date is DateTime.MinValue. In that case
            // the Date element is left out entirely rather than written empty.
            if (Date != string.Empty)
                elem.AppendChild(nDate);
            elem.AppendChild(nIssueOrgan);
            if (link != string.Empty)
                elem.AppendChild(nAppliedFilePDF);
            parent.AppendChild(elem);
        }

        /// <summary>
        /// Appends one AppliedFiles element under parent and returns true only when link is
        /// non-empty. NumberAppendix is the parent's current child count plus one, so appendices
        /// are numbered 1, 2, 3 in the order they are added. With two appendices already present,
        /// the next one gets number 3.
        /// </summary>
        public bool AddInputDataAppendix(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number,
          string Date, string startdate, string IssueOrgan, string Kind, string Original_Sheet, string link,
           string dest, string scale, string datecreate, string dateupdate, bool gr, Int64 docid, ALLDocInfoItem docum)
        {
            bool rtn = false;
            // Counts every child already under parent. Nothing is appended when link is empty, so
            // the numbers stay consecutive.
            int desr = parent.ChildNodes.Count + 1;
            XmlNode appendix = doc.CreateElement("AppliedFiles");
            XmlNode nAppendix = doc.CreateElement("NumberAppendix");
            nAppendix.InnerText = desr.ToString();
            XmlNode nAppendixName = doc.CreateElement("NameAppendix");
            nAppendixName.InnerText = Name;
            appendix.AppendChild(nAppendix);
            appendix.AppendChild(nAppendixName);
            XmlNode nAppliedFile = doc.CreateElement("AppliedFile");

            // The naming, collision and signature-copy rules are the same as in AddInputData.
            if (link != string.Empty)
            {
                if (File.Exists(link))
                {
                    string[] spl = link.Split(new char[] { '\\' });
                    string[] spl2 = spl[spl.Length - 1].Split(new char[] { '.' });
                    string pfile = "pfile" + docid.ToString() + "." + spl2[spl2.Length - 1];
                    if (!docum.doECP)
                    {
                        pfile = spl[spl.Length - 1];
                        if (File.Exists(dest + "\\" + pfile) && !File.ReadAllBytes(dest + "\\" + pfile).SequenceEqual(File.ReadAllBytes(link))) pfile = docid.ToString() + "_" + pfile;
                        if (File.Exists(link + ".sig"))
                        {
                            if (!File.Exists(dest + "\\" + pfile + ".sig"))
                                File.Copy(link + ".sig", dest + "\\" + pfile + ".sig", true);
                        }
                    }
                    if (!File.Exists(dest + "\\" + pfile))
                        File.Copy(link, dest + "\\" + pfile, true);
                    AddAttribute(doc, nAppliedFile, "Kind", "01", false);
                    AddAttribute(doc, nAppliedFile, "Name", @"Requests_GZK_Realty\" + pfile, false);
                    // The AppliedFile child is added only when the source file exists. A missing
                    // file still yields an AppliedFiles element that has a number and a name but
                    // no AppliedFile.
                    appendix.AppendChild(nAppliedFile);
                }
                else
                {

                    MessageBox.Show("Файл " + link + "не найден", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // The return value reflects a non-empty link, not a successful copy. The callers use
            // it to decide whether the Appendix container is appended at all.
            if (link != string.Empty)
            {
                parent.AppendChild(appendix);
                rtn = true;
            }
            return rtn;
        }

        /// <summary>
        /// Returns "-" for null, the empty string, a single space or a lone carriage return, and
        /// returns any other input unchanged. For example, " " becomes "-", while two spaces pass
        /// through as they are.
        /// </summary>
        private string RT(string _st)
        {
            return (_st != " " && _st != null && _st != string.Empty && _st != "\r") ? _st : "-";
        }

        /// <summary>
        /// Parses with the invariant culture (a dot as the decimal separator). On success it
        /// reformats the value with two fixed decimals using the current culture. Text that fails
        /// to parse is returned as it came, and empty text or a lone carriage return becomes "-".
        /// Null fails the parse and is returned as null.
        /// </summary>
        private string DT(string _st)
        {
            double dGo = 0;
            string mr = _st;
            if (Double.TryParse(_st, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out dGo))
            {
                // For example, "12.3" becomes "12.30", or "12,30" under a comma-decimal culture,
                // which the callers turn back into "12.30" with Replace.
                mr = dGo.ToString("0.00");
            }
            return (_st != string.Empty && _st != "\r") ? mr : "-";
        }

        /// <summary>
        /// Writes the summary document GKULOKS_&lt;fn&gt;.xml into xmlpath. Its children are
        /// package construction, general works, coordinate systems, input data, an optional survey
        /// section, the conclusion, optional schemes, an optional appendix and the list of part
        /// files. xmls holds the part file names returned by SaveGKUPart, so the parts must be
        /// written first.
        /// </summary>
        public void SaveGKULinear(List<string> xmls, ALLObjectInfoItem[] objs, string xmlpath,
            itUserItem ki, bool changeXY, DateTime enddate, string fn, string GrafGeo, string GrafSxm, string[] GrafPlan, bool organization, xmlTP7.frmRubric7 frm, string docpath, bool sro)
        {
            soltaRix.objSUBJECT_MELLETO.AddNowStatistic(ki.Id, 0, 1, 0, 0, 0, 0);
            // The dictionary is read at this point, but this method does not look up any value in
            // it.
            Dictionary<string, string> par = SetupParams.GetParamsDict();

            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
            XmlNode root = doc.CreateElement("TPLinear");
            // fn is the package GUID string, so this value matches the GUID attribute of every
            // part document.
            AddAttribute(doc, root, "GUID", fn, false);
            AddAttribute(doc, root, "Version", "03", false);
            AddAttribute(doc, root, "NameSoftware", "Личный кабинет КИЮ", false);
            AddAttribute(doc, root, "VersionSoftware", xmlMP.clsVersion.strVersion, false);
            AddAttribute(doc, root, "xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance", false);

            XmlNode PackageConstructionE = null;
            // Both builders receive the attachment subfolder path as their last argument. Only the
            // change-mode builder also receives parentObj.
            if (prNewObj)
                PackageConstructionE = new ePackageConstructionL(doc, objs, CoordSysGUID.ToString(), changeXY, MetodZU, xmlpath + "\\" + "Requests_GZK_Realty").Node;
            else
                PackageConstructionE = new ePackageConstructionLE(doc, this.parentObj, objs, CoordSysGUID.ToString(), changeXY, MetodZU, xmlpath + "\\" + "Requests_GZK_Realty").Node; ;
            root.AppendChild(PackageConstructionE);

            XmlNode GeneralVellenixlWork = doc.CreateElement("GeneralVellenixlWorks");
            // The date attribute always uses the yyyy-MM-dd pattern, regardless of the current
            // culture.
            AddAttribute(doc, GeneralVellenixlWork, "DateVellenixl", enddate.ToString("yyyy-MM-dd"), false);
            // Contractor...
            XmlNode Contractor = new xmlTP.eContractor5(doc, true, ki.LastName, ki.Name, ki.PatName, ki.Attestat,
                    ki.Telefon, ki.Email, ki.Adres, ki.ParentSubject.urShortName, ki.ParentSubject.GetAdressView(), enddate).Node;
            GeneralVellenixlWork.AppendChild(Contractor);
            // Class="Reason"
            XmlNode Reason = doc.CreateElement("Reason");
            // Taken from arrObj[0] of the instance, not from the objs parameter. Callers therefore
            // need the two to describe the same file.
            Reason.InnerText = AllFileTarget.GetFileTarget(this.arrObj[0].FileParent.Id).Text_Target;
            GeneralVellenixlWork.AppendChild(Reason);
            // Класс="Clients"
            XmlNode Clients = doc.CreateElement("Clients");
            XmlNode Client = null;
            // Customer type 1 builds the client from the customer id alone. Any other type builds
            // it from the customer name and the subject's registration data, and type 4 sets the
            // organisation flag.
            if (this.arrObj[0].FileParent.dpFileCustomerType == 1)
            {
                string[] fl = this.arrObj[0].FileParent.dpFileCustomer.Split(new char[] { ' ' });
                string ln = "";
                string fln = "";
                string pln = "";
                // Type="Person" Id="1"
                if (fl.Length > 3)
                    pln = fl[2] + " " + fl[3];
                else
                    if (fl.Length > 2)
                    pln = fl[2];
                if (fl.Length > 1)
                    fln = fl[1];
                ln = fl[0];
                Client = new xmlTP.eClient5(doc, this.arrObj[0].FileParent.flCustomerId).Node;
            }
            else
            {
                bool Org = this.arrObj[0].FileParent.dpFileCustomerType == 4;
                Client = new xmlTP.eClient5(doc, this.arrObj[0].FileParent.dpFileCustomer, Org,
                    itSubjectItem.GetSubject(arrObj[0].FileParent.flCustomerId).urINN, itSubjectItem.GetSubject(arrObj[0].FileParent.flCustomerId).urOGRN, itSubjectItem.GetSubject(arrObj[0].FileParent.flCustomerId).urCountry).Node;
            }
            Clients.AppendChild(Client);
            // Добавить заказчиков
            ALLLinkFileSubject[] arrLinkFileSubject = ALLLinkFileSubject.GetList(this.arrObj[0].FileParent);
            if (arrLinkFileSubject.Length > 0)
            {
                foreach (ALLLinkFileSubject lfs in arrLinkFileSubject)
                {
                    itSubjectItem si = lfs.Subject;
                    if (si.nTypeSubject == 1)
                    {
                        Client = new xmlTP.eClient5(doc, si.nSubjectID).Node;
                    }
                    else
                    {
                        bool Org = si.nTypeSubject == 4;
                        Client = new xmlTP.eClient5(doc, si.urFullName, Org, si.urINN, si.urOGRN, si.urCountry).Node;
                    }
                    Clients.AppendChild(Client);
                }
            }
            GeneralVellenixlWork.AppendChild(Clients);
            root.AppendChild(GeneralVellenixlWork);
            // Системы координат
            XmlNode Coord_Systems = new xmlTP.eCoord_Systems5(doc, CoordSysGUID.ToString(), arrObj).Node;
            root.AppendChild(Coord_Systems);
            // Входные сведения
            XmlNode InputData = doc.CreateElement("InputData");
            // Образ-копия, Образы документов 
            XmlNode Documents = doc.CreateElement("Documents");
            // Only documents with doInclude set are considered. Empty or null name, series and
            // number become "б/н", an empty issuing organisation becomes "н/н", and MinValue dates
            // become empty strings.
            ALLDocInfoItem[] docs = arrObj[0].FileParent.GetDocList();
            foreach (ALLDocInfoItem dvi in docs)
            {
                if (!dvi.doInclude) continue;
                string DocName = dvi.doDocName;
                if ((DocName == string.Empty) || (DocName == null)) DocName = "б/н";
                string DocSeries = dvi.doDocSeries;
                if ((DocSeries == String.Empty) || (DocSeries == null)) DocSeries = "б/н";
                string DocNum = dvi.doDocNum;
                if ((DocNum == string.Empty) || (DocNum == null)) DocNum = "б/н";
                string DocIssueOrg = dvi.doIssueOrgName;
                if ((DocIssueOrg == string.Empty) || (DocIssueOrg == null)) DocIssueOrg = "н/н";
                string DocDate = String.Empty;
                if (dvi.doDocDate != DateTime.MinValue)
                {
                    DocDate = dvi.doDocDate.ToString("yyyy-MM-dd");
                }
                string DocStart = String.Empty;
                if (dvi.GetStartDate() != DateTime.MinValue)
                {
                    DocStart = dvi.GetStartDate().ToString("yyyy-MM-dd");
                }
                string DocCreate = String.Empty;
                if (dvi.doDateCreate != DateTime.MinValue)
                {
                    DocCreate = dvi.doDateCreate.ToString("yyyy-MM-dd");
                }
                string DocUpdate = String.Empty;
                if (dvi.doDateUpdate != DateTime.MinValue)
                {
                    DocUpdate = dvi.doDateUpdate.ToString("yyyy-MM-dd");
                }
                string DocScale = dvi.doScaleDoc;
                // Turns a null scale into an empty string. A non-empty scale is kept as it is.
                if ((DocScale == string.Empty) || (DocScale == null)) DocScale = string.Empty;
                Int64 dfile = dvi.Id;
                // A document is written once for each selected row in the form whose Doc has the
                // same Id. A document selected in two rows therefore gives two Document elements,
                // and one that is not selected gives none.
                foreach (usListDocMulti SelectListDocElem in frm.SelectListDoc)
                {
                    if (SelectListDocElem.Doc != null)
                    {
                        if (SelectListDocElem.SelectUse & (SelectListDocElem.Doc.Id == dvi.Id))
                        {
                            // The selected code from the form row is written as CodeDocument, and
                            // the row's own link is the file that gets copied into docpath.
                            this.AddInputData(doc, Documents, SelectListDocElem.SelectItem.Code, DocName,
                                DocSeries, DocNum, DocDate, DocStart, DocIssueOrg, "558403170000",
                                SelectListDocElem.SelectCountPages.ToString(), SelectListDocElem.SelectLink, docpath, DocScale, DocCreate, DocUpdate, true, dfile, SelectListDocElem.Doc);
                        }
                    }
                }
            }
            InputData.AppendChild(Documents);
            // Исходные пункты
            itOMSItem[] arrOmsFull = itOMSItem.GetList(false);
            geomOMSSimple[] arrOmsRaw = arrObj[0].Project.GetOMSSimple(arrObj);
            List<geomOMSSimpleXML> arrOmsUse = new List<geomOMSSimpleXML>();
            foreach (geomOMSSimple os in arrOmsRaw)
            {
                string Num = string.Empty;
                string Type = string.Empty;
                string Class = string.Empty;
                string Desc = string.Empty;
                bool Find = false;
                if (arrOmsFull != null)
                {
                    // The loop does not stop at a match, so when several catalogue entries match,
                    // the values of the last one are kept.
                    foreach (itOMSItem omsf in arrOmsFull)
                    {
                        if ((omsf.Num == os.Name) &
                            (omsf.X.ToString("0.##") == os.X.ToString("0.##")) &
                            (omsf.Y.ToString("0.##") == os.Y.ToString("0.##")))
                        {
                            Num = omsf.Num;
                            Type = omsf.Type;
                            Class = omsf.Class;
                            Desc = omsf.Descr;
                            Find = true;
                        }
                    }
                }
                // A catalogue match supplies type, class and description. Without a match, the raw
                // point's name is used, Type stays empty and becomes "-" through RT, and the class
                // is "-".
                if (Find)
                {
                    bool Exist = false;
                    foreach (geomOMSSimpleXML t in arrOmsUse)
                    {
                        // A point is skipped when an entry with the same name and the same
                        // formatted coordinates is already in the list. With changeXY the stored X
                        // holds the source Y, so the comparison swaps the axes to match.
                        if (!changeXY)
                        {
                            if ((t.Name == RT(Num)) &
                                (t.X == DT(os.X.ToString("0.##")).Replace(",", ".")) &
                                (t.Y == DT(os.Y.ToString("0.##")).Replace(",", ".")))
                                Exist = true;
                        }
                        else
                        {
                            if ((t.Name == RT(Num)) &
                                (t.Y == DT(os.X.ToString("0.##")).Replace(",", ".")) &
                                (t.X == DT(os.Y.ToString("0.##")).Replace(",", ".")))
                                Exist = true;
                        }
                    }
                    if (!Exist)
                    {
                        if (!changeXY)
                        {
                            // Coordinates go through DT and then a comma-to-dot replace, so the
                            // XML always uses a dot as the decimal separator. changeXY writes the
                            // source Y as X and the source X as Y.
                            arrOmsUse.Add(new geomOMSSimpleXML(0, "", RT(Type), RT(Num), RT(Class), DT(os.X.ToString("0.##")).Replace(",", "."), DT(os.Y.ToString("0.##")).Replace(",", "."), RT(Desc)));
                        }
                        else
                        {
                            arrOmsUse.Add(new geomOMSSimpleXML(0, "", RT(Type), RT(Num), RT(Class), DT(os.Y.ToString("0.##")).Replace(",", "."), DT(os.X.ToString("0.##")).Replace(",", "."), RT(Desc)));
                        }
                    }
                }
                else
                {
                    // This branch handles points with no catalogue entry. The duplicate test is
                    // the same, but it compares against the raw point name.
                    bool Exist = false;
                    foreach (geomOMSSimpleXML t in arrOmsUse)
                    {
                        if (!changeXY)
                        {
                            if ((t.Name == RT(os.Name)) &
                                (t.X == DT(os.X.ToString("0.##")).Replace(",", ".")) &
                                (t.Y == DT(os.Y.ToString("0.##")).Replace(",", ".")))
                                Exist = true;
                        }
                        else
                        {
                            if ((t.Name == RT(os.Name)) &
                                (t.Y == DT(os.X.ToString("0.##")).Replace(",", ".")) &
                                (t.X == DT(os.Y.ToString("0.##")).Replace(",", ".")))
                                Exist = true;
                        }
                    }
                    if (!Exist)
                    {
                        if (!changeXY)
                        {
                            // This constructor overload receives no description, so PName for
                            // these points comes from whatever that type defaults to.
                            arrOmsUse.Add(new geomOMSSimpleXML(true, "", RT(Type), RT(os.Name), RT("-"), DT(os.X.ToString("0.##")).Replace(",", "."), DT(os.Y.ToString("0.##")).Replace(",", ".")));
                        }
                        else
                        {
                            arrOmsUse.Add(new geomOMSSimpleXML(true, "", RT(Type), RT(os.Name), RT("-"), DT(os.Y.ToString("0.##")).Replace(",", "."), DT(os.X.ToString("0.##")).Replace(",", ".")));
                        }
                    }
                }
            }
            XmlNode GeodesicBases = doc.CreateElement("GeodesicBases");
            // GeodesicBases is appended only when at least one point survived the matching and
            // duplicate removal.
            if (arrOmsUse.Count > 0)
            {
                foreach (geomOMSSimpleXML os in arrOmsUse)
                {
                    XmlNode GeodesicBase = doc.CreateElement("GeodesicBase");
                    XmlNode PName = doc.CreateElement("PName");
                    PName.InnerText = os.Desc;
                    XmlNode PKind = doc.CreateElement("PKind");
                    PKind.InnerText = os.Type;
                    XmlNode PKlass = doc.CreateElement("PKlass");
                    PKlass.InnerText = os.Class;
                    XmlNode OrdX = doc.CreateElement("OrdX");
                    OrdX.InnerText = os.X;
                    XmlNode OrdY = doc.CreateElement("OrdY");
                    OrdY.InnerText = os.Y;
                    GeodesicBase.AppendChild(PName);
                    GeodesicBase.AppendChild(PKind);
                    GeodesicBase.AppendChild(PKlass);
                    GeodesicBase.AppendChild(OrdX);
                    GeodesicBase.AppendChild(OrdY);
                    GeodesicBases.AppendChild(GeodesicBase);
                }
                InputData.AppendChild(GeodesicBases);
            }
            // Средства измерения
            XmlNode MeansSurvey = doc.CreateElement("MeansSurvey");
            bool CreateMeansSurvey = false;
            // The instruments are read from the file of arrObj[0]'s project. Name and certificate
            // pass through RT, while number and duration are written as stored.
            itSredIzmItem[] sredizmlist = itSredIzmItem.GetSredIzmFileList(this.arrObj[0].Project.File.Id);
            foreach (itSredIzmItem sredizm in sredizmlist)
            {
                CreateMeansSurvey = true;
                XmlNode MeansSur = doc.CreateElement("MeanSurvey");
                XmlNode Name = doc.CreateElement("Name");
                Name.InnerText = RT(sredizm.Name);
                XmlNode Registration = doc.CreateElement("Registration");
                XmlNode Number = doc.CreateElement("Number");
                Number.InnerText = sredizm.Number;
                Registration.AppendChild(Number);
                XmlNode Duration = doc.CreateElement("Duration");
                Duration.InnerText = sredizm.Duration;
                Registration.AppendChild(Duration);
                XmlNode Certificate = doc.CreateElement("CertificateVerification");
                Certificate.InnerText = RT(sredizm.Svidetelstvo);
                MeansSur.AppendChild(Name);
                MeansSur.AppendChild(Registration);
                MeansSur.AppendChild(Certificate);
                MeansSurvey.AppendChild(MeansSur);
            }
            // MeansSurvey is appended only when the list yielded at least one instrument.
            if (CreateMeansSurvey)
                InputData.AppendChild(MeansSurvey);
            root.AppendChild(InputData);
            // Данные полевых определений
            XmlNode Survey = doc.CreateElement("Survey");
            bool CreateSurvey = false;
            // Both builders append into the same Survey node and report through out whether they
            // added anything. Survey is attached only when at least one of them did.
            new xmlTP.eGeopoint_Opred(doc, Survey, objs, CoordSysGUID.ToString(), changeXY, out CreateSurvey);
            // Данные о точности определения характерных точек границ
            bool CreateLimitPoints = false;
            new xmlTP.eTochn_Geopoint(doc, Survey, objs, CoordSysGUID.ToString(), changeXY, out CreateLimitPoints, objs[0].FileParent.flType);
            if ((CreateSurvey) | (CreateLimitPoints))
                root.AppendChild(Survey);

            // Заключение кадастрового инженера
            XmlNode Conclusion = doc.CreateElement("Conclusion");
            // The conclusion text comes from the project for this user. The sro flag comes from
            // the EditTarget dialog in SavePackage.
            Conclusion.InnerText = this.arrObj[0].Project.prjEndPrint(ki.Id, sro);
            root.AppendChild(Conclusion);
            // Образы документов
            if (GrafGeo != string.Empty)
            {
                string fn1 = xmlpath + "\\" + "Requests_GZK_Realty";
                string src = GrafGeo;
                if (File.Exists(src))
                {
                    string[] spl1 = src.Split(new char[] { '.' });
                    string ext = spl1[spl1.Length - 1];
                    File.Copy(src, fn1 + "\\Sxema_Geo." + ext, true);
                    XmlNode SchemeGeodesicPlotting = doc.CreateElement("SchemeGeodesicPlotting");
                    AddAttribute(doc, SchemeGeodesicPlotting, "Kind", "01", true);
                    AddAttribute(doc, SchemeGeodesicPlotting, "Name", @"Requests_GZK_Realty\" + "Sxema_Geo." + ext, false);
                    root.AppendChild(SchemeGeodesicPlotting);
                }
            }
            // This follows the same rule as the Geo scheme, with the fixed target name Sxema_Sxm.
            if (GrafSxm != string.Empty)
            {
                string fn1 = xmlpath + "\\" + "Requests_GZK_Realty";
                string src = GrafSxm;
                if (File.Exists(src))
                {
                    string[] spl1 = src.Split(new char[] { '.' });
                    string ext = spl1[spl1.Length - 1];
                    File.Copy(src, fn1 + "\\Sxema_Sxm." + ext, true);
                    XmlNode SchemeDisposition = doc.CreateElement("SchemeDisposition");
                    AddAttribute(doc, SchemeDisposition, "Kind", "01", true);
                    AddAttribute(doc, SchemeDisposition, "Name", @"Requests_GZK_Realty\" + "Sxema_Sxm." + ext, false);
                    root.AppendChild(SchemeDisposition);
                }
            }
            // Each existing plan file is copied as Sxema_Plan1, Sxema_Plan2 and so on. dd advances
            // only for files that exist, so with three paths and the second missing the copies are
            // Sxema_Plan1 and Sxema_Plan2. DiagramContour is appended whenever the array is
            // non-empty, even if none of the files existed.
            if (GrafPlan.Length > 0)
            {
                string fn1 = xmlpath + "\\" + "Requests_GZK_Realty";
                XmlNode DiagramContour = doc.CreateElement("DiagramContour");
                int dd = 1;
                foreach (string gg in GrafPlan)
                {
                    string src = gg;

                    if (File.Exists(src))
                    {
                        string[] spl1 = src.Split(new char[] { '.' });
                        string ext = spl1[spl1.Length - 1];
                        File.Copy(src, fn1 + "\\Sxema_Plan" + dd.ToString() + "." + ext, true);
                        XmlNode AppliedFile = doc.CreateElement("AppliedFile");
                        AddAttribute(doc, AppliedFile, "Kind", "01", true);
                        AddAttribute(doc, AppliedFile, "Name", @"Requests_GZK_Realty\" + "Sxema_Plan" + dd.ToString() + "." + ext, false);
                        DiagramContour.AppendChild(AppliedFile);
                        dd++;
                    }
                }
                root.AppendChild(DiagramContour);
            }
            // Приложения
            XmlNode Appendix = doc.CreateElement("Appendix");
            bool AddInMP = false;
            ALLDocInfoItem[] docs2 = arrObj[0].FileParent.GetDocList();
            foreach (ALLDocInfoItem dvi in docs2)
            {
                if (!dvi.doInMPlan) continue;
                string DocName = dvi.doDocName;
                if ((DocName == string.Empty) || (DocName == null)) DocName = "б/н";
                string DocSeries = dvi.doDocSeries;
                if ((DocSeries == String.Empty) || (DocSeries == null)) DocSeries = "б/н";
                string DocNum = dvi.doDocNum;
                if ((DocNum == string.Empty) || (DocNum == null)) DocNum = "б/н";
                string DocIssueOrg = dvi.doIssueOrgName;
                if ((DocIssueOrg == string.Empty) || (DocIssueOrg == null)) DocIssueOrg = "н/н";
                string DocDate = String.Empty;
                if (dvi.doDocDate != DateTime.MinValue)
                {
                    DocDate = dvi.doDocDate.ToString("yyyy-MM-dd");
                }
                string DocStart = String.Empty;
                if (dvi.GetStartDate() != DateTime.MinValue)
                {
                    DocStart = dvi.GetStartDate().ToString("yyyy-MM-dd");
                }
                string DocCreate = String.Empty;
                if (dvi.doDateCreate != DateTime.MinValue)
                {
                    DocCreate = dvi.doDateCreate.ToString("yyyy-MM-dd");
                }
                string DocUpdate = String.Empty;
                if (dvi.doDateUpdate != DateTime.MinValue)
                {
                    DocUpdate = dvi.doDateUpdate.ToString("yyyy-MM-dd");
                }
                string DocScale = dvi.doScaleDoc;
                if ((DocScale == string.Empty) || (DocScale == null)) DocScale = string.Empty;
                Int64 dfile = dvi.Id;
                foreach (usListDocMulti SelectListDocElem in frm.SelectListDoc)
                {
                    if (SelectListDocElem.Doc != null)
                    {
                        if (SelectListDocElem.SelectUse & (SelectListDocElem.Doc.Id == dvi.Id))
                        {
                            bool add = this.AddInputDataAppendix(doc, Appendix, SelectListDocElem.SelectItem.Code, DocName,
                                DocSeries, DocNum, DocDate, DocStart, DocIssueOrg, "558403170000",
                                SelectListDocElem.SelectCountPages.ToString(), SelectListDocElem.SelectLink, docpath, DocScale, DocCreate, DocUpdate, false, dfile, SelectListDocElem.Doc);
                            if (add) AddInMP = true;
                        }
                    }
                }
            }
            // Appendix is attached only if at least one AddInputDataAppendix call returned true.
            if (AddInMP)
                root.AppendChild(Appendix);
            //  Образы XML-файлов
            XmlNode AppliedFilesConditionalParts = doc.CreateElement("AppliedFilesConditionalParts");
            // Each part file name is listed with Kind "02" and its bare name, which is valid
            // because the parts are saved in the same folder as this summary. The container is
            // appended even when xmls is empty.
            foreach (string xp in xmls)
            {
                XmlNode AppliedFileConditionalPart = doc.CreateElement("AppliedFileConditionalPart");
                AddAttribute(doc, AppliedFileConditionalPart, "Kind", "02", true);
                AddAttribute(doc, AppliedFileConditionalPart, "Name", xp, false);
                AppliedFilesConditionalParts.AppendChild(AppliedFileConditionalPart);
            }
            root.AppendChild(AppliedFilesConditionalParts);

            // The root is attached last, after the declaration, so the declaration stays the first
            // node of the document.
            doc.AppendChild(root);
            doc.Save(xmlpath + "\\" + "GKULOKS_" + fn + ".xml");
        }

        /// <summary>
        /// Writes one part document for objsource and returns its file name without the folder,
        /// which SavePackage collects for the summary. filename is the package folder. Package
        /// construction, coordinate systems and survey cover objsource only. Reason, clients,
        /// documents, reference points, instruments and the conclusion still come from arrObj and
        /// arrObj[0], as in SaveGKULinear.
        /// </summary>
        public string SaveGKUPart(ALLObjectInfoItem objsource, string filename,
            itUserItem ki, bool changeXY, DateTime enddate, string fn, string GrafGeo, string GrafSxm, string[] GrafPlan, bool organization, xmlTP7.frmRubric7 frm, string dest, bool sro)
        {
            Dictionary<string, string> par = SetupParams.GetParamsDict();

            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
            // The root element, its attributes and the GUID value are the same as in the summary
            // document.
            XmlNode root = doc.CreateElement("TPLinear");
            AddAttribute(doc, root, "GUID", fn, false);
            AddAttribute(doc, root, "Version", "03", false);
            AddAttribute(doc, root, "NameSoftware", "Личный кабинет КИЮ", false);
            AddAttribute(doc, root, "VersionSoftware", xmlMP.clsVersion.strVersion, false);
            AddAttribute(doc, root, "xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance", false);

            XmlNode PackageConstructionE = null;
            string bnom = string.Empty;
            // The P and PE builders also return bnom through out, and bnom becomes part of the
            // file name.
            if (prNewObj)
                PackageConstructionE = new ePackageConstructionP(doc, objsource, CoordSysGUID.ToString(), changeXY, MetodZU, filename + "\\" + "Requests_GZK_Realty", out bnom).Node;
            else
                PackageConstructionE = new ePackageConstructionPE(doc, objsource, CoordSysGUID.ToString(), changeXY, MetodZU, filename + "\\" + "Requests_GZK_Realty", out bnom).Node; ;
            root.AppendChild(PackageConstructionE);

            XmlNode GeneralVellenixlWork = doc.CreateElement("GeneralVellenixlWorks");
            AddAttribute(doc, GeneralVellenixlWork, "DateVellenixl", enddate.ToString("yyyy-MM-dd"), false);
            XmlNode Contractor = new xmlTP.eContractor5(doc, true, ki.LastName, ki.Name, ki.PatName, ki.Attestat,
                ki.Telefon, ki.Email, ki.Adres, ki.ParentSubject.urShortName, ki.ParentSubject.GetAdressView(), enddate).Node;
            GeneralVellenixlWork.AppendChild(Contractor);
            XmlNode Reason = doc.CreateElement("Reason");
            Reason.InnerText = AllFileTarget.GetFileTarget(this.arrObj[0].FileParent.Id).Text_Target;
            GeneralVellenixlWork.AppendChild(Reason);
            // Класс="Clients"
            XmlNode Clients = doc.CreateElement("Clients");
            XmlNode Client = null;
            // Unlike SaveGKULinear, no name splitting happens here. A type 1 customer is built
            // from its id alone.
            if (this.arrObj[0].FileParent.dpFileCustomerType == 1)
            {
                Client = new xmlTP.eClient5(doc, this.arrObj[0].FileParent.flCustomerId).Node;
            }
            else
            {
                bool Org = this.arrObj[0].FileParent.dpFileCustomerType == 4;
                Client = new xmlTP.eClient5(doc, this.arrObj[0].FileParent.dpFileCustomer, Org,
                    itSubjectItem.GetSubject(arrObj[0].FileParent.flCustomerId).urINN, itSubjectItem.GetSubject(arrObj[0].FileParent.flCustomerId).urOGRN, itSubjectItem.GetSubject(arrObj[0].FileParent.flCustomerId).urCountry).Node;
            }
            Clients.AppendChild(Client);
            // Добавить заказчиков
            ALLLinkFileSubject[] arrLinkFileSubject = ALLLinkFileSubject.GetList(this.arrObj[0].FileParent);
            if (arrLinkFileSubject.Length > 0)
            {
                foreach (ALLLinkFileSubject lfs in arrLinkFileSubject)
                {
                    itSubjectItem si = lfs.Subject;
                    if (si.nTypeSubject == 1)
                    {
                        Client = new xmlTP.eClient5(doc, si.nSubjectID).Node;
                    }
                    else
                    {
                        bool Org = si.nTypeSubject == 4;
                        Client = new xmlTP.eClient5(doc, si.urFullName, Org, si.urINN, si.urOGRN, si.urCountry).Node;
                    }
                    Clients.AppendChild(Client);
                }
            }
            GeneralVellenixlWork.AppendChild(Clients);
            root.AppendChild(GeneralVellenixlWork);
            // Системы координат
            XmlNode Coord_Systems = new xmlTP.eCoord_Systems5(doc, CoordSysGUID.ToString(), new ALLObjectInfoItem[] { objsource }).Node;
            root.AppendChild(Coord_Systems);
            // Входные сведения
            XmlNode InputData = doc.CreateElement("InputData");
            // Образ-копия, Образы документов 
            XmlNode Documents = doc.CreateElement("Documents");
            // The selection and placeholder rules are the same as in the summary's Documents
            // section. Files are copied into dest, the shared attachment folder, so the
            // AddInputData collision rules also apply between parts.
            ALLDocInfoItem[] docs = arrObj[0].FileParent.GetDocList();
            foreach (ALLDocInfoItem dvi in docs)
            {
                if (!dvi.doInclude) continue;
                string DocName = dvi.doDocName;
                if ((DocName == string.Empty) || (DocName == null)) DocName = "б/н";
                string DocSeries = dvi.doDocSeries;
                if ((DocSeries == String.Empty) || (DocSeries == null)) DocSeries = "б/н";
                string DocNum = dvi.doDocNum;
                if ((DocNum == string.Empty) || (DocNum == null)) DocNum = "б/н";
                string DocIssueOrg = dvi.doIssueOrgName;
                if ((DocIssueOrg == string.Empty) || (DocIssueOrg == null)) DocIssueOrg = "н/н";
                string DocDate = String.Empty;
                if (dvi.doDocDate != DateTime.MinValue)
                {
                    DocDate = dvi.doDocDate.ToString("yyyy-MM-dd");
                }
                string DocStart = String.Empty;
                if (dvi.GetStartDate() != DateTime.MinValue)
                {
                    DocStart = dvi.GetStartDate().ToString("yyyy-MM-dd");
                }
                string DocCreate = String.Empty;
                if (dvi.doDateCreate != DateTime.MinValue)
                {
                    DocCreate = dvi.doDateCreate.ToString("yyyy-MM-dd");
                }
                string DocUpdate = String.Empty;
                if (dvi.doDateUpdate != DateTime.MinValue)
                {
                    DocUpdate = dvi.doDateUpdate.ToString("yyyy-MM-dd");
                }
                string DocScale = dvi.doScaleDoc;
                if ((DocScale == string.Empty) || (DocScale == null)) DocScale = string.Empty;
                Int64 dfile = dvi.Id;
                foreach (usListDocMulti SelectListDocElem in frm.SelectListDoc)
                {
                    if (SelectListDocElem.Doc != null)
                    {
                        if (SelectListDocElem.SelectUse & (SelectListDocElem.Doc.Id == dvi.Id))
                        {
                            this.AddInputData(doc, Documents, SelectListDocElem.SelectItem.Code, DocName,
                                DocSeries, DocNum, DocDate, DocStart, DocIssueOrg, "558403170000",
                                SelectListDocElem.SelectCountPages.ToString(), SelectListDocElem.SelectLink, dest, DocScale, DocCreate, DocUpdate, true, dfile, SelectListDocElem.Doc);
                        }
                    }
                }
            }
            InputData.AppendChild(Documents);
            // Исходные пункты
            itOMSItem[] arrOmsFull = itOMSItem.GetList(false);
            // The points are gathered from all of arrObj, not only from objsource, so every part
            // gets the same GeodesicBases list as the summary.
            geomOMSSimple[] arrOmsRaw = arrObj[0].Project.GetOMSSimple(arrObj);
            List<geomOMSSimpleXML> arrOmsUse = new List<geomOMSSimpleXML>();
            foreach (geomOMSSimple os in arrOmsRaw)
            {
                string Num = string.Empty;
                string Type = string.Empty;
                string Class = string.Empty;
                string Desc = string.Empty;
                bool Find = false;
                if (arrOmsFull != null)
                {
                    foreach (itOMSItem omsf in arrOmsFull)
                    {
                        if ((omsf.Num == os.Name) &
                            (omsf.X.ToString("0.##") == os.X.ToString("0.##")) &
                            (omsf.Y.ToString("0.##") == os.Y.ToString("0.##")))
                        {
                            Num = omsf.Num;
                            Type = omsf.Type;
                            Class = omsf.Class;
                            Desc = omsf.Descr;
                            Find = true;
                        }
                    }
                }
                if (Find)
                {
                    bool Exist = false;
                    foreach (geomOMSSimpleXML t in arrOmsUse)
                    {
                        if (!changeXY)
                        {
                            if ((t.Name == RT(Num)) &
                                (t.X == DT(os.X.ToString("0.##")).Replace(",", ".")) &
                                (t.Y == DT(os.Y.ToString("0.##")).Replace(",", ".")))
                                Exist = true;
                        }
                        else
                        {
                            if ((t.Name == RT(Num)) &
                                (t.Y == DT(os.X.ToString("0.##")).Replace(",", ".")) &
                                (t.X == DT(os.Y.ToString("0.##")).Replace(",", ".")))
                                Exist = true;
                        }
                    }
                    if (!Exist)
                    {
                        if (!changeXY)
                        {
                            arrOmsUse.Add(new geomOMSSimpleXML(0, "", RT(Type), RT(Num), RT(Class), DT(os.X.ToString("0.##")).Replace(",", "."), DT(os.Y.ToString("0.##")).Replace(",", "."), RT(Desc)));
                        }
                        else
                        {
                            arrOmsUse.Add(new geomOMSSimpleXML(0, "", RT(Type), RT(Num), RT(Class), DT(os.Y.ToString("0.##")).Replace(",", "."), DT(os.X.ToString("0.##")).Replace(",", "."), RT(Desc)));
                        }
                    }
                }
                else
                {
                    bool Exist = false;
                    foreach (geomOMSSimpleXML t in arrOmsUse)
                    {
                        if (!changeXY)
                        {
                            if ((t.Name == RT(os.Name)) &
                                (t.X == DT(os.X.ToString("0.##")).Replace(",", ".")) &
                                (t.Y == DT(os.Y.ToString("0.##")).Replace(",", ".")))
                                Exist = true;
                        }
                        else
                        {
                            if ((t.Name == RT(os.Name)) &
                                (t.Y == DT(os.X.ToString("0.##")).Replace(",", ".")) &
                                (t.X == DT(os.Y.ToString("0.##")).Replace(",", ".")))
                                Exist = true;
                        }
                    }
                    if (!Exist)
                    {
                        if (!changeXY)
                        {
                            arrOmsUse.Add(new geomOMSSimpleXML(true, "", RT(Type), RT(os.Name), RT("-"), DT(os.X.ToString("0.##")).Replace(",", "."), DT(os.Y.ToString("0.##")).Replace(",", ".")));
                        }
                        else
                        {
                            arrOmsUse.Add(new geomOMSSimpleXML(true, "", RT(Type), RT(os.Name), RT("-"), DT(os.Y.ToString("0.##")).Replace(",", "."), DT(os.X.ToString("0.##")).Replace(",", ".")));
                        }
                    }
                }
            }
            XmlNode GeodesicBases = doc.CreateElement("GeodesicBases");
            if (arrOmsUse.Count > 0)
            {
                foreach (geomOMSSimpleXML os in arrOmsUse)
                {
                    XmlNode GeodesicBase = doc.CreateElement("GeodesicBase");
                    XmlNode PName = doc.CreateElement("PName");
                    PName.InnerText = os.Desc;
                    XmlNode PKind = doc.CreateElement("PKind");
                    PKind.InnerText = os.Type;
                    XmlNode PKlass = doc.CreateElement("PKlass");
                    PKlass.InnerText = os.Class;
                    XmlNode OrdX = doc.CreateElement("OrdX");
                    OrdX.InnerText = os.X;
                    XmlNode OrdY = doc.CreateElement("OrdY");
                    OrdY.InnerText = os.Y;
                    GeodesicBase.AppendChild(PName);
                    GeodesicBase.AppendChild(PKind);
                    GeodesicBase.AppendChild(PKlass);
                    GeodesicBase.AppendChild(OrdX);
                    GeodesicBase.AppendChild(OrdY);
                    GeodesicBases.AppendChild(GeodesicBase);
                }
                InputData.AppendChild(GeodesicBases);
            }
            // Средства измерения
            XmlNode MeansSurvey = doc.CreateElement("MeansSurvey");
            bool CreateMeansSurvey = false;
            // The instrument list comes from arrObj[0]'s project file, so it is the same for every
            // part.
            itSredIzmItem[] sredizmlist = itSredIzmItem.GetSredIzmFileList(this.arrObj[0].Project.File.Id);
            foreach (itSredIzmItem sredizm in sredizmlist)
            {
                CreateMeansSurvey = true;
                XmlNode MeansSur = doc.CreateElement("MeanSurvey");
                XmlNode Name = doc.CreateElement("Name");
                Name.InnerText = RT(sredizm.Name);
                XmlNode Registration = doc.CreateElement("Registration");
                XmlNode Number = doc.CreateElement("Number");
                Number.InnerText = sredizm.Number;
                Registration.AppendChild(Number);
                XmlNode Duration = doc.CreateElement("Duration");
                Duration.InnerText = sredizm.Duration;
                Registration.AppendChild(Duration);
                XmlNode Certificate = doc.CreateElement("CertificateVerification");
                Certificate.InnerText = RT(sredizm.Svidetelstvo);
                MeansSur.AppendChild(Name);
                MeansSur.AppendChild(Registration);
                MeansSur.AppendChild(Certificate);
                MeansSurvey.AppendChild(MeansSur);
            }
            if (CreateMeansSurvey)
                InputData.AppendChild(MeansSurvey);
            root.AppendChild(InputData);
            // Данные полевых определений
            XmlNode Survey = doc.CreateElement("Survey");
            bool CreateSurvey = false;
            // The survey sections are built for objsource only, with the file type taken from
            // objsource.
            new xmlTP.eGeopoint_Opred(doc, Survey, new ALLObjectInfoItem[] { objsource }, CoordSysGUID.ToString(), changeXY, out CreateSurvey);
            // Данные о точности определения характерных точек границ
            bool CreateLimitPoints = false;
            new xmlTP.eTochn_Geopoint(doc, Survey, new ALLObjectInfoItem[] { objsource }, CoordSysGUID.ToString(), changeXY, out CreateLimitPoints, objsource.FileParent.flType);
            if ((CreateSurvey) | (CreateLimitPoints))
                root.AppendChild(Survey);

            // Формирование Заключения кадастрового инженера
            XmlNode Conclusion = doc.CreateElement("Conclusion");
            Conclusion.InnerText = this.arrObj[0].Project.prjEndPrint(ki.Id, sro);
            root.AppendChild(Conclusion);
            // Образы документов
            if (GrafGeo != string.Empty)
            {
                string fn1 = filename + "\\" + "Requests_GZK_Realty";
                string src = GrafGeo;
                if (File.Exists(src))
                {
                    string[] spl1 = src.Split(new char[] { '.' });
                    string ext = spl1[spl1.Length - 1];
                    File.Copy(src, fn1 + "\\Sxema_Geo." + ext, true);
                    XmlNode SchemeGeodesicPlotting = doc.CreateElement("SchemeGeodesicPlotting");
                    AddAttribute(doc, SchemeGeodesicPlotting, "Kind", "01", true);
                    AddAttribute(doc, SchemeGeodesicPlotting, "Name", @"Requests_GZK_Realty\" + "Sxema_Geo." + ext, false);
                    root.AppendChild(SchemeGeodesicPlotting);
                }
            }
            if (GrafSxm != string.Empty)
            {
                string fn1 = filename + "\\" + "Requests_GZK_Realty";
                string src = GrafSxm;
                if (File.Exists(src))
                {
                    string[] spl1 = src.Split(new char[] { '.' });
                    string ext = spl1[spl1.Length - 1];
                    File.Copy(src, fn1 + "\\Sxema_Sxm." + ext, true);
                    XmlNode SchemeDisposition = doc.CreateElement("SchemeDisposition");
                    AddAttribute(doc, SchemeDisposition, "Kind", "01", true);
                    AddAttribute(doc, SchemeDisposition, "Name", @"Requests_GZK_Realty\" + "Sxema_Sxm." + ext, false);
                    root.AppendChild(SchemeDisposition);
                }
            }
            // Plan numbering restarts at 1 in each part, so every part references the same
            // Sxema_PlanN files.
            if (GrafPlan.Length > 0)
            {
                string fn1 = filename + "\\" + "Requests_GZK_Realty";
                XmlNode DiagramContour = doc.CreateElement("DiagramContour");
                int dd = 1;
                foreach (string gg in GrafPlan)
                {
                    string src = gg;

                    if (File.Exists(src))
                    {
                        string[] spl1 = src.Split(new char[] { '.' });
                        string ext = spl1[spl1.Length - 1];
                        File.Copy(src, fn1 + "\\Sxema_Plan" + dd.ToString() + "." + ext, true);
                        XmlNode AppliedFile = doc.CreateElement("AppliedFile");
                        AddAttribute(doc, AppliedFile, "Kind", "01", true);
                        AddAttribute(doc, AppliedFile, "Name", @"Requests_GZK_Realty\" + "Sxema_Plan" + dd.ToString() + "." + ext, false);
                        DiagramContour.AppendChild(AppliedFile);
                        dd++;
                    }
                }
                root.AppendChild(DiagramContour);
            }
            // Приложения
            XmlNode Appendix = doc.CreateElement("Appendix");
            bool AddInMP = false;
            ALLDocInfoItem[] docs2 = arrObj[0].FileParent.GetDocList();
            foreach (ALLDocInfoItem dvi in docs2)
            {
                if (!dvi.doInMPlan) continue;
                string DocName = dvi.doDocName;
                if ((DocName == string.Empty) || (DocName == null)) DocName = "б/н";
                string DocSeries = dvi.doDocSeries;
                if ((DocSeries == String.Empty) || (DocSeries == null)) DocSeries = "б/н";
                string DocNum = dvi.doDocNum;
                if ((DocNum == string.Empty) || (DocNum == null)) DocNum = "б/н";
                string DocIssueOrg = dvi.doIssueOrgName;
                if ((DocIssueOrg == string.Empty) || (DocIssueOrg == null)) DocIssueOrg = "н/н";
                string DocDate = String.Empty;
                if (dvi.doDocDate != DateTime.MinValue)
                {
                    DocDate = dvi.doDocDate.ToString("yyyy-MM-dd");
                }
                string DocStart = String.Empty;
                if (dvi.GetStartDate() != DateTime.MinValue)
                {
                    DocStart = dvi.GetStartDate().ToString("yyyy-MM-dd");
                }
                string DocCreate = String.Empty;
                if (dvi.doDateCreate != DateTime.MinValue)
                {
                    DocCreate = dvi.doDateCreate.ToString("yyyy-MM-dd");
                }
                string DocUpdate = String.Empty;
                if (dvi.doDateUpdate != DateTime.MinValue)
                {
                    DocUpdate = dvi.doDateUpdate.ToString("yyyy-MM-dd");
                }
                string DocScale = dvi.doScaleDoc;
                if ((DocScale == string.Empty) || (DocScale == null)) DocScale = string.Empty;
                Int64 dfile = dvi.Id;
                foreach (usListDocMulti SelectListDocElem in frm.SelectListDoc)
                {
                    if (SelectListDocElem.Doc != null)
                    {
                        if (SelectListDocElem.SelectUse & (SelectListDocElem.Doc.Id == dvi.Id))
                        {
                            bool add = this.AddInputDataAppendix(doc, Appendix, SelectListDocElem.SelectItem.Code, DocName,
                                DocSeries, DocNum, DocDate, DocStart, DocIssueOrg, "558403170000",
                                SelectListDocElem.SelectCountPages.ToString(), SelectListDocElem.SelectLink, dest, DocScale, DocCreate, DocUpdate, false, dfile, SelectListDocElem.Doc);
                            if (add) AddInMP = true;
                        }
                    }
                }
            }
            if (AddInMP)
                root.AppendChild(Appendix);

            doc.AppendChild(root);
            // For example, bnom 5 gives GKULPART_5_<package GUID>.xml. The GUID part is shared by
            // all parts, so the names differ only through bnom, and XmlDocument.Save replaces an
            // existing file with the same name.
            doc.Save(filename + "\\" + "GKULPART_" + bnom + "_" + fn + ".xml");
            return "GKULPART_" + bnom + "_" + fn + ".xml";
        }

        /// <summary>
        /// Runs the whole export. It prepares folders, collects choices through two dialogs, writes
        /// the parts and then the summary, signs and zips when checkonly is false, and validates
        /// each XML. With checkonly set, everything is written to a temporary folder that is
        /// deleted at the end.
        /// </summary>
        public void SavePackage(string aPath, itUserItem ki, bool changeXY, DateTime enddate, bool checkonly)
        {
            // aPath is joined without a separator, so it must end with a backslash. For example,
            // C:\work\ gives C:\work\XML_package.
            string StartPath = aPath + "XML_package";
            if (checkonly)
            {
                // Check mode writes into a new GUID-named folder under the system temp path, so an
                // existing package folder is not touched.
                StartPath = System.IO.Path.GetTempPath() + Guid.NewGuid().ToString();
            }
            if (!System.IO.Directory.Exists(StartPath)) System.IO.Directory.CreateDirectory(StartPath);
            StartPath += "\\";
            // По участкам
            frm = new xmlTP7.frmRubric7(arrObj[0].FileParent);

            // The dialog size is restored from the saved configuration here and written back after
            // the dialog closes with OK.
            string wi = AllParamXML.GetConfigParam("frmRubricTPW");
            if (wi != string.Empty)
                frm.Width = Convert.ToInt32(wi);

            string he = AllParamXML.GetConfigParam("frmRubricTPH");
            if (he != string.Empty)
                frm.Height = Convert.ToInt32(he);

            // The package folder is named nwh_<GUID> for a new object and chh_<GUID> for a change.
            // The attachment subfolder is created before any save method runs, because they copy
            // files into it.
            string pnw = (!prNewObj) ? "chh" : "nwh";
            string fn = packageGUID.ToString();
            string path = StartPath + pnw + "_" + fn;

            System.IO.Directory.CreateDirectory(path);
            System.IO.Directory.CreateDirectory(path + @"\Requests_GZK_Realty");
            frm.InitGraf(arrObj[0]);
            // The document and purpose dictionaries get different fixed codes depending on
            // prNewObj.
            frm.InitDoc("Наименование документа", new dictRequestDocOKS(), prNewObj ? "558103010000" : "558103030000");
            frm.InitTarget("Цель обращения", new dictVisit_PurposeOKS(), prNewObj ? "659009001000" : "659009003000");
            frm.InitDocList(arrObj[0].FileParent.GetDocList(), false);
            frm.InitChange(!prNewObj);
            frm.LoadXML(arrObj[0].FileParent);
            // The method is preset to "-" before the dialog opens. After the dialog, its value is
            // translated through dictMetod.
            frm.MetodZU = "-";
            frm.NoVisibleRec();
            // Cancelling throws an ArgumentException. The folders created above are left in place,
            // and the caller must catch the exception.
            if (frm.ShowDialog() != DialogResult.OK)
                throw new ArgumentException("Формирование пакета прервано.");
            AllParamXML.SetConfigParam("frmRubricTPW", frm.Width.ToString());
            AllParamXML.SetConfigParam("frmRubricTPH", frm.Height.ToString());
            EditTarget et = new EditTarget();
            et.Init(this.arrObj);
            // If this second dialog is not confirmed, the method simply returns: no XML is written
            // and no exception is thrown.
            if (et.ShowDialog() == DialogResult.OK)
            {
                xmlType.dictMetod dm = new xmlType.dictMetod();
                // MetodZU must be set here, before the save calls, because both builder
                // constructors read the field.
                MetodZU = dm.GetRecByValue(frm.MetodZU).Code;
                // When no scheme is selected the value becomes an empty string, and the save
                // methods then leave out the scheme element.
                GrafGeo = frm.SelectGrafGeo.FirstOrDefault() ?? string.Empty;
                GrafSxm = frm.SelectGrafSxm.FirstOrDefault() ?? string.Empty;
                GrafPlan = frm.SelectGrafPlans;

                string sg = Guid.NewGuid().ToString();
                List<string> xmls = new List<string>();
                // Parts are written before the summary, because SaveGKULinear lists the names
                // returned here. Every document uses the same folder and the same attachment
                // subfolder.
                foreach (ALLObjectInfoItem objsources in this.arrObj)
                {
                    xmls.Add(SaveGKUPart(objsources, path, ki, changeXY, enddate, fn, GrafGeo, GrafSxm, GrafPlan, false, frm, path + @"\Requests_GZK_Realty", et.sro));
                }
                SaveGKULinear(xmls, arrObj, path, ki, changeXY, enddate, fn, GrafGeo, GrafSxm, GrafPlan, false, frm, path + @"\Requests_GZK_Realty", et.sro);
                frm.Dispose();
                // обработка
                bool zipSaved = true;
                if (!checkonly)
                {
                    // The attachment folder is listed after all saves, so it includes copied
                    // documents and schemes.
                    string[] fls = Directory.GetFiles(path + @"\Requests_GZK_Realty\");

                    List<string> signfiles = new List<string>();
                    signfiles.Clear();
                    // The signing list holds the summary, every part, and each attachment that has
                    // no .sig beside it and is not itself a .sig file. Attachments copied together
                    // with their own signature are therefore not signed again.
                    signfiles.Add(path + "\\" + "GKULOKS_" + fn + ".xml");

                    foreach (string xp in xmls)
                    {
                        signfiles.Add(path + "\\" + xp);
                    }

                    foreach (string ss in fls)
                    {
                        if (!File.Exists(ss + ".sig"))
                        {
                            FileInfo fi = new FileInfo(ss);
                            if (fi.Extension.ToUpper() != ".SIG")
                                signfiles.Add(ss);
                        }
                    }

                    // The signer is built for the current user and receives the whole list in one
                    // call.
                    ellaLix.clsSigner xSigner = new ellaLix.clsSigner(ki);
                    xSigner.SetSign(signfiles.ToArray());

                    string[] pdffiles = Directory.GetFiles(path + @"\Requests_GZK_Realty");
                    try
                    {
                        // Entry names are encoded with code page 866. The summary, each part and
                        // their .sig files go to the archive root, and the attachment folder is
                        // added under its own name only when it contains files.
                        using (ZipFile zip = new ZipFile(System.Text.Encoding.GetEncoding(866)))
                        {
                            ZipEntry e = zip.AddFile(path + "\\" + "GKULOKS_" + fn + ".xml", "");
                            // The .sig files are added by name, so they must have been produced by
                            // the signing step. A missing one raises an exception, which the catch
                            // block below handles.
                            ZipEntry s = zip.AddFile(path + "\\" + "GKULOKS_" + fn + ".xml.sig", "");

                            foreach (string xp in xmls)
                            {
                                ZipEntry ex = zip.AddFile(path + "\\" + xp, "");
                                ZipEntry sx = zip.AddFile(path + "\\" + xp + ".sig", "");
                            }

                            if (pdffiles.Length > 0)
                            {
                                ZipEntry fx = zip.AddDirectory(path + @"\Requests_GZK_Realty", "Requests_GZK_Realty");
                            }

                            zip.Comment = "";

                            // path has no trailing separator here, so the archive lands beside the
                            // package folder. For example, C:\work\XML_package\nwh_<GUID> gives
                            // C:\work\XML_package\nwh_<GUID>GKULOKS_<GUID>.zip.
                            zip.Save(path + @"GKULOKS_" + fn + ".zip");
                        }
                    }
                    catch (System.Exception ex1)
                    {
                        // A failed archive clears zipSaved, which keeps the package folder from
                        // being deleted below, and the user is told about the error.
                        System.Console.Error.WriteLine("exception: " + ex1);
                        zipSaved = false;
                        MessageBox.Show("Ошибка создания архива: " + ex1.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                // Each part and then the summary is validated against the same TPLinear_v03.xsd
                // from the application folder. The check is started through button1_Click before
                // each form is shown.
                foreach (string xp in xmls)
                {
                    frmCheckXML fd = new frmCheckXML();
                    fd.Init(path, path + @"GKULOKS_" + fn + ".zip", path + @"\" + xp, Application.StartupPath + "\\XMLShemas\\TP_v03\\TPLinear_v03.xsd", checkonly);
                    fd.button1_Click(null, null);
                    fd.ShowDialog();
                }

                frmCheckXML f = new frmCheckXML();
                f.Init(path, path + @"GKULOKS_" + fn + ".zip", path + "\\GKULOKS_" + fn + ".xml", Application.StartupPath + "\\XMLShemas\\TP_v03\\TPLinear_v03.xsd", checkonly);
                f.button1_Click(null, null);
                f.ShowDialog();

                // In check mode the whole temporary root is removed. Otherwise the package folder
                // is removed only when the zip option is checked and the archive was saved, and
                // the archive survives because it lies outside that folder.
                if (checkonly)
                {
                    if (Directory.Exists(StartPath))
                        Directory.Delete(StartPath, true);
                }
                else
                {
                    if (frm.cbZip.Checked && zipSaved)
                        if (Directory.Exists(path))
                            Directory.Delete(path, true);
                }
            }
        }

        /// <summary>
        /// Read-only. The value is created in the constructor and used as fn throughout the
        /// package.
        /// </summary>
        public Guid PackageGUID
        {
            get { return packageGUID; }
        }

        /// <summary>
        /// Read-only. This value is passed to every builder that needs the coordinate-system
        /// reference.
        /// </summary>
        public Guid CoordSysGUID
        {
            get { return coordSysGUID; }
        }
    }
}
