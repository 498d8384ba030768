/*
 * Builds a version 07 technical-plan XML package for a set of real-estate objects and writes it,
 * with its attached files, into a package folder. SavePackage drives the flow: it creates the
 * folders, collects choices through frmRubric7 and EditTarget, stores the method code and scheme
 * lists in fields, and calls SaveGKU. SaveGKU picks the root element from the first object's file
 * type and fills in contractor, clients, input data, conclusion, schemes and appendix, copying
 * attached files through AddInputData and AddInputDataAppendix. SavePackage then signs the files,
 * zips them, runs the schema check and removes working folders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using System.Xml;

using kiCommonType;

namespace xmlTP7
{
    /// <summary>
    /// State shared between SavePackage and SaveGKU lives in this class. arrObj comes from the
    /// constructor and frm is created by SavePackage. MetodZU and the three scheme lists are filled
    /// from the form before SaveGKU runs.
    /// </summary>
    public class XMLOKS7 : BaseXML
    {
        /// <summary>
        /// Its string form names the working folder, the root GUID attribute, and the GKUOKS_ XML
        /// and zip files.
        /// </summary>
        private Guid packageGUID;
        /// <summary>
        /// Handed as a string to every ePackage builder through CoordSysGUID, and it stays fixed
        /// for the lifetime of the instance.
        /// </summary>
        private Guid coordSysGUID;
        /// <summary>
        /// Created anew by each SavePackage call, then read for the selected documents, extra files
        /// and the zip option.
        /// </summary>
        public frmRubric7 frm;
        /// <summary>
        /// SaveGKU and SavePackage read arrObj[0] to choose element types and to reach the file and
        /// project, so the array must hold at least one object.
        /// </summary>
        private ALLObjectInfoItem[] arrObj;

        bool _changeXY = false;
        /// <summary>
        /// Paths of the geodesic, disposition and plan scheme files chosen in the form. SavePackage
        /// fills them before calling SaveGKU, which copies each existing path into the package.
        /// </summary>
        public string[] GrafGeo = null;
        public string[] GrafSxm = null;
        public string[] GrafPlan = null;
        /// <summary>
        /// Set by SavePackage from the form's method value through dictMetod and handed to the
        /// ePackage builders, so it must be assigned before SaveGKU runs.
        /// </summary>
        public string MetodZU = string.Empty; // 1 - ЕЗК_ОКС, 2 - ЕЗК_ЗУ, 3 - ГКН, 4 - ОМС

        /// <summary>
        /// Both GUIDs are generated once here, so every package built by this instance shares the
        /// same folder, XML and zip names.
        /// </summary>
        public XMLOKS7(ALLObjectInfoItem[] arrObj)
        {
            this.packageGUID = System.Guid.NewGuid();
            this.coordSysGUID = System.Guid.NewGuid();
            this.arrObj = arrObj;
        }

        /// <summary>
        /// Splits an address whose parts are separated by carriage returns into eight value/type
        /// pairs in a fixed order: subject, raion, gorod, np, street, dom, korp, kv. Each value
        /// sits at an even index and its type at the next odd index. Every output starts empty, and
        /// a null address or one with no '\r' leaves them all empty. Example: "A\rB\rC" is padded
        /// to 16 parts, giving subject "A", tsubject "B", raion "C" and an empty traion. Parts past
        /// index 15 are ignored.
        /// </summary>
        public static void GetAddressView(string address, out string subject, out string tsubject, 
            out string raion, out string traion, out string gorod, out string tgorod, out string np, out string tnp, out string street, out string tstreet, 
            out string dom, out string tdom, out string korp, out string tkorp, out string kv,
            out string tkv)
        {
            kv = string.Empty;
            korp = string.Empty;
            dom = string.Empty;
            street = string.Empty;
            np = string.Empty;
            gorod = string.Empty;
            raion = string.Empty;
            subject = string.Empty;
            tkv = string.Empty;
            tkorp = string.Empty;
            tdom = string.Empty;
            tstreet = string.Empty;
            tnp = string.Empty;
            tgorod = string.Empty;
            traion = string.Empty;
            tsubject = string.Empty;

            if (address == null)
            {
                kv = string.Empty;
                korp = string.Empty;
                dom = string.Empty;
                street = string.Empty;
                np = string.Empty;
                gorod = string.Empty;
                raion = string.Empty;
                subject = string.Empty;
                tkv = string.Empty;
                tkorp = string.Empty;
                tdom = string.Empty;
                tstreet = string.Empty;
                tnp = string.Empty;
                tgorod = string.Empty;
                traion = string.Empty;
                tsubject = string.Empty;
            }
            else
            {
                string code = string.Empty;
                string code_level = string.Empty;

                string[] ss1 = address.Split('\r');
                // Padding to 16 parts lets the fixed indices 0 to 15 below be read without bounds
                // checks when the address is short. A one-part address skips both the padding and
                // the reading.
                if (ss1.Length > 1 && ss1.Length < 16) ss1 = ss1.Concat(Enumerable.Repeat(string.Empty, 16 - ss1.Length)).ToArray();
                if (ss1.Length > 1)
                {
                    int i = 0;
                    // A value counts only if it holds non-blank text, but it is stored untrimmed.
                    // Its type is taken only when the value is present, and a blank type becomes
                    // empty.
                    if (ss1[i].Trim().Length > 0)
                    {
                        subject = ss1[i];
                        tsubject = ss1[i + 1].Trim().Length > 0 ? ss1[i + 1] : string.Empty;
                    }
                    i = 2;
                    if (ss1[i].Trim().Length > 0)
                    {
                        raion = ss1[i];
                        traion = ss1[i + 1].Trim().Length > 0 ? ss1[i + 1] : string.Empty;
                    }
                    i = 4;
                    if (ss1[i].Trim().Length > 0)
                    {
                        gorod = ss1[i];
                        tgorod = ss1[i + 1].Trim().Length > 0 ? ss1[i + 1] : string.Empty;
                    }
                    i = 6;
                    if (ss1[i].Trim().Length > 0)
                    {
                        np = ss1[i];
                        tnp = ss1[i + 1].Trim().Length > 0 ? ss1[i + 1] : string.Empty;
                    }
                    i = 8;
                    if (ss1[i].Trim().Length > 0)
                    {
                        street = ss1[i];
                        tstreet = ss1[i + 1].Trim().Length > 0 ? ss1[i + 1] : string.Empty;
                    }
                    i = 10;
                    if (ss1[i].Trim().Length > 0)
                    {
                        dom = ss1[i];
                        tdom = ss1[i + 1].Trim().Length > 0 ? ss1[i + 1] : string.Empty;
                    }
                    i = 12;
                    if (ss1[i].Trim().Length > 0)
                    {
                        korp = ss1[i];
                        tkorp = ss1[i + 1].Trim().Length > 0 ? ss1[i + 1] : string.Empty;
                    }
                    i = 14;
                    if (ss1[i].Trim().Length > 0)
                    {
                        kv = ss1[i];
                        tkv = ss1[i + 1].Trim().Length > 0 ? ss1[i + 1] : string.Empty;
                    }
                }
            }
        }

        // Преобразует интовое значение
        public static string RTI(int _st)
        {
            // int.MinValue marks a missing value and becomes an empty string. Any other number,
            // negatives included, is printed with the current culture.
            if (_st == int.MinValue) return "";
            else
                return _st.ToString();
        }

        // Преобразует интовое значение с добавлением "0000" при nullable для частей ОКСа
        public static string RTI4(int _st)
        {
            // There are three cases: int.MinValue gives "", zero gives "0000", and anything else
            // gives its plain digits, so 7 gives "7" with no padding.
            if (_st == int.MinValue) return "";
            else if (_st == 0) 
                return "0000";
            else
                return _st.ToString();
        }

        #region Новые функции для создания пакетов в окс экстерн


        /// <summary>
        /// Returns true only when op exactly matches one of the listed code strings. The comparison
        /// is ordinal and untrimmed, so "01" or " 1" gives false. SavePackage uses the result to
        /// choose the "nwh" or "chh" folder prefix and the form's default codes.
        /// </summary>
        public static bool NewOrExist(string op)
        {
            if (op == "1" || op == "4" || op == "7" || op == "9" || op == "21" || op == "22" || op == "23" ||
               op == "24" || op == "29" || op == "602" || op == "31" || op == "32" || op == "33" ||
               op == "34" || op == "603" || op == "71" || op == "72" || op == "41" || op == "42" || op == "43" ||
               op == "44" || op == "604" || op == "51" || op == "52" || op == "53" || op == "54" || op == "605" ||
               op == "401" || op == "402" || op == "403" || op == "404")
                return true;
            return false;
        }

        /// <summary>
        /// Appends one Document element to parent with code, name, series, number, an optional
        /// date, the issuing organ, an optional AppliedFile and, when gr is set, an optional
        /// AdditionalMap. When link names an existing file, that file is copied into dest and
        /// referenced with the Requests_GZK_Realty prefix, which matches the folder SaveGKU passes
        /// as dest.
        /// </summary>
        public void AddInputData(XmlDocument doc, XmlNode parent, string Code, string Name, string Series,
                                string Number, string Date, string startdate, string IssueOrgan, string Kind, string Original_Sheet, 
                                string link, string dest, string scale, string datecreate, string dateupdate, bool gr,
                                long docid, ALLDocInfoItem docum)
        {
            XmlNode nd = doc.CreateElement("Document");

            XmlNode ch1 = doc.CreateElement("CodeDocument");
            ch1.InnerText = Code;
            XmlNode ch2 = doc.CreateElement("Name");
            ch2.InnerText = Name;
            XmlNode ch3 = doc.CreateElement("Series");
            ch3.InnerText = Series;
            XmlNode ch4 = doc.CreateElement("Number");
            ch4.InnerText = Number;
            XmlNode ch5 = doc.CreateElement("Date");
            ch5.InnerText = Date;

            XmlNode ch8 = doc.CreateElement("IssueOrgan");
            ch8.InnerText = IssueOrgan;

            XmlNode ch10 = doc.CreateElement("AppliedFile");

            // An empty link skips all file work. A link to a missing file only shows an error box,
            // and the AppliedFile element is still appended below, because that check looks only
            // at link.
            if (link != string.Empty)
            {

                if (File.Exists(link))
                {

                        // The extension is whatever follows the last dot of the last path segment.
                        // Example: link C:\in\plan.pdf with docid 42 gives pfile42.pdf, and a name
                        // with no dot, such as README, gives pfile42.README. This generated name
                        // is kept when docum.doECP is true.
                        string[] tmp = link.Split('\\');
                        string[] export_ext = tmp[tmp.Length - 1].Split('.');
                        string export_filename = "pfile" + docid.ToString() + "." + export_ext[export_ext.Length - 1];
                    // When doECP is false, the original file name is kept. If dest already holds a
                    // file of that name with different bytes, the copy becomes docid_name, for
                    // example 42_plan.pdf, while identical bytes reuse the existing file. A
                    // neighbouring .sig file is copied under the final name unless one is already
                    // there.
                    if (docum.doECP == false)
                    {
                        export_filename = tmp[tmp.Length - 1];
                        // Both files are read whole into memory for the byte comparison, so a
                        // large attachment is loaded twice.
                        if (File.Exists(dest + "\\" + export_filename) && !File.ReadAllBytes(dest + "\\" + export_filename).SequenceEqual(File.ReadAllBytes(link))) export_filename = docid.ToString() + "_" + export_filename;

                        // Если файл с подписью есть, то
                        if (File.Exists(link + ".sig"))
                        {
                            if (!File.Exists(dest + "\\" + export_filename + ".sig"))
                                File.Copy(link + ".sig", dest + "\\" + export_filename + ".sig", true);
                        }

                    }
                    // A file that is already in the destination is not copied again; a different
                    // file of the same name took the docid prefix above.
                    if (!File.Exists(dest + "\\" + export_filename))
                            File.Copy(link, dest + "\\" + export_filename, true);
                    // Kind is always "01", and Name is the path relative to the package folder, in
                    // the same form as the other AppliedFile entries in the package.
                    AddAttribute(doc, ch10, "Kind", "01", false);
                    AddAttribute(doc, ch10, "Name", "Requests_GZK_Realty\\" + export_filename, false);
                }
                else
                {
                    MessageBox.Show( "Файл " + link + "не найден","Ошибка",MessageBoxButtons.OK,MessageBoxIcon.Error);
                }
                    
            }

            nd.AppendChild(ch1);
            nd.AppendChild(ch2);
            nd.AppendChild(ch3);
            nd.AppendChild(ch4);
            // Date is written only when non-empty, while series, number and issuing organ are
            // always written. That is why SaveGKU replaces empty ones with placeholders first.
            if (Date != string.Empty)
                nd.AppendChild(ch5);
            nd.AppendChild(ch8);
            if (link != String.Empty)
                nd.AppendChild(ch10);

            if (gr)
            {
                // Для графических возможно введение карты
                XmlNode ch11 = doc.CreateElement("AdditionalMap");
                XmlNode ch12 = doc.CreateElement("Scale");
                ch12.InnerText = scale;
                XmlNode ch13 = doc.CreateElement("DateMap");
                ch13.InnerText = datecreate;
                XmlNode ch14 = doc.CreateElement("DateUpdate");
                ch14.InnerText = dateupdate;

                // AdditionalMap is added only when the scale or the creation date is present. An
                // update date alone does not trigger it, though it is included when one of the
                // others is.
                bool isAdd = false;
                if (scale != string.Empty)
                {
                    ch11.AppendChild(ch12);
                    isAdd = true;
                }
                if (datecreate != string.Empty)
                {
                    ch11.AppendChild(ch13);
                    isAdd = true;
                }
                if (dateupdate != string.Empty)
                    ch11.AppendChild(ch14);
                if (isAdd)
                    nd.AppendChild(ch11);


            }
            parent.AppendChild(nd);

        }

        /// <summary>
        /// Builds one AppliedFiles entry for the appendix and returns true when it was appended,
        /// which happens exactly when link is non-empty. File naming and copying follow
        /// AddInputData, but here the AppliedFile child is added only when the linked file exists.
        /// </summary>
        public bool AddInputDataAppendix(XmlDocument doc, XmlNode parent, string Code, string Name, string Series,
                                string Number, string Date, string startdate, string IssueOrgan, string Kind, string Original_Sheet, 
                                string link, string dest, string scale, string datecreate, string dateupdate, bool gr,
                                long docid, ALLDocInfoItem docum)
        {
            bool res = false;

            // The number counts the entries already under parent, so the first appendix gets 1,
            // the next 2, and so on. Entries are appended only for non-empty links, so the numbers
            // stay consecutive, but appending anything else to parent would shift them.
            int num_appendix = parent.ChildNodes.Count + 1;

            XmlNode chs0 = doc.CreateElement("AppliedFiles");
            XmlNode chs1 = doc.CreateElement("NumberAppendix");
            chs1.InnerText = num_appendix.ToString();
            XmlNode chs2 = doc.CreateElement("NameAppendix");
            chs2.InnerText = Name;
            chs0.AppendChild(chs1);
            chs0.AppendChild(chs2);

            XmlNode ch10 = doc.CreateElement("AppliedFile");

            if (link != string.Empty)
            {

                if (File.Exists(link))
                {

                        string[] tmp = link.Split('\\');
                        string[] export_ext = tmp[tmp.Length - 1].Split('.');
                        string export_filename = "pfile" + docid.ToString() + "." + export_ext[export_ext.Length - 1];
                    if (docum.doECP == false)
                    {
                        export_filename = tmp[tmp.Length - 1];
                        if (File.Exists(dest + "\\" + export_filename) && !File.ReadAllBytes(dest + "\\" + export_filename).SequenceEqual(File.ReadAllBytes(link))) export_filename = docid.ToString() + "_" + export_filename;

                            // Если файл с подписью есть, то
                            if (File.Exists(link + ".sig"))
                            {
                                if (!File.Exists(dest + "\\" + export_filename + ".sig"))
                                    File.Copy(link + ".sig", dest + "\\" + export_filename + ".sig", true);
                            }

                        }
                        if (!File.Exists(dest + "\\" + export_filename))
                            File.Copy(link, dest + "\\" + export_filename, true);
                        AddAttribute(doc, ch10, "Kind", "01", false);
                        AddAttribute(doc, ch10, "Name", "Requests_GZK_Realty\\" + export_filename, false);

                    chs0.AppendChild(ch10);
                    }
                    else
                    {
                        MessageBox.Show("Файл " + link + "не найден", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }

            if (link != string.Empty)
            {
             parent.AppendChild(chs0);
                res = true;
                }

            return res;
            }

        private string RT(string _st)
        {
            // Returns "-" for null, empty, a single space or a lone carriage return, and the input
            // unchanged otherwise, so two spaces pass through as they are. SaveGKU runs the
            // geodesic and instrument text fields through it, so those elements get a dash instead
            // of empty text.
            return (_st != " " && _st != null && _st != string.Empty && _st != "\r") ? _st : "-";
        }

        private string DT(string _st)
        {
            double val;

            string s1 = _st;
            // Parsing uses the invariant culture, but formatting with "0.00" uses the current
            // culture, which is why callers replace commas with dots afterwards. Example under a
            // dot-decimal culture: "1234.5" parses and becomes "1234.50". Text that does not parse
            // is returned as it is, while empty text or a lone carriage return becomes "-".
            if (double.TryParse(_st, NumberStyles.Float, CultureInfo.InvariantCulture, out val))
            {
                s1 = val.ToString("0.00");
            }

            return (_st != string.Empty && _st != "\r") ? s1 : "-";
        }

        #endregion

        /// <summary>
        /// Returns the plural form smulti when multi is set and the singular sone otherwise.
        /// </summary>
        public string GetEnd(bool multi, string sone, string smulti)
        {
            if (multi)
                return smulti;
            else
                return sone;
        }

        /// <summary>
        /// Builds the expected PDF name from the scheme kind and the object's Id, for example
        /// DiagramObject15.pdf for Id 15. A kind outside the three handled here gives an empty
        /// name.
        /// </summary>
        private string GetFileNamePDF(enkTypeFileSchema typefile, ALLObjectInfoItem obj)
        {
            if (typefile == enkTypeFileSchema.Geodesic)
                return "GeodesicObject" + obj.Id.ToString() + ".pdf"; 
            else
                if (typefile == enkTypeFileSchema.Disposition)
                    return "DispositionObject" + obj.Id.ToString() + ".pdf";
                else
                    if (typefile == enkTypeFileSchema.Diagram)
                        return "DiagramObject" + obj.Id.ToString() + ".pdf";
            return string.Empty;
        }

        /// <summary>
        /// Looks for that PDF in the document folder of the object's file. outfilename gets the
        /// full path only when the file exists, and stays empty otherwise, including when the kind
        /// has no name.
        /// </summary>
        private bool CheckFile(enkTypeFileSchema typefile, ALLObjectInfoItem Obj, out string outfilename)
        {
            outfilename = string.Empty;
            string dir = Obj.FileParent.GetDocDir(true);
            string filename = GetFileNamePDF(typefile, Obj);
            if (filename != string.Empty)
            {

                if (File.Exists(dir + "\\" + filename))
                {
                    outfilename = dir + "\\" + filename;
                    return true;
                }
                
                return false;
            }
            return false;
        }

        /// <summary>
        /// Builds the whole XML in one XmlDocument and saves it as GKUOKS_fn.xml inside the folder
        /// filename, copying attached files into dest along the way. The parameters GrafGeo,
        /// GrafSxm, GrafPlan and frm hide the fields of the same names, so the values passed in are
        /// the ones used, and the scheme arrays must not be null. MetodZU is still read from the
        /// field.
        /// </summary>
        public void SaveGKU(string filename, itUserItem ki, bool changeXY, DateTime enddate, string fn,
            string[] GrafGeo, string[] GrafSxm, string[] GrafPlan, frmRubric7 frm, string dest, bool sro)
        {
            // Статистика
            soltaRix.objSUBJECT_MELLETO.AddNowStatistic(ki.Id, 0, 1, 0, 0, 0, 0);
            // Статистика
            // Get system params
            Dictionary<string, string> addparams = SetupParams.GetParamsDict();


            // XML документ
            XmlDocument doc = new XmlDocument();
            // The declaration names UTF-8, and XmlDocument.Save writes the file in the encoding
            // the declaration states.
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
            XmlNode ch01 = doc.CreateElement("TP");
            // The root's GUID attribute is fn, which SavePackage passes as the package GUID
            // string. The XML content, its file name and the working folder therefore all carry
            // the same value.
            AddAttribute(doc, ch01, "GUID", fn, false);
            AddAttribute(doc, ch01, "Version", "07", false);
            AddAttribute(doc, ch01, "NameSoftware", "Личный кабинет КИЮ", false);
            AddAttribute(doc, ch01, "VersionSoftware", xmlMP.clsVersion.strVersion, false);
            AddAttribute(doc, ch01, "xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance", false);

            // plan becomes the element that wraps the object and all other sections. compTOKS
            // stays null except in the unified-complex branch, and that null check later decides
            // how the root is assembled.
            XmlNode plan = null;
            XmlNode compTOKS = null;
            XmlNode planNode = null;

            // Only arrObj[0] decides the branch, yet each builder gets the whole array. Branches
            // are tried in order, so a flat-type file whose first object is neither a flat nor a
            // parking space falls through to the unified-complex branch. The Flat and
            // CarParkingSpace builders take the folder path before MetodZU, while the others take
            // MetodZU first.
            if (arrObj[0].FileParent.flType == ALLFileType.flfBuilding)
            {
                plan = doc.CreateElement("Building");
                ePackageBuilding pb = new ePackageBuilding(doc, arrObj, CoordSysGUID.ToString(), changeXY, MetodZU, filename + "\\Requests_GZK_Realty");
                planNode = pb.Node;
            }
            else
            if (arrObj[0].FileParent.flType == ALLFileType.flfFlat && arrObj[0].objType == aldeLia.ALLObjectType.otFlat)
            {
                plan = doc.CreateElement("Flat");
                ePackageFlat pb = new ePackageFlat(doc, arrObj, CoordSysGUID.ToString(), changeXY, filename + "\\Requests_GZK_Realty",MetodZU);
                planNode = pb.Node;
            }
            else
            if (arrObj[0].FileParent.flType == ALLFileType.flfFlat && arrObj[0].objType == aldeLia.ALLObjectType.otPark)
            {
                plan = doc.CreateElement("CarParkingSpace");
                ePackageCarParking pb = new ePackageCarParking(doc, arrObj, CoordSysGUID.ToString(), changeXY, filename + "\\Requests_GZK_Realty", MetodZU);
                planNode = pb.Node;
            }
            else
            if (arrObj[0].FileParent.flType == ALLFileType.flfBuild)
            {
                plan = doc.CreateElement("Construction");
                ePackageConstruction pb = new ePackageConstruction(doc, arrObj, CoordSysGUID.ToString(), changeXY, MetodZU, filename + "\\Requests_GZK_Realty");
                planNode = pb.Node;
            }
            else
            if (arrObj[0].FileParent.flType == ALLFileType.flfBuildUncompleted)
            {
                plan = doc.CreateElement("Uncompleted");
                ePackageUnderConstruction pb = new ePackageUnderConstruction(doc, arrObj, CoordSysGUID.ToString(), changeXY, MetodZU, filename + "\\Requests_GZK_Realty");
                planNode = pb.Node;
            }
            else
            {
                //Документ состоит из двух блоков не ТОКС
                
                compTOKS = doc.CreateElement("UnifiedRealEstateComplex");
                plan = doc.CreateElement("UnifiedComplex");
                ePackageUnifiedComplex pb = new ePackageUnifiedComplex(doc, arrObj, CoordSysGUID.ToString(), changeXY, MetodZU, filename + "\\Requests_GZK_Realty");
                planNode = pb.Node;

            }

            plan.AppendChild(planNode);

            // The works block carries enddate in yyyy-MM-dd form as its date attribute.
            XmlNode DocumentInfo = doc.CreateElement("GeneralVellenixlWorks");
            AddAttribute(doc, DocumentInfo, "DateVellenixl", enddate.ToString("yyyy-MM-dd"), false);

            // Заказчик

            string _cr1 = arrObj[0].FileParent.flNumDog;
            DateTime _cr2 = arrObj[0].FileParent.flDateDog;

            // The contractor node comes from the user record plus the file's contract number and
            // date. Hyphens and spaces are stripped from the SNILS text, so "12-3 4" becomes
            // "1234".
            XmlNode customer = new eContractor6(doc, ki.LastName, ki.Name, ki.PatName, ki.OGRN, 
                ki.SNILS.Replace("-", "").Replace(" ", ""), ki.Sro_Reestr, ki.Sro_ReestrDate, ki.Telefon,
                ki.Email, ki.Adres, ki.ParentSubject.urShortName, ki.ParentSubject.GetAdressView(), 
                arrObj[0].FileParent.flNumDog, arrObj[0].FileParent.flDateDog).Node;

            DocumentInfo.AppendChild(customer);

            XmlNode GroundForQuest = doc.CreateElement("Reason");
            GroundForQuest.InnerText = AllFileTarget.GetFileTarget(arrObj[0].FileParent.Id).Text_Target;
            DocumentInfo.AppendChild(GroundForQuest);

            XmlNode Clients = doc.CreateElement("Clients");

            XmlNode Client = null;

            // Добавляем основного заказчика работ
            if (arrObj[0].FileParent.dpFileCustomerType == 1)
            {
               // Customer type 1 builds the client from its id alone. Any other type passes the
               // file's customer text with the INN, OGRN and country of the subject with that id,
               // and type 4 marks the client as an individual.
               Client = new eClient5(doc, arrObj[0].FileParent.flCustomerId).Node;
            }
            else
            {
               bool isind = arrObj[0].FileParent.dpFileCustomerType == 4;
               Client = new eClient5(doc, arrObj[0].FileParent.dpFileCustomer, isind, 
                   itSubjectItem.GetSubject(arrObj[0].FileParent.flCustomerId).urINN, itSubjectItem.GetSubject(arrObj[0].FileParent.flCustomerId).urOGRN, itSubjectItem.GetSubject(arrObj[0].FileParent.flCustomerId).urCountry).Node;
            }

            Clients.AppendChild(Client);

            // Добавляем участников на стороне заказчика
            ALLLinkFileSubject[] arrLink = ALLLinkFileSubject.GetList(arrObj[0].FileParent);
            // Each subject linked to the file adds one more Clients entry, chosen by the same type
            // rules as the main customer, so Clients always holds at least the main customer.
            if (arrLink.Length > 0)
            {
                foreach (ALLLinkFileSubject li in arrLink)
                {
                    itSubjectItem subject = li.Subject;
                    if (subject.nTypeSubject == 1)
                    {
                        Client = new eClient5(doc, subject.nSubjectID).Node;
                    }
                    else
                    {
                        bool isind = subject.nTypeSubject == 4;
                        Client = new eClient5(doc, subject.urFullName, isind, subject.urINN,
                            subject.urOGRN, subject.urCountry).Node;
                    }

                    Clients.AppendChild(Client);
                }
            }

            DocumentInfo.AppendChild(Clients);

            plan.AppendChild(DocumentInfo);


            XmlNode InputData = doc.CreateElement("InputData");

            // InputData is attached only if one of these flags turns true: a document was written,
            // a geodesic base was found, or a measuring instrument exists.
            bool hasSRI = false;
            bool hasBasePoints = false;
            bool hasDocument = false;

            // Перечень документов
            XmlNode DocumentNode = doc.CreateElement("Documents");

            ALLDocInfoItem[] arrDoc = arrObj[0].FileParent.GetDocList();
            // A document from the file's list is used when it is flagged doInclude. It is written
            // once for every checked selection in frm.SelectListDoc with the same Id, so two such
            // selections produce two Document elements.
            foreach (ALLDocInfoItem docum in arrDoc)
            {
                if (docum.doInclude)
                {

                    // An empty or null name, series or number becomes "б/н", and an empty issuing
                    // organ becomes "н/н", because AddInputData writes those elements
                    // unconditionally.
                    string dname = docum.doDocName;
                    if (dname == string.Empty || dname == null) dname = "б/н";
                    string dseries = docum.doDocSeries;
                    if (dseries == string.Empty || dseries == null) dseries = "б/н";
                    string dnum = docum.doDocNum;
                    if (dnum == string.Empty || dnum == null) dnum = "б/н";
                    string dorg = docum.doIssueOrgName;
                    if (dorg == string.Empty || dorg == null) dorg = "н/н";

                    // Dates equal to DateTime.MinValue count as unset and stay empty, so
                    // AddInputData leaves out Date and the matching AdditionalMap children.
                    string ddate = string.Empty;
                    if (docum.doDocDate != DateTime.MinValue) ddate = docum.doDocDate.ToString("yyyy-MM-dd");
                    string sdate = string.Empty;
                    if (docum.GetStartDate() != DateTime.MinValue) sdate = docum.GetStartDate().ToString("yyyy-MM-dd");
                    string cdate = string.Empty;
                    if (docum.doDateCreate != DateTime.MinValue) cdate = docum.doDateCreate.ToString("yyyy-MM-dd");
                    string udate = string.Empty;
                    if (docum.doDateUpdate != DateTime.MinValue) udate = docum.doDateUpdate.ToString("yyyy-MM-dd");

                    string scale = docum.doScaleDoc;
                    if (scale == string.Empty || scale == null) scale = string.Empty;
                    long docid = docum.Id;

                    // Готовим список выбранных документов
                    foreach (usListDocMulti item in frm.SelectListDoc)
                    {

                        if (item.Doc != null)
                        {
                            // The null check is a separate if because & does not short-circuit:
                            // both sides are evaluated, so item.Doc.Id is read even when SelectUse
                            // is false. The Kind argument is a fixed code string, and gr is true,
                            // so an AdditionalMap may be added.
                            if (item.SelectUse & item.Doc.Id == docum.Id)
                            {
                                hasDocument = true;
                                AddInputData(doc, DocumentNode, item.SelectItem.Code, dname, dseries, dnum,
                                    ddate, sdate, dorg, "558403170000",
                                    item.SelectCountPages.ToString(), item.SelectLink, dest, scale, cdate, udate, true,
                                    docid, item.Doc);
                            }

                        }
                    }

                }


            }

            if (hasDocument)
                InputData.AppendChild(DocumentNode);

                        // This block runs only when the file type is not a flat file and the first
                        // object is not a flat. A parking space in a flat-type file therefore gets
                        // no geodesic bases and no measuring instruments.
                        if ((arrObj[0].FileParent.flType != ALLFileType.flfFlat) && (arrObj[0].objType != aldeLia.ALLObjectType.otFlat))
                        {

                        // Геодезия из КИЮ
                        // весь список геодезии
                        itOMSItem[] arrOMS = itOMSItem.GetList(false);

                        geomOMSSimple[] arrObjOMS = arrObj[0].Project.GetOMSSimple(arrObj);
                        List<geomOMSSimpleXML> ListRes = new List<geomOMSSimpleXML>();
                        foreach (geomOMSSimple omsitem in arrObjOMS)
                        {

                            string item_Num = string.Empty;
                            string item_Type = string.Empty;
                            string item_Vid = string.Empty;
                            string item_Class = string.Empty;
                            string item_Descr = string.Empty;
                            string item_SK = string.Empty;

                            bool isfound = false;

                            if (arrOMS != null)
                            {

                                // проверим есть ли данная точка в найденном списке
                                foreach (itOMSItem item in arrOMS)
                                {
                                    // A catalogue entry matches on an equal number and on X and Y
                                    // as printed with "0.##", so 100.004 and 100.001 both print as
                                    // 100 and match. The loop does not stop at the first hit, so
                                    // when several entries match, the last one supplies the
                                    // fields.
                                    if ((item.Num == omsitem.Name) &
                                        (item.X.ToString("0.##") == omsitem.X.ToString("0.##")) &
                                        (item.Y.ToString("0.##") == omsitem.Y.ToString("0.##")))
                                    {
                                        item_Num = item.Num;
                                        item_Type = item.Type;
                                        item_Vid = item.Vid;
                                        item_Class = item.Class;
                                        item_Descr = item.Descr;
                                        item_SK = item.SK;
                                        isfound = true;
                                    }
                                }

                            }

                            if (isfound)
                            {

                                // чтобы исключить дубли - заполнить ЕЗКнастоящим значением координат
                                bool isexist = false;
                                foreach (geomOMSSimpleXML gitem in ListRes)
                                {
                                    if (!changeXY)
                                    {
                                        if (gitem.Name == RT(item_Num) & gitem.X == DT(omsitem.X.ToString("0.##")).Replace(",", ".") &
                                            gitem.Y == DT(omsitem.Y.ToString("0.##")).Replace(",", ".")) isexist = true;
                                    }
                                    else
                                    {
                                        if (gitem.Name == RT(item_Num) & gitem.Y == DT(omsitem.X.ToString("0.##")).Replace(",", ".") &
                                            gitem.X == DT(omsitem.Y.ToString("0.##")).Replace(",", ".")) isexist = true;
                                    }
                                }


                                if (!isexist)
                                {
                                    // changeXY swaps the axes in the stored record: X receives the
                                    // formatted Y and Y the formatted X.
                                    if (!changeXY)
                                        ListRes.Add(new geomOMSSimpleXML(RT(item_Vid), RT(item_Type), RT(item_Num), RT(item_Class), RT(item_SK),
                                        DT(omsitem.X.ToString("0.##")).Replace(",", "."), DT(omsitem.Y.ToString("0.##")).Replace(",", "."), omsitem.StatusOuterCode, omsitem.StatusInnerCode,
                                        omsitem.StatusMarkerCode, omsitem.StatusDate, RT(item_Descr)));
                                    else
                                        ListRes.Add(new geomOMSSimpleXML(RT(item_Vid), RT(item_Type), RT(item_Num), RT(item_Class), RT(item_SK),
                                        DT(omsitem.Y.ToString("0.##")).Replace(",", "."), DT(omsitem.X.ToString("0.##")).Replace(",", "."), omsitem.StatusOuterCode, omsitem.StatusInnerCode,
                                        omsitem.StatusMarkerCode, omsitem.StatusDate, RT(item_Descr)));
                                }

                            }
                            else
                            {
                                // Не найдено в оригинальном классификаторе
                                // Изменили обязательные поля
                                // Ищем в дублях

                                bool isexist = false;
                                // A point missing from the catalogue uses its own name as both
                                // name and description and gets "-" as its class. Its item_ fields
                                // stayed empty, so RT turns type, kind and SK into "-" as well.
                                // Duplicates are filtered the same way as for found points.
                                foreach (geomOMSSimpleXML gitem in ListRes)
                                {
                                    if (!changeXY)
                                    {
                                        if (gitem.Name == RT(omsitem.Name) & gitem.X == DT(omsitem.X.ToString("0.##")).Replace(",", ".") &
                                            gitem.Y == DT(omsitem.Y.ToString("0.##")).Replace(",", ".")) isexist = true;
                                    }
                                    else
                                    {
                                        if (gitem.Name == RT(omsitem.Name) & gitem.Y == DT(omsitem.X.ToString("0.##")).Replace(",", ".") &
                                            gitem.X == DT(omsitem.Y.ToString("0.##")).Replace(",", ".")) isexist = true;
                                    }
                                }

                                // заполнить ЕЗКнастоящим значением координат
                                if (!isexist)
                                {
                                    if (!changeXY)
                                        ListRes.Add(new geomOMSSimpleXML(RT(item_Vid), RT(item_Type), RT(omsitem.Name), RT("-"), RT(item_SK), 
                                            DT(omsitem.X.ToString("0.##")).Replace(",", "."), DT(omsitem.Y.ToString("0.##")).Replace(",", "."), omsitem.StatusOuterCode, omsitem.StatusInnerCode,
                                            omsitem.StatusMarkerCode, omsitem.StatusDate, RT(omsitem.Name)));
                                    else
                                        ListRes.Add(new geomOMSSimpleXML(RT(item_Vid), RT(item_Type), RT(omsitem.Name), RT("-"), RT(item_SK), 
                                            DT(omsitem.Y.ToString("0.##")).Replace(",", "."), DT(omsitem.X.ToString("0.##")).Replace(",", "."), omsitem.StatusOuterCode, omsitem.StatusInnerCode,
                                            omsitem.StatusMarkerCode, omsitem.StatusDate, RT(omsitem.Name)));
                                }

                            }
                        }

                        XmlNode GeodesicBases = doc.CreateElement("GeodesicBases");

                        // GeodesicBases is attached only when at least one point was collected.
                        if (ListRes.Count > 0)
                        {
                            hasBasePoints = true;

                            dictMeasureStatusCode dictCode = new dictMeasureStatusCode();
                            dictMeasureStatus dictMS = new dictMeasureStatus();

                            foreach (geomOMSSimpleXML item in ListRes)
                            {

                                // Each status code is looked up in dictMeasureStatusCode to get
                                // its value, and that value is looked up in dictMeasureStatus to
                                // get the code written as StateConservation. The raw status code
                                // itself goes into NetworkPoints.
                                string _inId = dictMS.GetRecByValue(dictCode.GetRecByCode(item.StatusInnerCode).Value).Code;
                                string _outId = dictMS.GetRecByValue(dictCode.GetRecByCode(item.StatusOuterCode).Value).Code;
                                string _markId = dictMS.GetRecByValue(dictCode.GetRecByCode(item.StatusMarkerCode).Value).Code;

                                // SK passed through RT, so an unmatched point has SK "-", which is
                                // not empty, and it still gets Name="-".
                                XmlNode GeoPoint = doc.CreateElement("GeodesicBase");
                                // Имя, если есть
                                if (!string.IsNullOrEmpty(item.SK)) AddAttribute(doc, GeoPoint, "Name", item.SK, true);

                                XmlNode TypePoint = doc.CreateElement("PType");
                                TypePoint.InnerText = item.Vid;

                                XmlNode NamePoint = doc.CreateElement("PName");
                                NamePoint.InnerText = item.Desc;

                                XmlNode KindPoint = doc.CreateElement("PKind");
                                KindPoint.InnerText = item.Type;

                                XmlNode ClassPoint = doc.CreateElement("PKlass");
                                ClassPoint.InnerText = item.Class;

                                XmlNode XPoint = doc.CreateElement("OrdX");
                                XPoint.InnerText = item.X;

                                XmlNode YPoint = doc.CreateElement("OrdY");
                                YPoint.InnerText = item.Y;

                                GeoPoint.AppendChild(TypePoint);
                                GeoPoint.AppendChild(NamePoint);
                                GeoPoint.AppendChild(KindPoint);
                                GeoPoint.AppendChild(ClassPoint);
                                GeoPoint.AppendChild(XPoint);
                                GeoPoint.AppendChild(YPoint);


                                // AsOfDate comes from the point's status date. The outdoor, center
                                // and mark blocks are always added, even when both of their
                                // optional children are left out.
                                XmlNode Conditions = doc.CreateElement("ConditionPoint");
                                AddAttribute(doc, Conditions, "AsOfDate", item.StatusDate.ToString("yyyy-MM-dd"), false);

                                XmlNode OuterBases = doc.CreateElement("OutdoorPoint");

                                // StateConservation is written only for a mapped code that is
                                // neither empty nor "-", and NetworkPoints only for a raw code
                                // that passes the same test, so either or both can be missing.
                                if (_outId != "" & _outId != "-")
                                {
                                    XmlNode OuterSost = doc.CreateElement("StateConservation");
                                    OuterSost.InnerText = _outId;
                                    OuterBases.AppendChild(OuterSost);
                                }

                                if (item.StatusOuterCode != "" & item.StatusOuterCode != "-")
                                {
                                    XmlNode OuterBasesInfo = doc.CreateElement("NetworkPoints");
                                    OuterBasesInfo.InnerText = item.StatusOuterCode;
                                    OuterBases.AppendChild(OuterBasesInfo);
                                }

                                Conditions.AppendChild(OuterBases);

                                XmlNode InnerBases = doc.CreateElement("CenterPoint");

                                if (_inId != "" & _inId != "-")
                                {
                                    XmlNode InnerSost = doc.CreateElement("StateConservation");
                                    InnerSost.InnerText = _inId;
                                    InnerBases.AppendChild(InnerSost);
                                }

                                if (item.StatusInnerCode != "" & item.StatusInnerCode != "-")
                                {
                                    XmlNode InnerBasesInfo = doc.CreateElement("NetworkPoints");
                                    InnerBasesInfo.InnerText = item.StatusInnerCode;
                                    InnerBases.AppendChild(InnerBasesInfo);
                                }

                                Conditions.AppendChild(InnerBases);

                                XmlNode MarkBases = doc.CreateElement("Mark");

                                if (_markId != "" & _markId != "-")
                                {
                                    XmlNode MarkSost = doc.CreateElement("StateConservation");
                                    MarkSost.InnerText = _markId;
                                    MarkBases.AppendChild(MarkSost);
                                }

                                if (item.StatusMarkerCode != "" & item.StatusMarkerCode != "-")
                                {
                                    XmlNode MarkBasesInfo = doc.CreateElement("NetworkPoints");
                                    MarkBasesInfo.InnerText = item.StatusMarkerCode;
                                    MarkBases.AppendChild(MarkBasesInfo);
                                }

                                Conditions.AppendChild(MarkBases);

                                GeoPoint.AppendChild(Conditions);

                                GeodesicBases.AppendChild(GeoPoint);

                            }

                            InputData.AppendChild(GeodesicBases);

                        }

                        XmlNode MSNode = doc.CreateElement("MeansSurvey");

                        // Measuring instruments are listed by the project's file id. hasSRI turns
                        // true on the first one, and RT gives "-" for an empty name or number.
                        itSredIzmItem[] arrItems = itSredIzmItem.GetSredIzmFileList(arrObj[0].Project.File.Id);
                        foreach (itSredIzmItem item in arrItems)
                        {

                            hasSRI = true;

                            XmlNode ItemMS = doc.CreateElement("MeanSurvey");

                            XmlNode NameSRI = doc.CreateElement("Name");
                            NameSRI.InnerText = RT(item.Name);

                            XmlNode NumSRI = doc.CreateElement("Number");
                            NumSRI.InnerText = RT(item.SeriesNumber);

                            XmlNode DosSRI = doc.CreateElement("CertificateVerification");
                            DosSRI.InnerText = RT(item.Svidetelstvo);

                            ItemMS.AppendChild(NameSRI);
                            ItemMS.AppendChild(NumSRI);
                            // CertificateVerification is added only when the raw certificate text
                            // is non-empty, so the dash RT would produce is never written.
                            if (!string.IsNullOrEmpty(item.Svidetelstvo)) 
                                ItemMS.AppendChild(DosSRI);

                            MSNode.AppendChild(ItemMS);

                        }

                        if (hasSRI) InputData.AppendChild(MSNode);
                    }

            if ((hasSRI | hasBasePoints | hasDocument)) plan.AppendChild(InputData);

            XmlNode Conclusion = doc.CreateElement("Conclusion");
            // The project produces the conclusion text for this user. sro is passed through, and
            // SavePackage always passes true.
            Conclusion.InnerText = arrObj[0].Project.prjEndPrintTP6Xml(ki.Id, sro);
            plan.AppendChild(Conclusion);

            // Geodesic and plan schemes are skipped for flat files and for the
            // uncompleted-reconstruction type, while disposition schemes are skipped only for flat
            // files.
            if ((arrObj[0].FileParent.flType != ALLFileType.flfFlat) && (arrObj[0].FileParent.flType != ALLFileType.flfBuildingReconstructUncompleted))
            {
                if (GrafGeo.Length > 0)
                {
                    string DirPackageDoc = filename + "\\Requests_GZK_Realty";
                    XmlNode nsGrafs = doc.CreateElement("SchemeGeodesicPlotting");
                    int ix = 1;
                    // Only existing paths are copied and counted, so numbering stays consecutive:
                    // paths a, missing b and c give Sxema_Geo1 and Sxema_Geo2. Copies overwrite,
                    // and the element is appended whenever the array is non-empty, even if no
                    // listed path exists.
                    foreach (string s in GrafGeo)
                    {
                        if (File.Exists(s))
                        {
                            string[] me_ext = s.Split('.');
                            string me_exp = me_ext[me_ext.Length - 1];
                            File.Copy(s, DirPackageDoc + "\\Sxema_Geo" + ix.ToString() + "." + me_exp, true);
                            XmlNode nsFile = doc.CreateElement("AppliedFile");
                            AddAttribute(doc, nsFile, "Kind", "01", true);
                            AddAttribute(doc, nsFile, "Name", "Requests_GZK_Realty\\Sxema_Geo" + ix.ToString() + "." + me_exp, false);
                            nsGrafs.AppendChild(nsFile);

                            ix++;
                        }
                    }

                    plan.AppendChild(nsGrafs);
                }

            }
            if (arrObj[0].FileParent.flType != ALLFileType.flfFlat)
            {
                if (GrafSxm.Length > 0)
                {
                    string DirPackageDoc = filename + "\\Requests_GZK_Realty";
                    XmlNode nsGrafs = doc.CreateElement("SchemeDisposition");
                    int ix = 1;
                    // Disposition schemes use the same numbering with the Sxema_Sxm prefix, and
                    // each copy keeps its own extension, taken after its last dot.
                    foreach (string s in GrafSxm)
                    {
                        if (File.Exists(s))
                        {
                            string[] me_ext = s.Split('.');
                            string me_exp = me_ext[me_ext.Length - 1];
                            File.Copy(s, DirPackageDoc + "\\Sxema_Sxm" + ix.ToString() + "." + me_exp, true);
                            XmlNode nsFile = doc.CreateElement("AppliedFile");
                            AddAttribute(doc, nsFile, "Kind", "01", true);
                            AddAttribute(doc, nsFile, "Name", "Requests_GZK_Realty\\Sxema_Sxm" + ix.ToString() + "." + me_exp, false);
                            nsGrafs.AppendChild(nsFile);
                            
                            ix++;
                        }
                    }

                    plan.AppendChild(nsGrafs);

                }

            }

            if (arrObj[0].FileParent.flType != ALLFileType.flfFlat && (arrObj[0].FileParent.flType != ALLFileType.flfBuildingReconstructUncompleted))
            {
                if (GrafPlan.Length > 0)
                {
                    string DirPackageDoc = filename + "\\Requests_GZK_Realty";
                    XmlNode nsGrafs = doc.CreateElement("DiagramContour");
                    int ix = 1;
                    // Plan schemes follow the same rules with the Sxema_Plan prefix.
                    foreach (string s in GrafPlan)
                    {
                        if (File.Exists(s))
                        {
                            string[] me_ext = s.Split('.');
                            string me_exp = me_ext[me_ext.Length - 1];
                            File.Copy(s, DirPackageDoc + "\\Sxema_Plan" + ix.ToString() + "." + me_exp, true);
                            XmlNode nsFile = doc.CreateElement("AppliedFile");
                            AddAttribute(doc, nsFile, "Kind", "01", true);
                            AddAttribute(doc, nsFile, "Name", "Requests_GZK_Realty\\Sxema_Plan" + ix.ToString() + "." + me_exp, false);
                            nsGrafs.AppendChild(nsFile);
                            
                            ix++;
                        }
                    }

                    plan.AppendChild(nsGrafs);

                }

            }

            // The selected zip is copied into the Requests_GZK_Realty folder under its own name
            // and gets no XML element. It still reaches signing and archiving, because those steps
            // take the whole folder.
            if (frm.SelectRVZip != string.Empty)
            {
                string DirPackageDoc = filename + "\\Requests_GZK_Realty";
                string dest_name_rv = frm.SelectRVZip;
                if (File.Exists(dest_name_rv))
                {
                    string[] _exp = dest_name_rv.Split('.');
                    string _expf = _exp[_exp.Length - 1];
                    FileInfo fi = new FileInfo(dest_name_rv);
                    File.Copy(dest_name_rv, DirPackageDoc + "\\" + fi.Name, true);
                }
            }

            if (arrObj[0].FileParent.flType != ALLFileType.flfFlat)
            {
                // The file chosen as SelectTPList is copied into the working folder itself as
                // TP_List with its own extension. SavePackage later finds it through the
                // TP_List*.* pattern for signing and zipping.
                if (frm.SelectTPList != string.Empty)
                {
                    string PackageDir = filename;
                    string tplist = frm.SelectTPList;
                    if (File.Exists(tplist))
                    {
                        string[] _ext = tplist.Split('.');
                        string _exp = _ext[_ext.Length - 1];
                        File.Copy(tplist, PackageDir + "\\TP_List." + _exp, true);
                    }

                }
            }


            // The appendix is built from documents flagged doInMPlan, not doInclude, with the same
            // placeholders and selection match as the input documents. gr is false here, so no map
            // data is written.
            XmlNode nsAppendix = doc.CreateElement("Appendix");

            bool isAppendix = false;
            ALLDocInfoItem[] arrDoc1 = arrObj[0].FileParent.GetDocList();
            foreach (ALLDocInfoItem docum in arrDoc1)
            {
                if (docum.doInMPlan)
                {

                    string dname = docum.doDocName;
                    if (dname == string.Empty || dname == null) dname = "б/н";
                    string dseries = docum.doDocSeries;
                    if (dseries == string.Empty || dseries == null) dseries = "б/н";
                    string dnum = docum.doDocNum;
                    if (dnum == string.Empty || dnum == null) dnum = "б/н";
                    string dorg = docum.doIssueOrgName;
                    if (dorg == string.Empty || dorg == null) dorg = "н/н";

                    string ddate = string.Empty;
                    if (docum.doDocDate != DateTime.MinValue) ddate = docum.doDocDate.ToString("yyyy-MM-dd");
                    string sdate = string.Empty;
                    if (docum.GetStartDate() != DateTime.MinValue) sdate = docum.GetStartDate().ToString("yyyy-MM-dd");
                    string cdate = string.Empty;
                    if (docum.doDateCreate != DateTime.MinValue) cdate = docum.doDateCreate.ToString("yyyy-MM-dd");
                    string udate = string.Empty;
                    if (docum.doDateUpdate != DateTime.MinValue) udate = docum.doDateUpdate.ToString("yyyy-MM-dd");

                    string scale = docum.doScaleDoc;
                    if (scale == string.Empty || scale == null) scale = string.Empty;
                    long docid = docum.Id;

                    // Готовим список выбранных документов
                    foreach (usListDocMulti item in frm.SelectListDoc)
                    {

                        if (item.Doc != null)
                        {
                            if (item.SelectUse & item.Doc.Id == docum.Id)
                            {
                                bool rq = AddInputDataAppendix(doc, nsAppendix, item.SelectItem.Code, dname, dseries, dnum,
                                    ddate, sdate, dorg, "558403170000",
                                    item.SelectCountPages.ToString(), item.SelectLink, dest, scale, cdate, udate, false,
                                    docid, item.Doc);
                                if(rq) isAppendix = true;
                            }

                        }
                    }
                }
            }

            if (isAppendix) plan.AppendChild(nsAppendix);

            bool IsConstruction = false;

            // Формируем объекты внутри ЕНК, слева компоненты ЕНК
            XmlNode compENK = null;

            // In the unified-complex case, plan goes inside compTOKS, followed by an
            // EntryUnifiedComplex block that lists the project's buildings, constructions and
            // uncompleted objects.
            if (compTOKS != null)
            {
                compTOKS.AppendChild(plan);

                compENK = doc.CreateElement("EntryUnifiedComplex");

                bool isENKObj = false;

                // образуемые объекты недвижимости
                ALLObjectInfoItem[] Objects = arrObj[0].Project.GetObjectList(true);
                // только те, которые ЗУ объекты недвижимости ОКС ТОКС

                foreach (ALLObjectInfoItem item in Objects)
                {
                    // Other object types are skipped. Each listed object gets its own EntryENK
                    // with the node from the matching builder, a conclusion, and whichever of its
                    // three scheme PDFs exists in the document folder.
                    if (item.objType == aldeLia.ALLObjectType.otBuilding |
                        item.objType == aldeLia.ALLObjectType.otConstruction |
                        item.objType == aldeLia.ALLObjectType.otUncomplited)
                    {

                        isENKObj = true;
                        XmlNode chs2 = doc.CreateElement("EntryENK");

                        if (item.objType == aldeLia.ALLObjectType.otBuilding)
                        {
                             planNode = new ePackageBuilding(doc, item, CoordSysGUID.ToString(), changeXY, MetodZU, filename + "\\Requests_GZK_Realty").Node;
                             chs2.AppendChild(planNode);
                        }
                        else
                            if (item.objType == aldeLia.ALLObjectType.otConstruction)
                            {
                                planNode = new ePackageConstruction(doc, item, CoordSysGUID.ToString(), changeXY, MetodZU, filename + "\\Requests_GZK_Realty").Node;
                                chs2.AppendChild(planNode);
                            }
                            else
                                if (item.objType == aldeLia.ALLObjectType.otUncomplited)
                                {
                                    planNode = new ePackageUnderConstruction(doc, item, CoordSysGUID.ToString(), changeXY, MetodZU, filename + "\\Requests_GZK_Realty").Node;
                                    chs2.AppendChild(planNode);
                                }

                        // Заключение по конкретному объекту
                        XmlNode nsCNGObject = doc.CreateElement("Conclusion");
                        nsCNGObject.InnerText = item.Project.prjEndPrintTP6Xml(ki.Id,sro);
                        chs2.AppendChild(nsCNGObject);


                        // схемы геодезии, плана и межевания объекта
                        string schemefile = string.Empty;
                        // Per-object scheme copies are named by object Id instead of a running
                        // number, for example Sxema_Geo15.pdf for Id 15. Kind and Name are set on
                        // the scheme element itself rather than on an AppliedFile child.
                        if (CheckFile(enkTypeFileSchema.Geodesic, item, out schemefile))
                        {
                            string DirPackageDoc = filename + "\\Requests_GZK_Realty";
                            XmlNode nsGrafs = doc.CreateElement("SchemeGeodesicPlotting");
                            if (File.Exists(schemefile))
                            {
                                string[] me_ext = schemefile.Split('.');
                                string me_exp = me_ext[me_ext.Length - 1];
                                File.Copy(schemefile, DirPackageDoc + "\\Sxema_Geo" + item.Id.ToString() + "." + me_exp, true);
                                AddAttribute(doc, nsGrafs, "Kind", "01", true);
                                AddAttribute(doc, nsGrafs, "Name", "Requests_GZK_Realty" + "\\Sxema_Geo" + item.Id.ToString() + "." + me_exp, false);
                            }

                            chs2.AppendChild(nsGrafs);
                        }

                        if (CheckFile(enkTypeFileSchema.Disposition, item, out schemefile))
                        {
                            string DirPackageDoc = filename + "\\Requests_GZK_Realty";
                            XmlNode nsGrafs = doc.CreateElement("SchemeDisposition");
                            if (File.Exists(schemefile))
                            {
                                string[] me_ext = schemefile.Split('.');
                                string me_exp = me_ext[me_ext.Length - 1];
                                File.Copy(schemefile, DirPackageDoc + "\\Sxema_Sxm" + item.Id.ToString() + "." + me_exp, true);
                                AddAttribute(doc, nsGrafs, "Kind", "01", true);
                                AddAttribute(doc, nsGrafs, "Name", "Requests_GZK_Realty" + "\\Sxema_Sxm" + item.Id.ToString() + "." + me_exp, false);
                            }

                            chs2.AppendChild(nsGrafs);
                        }

                        if (CheckFile(enkTypeFileSchema.Diagram, item, out schemefile))
                        {
                            string DirPackageDoc = filename + "\\Requests_GZK_Realty";
                            XmlNode nsGrafs = doc.CreateElement("DiagramContour");
                            if (File.Exists(schemefile))
                            {
                                string[] me_ext = schemefile.Split('.');
                                string me_exp = me_ext[me_ext.Length - 1];
                                File.Copy(schemefile, DirPackageDoc + "\\Sxema_Plan" + item.Id.ToString() + "." + me_exp, true);
                                AddAttribute(doc, nsGrafs, "Kind", "01", true);
                                AddAttribute(doc, nsGrafs, "Name", "Requests_GZK_Realty" + "\\Sxema_Plan" + item.Id.ToString() + "." + me_exp, false);
                            }

                            chs2.AppendChild(nsGrafs);
                        }


                        compENK.AppendChild(chs2);
                    }
                }



                // EntryUnifiedComplex is attached only when at least one object qualified. Either
                // way, the root ends up holding exactly one of compTOKS or plan.
                if (isENKObj) compTOKS.AppendChild(compENK);

                ch01.AppendChild(compTOKS);
            }
            else
            {
                ch01.AppendChild(plan);
            }


            doc.AppendChild(ch01);

            // SavePackage signs, zips and validates the file by the name GKUOKS_fn.xml, so that
            // name must be changed in both places together.
            doc.Save(filename + "\\GKUOKS_" + fn + ".xml");
        }




        // Формируем и сохраняем пакет
        public void SavePackage(string aPath, itUserItem ki, bool changeXY, DateTime enddate, bool checkonly)
        {
            // Пакет
            string Package_name = aPath + "XML_package";
            // aPath is joined without a separator, so "C:\out\" gives C:\out\XML_package. A
            // check-only run instead works in a fresh folder under the temp path, which is deleted
            // at the end.
            if (checkonly)
            {
                Package_name = Path.GetTempPath() + Guid.NewGuid().ToString();
            }
            if (!Directory.Exists(Package_name)) Directory.CreateDirectory(Package_name);
            // Every later path is built by appending names directly to Package_name, so this
            // trailing backslash is required.
            Package_name += "\\";



            // The form is recreated on each call and sized from saved settings. A stored value
            // that is not a whole number makes Convert.ToInt32 throw before the form appears.
            frm = new frmRubric7(arrObj[0].FileParent);
            string temp = AllParamXML.GetConfigParam("frmRubricTPW");
            if (temp != string.Empty) frm.Width = Convert.ToInt32(temp);
            temp = AllParamXML.GetConfigParam("frmRubricTPH");
            if (temp != string.Empty) frm.Height = Convert.ToInt32(temp);

            _changeXY = changeXY;
            // Признак новый или уже есть
            int id_uc = 3;

            // jt is "nwh" when the file's target code is in NewOrExist's list and "chh" otherwise.
            // Together with the package GUID it forms the working folder name, for example
            // nwh_<guid>.
            string jt = NewOrExist(arrObj[0].FileParent.flTargetCode) ? "nwh" : "chh";

            // GUID документа
            string fname = packageGUID.ToString();

            // Layout: Package_name holds the final zip, the jt_guid working folder holds the XML,
            // TP list and other top-level files, and its Requests_GZK_Realty subfolder holds the
            // copied attachments and schemes.
            string filename = Package_name + jt + "_" + fname;
            System.IO.Directory.CreateDirectory(filename);

            System.IO.Directory.CreateDirectory(filename + "\\Requests_GZK_Realty");

            // The form is filled from the first object's file before it is shown. The default
            // document and purpose codes depend on the same NewOrExist test, and InitChange gets
            // its negation.
            frm.InitGraf(arrObj[0]);
            frm.InitDoc("Наименование документа", new dictRequestDocOKS(), NewOrExist(arrObj[0].FileParent.flTargetCode) ? "558103010000" : "558103030000");
            frm.InitTarget("Цель обращения", new dictVisit_PurposeOKS(), NewOrExist(arrObj[0].FileParent.flTargetCode) ? "659009001000" : "659009003000");
            frm.InitDocList(arrObj[0].FileParent.GetDocList(), true);
            frm.InitChange(!NewOrExist(arrObj[0].FileParent.flTargetCode));
            frm.LoadXML(arrObj[0].FileParent);
            frm.MetodZU = "-";

            // id_uc is fixed at 3 here, so NoVisibleRec is always called. Outside a check-only
            // run, the signing and zip branch below also runs.
            if ((id_uc) != 1 & (id_uc) != 4) frm.NoVisibleRec();

            // Cancelling throws ArgumentException with a user-readable message. Folders already
            // created stay on disk, and the size settings are saved only after OK.
            if (frm.ShowDialog() != DialogResult.OK) throw new ArgumentException("Формирование пакета прервано.");

            AllParamXML.SetConfigParam("frmRubricTPW", frm.Width.ToString());
            AllParamXML.SetConfigParam("frmRubricTPH", frm.Height.ToString());

            // Ввод колонтитулов для титульного листа
            EditTarget fEditTarget = new EditTarget(false);
            fEditTarget.Init(arrObj);
            // If this second dialog is not confirmed, the method returns without building the XML,
            // signing or validating.
            if (fEditTarget.ShowDialog() == DialogResult.OK)
            {

                xmlType.dictMetod dcMetod = new xmlType.dictMetod();
                // MetodZU and the scheme lists must be set before SaveGKU, because the builders
                // read the field and the lists come from the form. The form's own MetodZU was set
                // to "-" above and may have been changed by the user.
                MetodZU = dcMetod.GetRecByValue(frm.MetodZU).Code;
                GrafGeo = frm.SelectGrafGeo;
                GrafSxm = frm.SelectGrafSxm;
                GrafPlan = frm.SelectGrafPlans;




                // dest is the Requests_GZK_Realty subfolder and sro is true, so document
                // attachments land next to the copied schemes.
                SaveGKU(filename, ki, changeXY, enddate, fname, GrafGeo, GrafSxm, GrafPlan, frm, filename + "\\Requests_GZK_Realty",true);

                frm.Dispose();

                // А теперь подписываем
                bool zipOk = true;
                if (!checkonly)
                {
                    if (id_uc == 3)
                    {

                        // И создаем архив информационных материалов
                        string[] doclist = Directory.GetFiles(filename + "\\Requests_GZK_Realty\\");
                        string[] titul = System.IO.Directory.GetFiles(filename, "Titul_List*.*");
                        string[] tp = System.IO.Directory.GetFiles(filename, "TP_List*.*");
                        string[] myplan = System.IO.Directory.GetFiles(filename, "PlanPosition*.*");

                        // перед подписью - создаем список файликов - XML, титул, документы, в том числе


                        List<string> ls = new List<string>();
                        ls.Clear();

                        // The XML is always signed. The TP list and title files are signed only
                        // when their settings equal "1", and PlanPosition drawings are always
                        // signed.
                        ls.Add(filename + "\\GKUOKS_" + fname + ".xml");

                        // ТП
                        if (SetupParams.GetValue("cbTPSign", true) == "1")
                            foreach (string s in tp)
                            {
                                ls.Add(s);
                            }
                        // Титул
                        if (SetupParams.GetValue("cbSignTitulOKS", true) == "1")
                            foreach (string s in titul)
                            {
                                ls.Add(s);
                            }

                            
                        // Чертежи
                        foreach (string s in myplan)
                        {
                            ls.Add(s);
                        }


                        // документы
                        foreach (string s in doclist)
                        {
                            // Если ZIP - на подпись - вариант.
                            FileInfo fs = new FileInfo(s);
                            // A GKUOKS zip in the attachments folder is signed unless cbTPZip is
                            // "0". Any other file is signed only if it has no .sig yet and is not
                            // a .sig itself, so attachments copied with their signature are left
                            // as they are.
                            if (fs.Name.Contains("GKUOKS") & fs.Extension.ToUpper().Contains("ZIP"))
                            {
                                if (SetupParams.GetValue("cbTPZip", true) != "0")
                                    ls.Add(s);
                            }
                            else
                                if (!File.Exists(s + ".sig"))
                                {
                                    FileInfo fsi = new FileInfo(s);
                                    if (fsi.Extension.ToUpper() != ".SIG") ls.Add(s);
                                }
                        }

                        ellaLix.clsSigner Signer = new ellaLix.clsSigner(ki);
                        Signer.SetSign(ls.ToArray());

                        // Создаем архив и закидываем туда документы
                        string[] doclist1 = Directory.GetFiles(filename + "\\Requests_GZK_Realty");
                        string[] titul1 = Directory.GetFiles(filename, "Titul_List*.*");
                        string[] tp1 = Directory.GetFiles(filename, "TP_List*.*");
                        string[] myplan1 = Directory.GetFiles(filename, "PlanPosition*.*");

                        try
                        {
                            // Entry names use code page 866 so that Cyrillic names survive. Files
                            // go to the archive root, and the attachments folder is added whole
                            // under its own name when it has any files. If the XML's .sig is
                            // missing, AddFile fails and the catch below handles it.
                            using (Ionic.Zip.ZipFile arch = new Ionic.Zip.ZipFile(Encoding.GetEncoding(866)))
                            {
                                Ionic.Zip.ZipEntry fe1 = arch.AddFile(filename + "\\GKUOKS_" + fname + ".xml", "");
                                Ionic.Zip.ZipEntry fesig = arch.AddFile(filename + "\\GKUOKS_" + fname + ".xml.sig", "");
                                foreach (string item in titul1)
                                {
                                    Ionic.Zip.ZipEntry fe11 = arch.AddFile(item, "");
                                }
                                foreach (string item in tp1)
                                {
                                    Ionic.Zip.ZipEntry fe12 = arch.AddFile(item, "");
                                }
                                foreach (string item in myplan1)
                                {
                                    Ionic.Zip.ZipEntry fe12 = arch.AddFile(item, "");
                                }
                                // Документы на подпись
                                if (doclist1.Length > 0)
                                {
                                    Ionic.Zip.ZipEntry fe2 = arch.AddDirectory(filename + "\\Requests_GZK_Realty", "Requests_GZK_Realty");
                                }

                                // Нет комментариев в архиве
                                arch.Comment = "";
                                // The zip is saved beside the working folder, so deleting that
                                // folder afterwards keeps the archive.
                                arch.Save(Package_name + "GKUOKS_" + fname + ".zip");
                            } // using
                        }
                        catch (System.Exception e)
                        {
                            // A failure while zipping is reported to the user, and the working
                            // folder is then kept. The validation step below still runs.
                            Console.Error.WriteLine("exception: " + e);
                            zipOk = false;
                            MessageBox.Show("Ошибка создания архива: " + e.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }



                    }

                }

                // Все окномания
                frmCheckXML check = new frmCheckXML();

                // The check gets the working folder, the zip path, the XML and the bundled schema.
                // Calling button1_Click runs the check before the dialog shows its result. In a
                // check-only run, no zip exists at the given path.
                check.Init(filename,
                    Package_name + "GKUOKS_" + fname + ".zip",
                    filename + "\\GKUOKS_" + fname + ".xml", Application.StartupPath + "\\XMLShemas\\TP_v07_R03\\TP_v07.xsd",checkonly);

                check.button1_Click(null, null);
                // Уже в самом Чек - проверяем пакет- до показа формы
                check.ShowDialog();

                MessageBox.Show("Формирование пакета завершено.", "Внимание", MessageBoxButtons.OK);

                // Если не проверка, то удаляем окончательно
                if (checkonly)
                {
                    // A check-only run removes the whole temporary package folder, so nothing from
                    // it stays on disk.
                    if (Directory.Exists(Package_name))
                        Directory.Delete(Package_name, true);

                }
                else
                {
                    // The working folder is removed only when the zip option is checked and the
                    // zip was made. The zip itself lives one level higher and is kept.
                    if (frm.cbZip.Checked && zipOk)
                        if (System.IO.Directory.Exists(filename))
                            System.IO.Directory.Delete(filename, true);
                }
            }
        }

        // менеджер таблицы ошибок
        private void PS_loadEventDetailsCompleted(object sender, ellaLix.loadEventDetailsCompletedEventArgs e)
        {
        }

        // менеджер таблицы событий
        private void PS_getEventsCompleted(object sender, ellaLix.getEventsCompletedEventArgs e)
        {
        }

        // отсылка заявки
        private void PS_createRequestCompleted(object sender, ellaLix.createRequestCompletedEventArgs e)
        {
        }

        #region Public Members

        /// <summary>
        /// Возвращает GUID пакета
        /// </summary>
        public Guid PackageGUID
        {
            // Read-only. The value is set once in the constructor and never changes afterwards.
            get
            {
                return packageGUID;
            }
        }

        /// <summary>
        /// Возращает GUID системы координат
        /// </summary>
        public Guid CoordSysGUID
        {
            // Read-only. The same value reaches every ePackage builder that SaveGKU creates.
            get
            {
                return coordSysGUID;
            }
        }
        #endregion

    }
}
