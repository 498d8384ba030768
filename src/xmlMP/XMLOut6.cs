/*
 * Builds a cadastral package as an MP version-06 XML document for a set of objects, then, unless
 * only checking, signs the files and zips them. SavePackage is the entry point. It creates a
 * working folder (a fresh temp folder when checkonly is set), shows the frmRubric and EditTarget
 * dialogs, and then calls SaveGKU. SaveGKU assembles the MP root: package, contractor, clients,
 * coordinate systems, input data, survey, conclusion and attached schemes and documents. It copies
 * each attached file into the Requests_GZK_Realty subfolder and refers to it by relative name. The
 * two GUIDs made in the constructor are shared by all steps. The first element of arrObj supplies
 * the file, project, operation and coordinate system used throughout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Text;
using System.IO;
using Ionic.Zip;
namespace xmlMP
{
    /// <summary>
    /// Класс создания пакетов XML
    /// </summary>
    /// 
    public class XMLOut6 : BaseXML6
    {
        #region fields
        /// <summary>
        /// Created once per instance. Its string form, cached in packageGUIDString, names the
        /// working folder (chz_/nwz_ plus the GUID), the XML file GKUZU_&lt;guid&gt;.xml and the
        /// zip, and SavePackage also passes it to SaveGKU as the MP GUID attribute.
        /// </summary>
        private Guid packageGUIDu;
        private string packageGUIDString;
        /// <summary>
        /// A random GUID per instance, independent of the package GUID. It is passed as a string to
        /// ePackage6, eCoord_Systems6 and eGeopoint_Opred6 so that all three receive the same
        /// coordinate-system identifier.
        /// </summary>
        private Guid coordSysGUID;
        /// <summary>
        /// The objects being packaged. SaveGKU and SavePackage read arrObj[0] for the parent file,
        /// project, operation, category and coordinate system, so both need this array to hold at
        /// least one item; an empty array fails on the first such access.
        /// </summary>
        private kiCommonType.ALLObjectInfoItem[] arrObj;
        #endregion
        #region static fun
        /// <summary>
        /// Параметр описание частей
        /// </summary>
        /// <returns></returns>
        public static bool GetPartParam()
        {
            // Returns true only when param_ConturPart is exactly "true". The comparison is ordinal
            // and case-sensitive, so "True" or " true" gives false, and so does a null value.
            bool a = false;
            a = kiCommonType.kiParamItem.param_ConturPart == "true";
            return a;
        }
        /// <summary>
        /// Splits a stored address into eight value/type pairs. Every out value starts empty and is
        /// filled only from a non-blank slot, and the value keeps its surrounding whitespace
        /// because Trim is used only in the tests. For example, "A\rобл\r\r\rB\rг" splits into six
        /// parts: subject "A", tsubject "обл", an empty district because slot 2 is blank, gorod "B"
        /// and tgorod "г". The remaining outputs stay empty because arrStr.Length &gt; j + 1 fails
        /// from j = 6 on.
        /// </summary>
        public static void GetAddressView(string address,
            out string subject,
            out string tsubject,
            out string raion,
            out string traion,
            out string gorod,
            out string tgorod,
            out string np,
            out string tnp,
            out string street,
            out string tstreet,
            out string dom,
            out string tdom,
            out string korp,
            out string tkorp,
            out string kv,
            out string tkv)
        {
            // C# requires every out parameter to be assigned before return. Setting them all to
            // empty up front means a null, short or blank address still returns sixteen empty
            // strings rather than nulls.
            kv = korp = dom = street = np = gorod = raion = subject = tkv = tkorp = tdom = tstreet = tnp = tgorod = traion = tsubject = string.Empty;
            if (address == null)
            {
                kv = korp = dom = street = np = gorod = raion = subject = tkv = tkorp = tdom = tstreet = tnp = tgorod = traion = tsubject = string.Empty;
            }
            else
            {
                string s = string.Empty;
                string t = string.Empty;
                // The address is a list of lines split on '\r', read in pairs of value then type:
                // index 0/1 subject, 2/3 district, 4/5 city, 6/7 locality, 8/9 street, 10/11
                // house, 12/13 building, 14/15 flat. A pair is read only when both of its parts
                // are present; pairs beyond the end of the address stay empty.
                string[] arrStr = address.Split('\r');
                // An address with no '\r' splits into one element and yields nothing, not even the
                // subject, because the first pair needs index 1 to exist. "A" alone therefore
                // returns all empty values.
                if (arrStr.Length > 1)
                {
                    int j = 0;
                    // The length test comes before any indexing, so a value in the last slot
                    // without a following type slot is dropped. A blank value skips its pair even
                    // when a type is present, and a blank type leaves the value set but its type
                    // empty.
                    if (arrStr.Length > j + 1 && arrStr[j].Trim().Length > 0) 
                    { subject = arrStr[j]; tsubject = arrStr[j + 1].Trim().Length > 0 ? arrStr[j + 1] : string.Empty; }
                    j = 2;
                    if (arrStr.Length > j + 1 && arrStr[j].Trim().Length > 0) 
                    { raion = arrStr[j]; traion = arrStr[j + 1].Trim().Length > 0 ? arrStr[j + 1] : string.Empty; }
                    j = 4;
                    if (arrStr.Length > j + 1 && arrStr[j].Trim().Length > 0) 
                    { gorod = arrStr[j]; tgorod = arrStr[j + 1].Trim().Length > 0 ? arrStr[j + 1] : string.Empty; }
                    j = 6;
                    if (arrStr.Length > j + 1 && arrStr[j].Trim().Length > 0) 
                    { np = arrStr[j]; tnp = arrStr[j + 1].Trim().Length > 0 ? arrStr[j + 1] : string.Empty; }
                    j = 8;
                    if (arrStr.Length > j + 1 && arrStr[j].Trim().Length > 0) 
                    { street = arrStr[j]; tstreet = arrStr[j + 1].Trim().Length > 0 ? arrStr[j + 1] : string.Empty; }
                    j = 10;
                    if (arrStr.Length > j + 1 && arrStr[j].Trim().Length > 0) 
                    { dom = arrStr[j]; tdom = arrStr[j + 1].Trim().Length > 0 ? arrStr[j + 1] : string.Empty; }
                    j = 12;
                    if (arrStr.Length > j + 1 && arrStr[j].Trim().Length > 0) 
                    { korp = arrStr[j]; tkorp = arrStr[j + 1].Trim().Length > 0 ? arrStr[j + 1] : string.Empty; }
                    j = 14;
                    if (arrStr.Length > j + 1 && arrStr[j].Trim().Length > 0) 
                    { kv = arrStr[j]; tkv = arrStr[j + 1].Trim().Length > 0 ? arrStr[j + 1] : string.Empty; }
                }
            }
        }
        #endregion

        bool _changeXY = false;
        /// <summary>
        /// Keeps a reference to the caller's array, so changes to its items made after construction
        /// are seen when the package is built. Each instance gets two new random GUIDs, so two
        /// instances built from the same objects still produce differently named packages.
        /// </summary>
        public XMLOut6(kiCommonType.ALLObjectInfoItem[] arrObj)
        {
            packageGUIDu = Guid.NewGuid();
            coordSysGUID = Guid.NewGuid();
            packageGUIDString = packageGUIDu.ToString();
            this.arrObj = arrObj;
        }
        /// <summary>
        /// Returns false for opIntersect and opOvershoot and true for every other operation.
        /// SavePackage uses the result to pick the folder prefix ("chz_" when false, "nwz_" when
        /// true), the default document and target codes, and the flag passed to InitChange.
        /// </summary>
        public static bool NewOrExist(kiCommonType.ALLZUOperation op)
        {
            if (op == kiCommonType.ALLZUOperation.opIntersect || op == kiCommonType.ALLZUOperation.opOvershoot) return false;
            else
                return true;
        }

        /// <summary>
        /// Проверка объекта на родительство
        /// </summary>
        /// <param name="cadnum"></param>
        /// <param name="arrObj"></param>
        /// <returns></returns>
        private bool IsParentObj(string cadnum, kiCommonType.ALLObjectInfoItem[] arrObj)
        {
            // True when any object whose zuName is not nameMayChange lists cadnum among its
            // zuPrevNumbers. Objects marked nameMayChange are never consulted. The loops run to
            // the end after a match, which does not change the result, and an empty array gives
            // false. SaveGKU uses this to decide which file objects contribute SubParcel entries.
            bool b = false;
            foreach (kiCommonType.ALLObjectInfoItem obj in arrObj)
            {
                if (obj.zuName != kiCommonType.ALLZUName.nameMayChange)
                {
                    string[] strList = obj.zuPrevNumbers.ToArray();
                    foreach (string s in strList)
                    {
                        if (s == cadnum) b = true;
                    }
                }
            }
            return b;
        }
        #region AddSomeItem
        /// <summary>
        /// Appends one Document element to parent with children in a fixed order: CodeDocument,
        /// Name, Series, Number, Date (only when not empty), IssueOrgan, AppliedFile (only when
        /// link is not empty) and, when gr is set, AdditionalMap. When link names an existing file,
        /// the file is copied into dest and AppliedFile records its name under Requests_GZK_Realty.
        /// </summary>
        public void AddInputData(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number, string Date, string startdate, string IssueOrgan,
            string Kind, string Original_Sheet, string link, string dest, string scale, string datecreate, string dateupdate, bool gr, long docid, kiCommonType.ALLDocInfoItem docum)
        {
            XmlNode Document = doc.CreateElement("Document");
            XmlNode CodeDocument = doc.CreateElement("CodeDocument");
            CodeDocument.InnerText = Code;

            XmlNode xmlName = doc.CreateElement("Name");
            xmlName.InnerText = Name;

            XmlNode xmlSeries = doc.CreateElement("Series");
            xmlSeries.InnerText = Series;

            XmlNode xmlNumber = doc.CreateElement("Number");
            xmlNumber.InnerText = Number;

            XmlNode xmlDate = doc.CreateElement("Date");
            xmlDate.InnerText = Date;

            XmlNode xmlIssueOrgan = doc.CreateElement("IssueOrgan");
            xmlIssueOrgan.InnerText = IssueOrgan;

            XmlNode AppliedFile = doc.CreateElement("AppliedFile");

            // An empty link means no file was chosen for this document, so no copying is done and
            // no AppliedFile element is appended below.
            if (link != string.Empty)
            {
                if (File.Exists(link))
                {
                    // The stored name is built from the last path segment. For link
                    // "C:\docs\plan.v1.pdf" and docid 42, nameParts ends in "pdf", so ff becomes
                    // "pfile42.pdf". That name is kept only when docum.doECP is true.
                    string[] pathParts = link.Split('\\');
                    string[] nameParts = pathParts[pathParts.Length - 1].Split('.');
                    string ff = "pfile" + docid.ToString() + "." + nameParts[nameParts.Length - 1];
                    // Without doECP the original file name is kept, e.g. "plan.v1.pdf". If dest
                    // already holds a file of that name and eSubParcels6.SameContent returns
                    // false, the docid is prefixed, giving "42_plan.v1.pdf". A matching ".sig"
                    // next to the source is copied under the final name plus ".sig", unless that
                    // target already exists.
                    if (!docum.doECP)
                    {
                        ff = pathParts[pathParts.Length - 1];
                        if (File.Exists(dest + "\\" + ff) && !eSubParcels6.SameContent(link, dest + "\\" + ff)) ff = docid.ToString() + "_" + ff;
                        if (File.Exists(link + ".sig"))
                        {
                            if (!File.Exists(dest + "\\" + ff + ".sig"))
                                File.Copy(link + ".sig", dest + "\\" + ff + ".sig", true);
                        }
                    }
                    // The copy is skipped when the target name already exists. A document chosen
                    // in more than one selection row, or a file that SameContent judged equal, is
                    // therefore copied only once, and each Document still refers to the same
                    // stored name.
                    if (!File.Exists(dest + "\\" + ff))
                        File.Copy(link, dest + "\\" + ff, true);
                    AddAttribute(doc, AppliedFile, "Kind", "01", false);
                    // The Name attribute is a path relative to the package folder. SavePackage
                    // passes the package's Requests_GZK_Realty folder as dest, so the recorded
                    // name and the copied file match.
                    AddAttribute(doc, AppliedFile, "Name", "Requests_GZK_Realty\\" + ff, false);
                }
                else
                {
                    // A missing source file only produces a message box. No exception is thrown,
                    // no file is copied, and the XML build goes on with the next element.
                    System.Windows.Forms.MessageBox.Show("Файл " + link + "не найден", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            Document.AppendChild(CodeDocument);
            Document.AppendChild(xmlName);
            Document.AppendChild(xmlSeries);
            Document.AppendChild(xmlNumber);
            if(Date != string.Empty)
                Document.AppendChild(xmlDate);
            Document.AppendChild(xmlIssueOrgan);
            if (link != string.Empty)
                Document.AppendChild(AppliedFile);
            // SaveGKU passes gr as true for the Documents list. The AdditionalMap element is
            // attached only when scale is non-empty, so a map with creation or update dates but no
            // scale gets no AdditionalMap at all.
            if (gr)
            {
                XmlNode AdditionalMap = doc.CreateElement("AdditionalMap");
                XmlNode Scale = doc.CreateElement("Scale");
                Scale.InnerText = scale;

                XmlNode DateMap = doc.CreateElement("DateMap");
                DateMap.InnerText = datecreate;

                XmlNode DateUpdate = doc.CreateElement("DateUpdate");
                DateUpdate.InnerText = dateupdate;

                if (scale != string.Empty)
                    AdditionalMap.AppendChild(Scale);
                if (datecreate != string.Empty)
                    AdditionalMap.AppendChild(DateMap);
                if (dateupdate != string.Empty)
                    AdditionalMap.AppendChild(DateUpdate);

                if (scale != string.Empty)
                {
                    Document.AppendChild(AdditionalMap);
                }
            }
            parent.AppendChild(Document);

        }
        /// <summary>
        /// Appends one AppliedFiles entry to the Appendix parent. NumberAppendix is the number of
        /// children parent already has plus one, so entries are numbered 1, 2, 3 in the order they
        /// are appended; if Appendix holds two entries, the next one gets "3". The file naming and
        /// copying follow the same rules as in AddInputData.
        /// </summary>
        public void AddInputDataAppendix(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number, string Date, string startdate, string IssueOrgan,
    string Kind, string Original_Sheet, string link, string dest, string scale, string datecreate, string dateupdate, bool gr, long docid, kiCommonType.ALLDocInfoItem docum)
        {
            // The number is taken before anything is appended and counts every existing child of
            // parent. This numbering holds only as long as parent receives nothing but these
            // AppliedFiles entries.
            int n = parent.ChildNodes.Count+1;
            XmlNode AppliedFiles = doc.CreateElement("AppliedFiles");
            XmlNode xmlNumbers = doc.CreateElement("NumberAppendix");
            xmlNumbers.InnerText = n.ToString();

            
            XmlNode xmlName = doc.CreateElement("NameAppendix");
           xmlName.InnerText = Name;
           
            AppliedFiles.AppendChild(xmlNumbers);
           AppliedFiles.AppendChild(xmlName);
            XmlNode AppliedFile = doc.CreateElement("AppliedFile");
            if (link != string.Empty)
            {
                if (File.Exists(link))
                {
                    string[] pathParts = link.Split('\\');
                    string[] nameParts = pathParts[pathParts.Length - 1].Split('.');
                    string ff = "pfile" + docid.ToString() + "." + nameParts[nameParts.Length - 1];
                    if (!docum.doECP)
                    {
                        ff = pathParts[pathParts.Length - 1];
                        // As in AddInputData, a same-named file in dest with different content
                        // leads to a docid prefix, so two appendices from different folders with
                        // the same file name do not overwrite each other.
                        if (File.Exists(dest + "\\" + ff) && !eSubParcels6.SameContent(link, dest + "\\" + ff)) ff = docid.ToString() + "_" + ff;
                        if (File.Exists(link + ".sig"))
                        {
                            if (!File.Exists(dest + "\\" + ff + ".sig"))
                                File.Copy(link + ".sig", dest + "\\" + ff + ".sig", true);
                        }

                    }
                    if (!File.Exists(dest + "\\" + ff))
                        File.Copy(link, dest + "\\" + ff, true);
                    AddAttribute(doc, AppliedFile, "Kind", "01", false);
                    AddAttribute(doc, AppliedFile, "Name", "Requests_GZK_Realty\\" + ff, false);
                    // AppliedFile is nested inside AppliedFiles after NumberAppendix and
                    // NameAppendix, and only when the source file exists.
                    AppliedFiles.AppendChild(AppliedFile);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Файл " + link + "не найден", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            if (link != string.Empty)
                parent.AppendChild(AppliedFiles);

        }


        /// <summary>
        /// Проверка "Требования ведомости" на null
        /// </summary>
        /// <param name="_st"></param>
        /// <returns></returns>
        private string RT(string _st)
        {
            // Returns "-" for null, empty or a lone "\r", and the text unchanged otherwise. For
            // example, RT(null) gives "-" and RT(" ") gives " ". The single & evaluates all three
            // comparisons, and comparing null with != does not throw.
            return _st != null & _st != string.Empty & _st != "\r" ? _st : "-";
        }
        /// <summary>
        /// Проверка чисел на корректность формата
        /// </summary>
        /// <param name="_st"></param>
        /// <returns></returns>
        private string DT(string _st)
        {
            // Parses with the invariant culture, so a dot is the decimal mark. On success the
            // number is rewritten with "0.00" under the current culture; "12.3" becomes "12.30",
            // and callers replace any comma with a dot. Text that does not parse is returned as it
            // is, empty or "\r" becomes "-", and null is returned as null because it passes the
            // final test.
            double v;
            string _stt = _st;
            if (Double.TryParse(_st, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out v))
            {
                _stt = v.ToString("0.00");
            }
            return _st != string.Empty & _st != "\r" ? _stt : "-";
        }
        #endregion
        /// <summary>
        /// формирование ведомости в XML
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="ki"></param>
        public void SaveGKU(string filename, kiCommonType.itUserItem ki, bool changeXY, int xml3, bool EZPChild, DateTime enddate, string GUIDTitle, frmRubric frm, string dest, string desttitul, bool sro)
        {
            // Records a statistics entry for the user before any XML is built, so the entry is
            // made even if building fails later.
            soltaRix.objSUBJECT_MELLETO.AddNowStatistic(ki.Id, 1, 0, 0, 0, 0, 0);

            Dictionary<string, string> setuplist = kiCommonType.SetupParams.GetParamsDict();

            XmlDocument doc = new XmlDocument();
            XmlNode MP = null;
            // The declaration is added first. The MP root is filled throughout the method but
            // attached to the document only just before saving, so element order inside MP is set
            // by the order of the AppendChild calls below.
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
            MP = doc.CreateElement("MP");
            AddAttribute(doc, MP, "xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance", false);
            // SavePackage passes its PackageGUIDString here, so the root GUID attribute matches
            // the GUID in the folder, XML and zip names.
            AddAttribute(doc, MP, "GUID", GUIDTitle, false);
            AddAttribute(doc, MP, "Version", "06", false);
            AddAttribute(doc, MP, "NameSoftware", "Личный кабинет КИЮ", false);
            AddAttribute(doc, MP, "VersionSoftware", clsVersion.strVersion, false);

            // The package element is built from all objects in arrObj. It receives the shared
            // coordinate-system GUID, the XY swap flag, the xml3 value, the EZPChild flag, the
            // dialog and the attachment folder.
            XmlNode package = new ePackage6(doc, arrObj, this.CoordSysGUID.ToString(), changeXY, xml3, EZPChild, frm, dest).Node;
            MP.AppendChild(package);

            XmlNode GeneralVellenixlWorks = doc.CreateElement("GeneralVellenixlWorks");
            // The works date is taken from enddate in yyyy-MM-dd form. The same enddate is also
            // passed to the contractor element.
            AddAttribute(doc, GeneralVellenixlWorks, "DateVellenixl", enddate.ToString("yyyy-MM-dd"), false);
            XmlNode Contractor = new eContractor6(doc, true, ki.LastName, ki.Name, ki.PatName, ki.Attestat, ki.Telefon, ki.Email, ki.Adres, ki.ParentSubject.urShortName, ki.ParentSubject.GetAdressView(), enddate).Node;
            GeneralVellenixlWorks.AppendChild(Contractor);


            XmlNode Reason = doc.CreateElement("Reason");
            // The reason text is the target text of the file that owns arrObj[0].
            Reason.InnerText = kiCommonType.AllFileTarget.GetFileTarget((long)arrObj[0].FileParent.Id).Text_Target;
            GeneralVellenixlWorks.AppendChild(Reason);
            XmlNode Clients = doc.CreateElement("Clients");
            XmlNode Client = null;
            // Customer type 1 builds the client from the customer id alone. Any other type builds
            // it from the customer name and the subject's INN, OGRN and country, with the
            // organisation flag set only for type 4. GetSubject is called three times for the same
            // id.
            if (arrObj[0].FileParent.dpFileCustomerType == 1)
            {
                Client = new eClient6(doc, arrObj[0].FileParent.flCustomerId).Node;
            }
            else
            {
                bool Org;
                Org = (arrObj[0].FileParent.dpFileCustomerType == 4);
                Client = new eClient6(doc, arrObj[0].FileParent.dpFileCustomer, Org, kiCommonType.itSubjectItem.GetSubject(arrObj[0].FileParent.flCustomerId).urINN, kiCommonType.itSubjectItem.GetSubject(arrObj[0].FileParent.flCustomerId).urOGRN, kiCommonType.itSubjectItem.GetSubject(arrObj[0].FileParent.flCustomerId).urCountry).Node;
            }
            Clients.AppendChild(Client);
            // Subjects linked to the file are appended as further Client elements after the main
            // customer, using the same type rule: type 1 by subject id, type 4 as an organisation.
            kiCommonType.ALLLinkFileSubject[] lfs = kiCommonType.ALLLinkFileSubject.GetList(arrObj[0].FileParent);
            if (lfs.Length > 0)
            {
                foreach (kiCommonType.ALLLinkFileSubject Lf in lfs)
                {
                    kiCommonType.itSubjectItem subj;
                    subj = Lf.Subject;
                    if (subj.nTypeSubject == 1)
                    {
                        Client = new eClient6(doc, subj.nSubjectID).Node;
                    }
                    else
                    {
                        bool Org;
                        Org = (subj.nTypeSubject == 4);
                        Client = new eClient6(doc, subj.urFullName, Org, subj.urINN, subj.urOGRN, subj.urCountry).Node;
                    }
                    Clients.AppendChild(Client);

                }

            }
            GeneralVellenixlWorks.AppendChild(Clients);
            XmlNode Purpose = doc.CreateElement("Purpose");
            Purpose.InnerText = "-";

            // Purpose is appended only when cbTargetKR is checked. It holds "-" unless the
            // operation of arrObj[0] is opDiv and its category code is "003001000000", in which
            // case the fixed text is used.
            if (frm.cbTargetKR.Checked)
            {
                if (arrObj[0].zuOperation == kiCommonType.ALLZUOperation.opDiv)
                {
                    if (arrObj[0].zuCategoryCode == "003001000000")
                    {
                        Purpose.InnerText = "Выдел земельных участков в счет доли (долей) в праве на земельный участок из состава земель сельскохозяйственного назначения в целях осуществления видов деятельности в соответствии с требованиями Федерального закона от 24 июля 2002 г. N 101-ФЗ \"Об обороте земель сельскохозяйственного назначения\"";
                    }
                }
                GeneralVellenixlWorks.AppendChild(Purpose);
            }

            MP.AppendChild(GeneralVellenixlWorks);

            // The coordinate-system element takes the system of arrObj[0] together with the full
            // object array and the shared GUID.
            XmlNode Coord_Systems = new eCoord_Systems6(doc, this.CoordSysGUID.ToString(), arrObj[0].zuSystemCoord, "", arrObj).Node;
            MP.AppendChild(Coord_Systems);

            //Входные документы
            XmlNode InputData = doc.CreateElement("InputData");
            

            // These are all objects of the parent file, not only the packaged ones. They are
            // scanned below for ObjectsRealty and SubParcels and matched against arrObj by
            // cadastral number.
            kiCommonType.ALLObjectInfoItem[] Obj = arrObj[0].FileParent.GetObjectList(true);

            // Список документов
            XmlNode Documents = doc.CreateElement("Documents");
            // Set when at least one document is matched to a selected row, so that an empty
            // Documents element is never attached to InputData.
            bool docsList = false;

            kiCommonType.ALLDocInfoItem[] DocList = arrObj[0].FileParent.GetDocList();
            // Only documents marked doInclude are listed. Missing name, series and number become
            // "б/н", and a missing issuing body becomes "н/н". DateTime.MinValue dates become
            // empty strings, which makes AddInputData leave out the Date element.
            foreach (kiCommonType.ALLDocInfoItem doc1 in DocList)
            {
                if (doc1.doInclude)
                {
                    string Name = doc1.doDocName;
                    if (Name == string.Empty || Name == null) Name = "б/н";
                    string Series = doc1.doDocSeries;
                    if (Series == string.Empty || Series == null) Series = "б/н";
                    string Number = doc1.doDocNum;
                    if (Number == string.Empty || Number == null) Number = "б/н";
                    string IssueOrgan = doc1.doIssueOrgName;
                    if (IssueOrgan == string.Empty || IssueOrgan == null) IssueOrgan = "н/н";
                    string Date = string.Empty;
                    if (doc1.doDocDate != DateTime.MinValue) Date = doc1.doDocDate.ToString("yyyy-MM-dd");
                    string StartDate = string.Empty;
                    if (doc1.GetStartDate() != DateTime.MinValue) StartDate = doc1.GetStartDate().ToString("yyyy-MM-dd");
                    string DateCreate = string.Empty;
                    if (doc1.doDateCreate != DateTime.MinValue) DateCreate = doc1.doDateCreate.ToString("yyyy-MM-dd");
                    string DateUpdate = string.Empty;
                    if (doc1.doDateUpdate != DateTime.MinValue) DateUpdate = doc1.doDateUpdate.ToString("yyyy-MM-dd");
                    string Scale = doc1.doScaleDoc;
                    if (Scale == string.Empty || Scale == null) Scale = string.Empty;

                    // Each included document is matched to the dialog's selection rows by Id.
                    // Every matching row with SelectUse adds its own Document, using the row's
                    // code, link and page count, so two selected rows for one document produce two
                    // entries.
                    foreach (kiCommonType.usListDocMulti files in frm.SelectListDoc)
                    {

                        if (files.Doc != null)
                            if (files.SelectUse && files.Doc.Id == doc1.Id)
                            {
                                docsList = true;
                                AddInputData(doc, Documents, files.SelectItem.Code, Name, Series, Number, Date, StartDate, IssueOrgan,
                                            "558403170000", files.SelectCountPages.ToString(), files.SelectLink, dest, Scale, DateCreate, DateUpdate, true, doc1.Id, files.Doc);

                            }
                    }

                }

            }
            if (docsList) InputData.AppendChild(Documents);



           


            // omslist is the catalogue of survey points and simpleOMSList holds the points the
            // project uses for arrObj. Each project point becomes at most one entry in
            // simpleOMSXMLList, from which GeodesicBase elements are built.
            kiCommonType.itOMSItem[] omslist = kiCommonType.itOMSItem.GetList(false);
            kiCommonType.geomOMSSimple[] simpleOMSList = arrObj[0].Project.GetOMSSimple(arrObj);
            List<kiCommonType.geomOMSSimpleXML> simpleOMSXMLList = new List<kiCommonType.geomOMSSimpleXML>();
            foreach (kiCommonType.geomOMSSimple simpleOMS in simpleOMSList)
            {
                string Num = string.Empty;
                string Type = string.Empty;
                string Class = string.Empty;
                string Desc = string.Empty;
                bool findSimple = false;
                if (omslist != null)
                {
                    foreach (kiCommonType.itOMSItem omsItem in omslist)
                    {
                        // A catalogue point matches when its number equals the project point name
                        // and both coordinates agree after "0.##" rounding; 100.004 and 100.001
                        // both print as "100". The loop does not stop, so the last matching
                        // catalogue entry supplies the type, class and description.
                        if (omsItem.Num == simpleOMS.Name &
                            omsItem.X.ToString("0.##") == simpleOMS.X.ToString("0.##") &
                            omsItem.Y.ToString("0.##") == simpleOMS.Y.ToString("0.##"))
                        {
                            Num = omsItem.Num;
                            Type = omsItem.Type;
                            Class = omsItem.Class;
                            Desc = omsItem.Descr;
                            findSimple = true;
                        }
                    }
                }
                // A matched point takes its type, class and description from the catalogue. It is
                // added only if no entry with the same name and formatted X and Y is already
                // listed, so repeated project points give one GeodesicBase.
                if (findSimple)
                {
                    bool ff = false;
                    foreach (kiCommonType.geomOMSSimpleXML simpleT in simpleOMSXMLList)
                    {
                        // With changeXY the coordinates are stored swapped, with X written into Y
                        // and Y into X, so the duplicate test compares them swapped as well.
                        if (!changeXY)
                        {
                            if (simpleT.Name == RT(Num) & simpleT.X == DT(simpleOMS.X.ToString("0.##")).Replace(",", ".") & simpleT.Y == DT(simpleOMS.Y.ToString("0.##")).Replace(",", "."))
                                ff = true;
                        }
                        else
                        {
                            if (simpleT.Name == RT(Num) & simpleT.Y == DT(simpleOMS.X.ToString("0.##")).Replace(",", ".") & simpleT.X == DT(simpleOMS.Y.ToString("0.##")).Replace(",", "."))
                                ff = true;
                        }
                    }

                    if (!ff)
                    {
                        if (!changeXY)
                        {
                            simpleOMSXMLList.Add(new kiCommonType.geomOMSSimpleXML(0, string.Empty, RT(Type), RT(Num), RT(Class), DT(simpleOMS.X.ToString("0.##")).Replace(",", "."), DT(simpleOMS.Y.ToString("0.##")).Replace(",", "."), RT(Desc)));
                        }
                        else
                        {
                            simpleOMSXMLList.Add(new kiCommonType.geomOMSSimpleXML(0, string.Empty, RT(Type), RT(Num), RT(Class), DT(simpleOMS.Y.ToString("0.##")).Replace(",", "."), DT(simpleOMS.X.ToString("0.##")).Replace(",", "."), RT(Desc)));
                        }
                    }
                }
                else
                {
                    // A point not in the catalogue is listed under its project name with class
                    // "-". Type is still empty here, so RT turns it into "-". This constructor
                    // takes no description argument.
                    bool ff = false;
                    foreach (kiCommonType.geomOMSSimpleXML simpleT in simpleOMSXMLList)
                    {
                        if (!changeXY)
                        {
                            if (simpleT.Name == RT(simpleOMS.Name) & simpleT.X == DT(simpleOMS.X.ToString("0.##")).Replace(",", ".") & simpleT.Y == DT(simpleOMS.Y.ToString("0.##")).Replace(",", "."))
                                ff = true;
                        }
                        else
                        {
                            if (simpleT.Name == RT(simpleOMS.Name) & simpleT.Y == DT(simpleOMS.X.ToString("0.##")).Replace(",", ".") & simpleT.X == DT(simpleOMS.Y.ToString("0.##")).Replace(",", "."))
                                ff = true;
                        }
                    }
                    if (!ff)
                    {
                        if (!changeXY)
                        {
                            simpleOMSXMLList.Add(new kiCommonType.geomOMSSimpleXML(true, string.Empty, RT(Type), RT(simpleOMS.Name), RT("-"), DT(simpleOMS.X.ToString("0.##")).Replace(",", "."), DT(simpleOMS.Y.ToString("0.##")).Replace(",", ".")));
                        }
                        else
                        {
                            simpleOMSXMLList.Add(new kiCommonType.geomOMSSimpleXML(true, string.Empty, RT(Type), RT(simpleOMS.Name), RT("-"), DT(simpleOMS.Y.ToString("0.##")).Replace(",", "."), DT(simpleOMS.X.ToString("0.##")).Replace(",", ".")));
                        }
                    }
                }

            }
            // Геодезическая основа
            XmlNode GeodesicBases = doc.CreateElement("GeodesicBases");
            bool GeodesicBases0 = false;
            // Each GeodesicBase gets PName, PKind, PKlass, OrdX and OrdY in that order, and PName
            // carries the description.
            if (simpleOMSXMLList.Count > 0)
            {
                GeodesicBases0 = true;
                foreach (kiCommonType.geomOMSSimpleXML simple in simpleOMSXMLList)
                {
                    XmlNode GeodesicBase = doc.CreateElement("GeodesicBase");
                    XmlNode PName = doc.CreateElement("PName"); PName.InnerText = simple.Desc; GeodesicBase.AppendChild(PName);
                    XmlNode PKind = doc.CreateElement("PKind"); PKind.InnerText = simple.Type; GeodesicBase.AppendChild(PKind);
                    XmlNode PKlass = doc.CreateElement("PKlass"); PKlass.InnerText = simple.Class; GeodesicBase.AppendChild(PKlass);
                    XmlNode OrdX = doc.CreateElement("OrdX"); OrdX.InnerText = simple.X; GeodesicBase.AppendChild(OrdX);
                    XmlNode OrdY = doc.CreateElement("OrdY"); OrdY.InnerText = simple.Y; GeodesicBase.AppendChild(OrdY);
                    GeodesicBases.AppendChild(GeodesicBase);
                }
                InputData.AppendChild(GeodesicBases);
            }     


            // Средства измерения
            XmlNode MeansSurvey = doc.CreateElement("MeansSurvey");
            bool mSurveybool = false;

            // Measuring instruments are read for the project's file. Each becomes one MeanSurvey;
            // Name and certificate go through RT and become "-" when blank, while Number and
            // Duration are written as stored.
            kiCommonType.itSredIzmItem[] SredIzm = kiCommonType.itSredIzmItem.GetSredIzmFileList(arrObj[0].Project.File.Id);
            foreach (kiCommonType.itSredIzmItem SI in SredIzm)
            {
                mSurveybool = true;

                XmlNode MeanSurvey = doc.CreateElement("MeanSurvey");

                XmlNode Name = doc.CreateElement("Name");
                Name.InnerText = RT(SI.Name);
                MeanSurvey.AppendChild(Name);

                XmlNode Registration = doc.CreateElement("Registration");

                XmlNode Number = doc.CreateElement("Number");
                Number.InnerText = SI.Number;
                Registration.AppendChild(Number);

                XmlNode Duration = doc.CreateElement("Duration");
                Duration.InnerText = SI.Duration;
                Registration.AppendChild(Duration);

                XmlNode Certificate = doc.CreateElement("CertificateVerification");
                Certificate.InnerText = RT(SI.Svidetelstvo);

                MeanSurvey.AppendChild(Registration);
                MeanSurvey.AppendChild(Certificate);
                MeansSurvey.AppendChild(MeanSurvey);
            }
            if (mSurveybool)
                InputData.AppendChild(MeansSurvey);


            XmlNode ObjectsRealty = doc.CreateElement("ObjectsRealty");
            bool RealtyBool = false;
            foreach (kiCommonType.ALLObjectInfoItem OB in Obj)
            {
                // A parcel from the file is listed only when some object in the package names it
                // as a previous vellenixl number.
                bool prevFalse = false;
                // Проверка попадает имеет ли старый в новом родителя
                foreach (kiCommonType.ALLObjectInfoItem ch in this.arrObj)
                {
                    // Previous numbers are looked up once for each pair of file object and
                    // packaged object, so the number of lookups grows with the product of the two
                    // counts.
                    kiCommonType.AllPrevVellenixlNumber[] prev = kiCommonType.AllPrevVellenixlNumber.GetPrevVellenixlNumber(ch.Id, kiCommonType.ALLICFileType.ALLICZU);
                    foreach (kiCommonType.AllPrevVellenixlNumber pr in prev)
                    {
                        if (pr.VellenixlNumber == OB.zuVellenixlNumber)
                            prevFalse = true;
                    }
                }
                if (prevFalse)
                {
                    XmlNode ObjRealty = doc.CreateElement("ObjectRealty");
                    XmlNode InnerVellenixlNumbers = doc.CreateElement("InnerVellenixlNumbers");
                    bool ICN_Bool = false;

                    // An ObjectRealty is attached only when the parcel has inner or old numbers,
                    // and VellenixlNumberParcel is appended after those lists. RealtyBool becomes
                    // true only when at least one number was written.
                    kiCommonType.AllInnerVellenixlNumber[] icadnum = kiCommonType.AllInnerVellenixlNumber.GetInnerVellenixlNumber(OB.Id, kiCommonType.ALLICFileType.ALLICZU);
                    foreach (kiCommonType.AllInnerVellenixlNumber c in icadnum)
                    {
                        RealtyBool = true;
                        ICN_Bool = true;
                        XmlNode VellenixlNumber = doc.CreateElement("VellenixlNumber");
                        VellenixlNumber.InnerText = c.VellenixlNumber;

                        InnerVellenixlNumbers.AppendChild(VellenixlNumber);
                    }
                    if (ICN_Bool)
                    {
                        ObjRealty.AppendChild(InnerVellenixlNumbers);
                    }

                    XmlNode OldNumbers = doc.CreateElement("OldNumbers");
                    bool ONBool = false;
                    // Old numbers are requested with ALLICGKN, while inner numbers above use
                    // ALLICZU.
                    kiCommonType.AllOldNumber[] oldnum = kiCommonType.AllOldNumber.GetOldNumber(OB.Id, kiCommonType.ALLICFileType.ALLICGKN);
                    foreach (kiCommonType.AllOldNumber o in oldnum)
                    {
                        RealtyBool = true;
                        ONBool = true;

                        XmlNode OldNumber = doc.CreateElement("OldNumber");
                        AddAttribute(doc, OldNumber, "Type", o.Type_Number, true);
                        AddAttribute(doc, OldNumber, "Number", o.Number, true);
                        OldNumbers.AppendChild(OldNumber);
                    }
                    if (ONBool)
                    {
                        ObjRealty.AppendChild(OldNumbers);
                    }

                    if (ONBool | ICN_Bool)
                    {

                        XmlNode Parcel = doc.CreateElement("VellenixlNumberParcel");
                        Parcel.InnerText = OB.zuVellenixlNumber;
                        ObjRealty.AppendChild(Parcel);
                        ObjectsRealty.AppendChild(ObjRealty);
                    }


                }
            }
            if (RealtyBool)
                InputData.AppendChild(ObjectsRealty);

            //списиок земли уч
           XmlNode SubParcels = doc.CreateElement("SubParcels");
            bool SubParcelsBool = false;
            foreach (kiCommonType.ALLObjectInfoItem OB in Obj)
            {

                //Список обозначений частей уч.
               if (IsParentObj(OB.zuVellenixlNumber, arrObj))
                {
                    kiCommonType.ALLObjPartInfoItem[] PartList = OB.GetPartList();
                    foreach (kiCommonType.ALLObjPartInfoItem pt in PartList)
                    {
                        SubParcelsBool = true;
                        XmlNode SubParcel = doc.CreateElement("SubParcel");

                        XmlNode Parcel = doc.CreateElement("VellenixlNumberParcel");
                        Parcel.InnerText = OB.zuVellenixlNumber;
                        SubParcel.AppendChild(Parcel);

                        XmlNode Record = doc.CreateElement("NumberRecord");
                        Record.InnerText = pt.partNumberRecord;
                        SubParcel.AppendChild(Record);

                        SubParcels.AppendChild(SubParcel);
                    }
                }

            }
            if (SubParcelsBool)
                InputData.AppendChild(SubParcels);


            // InputData is attached only when at least one of its sections was filled. The first
            // two tests are true exactly when MeansSurvey and GeodesicBases were appended above.
            if (SredIzm.Length > 0 | simpleOMSXMLList.Count > 0 | docsList | RealtyBool | SubParcelsBool)
                MP.AppendChild(InputData);

            XmlNode Survey = doc.CreateElement("Survey");
            bool bs = false;

           
            // Survey builders receive the project's objects followed by their children, flattened
            // so that each parent comes directly before its own children.
            List<kiCommonType.ALLObjectInfoItem> arrObjList = new List<kiCommonType.ALLObjectInfoItem>();
            kiCommonType.ALLObjectInfoItem[] Objs = arrObj[0].Project.GetObjectList(true);
            foreach (kiCommonType.ALLObjectInfoItem o in Objs)
            {
                arrObjList.Add(o);
                kiCommonType.ALLObjectInfoItem[] child = o.GetChildList(true);
                foreach (kiCommonType.ALLObjectInfoItem cld in child)
                {
                    arrObjList.Add(cld);
                }
            }
            

            // Определение местоположения
            new eGeopoint_Opred6(doc, Survey, arrObjList.ToArray(), this.CoordSysGUID.ToString(), changeXY, out bs);
            bool bt = false;
            new eTochn_Geopoint6(doc, Survey, arrObjList.ToArray(), out bt);
            bool bt2 = false;
            new eTochnPart_Geopoint6(doc, Survey, arrObjList.ToArray(), out bt2);

            bool bt3 = false;
            new eTochnArea_Geopoint6(doc, Survey, arrObjList.ToArray(), out bt3);

            bool bt4 = false;
            new eTochnAreaPart_Geopoint6(doc, Survey, arrObjList.ToArray(), out bt4);

            if (bs) MP.AppendChild(Survey);

            // Заключение кадастрового инженера
            bool bclose = false;
            XmlNode Conclusion = doc.CreateElement("Conclusion");
            // The conclusion text comes from the project for this user, the sro choice and arrObj.
            // An empty text leaves out the Conclusion element.
            string cls = arrObj[0].Project.prjEndPrintAndDostup((long)ki.Id, sro, arrObj);
            Conclusion.InnerText = cls;
            bclose = cls.Length > 0;
            if (bclose)
                MP.AppendChild(Conclusion);


            // СГС

            bool bscheme = false;
            XmlNode xmlScheme_Geodesic_Plotting = doc.CreateElement("SchemeGeodesicPlotting");

            // Only existing files are counted, so copies are numbered without gaps:
            // Scheme_Geodesic_Plotting1, 2 and so on, keeping each source file's last extension.
            // All files write Kind and Name onto the one SchemeGeodesicPlotting element.
            int iSheme0 = 0;
            if (frm.usScheme_Geodesic_Plotting.SelectUse)
            {
                foreach (string Scheme_Plotting in frm.usScheme_Geodesic_Plotting.SelectLink)
                {
                    string outDir = dest;
                    string file = Scheme_Plotting;

                    if (File.Exists(file))
                    {
                        iSheme0 = iSheme0 + 1;
                        string[] fExt = file.Split('.');
                        string strExt = fExt[fExt.Length - 1];
                        // Copies overwrite a same-named file in dest, so a repeated build replaces
                        // earlier numbered copies.
                        File.Copy(file, outDir + "\\Scheme_Geodesic_Plotting" + iSheme0.ToString() + "." + strExt, true);
                        AddAttribute(doc, xmlScheme_Geodesic_Plotting, "Kind", "01", true);
                        AddAttribute(doc, xmlScheme_Geodesic_Plotting, "Name", "Requests_GZK_Realty\\Scheme_Geodesic_Plotting" + iSheme0.ToString() + "." + strExt, false);
                        bscheme = true;
                    }
                }
                if (bscheme)
                    MP.AppendChild(xmlScheme_Geodesic_Plotting);
            }

            // СР

            bool bscheme01 = false;
            // The layout scheme follows the same numbering and copy rules as the geodesic scheme
            // above, with the prefix Scheme_Disposition_Parcels.
            XmlNode xmlScheme_Disposition_Parcels = doc.CreateElement("SchemeDisposition");

            int iSheme1 = 0;
            if (frm.usScheme_Disposition_Parcels.SelectUse)
            {
                foreach (string Scheme_Disposition in frm.usScheme_Disposition_Parcels.SelectLink)
                {
                    string outDir = dest;
                    string file = Scheme_Disposition;

                    if (File.Exists(file))
                    {
                        iSheme1 = iSheme1 + 1;
                        string[] fExt = file.Split('.');
                        string strExt = fExt[fExt.Length - 1];
                        File.Copy(file, outDir + "\\Scheme_Disposition_Parcels" + iSheme1.ToString() + "." + strExt, true);
                        AddAttribute(doc, xmlScheme_Disposition_Parcels, "Kind", "01", true);
                        AddAttribute(doc, xmlScheme_Disposition_Parcels, "Name", "Requests_GZK_Realty\\Scheme_Disposition_Parcels" + iSheme1.ToString() + "." + strExt, false);
                        bscheme01 = true;
                    }
                }
                if (bscheme01)
                    MP.AppendChild(xmlScheme_Disposition_Parcels);
            }

            // Диаграмма ЗУ и частей

            bool bscheme02 = false;
            // The parcel and part diagram uses the same pattern, with the prefix
            // Diagram_Parcels_SubParcels.
            XmlNode xmlDiagram_Parcels_SubParcels = doc.CreateElement("DiagramParcelsSubParcels");

            int iSheme2 = 0;
            if (frm.usDiagram_Parcels_SubParcels.SelectUse)
            {
                foreach (string Dig_Parcels in frm.usDiagram_Parcels_SubParcels.SelectLink)
                {
                    string outDir = dest;
                    string file = Dig_Parcels;

                    if (File.Exists(file))
                    {
                        iSheme2 = iSheme2 + 1;
                        string[] fExt = file.Split('.');
                        string strExt = fExt[fExt.Length - 1];
                        File.Copy(file, outDir + "\\Diagram_Parcels_SubParcels" + iSheme2.ToString() + "." + strExt, true);
                        AddAttribute(doc, xmlDiagram_Parcels_SubParcels, "Kind", "01", true);
                        AddAttribute(doc, xmlDiagram_Parcels_SubParcels, "Name", "Requests_GZK_Realty\\Diagram_Parcels_SubParcels" + iSheme2.ToString() + "." + strExt, false);
                        bscheme02 = true;
                    }
                }
                if (bscheme02)
                    MP.AppendChild(xmlDiagram_Parcels_SubParcels);
            }

            // Согласие

            bool bAgreement_Document = false;
            // Agreement documents use the same pattern, with the prefix Agreement_Document.
            XmlNode xmlAgreement_Document = doc.CreateElement("AgreementDocument");

            int iAgreement = 0;
            if (frm.usListAgreement.SelectUse)
            {
                foreach (string Agreement_File in frm.usListAgreement.SelectLink)
                {
                    string outDir = dest;
                    string file = Agreement_File;

                    if (File.Exists(file))
                    {
                        iAgreement = iAgreement + 1;
                        string[] fExt = file.Split('.');
                        string strExt = fExt[fExt.Length - 1];
                        File.Copy(file, outDir + "\\Agreement_Document" + iAgreement.ToString() + "." + strExt, true);
                        AddAttribute(doc, xmlAgreement_Document, "Kind", "01", true);
                        AddAttribute(doc, xmlAgreement_Document, "Name", "Requests_GZK_Realty\\Agreement_Document" + iAgreement.ToString() + "." + strExt, false);
                        bAgreement_Document = true;
                    }
                }
                if (bAgreement_Document)
                    MP.AppendChild(xmlAgreement_Document);
            }

            // СТХ и МТ
            bool bNodalPointScheme = false;
            // Every selected path adds a NodalPointScheme with Definition "-". An AppliedFile
            // child is added only when the file exists. The whole collection is attached only if
            // at least one file existed.
            XmlNode xmlNodalPointSchemes = doc.CreateElement("NodalPointSchemes");

            if (frm.usNodalPointSchemes.SelectUse)
            {
                // The counter runs across all files, so each scheme gets its own number.
                int iScheme = 0;
                foreach (string NodalPointScheme in frm.usNodalPointSchemes.SelectLink)
                {

                    XmlNode xmlNodalPointScheme = doc.CreateElement("NodalPointScheme");
                    AddAttribute(doc, xmlNodalPointScheme, "Definition", "-", true);
                    string outDir = dest;
                    string file = NodalPointScheme;

                    if (File.Exists(file))
                    {
                        iScheme = iScheme + 1;
                        string[] fExt = file.Split('.');
                        string strExt = fExt[fExt.Length - 1];
                        File.Copy(file, outDir + "\\NodalPointScheme" + iScheme.ToString() + "." + strExt, true);
                        XmlNode xmlAppliedFile = doc.CreateElement("AppliedFile");
                        AddAttribute(doc, xmlAppliedFile, "Kind", "01", true);
                        AddAttribute(doc, xmlAppliedFile, "Name", "Requests_GZK_Realty\\NodalPointScheme" + iScheme.ToString() + "." + strExt, false);
                        xmlNodalPointScheme.AppendChild(xmlAppliedFile);
                        bNodalPointScheme = true;
                    }
                    xmlNodalPointSchemes.AppendChild(xmlNodalPointScheme);

                }
                if (bNodalPointScheme)
                {
                    
                    MP.AppendChild(xmlNodalPointSchemes);
                }

            }


            //Приложение

            XmlNode Appendix = doc.CreateElement("Appendix");
            // The appendix takes documents marked doInMPlan and matches them to selected rows by
            // Id, as in the Documents list, but adds entries only for rows with a non-empty link.
            bool blAppendix = false;

            DocList = arrObj[0].FileParent.GetDocList();
            foreach (kiCommonType.ALLDocInfoItem doc1 in DocList)
            {
                if (doc1.doInMPlan)
                {
                    string Name = doc1.doDocName;
                    if (Name == string.Empty || Name == null) Name = "б/н";
                    string Series = doc1.doDocSeries;
                    if (Series == string.Empty || Series == null) Series = "б/н";
                    string Number = doc1.doDocNum;
                    if (Number == string.Empty || Number == null) Number = "б/н";
                    string IssueOrgan = doc1.doIssueOrgName;
                    if (IssueOrgan == string.Empty || IssueOrgan == null) IssueOrgan = "н/н";
                    string Date = string.Empty;
                    if (doc1.doDocDate != DateTime.MinValue) Date = doc1.doDocDate.ToString("yyyy-MM-dd");
                    string StartDate = string.Empty;
                    if (doc1.GetStartDate() != DateTime.MinValue) StartDate = doc1.GetStartDate().ToString("yyyy-MM-dd");
                    string DateCreate = string.Empty;
                    if (doc1.doDateCreate != DateTime.MinValue) DateCreate = doc1.doDateCreate.ToString("yyyy-MM-dd");
                    string DateUpdate = string.Empty;
                    if (doc1.doDateUpdate != DateTime.MinValue) DateUpdate = doc1.doDateUpdate.ToString("yyyy-MM-dd");
                    string Scale = doc1.doScaleDoc;
                    if (Scale == string.Empty || Scale == null) Scale = string.Empty;

                    foreach (kiCommonType.usListDocMulti files in frm.SelectListDoc)
                    {

                        if (files.Doc != null)
                            if (files.SelectUse && files.Doc.Id == doc1.Id)
                            {
                                if (files.SelectLink != "")
                                {
                                    blAppendix = true;
                                    AddInputDataAppendix(doc, Appendix, files.SelectItem.Code, Name, Series, Number, Date, StartDate, IssueOrgan,
                                                "558403170000", files.SelectCountPages.ToString(), files.SelectLink, dest, Scale, DateCreate, DateUpdate, false, doc1.Id, files.Doc);
                                }
                            }
                    }
                }

            }
            if (blAppendix) MP.AppendChild(Appendix);


            // Title sheets are copied to the package root (desttitul), not into
            // Requests_GZK_Realty, as Titul_List1, Titul_List2 and so on. They are not named in
            // the XML; SavePackage finds them later by the Titul_List pattern for signing and
            // zipping.
            if (frm.usTitulList.SelectUse)
            {
                int i = 0;
                foreach (string Titul_List in frm.usTitulList.SelectLink)
                {
                    string outDir = desttitul;
                    string file = Titul_List;

                    if (File.Exists(file))
                    {
                        i = i + 1;
                        string[] fExt = file.Split('.');
                        string strExt = fExt[fExt.Length - 1];
                        File.Copy(file, outDir + "\\Titul_List" + i.ToString() + "." + strExt, true);
                    }
                }
            }
            // These sheets go to the package root as MP_List1, MP_List2 and so on; SavePackage
            // collects them with the MP_List pattern.
            if (frm.usListTP.SelectUse)
            {
                int i = 0;
                foreach (string TP_List in frm.usListTP.SelectLink)
                {
                    string outDir = desttitul;
                    string file = TP_List;

                    if (File.Exists(file))
                    {
                        i = i + 1;
                        string[] fExt = file.Split('.');
                        string strExt = fExt[fExt.Length - 1];
                        File.Copy(file, outDir + "\\MP_List" + i.ToString() + "." + strExt, true);
                    }
                }
            }
            if (frm.usListPM.SelectUse)
            {
                int i = 0;
                foreach (string PM_List in frm.usListPM.SelectLink)
                {
                    string outDir = desttitul;
                    string file = PM_List;

                    if (File.Exists(file))
                    {
                        i = i + 1;
                        string[] fExt = file.Split('.');
                        string strExt = fExt[fExt.Length - 1];
                        File.Copy(file, outDir + "\\PM_List" + i.ToString() + "." + strExt, true);
                    }
                }
            }
            // Archive files keep their original names in Requests_GZK_Realty, and their ".sig" is
            // copied when present. SavePackage does not add a file to the signing list when its
            // ".sig" already exists.
            if (frm.usSxemaZip.SelectUse)
            {
                foreach (string Sxema_Zip in frm.usSxemaZip.SelectLink)
                {
                    string outDir = desttitul;
                    string file = Sxema_Zip;

                    if (File.Exists(file))
                    {
                        FileInfo CW = new FileInfo(file);
                        File.Copy(file, outDir + "\\Requests_GZK_Realty\\" + CW.Name, true);

                        if (File.Exists(file + ".sig"))
                        {
                            File.Copy(file + ".sig", outDir + "\\Requests_GZK_Realty\\" + CW.Name + ".sig", true);
                        }
                    }
                }
            }

            // Attaching MP here, after every section is built, places it after the XML declaration
            // as the document root.
            doc.AppendChild(MP);

            // filename is the package folder, so the XML lands next to the Requests_GZK_Realty
            // subfolder under the name that SavePackage later signs, zips and checks.
            doc.Save(filename + "\\GKUZU_" + this.PackageGUIDString + ".xml");
        }
        /// <summary>
        /// Сохранение пакета, конечная функция
        /// </summary>
        /// <param name="aPath"></param>
        /// <param name="ki"></param>
        public void SavePackage(string aPath, kiCommonType.itUserItem ki, bool changeXY, DateTime enddate, bool checkonly)
        {
            // aPath is joined to "XML_package" with no separator added, so callers must pass a
            // path that already ends with one.
            string dir;

            dir = aPath + "XML_package";
            // A check-only run works in a new temp folder named by a fresh GUID. That folder is
            // deleted once checking is done.
            if (checkonly)
            {
                dir = Path.GetTempPath() + Guid.NewGuid().ToString();
            }
            if (!System.IO.Directory.Exists(dir)) System.IO.Directory.CreateDirectory(dir);
            // The trailing backslash lets every later path be built by plain concatenation.
            dir += "\\";

            // bEZPChild is false on every path through this code and is passed to SaveGKU as
            // EZPChild.
            bool bEZPChild = false;
            bool changeRec = false;

            foreach (kiCommonType.ALLObjectInfoItem obs in arrObj)
            {
                if (obs.zuName == kiCommonType.ALLZUName.nameMayChange)
                    changeRec = true;
            }
            if (changeRec)
                bEZPChild = false;

            // mp_Version is fixed at 3, so NoVisibleRec is always called and the signing and
            // zipping branch runs whenever checkonly is false.
            int mp_Version = 3;

            string pr = !NewOrExist(arrObj[0].zuOperation) ? "chz_" : "nwz_";

            _changeXY = changeXY;
            string path = dir + pr + PackageGUIDString;

            // Layout: dir\<prefix><guid> holds the XML and the title and MP sheets, and its
            // Requests_GZK_Realty subfolder holds every file the XML refers to.
            System.IO.Directory.CreateDirectory(dir + pr + PackageGUIDString);
            System.IO.Directory.CreateDirectory(dir + pr + PackageGUIDString + "\\Requests_GZK_Realty");
            frmRubric frm = new frmRubric(arrObj[0].FileParent);
            // The dialog size is restored from saved settings. Convert.ToInt32 throws on a
            // non-numeric stored value.
            string W = kiCommonType.AllParamXML.GetConfigParam("frmRubricMPW");
            if (W != string.Empty) frm.Width = Convert.ToInt32(W);
            string H = kiCommonType.AllParamXML.GetConfigParam("frmRubricMPH");
            if (H != string.Empty) frm.Height = Convert.ToInt32(H);

            // The default document and target codes depend on NewOrExist. The dialog is then
            // filled with the file's document list and its saved state is loaded from the file.
            frm.InitDoc("Наименование документа", new kiCommonType.dictRequestDoc(), NewOrExist(arrObj[0].zuOperation) ? "558101020000" : "558101030000");
            frm.InitTarget("Цель обращения", new kiCommonType.dictVisit_Purpose(), NewOrExist(arrObj[0].zuOperation) ? "659001002000" : "659001003000");
            frm.InitDocList(arrObj[0].FileParent.GetDocList(), true);
            frm.InitChange(!NewOrExist(arrObj[0].zuOperation));
            frm.LoadXML(arrObj[0].FileParent);

            if (mp_Version != 1 & mp_Version != 4)
                frm.NoVisibleRec();
            // Cancelling the dialog throws an ArgumentException with an abort message. The folders
            // created above remain on disk.
            if (frm.ShowDialog() != DialogResult.OK)
                throw new ArgumentException("Формирование пакета прервано.");

            // The size is saved only after the dialog closes with OK, so the next session opens it
            // at this size.
            kiCommonType.AllParamXML.SetConfigParam("frmRubricMPW", frm.Width.ToString());
            kiCommonType.AllParamXML.SetConfigParam("frmRubricMPH",frm.Height.ToString());

            // Sets a shared parameter from the checkbox. It stays in effect after this method
            // returns.
            kiCommonType.kiParamItem.param_Dyrka = frm.cbChangeBorder.Checked ? "true" : "false";

            kiCommonType.EditTarget ET = new kiCommonType.EditTarget();

            ET.Init(arrObj);
            // If EditTarget is not confirmed, the method returns without building anything and
            // without a message; the folders created above remain.
            if (ET.ShowDialog() == DialogResult.OK)
            {
                int iVersion = 2;
                // The XML is written to path, referenced files go to its Requests_GZK_Realty
                // subfolder, and title sheets go to path itself. xml3 is passed as 2, and the SRO
                // choice comes from EditTarget.
                SaveGKU(path, ki, changeXY, iVersion, bEZPChild, enddate, this.PackageGUIDString, frm, dir + pr + PackageGUIDString + "\\Requests_GZK_Realty", dir + pr + PackageGUIDString, ET.sro);
                frm.Dispose();
                if (!checkonly)
                {
                    if (mp_Version == 3)
                    {
                        // These lists are read after SaveGKU has copied every file, so they
                        // include all attachments, title sheets and MP sheets.
                        string[] t1 = Directory.GetFiles(path + "\\Requests_GZK_Realty\\");
                        string[] t2 = Directory.GetFiles(path, "Titul_List*.*");
                        string[] t3 = Directory.GetFiles(path, "MP_List*.*");

                        List<string> lSignFiles = new List<string>();
                        lSignFiles.Clear();
                        // The package XML is always signed. MP_List and Titul_List files are added
                        // only when the settings cbMPSign and cbSignTitul are "1".
                        lSignFiles.Add(path + "\\" + "GKUZU_" + PackageGUIDString + ".xml");
                        if (kiCommonType.SetupParams.GetValue("cbMPSign", true) == "1")
                        {
                            foreach (string T1 in t3)
                            {
                                lSignFiles.Add(T1);
                            }
                        }
                        if (kiCommonType.SetupParams.GetValue("cbSignTitul", true) == "1")
                        {
                            foreach (string T1 in t2)
                            {
                                lSignFiles.Add(T1);
                            }
                        }

                        // Attachments that already have a ".sig" beside them are not signed again,
                        // and ".sig" files themselves are never added.
                        foreach (string T1 in t1)
                        {
                            if (!File.Exists(T1 + ".sig"))
                            {
                                FileInfo CW = new FileInfo(T1);
                                if (CW.Extension.ToUpper() != ".SIG")
                                    lSignFiles.Add(T1);
                            }

                        }

                        // Поставить электронную цифровую подпись
                        ellaLix.clsSigner s = new ellaLix.clsSigner(ki);
                        // Signing runs before the folders are listed for the zip, so any signature
                        // files it creates can be included in the archive.
                        s.SetSign(lSignFiles.ToArray());
                        // Упаковать в архив
                        string[] f1 = Directory.GetFiles(path + "\\Requests_GZK_Realty");
                        string[] f2 = Directory.GetFiles(path, "Titul_List*.*");
                        string[] f3 = Directory.GetFiles(path, "MP_List*.*");
                        try
                        {
                            // Entry names use code page 866 encoding.
                            using (ZipFile zip1 = new ZipFile(System.Text.Encoding.GetEncoding(866)))
                            {
                                ZipEntry ZEGKU = zip1.AddFile(path + "\\" + "GKUZU_" + PackageGUIDString + ".xml", "");
                                // The .sig of the XML is added here without a check that it
                                // exists, so it relies on SetSign having produced it; any
                                // exception is written to the error stream below and thrown on,
                                // so the caller reports the failure instead of the completion
                                // message.
                                ZipEntry ZEGKUSIG = zip1.AddFile(path + "\\" + "GKUZU_" + PackageGUIDString + ".xml.sig", "");
                                foreach (string T1 in f2)
                                {
                                    ZipEntry ZETitul = zip1.AddFile(T1, "");
                                }
                                foreach (string T1 in f3)
                                {
                                    ZipEntry ZETitul = zip1.AddFile(T1, "");
                                }
                                // The Requests_GZK_Realty folder is added as one directory entry,
                                // under the same name, only when it holds files.
                                if (f1.Length != 0)
                                {

                                    ZipEntry ZERequest_GZK_Realty = zip1.AddDirectory(path + "\\Requests_GZK_Realty", "Requests_GZK_Realty");
                                }
                                zip1.Comment = "";
                                // The zip is saved in dir, beside the package folder rather than
                                // inside it, so deleting the folder afterwards keeps the archive.
                                zip1.Save(dir + "GKUZU_" + PackageGUIDString + ".zip");
                            }
                        }
                        catch (System.Exception ex1)
                        {

                            System.Console.Error.WriteLine("exception: " + ex1);
                            throw;
                        }






                    }
                }

                // The check form receives the package folder, the zip, the XML and the MP_v06
                // schema under the application folder. Its button handler is called directly so
                // the check runs before the form is shown.
                kiCommonType.frmCheckXML fc = new kiCommonType.frmCheckXML();

                fc.Init(path, dir + "GKUZU_" + PackageGUIDString + ".zip", path + "\\" + "GKUZU_" + PackageGUIDString + ".xml",
                  Application.StartupPath + "\\XMLShemas\\MP_v06\\MP_v06.xsd", checkonly);
                fc.button1_Click(null, null);
                fc.ShowDialog();

                // This message is shown for check-only runs as well as full runs.
                MessageBox.Show("Формирование пакета завершено.", "Внимание", MessageBoxButtons.OK);
                // A check-only run deletes its whole temp folder. Otherwise, when cbZip is
                // checked, only the unpacked package folder is removed and the zip stays in dir.
                if (checkonly)
                {
                    if (System.IO.Directory.Exists(dir))
                        System.IO.Directory.Delete(dir, true);
                }
                else
                {
                    if (frm.cbZip.Checked)
                        if (System.IO.Directory.Exists(path))
                            System.IO.Directory.Delete(path, true);
                }
            }
        }

        #region Ecp Events
        #region ECP Events
        private void PS_loadEventDetailsCompleted(object sender, ellaLix.loadEventDetailsCompletedEventArgs e)
        {

        }

        private void PS_getEventsCompleted(object sender, ellaLix.getEventsCompletedEventArgs e)
        {

        }

        private void PS_createRequestCompleted(object sender, ellaLix.createRequestCompletedEventArgs e)
        {

        }
        #endregion
        #endregion

        #region Properties
        /// <summary>
        /// GUID информационного пакета
        /// </summary>
        public Guid PackageGUIDu
        {
            get { return this.packageGUIDu; }
        }
        /// <summary>
        /// Строковый GUID информационного пакета
        /// </summary>
        public string PackageGUIDString
        {
            // Set once in the constructor from packageGUIDu and used unchanged for every folder,
            // file and attribute name of this package.
            get { return this.packageGUIDString; }
        }
        /// <summary>
        /// GUID Систем координат
        /// </summary>
        public Guid CoordSysGUID
        {
            get { return this.coordSysGUID; }
        }

        #endregion
    }
}
