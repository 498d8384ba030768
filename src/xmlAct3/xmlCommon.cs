/*
 * Builds an XML inspection act and packs it for sending, along with static helpers that split a
 * carriage-return-delimited address string. SavePackage creates the package folders, shows a form
 * where documents are picked, then calls SaveReq. SaveReq assembles the InspectionAct tree: a
 * Contractor, a client, an Object and a Documents list. AddInputData writes one document entry and
 * copies its attached file into the Requests_GZK_Realty subfolder. Unless it is a check-only run,
 * SavePackage then signs the XML and attachments and zips them, then shows a form that checks the
 * XML against a bundled schema. The element wrapper classes share BaseXMLACT's Doc and Node; each
 * creates its element and adds attributes through AddAttribute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using kiCommonType;
using soltaRix;
using System.IO;
using Ionic.Zip;
using ellaLix;
using clsSigner = ellaLix.clsSigner;

namespace xmlAct3
{
    

    /// <summary>
    /// Builds an "eDocument" element whose Node is not attached to any parent here; the caller must
    /// append it. AddAttribute is called with notnull true, so any empty CodeType, Version or GUID
    /// value leaves that attribute out.
    /// </summary>
    public class eDocument4ACT : BaseXMLACT
    {
        private string _CodeType;
        private string _Version;
        private string _GUID;
        /// <summary>
        /// Only the constructor that takes a sender code and name fills this; that constructor also
        /// appends the Sender element under Node.
        /// </summary>
        private eSender4ACT Sender;
        public eDocument4ACT(XmlDocument doc,
            string code,
            string version,
            string guid)
        {
            Doc = doc;
            _CodeType = code;
            _Version = version;
            _GUID = guid;
            Node = Doc.CreateElement("eDocument");
            AddAttribute(Doc, Node, "CodeType", _CodeType,true);
            AddAttribute(Doc, Node, "Version", _Version, true);
            AddAttribute(Doc, Node, "GUID", _GUID, true);

        }

        /// <summary>
        /// Same element as the GUID constructor, but with no GUID attribute and with a Sender child
        /// added.
        /// </summary>
        public eDocument4ACT(XmlDocument doc,
           string code,
           string version,
           string scode,
           string sname)
        {
            Doc = doc;
            _CodeType = code;
            _Version = version;
            Node = Doc.CreateElement("eDocument");
            AddAttribute(Doc, Node, "CodeType", _CodeType, true);
            AddAttribute(Doc, Node, "Version", _Version, true);
            Sender = new eSender4ACT(Doc, Node, scode, sname);
        }


    }
    /// <summary>
    /// Both constructors append the new Sender element to the given parent at once, so the parent
    /// must already belong to the same XmlDocument.
    /// </summary>
    public class eSender4ACT : BaseXMLACT
    {
        private string _code;
        private string _name;
        private string _date_upload;
        private string _appointment;
        private string _fio;
        private string _email;
        private string _telephone;
        public eSender4ACT(XmlDocument doc, XmlNode parent,
            string code,
            string name,
            string date_upload,
            string appointment,
            string fio,
            string email,
            string telephone
            )
        {
            Doc = doc;
            _code = code;
            _name = name;
            _date_upload = date_upload;
            _appointment = appointment;
            _fio = fio;
            _email = email;
            _telephone = telephone;
            Node = Doc.CreateElement("Sender");
            // Kod is written even when empty (notnull false), while Name and Date_Upload are left
            // out when empty.
            AddAttribute(Doc, Node, "Kod", _code,false);
            AddAttribute(Doc, Node, "Name", _name, true);
            AddAttribute(Doc, Node, "Date_Upload", _date_upload, true);

            parent.AppendChild(Node);
        }

        public eSender4ACT(XmlDocument doc, XmlNode parent,
           string code,
           string name
           )
        {
            Doc = doc;
            _code = code;
            _name = name;

            Node = Doc.CreateElement("Sender");
            AddAttribute(Doc, Node, "Kod", _code,false);
            AddAttribute(Doc, Node, "Name", _name, true);
            parent.AppendChild(Node);
        }
    }

    public class clsXMLACT : BaseXMLACT
    {
        /// <summary>
        /// Created once per instance. SavePackage uses it as the act GUID and in the act_ folder,
        /// XML and zip names, so repeated SavePackage calls on one instance reuse the same names.
        /// </summary>
        private Guid packageGUID;
        private Guid coordSysGUID;
        /// <summary>
        /// Source of all act data: cadastral number, act type, customer, termination date, document
        /// list and conclusion text.
        /// </summary>
        ALLFileInfoItem ccFile;
        /// <summary>
        /// Replaced with a new form on each SavePackage call and disposed once SaveReq has used it.
        /// </summary>
        public xmlKP.frmRubric frm;
        /// <summary>
        /// The address is split on '\r' into pairs: a value at each even index and its type at the
        /// following odd index. With Note set, pairs are read from index 0; otherwise from index
        /// 18, and only the values are kept. Example with Note: s = {"A","x","","","B","y"} gives
        /// "A x., y. B". Pairs are joined by ", ", and empty values are skipped. Null gives an
        /// empty string.
        /// </summary>
        public static string GetAddressView(string address, bool Note)
        {
            if (address == null) return string.Empty;

            char c = '.';
            string sview = string.Empty;
            string str = string.Empty;
            string[] s = address.Split('\r');
            if (Note)
            {
                // Stopping at Length - 1 makes sure s[i + 1] exists; a trailing unpaired field is
                // ignored.
                for (int i = 0; i < s.Length - 1; i += 2)
                {
                    if (s[i].Trim().Length > 0)
                    {
                        // Only the first two pairs (indices 0 and 2) put the type after the value.
                        // Later pairs put the type first. An empty type still leaves the
                        // separating space.
                        if (i <= 2)
                        {
                            sview = sview + str + s[i] + " " +
                                (s[i + 1].Trim().Length > 0 ? s[i + 1] + c.ToString() : string.Empty);
                            str = ", ";
                        }
                        else
                        {
                            sview = sview + str +
                                (s[i + 1].Trim().Length > 0 ? s[i + 1] + c.ToString() : string.Empty) + " " + s[i];
                            str = ", ";
                        }
                    }
                }
            }
            else
            {
                // Starting at 18 skips the nine structured pairs (indices 0 to 17). Because i is
                // never 2 or less here, only the else branch runs, and each non-empty value is
                // appended without its type.
                for (int i = 18; i < s.Length - 1; i += 2)
                {
                    if (s[i].Trim().Length > 0)
                    {
                        if (i <= 2)
                        {
                            sview = sview + str + s[i] + " " +
                                (s[i + 1].Trim().Length > 0 ? s[i + 1] + c.ToString() : string.Empty);
                            str = ", ";
                        }
                        else
                        {
                            sview = sview + str + s[i];
                            str = ", ";
                        }
                    }
                }
                
            }
            return sview;
        }

        /// <summary>
        /// Splits the same '\r' layout into named parts at fixed pair positions 0, 2, ..., 16, with
        /// the free-text part taken from index 18. The input must have at least 19 fields, because
        /// s[18] and each s[i + 1] are read without a length check. Null returns all parts empty.
        /// </summary>
        public static void GetAddressView(string address,
            out string subject, out string raion, out string gorod,
            out string np, out string street, out string dom,
            out string korp, out string stroen, out string kv, out string inoe)
        {
            // Every out parameter must be assigned on every path, so all parts start empty and a
            // missing value stays empty.
            inoe = kv = stroen = korp = dom = street = np = gorod = raion = subject = string.Empty;
            if (address==null) 
            {
                inoe = kv = stroen = korp = dom = np = gorod = raion = subject = string.Empty;
                return;
            }

            char c = '.';
            string sview = string.Empty;
            string str = string.Empty;
            string[] s = address.Split('\r');

            int i;
            //Регион
            i = 0;
            // Region and district are formatted as "value type.", while the remaining parts below
            // use "type. value".
            if (s[i].Trim().Length > 0)
                subject = subject + str + s[i] + " " +
                                (s[i + 1].Trim().Length > 0 ? s[i + 1] + c.ToString() : string.Empty);
            //Район
            i = 2;
            if (s[i].Trim().Length > 0)
                raion = raion + str + s[i] + " " +
                                (s[i + 1].Trim().Length > 0 ? s[i + 1] + c.ToString() : string.Empty);
            //Город
            i = 4;
            if (s[i].Trim().Length > 0)
                gorod = gorod + str +
                                (s[i + 1].Trim().Length > 0 ? s[i + 1] + c.ToString() : string.Empty) + " " + s[i];
            //Населенный пункт
            i = 6;
            if (s[i].Trim().Length > 0)
                np = np + str +
                                (s[i + 1].Trim().Length > 0 ? s[i + 1] + c.ToString() : string.Empty) + " " + s[i];
            //Улица
            i = 8;
            if (s[i].Trim().Length > 0)
                street = street + str +
                                (s[i + 1].Trim().Length > 0 ? s[i + 1] + c.ToString() : string.Empty) + " " + s[i];
            //Дом
            i = 10;
            if (s[i].Trim().Length > 0)
                dom = dom + str +
                                (s[i + 1].Trim().Length > 0 ? s[i + 1] + c.ToString() : string.Empty) + " " + s[i];
            //Корпус
            i = 12;
            if (s[i].Trim().Length > 0)
                korp = korp + str +
                                (s[i + 1].Trim().Length > 0 ? s[i + 1] + c.ToString() : string.Empty) + " " + s[i];
            //Строение
            i = 14;
            if (s[i].Trim().Length > 0)
                stroen = stroen + str +
                                (s[i + 1].Trim().Length > 0 ? s[i + 1] + c.ToString() : string.Empty) + " " + s[i];
            //Квартира
            i = 16;
            if (s[i].Trim().Length > 0)
                kv = kv + str +
                                (s[i + 1].Trim().Length > 0 ? s[i + 1] + c.ToString() : string.Empty) + " " + s[i];

            inoe = s[18];

        }


        /// <summary>
        /// Returns raw values and their types separately, plus codes parsed from field 20. That
        /// field is '$'-separated: part 1 holds "KLADR:OKATO", and the optional parts 3 and 4 fill
        /// urdist and sovvil. The Length &gt; 1 check only rules out a single-field string; any
        /// input that passes it must have at least 21 fields and a '$' in field 20.
        /// </summary>
        public static void GetAddressView(string address,
            out string subject, out string tsubject, 
            out string raion, out string traion, 
            out string gorod, out string tgorod, 
            out string np, out string tnp, out string street, out string tstreet, out string dom, out string tdom,
            out string korp, out string tkorp, out string stroen, out string tstroen, 
            out string kv, out string tkv, out string inoe, out string KLADR, out string OKATO, out string urdist, out string sovvil)
        {
            // Out parameters need definite assignment, so every part defaults to empty before any
            // parsing.
            sovvil=urdist=OKATO=KLADR = inoe = kv = stroen = korp = dom = street = np = gorod = raion = subject = tkv = tstroen = tkorp = tdom = tstreet = tnp = tgorod = traion = tsubject = string.Empty;
            if (address==null) 
            {
                sovvil = urdist = OKATO = KLADR = inoe = kv = stroen = korp = dom = street = np = gorod = raion = subject = tkv = tstroen = tkorp = tdom = tstreet = tnp = tgorod = traion = tsubject = string.Empty;
                return;
            }
            string str = string.Empty;
            string strt = string.Empty;
            string[] s = address.Split('\r');
            if (s.Length > 1)
            {
                int i;
                //Регион
                i = 0;
                if (s[i].Trim().Length > 0) { subject = s[i]; tsubject = (s[i + 1].Trim().Length > 0 ? s[i + 1]  : string.Empty); }
                //Район
                i = 2;
                if (s[i].Trim().Length > 0) { raion = s[i]; traion = (s[i + 1].Trim().Length > 0 ? s[i + 1] : string.Empty); }
                //Город
                i = 4;
                if (s[i].Trim().Length > 0) { gorod = s[i]; tgorod = (s[i + 1].Trim().Length > 0 ? s[i + 1] : string.Empty); }
                //Населенный пункт
                i = 6;
                if (s[i].Trim().Length > 0) { np = s[i]; tnp = (s[i + 1].Trim().Length > 0 ? s[i + 1] : string.Empty); }
                //Улица
                i = 8;
                if (s[i].Trim().Length > 0) { street = s[i]; tstreet = (s[i + 1].Trim().Length > 0 ? s[i + 1] : string.Empty); }
                //Дом
                i = 10;
                if (s[i].Trim().Length > 0) { dom = s[i]; tdom = (s[i + 1].Trim().Length > 0 ? s[i + 1] : string.Empty); }
                //Корпус
                i = 12;
                if (s[i].Trim().Length > 0) { korp = s[i]; tkorp = (s[i + 1].Trim().Length > 0 ? s[i + 1] : string.Empty); }
                //Строение
                i = 14;
                if (s[i].Trim().Length > 0) { stroen = s[i]; tstroen = (s[i + 1].Trim().Length > 0 ? s[i + 1] : string.Empty); }
                //Квартира
                i = 16;
                if (s[i].Trim().Length > 0) { kv = s[i]; tkv = (s[i + 1].Trim().Length > 0 ? s[i + 1] : string.Empty); }
                inoe = s[18];
                KLADR = s[20].Split('$')[1];
                string k = s[20].Split('$')[1];
                // Without a ':' the OKATO part stays empty and the whole of part 1 is taken as the
                // KLADR code.
                string[] kk = k.Split(':');
                KLADR = kk[0];
                OKATO = string.Empty;
                if (kk.Length>1) OKATO = kk[1];
                // A 14-character code gets a "0" inserted at position 11 so it reaches 15
                // characters. For example, "12345678901234" becomes "123456789010234".
                if (KLADR.Length == 14) KLADR = KLADR.Substring(0, 11) + "0" + KLADR.Substring(11, 3);
                // Codes shorter than 15 characters are kept as they are here.
                if (KLADR.Length >= 15)
                {
                    // In a 15+ character code, if positions 11 to 14 are "0000", the code is cut
                    // to its first 11 characters plus "00" (13 chars). Otherwise "00" is appended.
                    // For example, "123456789010234" has "0234" there, so it becomes the
                    // 17-character "12345678901023400".
                    if (KLADR.Substring(11, 4) == "0000")
                    {
                        KLADR = KLADR.Substring(0, 11) + "00";
                        if (KLADR == "0000000000000") KLADR = "";
                    }
                    else
                    {
                        KLADR = KLADR + "00";
                    }
                }

                // Parts 3 and 4 are optional; when absent, urdist and sovvil stay empty.
                string[] kkk = s[20].Split('$');
                if (kkk.Length > 3) urdist = kkk[3];
                if (kkk.Length > 4) sovvil = kkk[4];
                
            }
        }
        /// <summary>
        /// Reads only the OKATO part of field 20 (after ':' in its second '$' part), using the same
        /// layout as the overload above. Returns empty for null, for a single-field string, or when
        /// there is no ':'.
        /// </summary>
        public static string GetOKATOView(string address)
        {
            string OKATO = string.Empty;
            if (address == null) OKATO = string.Empty;
            else
            {

                string sview = string.Empty;
                string str = string.Empty;
                string[] s = address.Split('\r');
                if (s.Length > 1)
                {
                    string k = s[20].Split('$')[1];
                    string[] kk = k.Split(':');
                    if (kk.Length > 1) OKATO = kk[1];
                }
            }
            return OKATO;
        }

        /// <summary>
        /// Int32.MinValue serves as the "no value" marker and becomes an empty string; any other
        /// value uses plain ToString.
        /// </summary>
        public static string RTI(int _st)
        {
            if (_st == Int32.MinValue)
                return "";
            else
                return _st.ToString();
        }

        /// <summary>
        /// Like RTI, but zero becomes "0000". Other values are not padded, so 5 gives "5".
        /// </summary>
        public static string RTI4(int _st)
        {
            if (_st == Int32.MinValue)
                return "";
            else if (_st == 0)
                return "0000";
            else
                return _st.ToString();
        }

    
        /// <summary>
        /// Takes the file record that SaveReq and SavePackage read from, and fixes this instance's
        /// package and coordinate-system GUIDs.
        /// </summary>
        public clsXMLACT(ALLFileInfoItem ccFile)
        {
            packageGUID = Guid.NewGuid();
            coordSysGUID = Guid.NewGuid();
            this.ccFile = ccFile;
        }

        /// <summary>
        /// Метод реализует запись в файл:
        /// </summary>
        public void AddInputData(XmlDocument doc, XmlNode parent, 
            string Code,
            string Name,
            string Series,
            string Number,
            string Date, string startdate,
            string IssueOrgan, string Kind,
            string Original_Sheet, string link, 
            string dest, string scale, string datecreate, string dateupdate,
            bool gr)
        {
            // Builds one Document element and appends it to parent. Its children go in the fixed
            // order CodeDocument, Name, Series, Number, Date, IssueOrgan, AppliedFile. Date is
            // left out when empty, and AppliedFile is added whenever link is non-empty.
            XmlNode ourData = doc.CreateElement("Document");
            // Children are created in the Doc10 namespace under the same prefix and URI that
            // SaveReq declares on the root element.
            XmlNode CodeDocument = doc.CreateElement("Doc10","CodeDocument","urn://x-artefacts-rosreestr-ru/commons/complex-types/document/10.0.1"); ;
            CodeDocument.InnerText = Code;
            
            XmlNode Name1 = doc.CreateElement("Doc10","Name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document/10.0.1"); ;
            Name1.InnerText = Name;
            
            XmlNode Series1 = doc.CreateElement("Doc10","Series", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document/10.0.1"); ;
            Series1.InnerText = Series;
            
            XmlNode Number1 = doc.CreateElement("Doc10","Number", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document/10.0.1"); ;
            Number1.InnerText = Number;
            
            XmlNode Date1 = doc.CreateElement("Doc10","Date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document/10.0.1"); ;
            Date1.InnerText = Date;
            XmlNode IssueOrgan1 = doc.CreateElement("Doc10","IssueOrgan", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document/10.0.1"); ;
            IssueOrgan1.InnerText = IssueOrgan;

            XmlNode AppliedFile = doc.CreateElement("Doc10","AppliedFile", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document/10.0.1"); ;

            // If link is non-empty but the file is missing, a message box is shown and AppliedFile
            // is still appended, without Name or Kind.
            if (link != string.Empty)
            {
                if (System.IO.File.Exists(link))
                {
                    // The file name is the text after the last backslash. It is copied into dest
                    // only when no file of that name is already there, so an existing copy is
                    // kept.
                    string[] path = link.Split('\\');
                    string fname = path[path.Length - 1];
                    if (!System.IO.File.Exists(dest + "\\" + fname)) System.IO.File.Copy(link, dest + "\\" + fname, true);

                    // The Name attribute is relative to the package folder. Requests_GZK_Realty is
                    // the folder SavePackage passes as dest and later zips under the same name.
                    AddAttribute(doc, AppliedFile, "Name", @"Requests_GZK_Realty\" + fname, false);
                    AddAttribute(doc, AppliedFile, "Kind", @"01", false);
                }
                else
                {
                    MessageBox.Show("Файл " + link + "не найден", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            ourData.AppendChild(CodeDocument);
            ourData.AppendChild(Name1);
            ourData.AppendChild(Series1);
            ourData.AppendChild(Number1);
            if (Date!=string.Empty) ourData.AppendChild(Date1);
            ourData.AppendChild(IssueOrgan1);
            if (link != string.Empty) ourData.AppendChild(AppliedFile);

            parent.AppendChild(ourData);
        }

        /// <summary>
        /// Maps null, empty, a single space or "\r" to "-"; any other text passes through
        /// unchanged.
        /// </summary>
        private string RT(string _st)
        {
            return _st != " " && _st != null && _st != string.Empty && _st !="\r" ? _st : "-";
        }

        /// <summary>
        /// Parses with the invariant culture and reformats with two decimals in the current
        /// culture, so "3.14159" becomes "3.14". Empty or "\r" gives "-". Null fails the parse and
        /// is returned as null.
        /// </summary>
        private string DT(string _st)
        {
            double val;
            string s = _st;
            if (double.TryParse(_st, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out val))
            {
                s = val.ToString("0.00");
            }
            return _st != string.Empty && _st != "\r" ? s : "-";
        }

        /// <summary>
        /// Builds the whole act document and saves it into the folder named by filename. The form
        /// must already hold the user's document selection, because each Documents entry comes only
        /// from a checked row in frm.SelectListDoc.
        /// </summary>
        public void SaveReq(string filename, itUserItem ki, string dest, xmlKP.frmRubric frm,string guidoks,DateTime enddate)
        {
            var Dict = SetupParams.GetParamsDict();

            XmlDocument doc = new XmlDocument();
            // создаём строку на добавление 
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
            // Namespace declarations are added as plain attributes on the root. Children made with
            // CreateElement and no namespace are written without a prefix.
            XmlNode Report = doc.CreateElement("InspectionAct");
            AddAttribute(doc, Report, "xmlns:xs", @"http://www.w3.org/2001/XMLSchema", false);
            AddAttribute(doc, Report, "xmlns", @"urn://x-artefacts-rosreestr-ru/incoming/inspection/3.0.1", false);
            AddAttribute(doc, Report, "xmlns:dRe4", @"urn://x-artefacts-rosreestr-ru/commons/directories/realty/4.0.1", false);
            AddAttribute(doc, Report, "xmlns:Doc10", @"urn://x-artefacts-rosreestr-ru/commons/complex-types/document/10.0.1", false);
            AddAttribute(doc, Report, "xmlns:CadEng8", @"urn://x-artefacts-rosreestr-ru/commons/complex-types/vellenixl-engineer/8.0.1", false);
            AddAttribute(doc, Report, "xmlns:Alsim3", @"urn://x-artefacts-rosreestr-ru/commons/all-simple-type/3.0", false);

            // Uses the same GUID string as the saved file name act_<guid>.xml.
            AddAttribute(doc, Report, "GUID", guidoks, false);
            AddAttribute(doc, Report, "NameSoftware", "Личный кабинет КИЮ", false);
            AddAttribute(doc, Report, "VersionSoftware", xmlMP.clsVersion.strVersion, false);

            
            // The SNILS has dashes and spaces stripped. The wrapper builds the Contractor element,
            // which is appended to the root just below.
            XmlNode Contractor = new eContractorACT(doc, false,
                ki.LastName, ki.Name, ki.PatName,
                enddate,
                ki,ki.OGRN,
                ki.SNILS.Replace("-","").Replace(" ",""),
                ki.Sro_Reestr,
                ki.Sro_ReestrDate,
                ki.Telefon, // телефон
                ki.Email, // электронный адрес
                ki.Adres, // адрес
                ki.ParentSubject.urShortName,
                ki.ParentSubject.GetAdressView(),
                ccFile.flNumDog, ccFile.flDateDog
                ).Node;


            Report.AppendChild(Contractor);

            string strCadNum = ccFile.flActKn;
            string strPurpose = ccFile.flActVid;
            string strConsiderations = ccFile.flActZak;

            // Two-digit act types "01" to "04" become twelve-digit codes; any other value is
            // written unchanged.
            if (strPurpose == "01") strPurpose = "002001002000";
            if (strPurpose == "02") strPurpose = "002001003000";
            if (strPurpose == "03") strPurpose = "002001004000";
            if (strPurpose == "04") strPurpose = "002001005000";

            XmlNode zNode = null;

            // Customer type 1 is built from the customer id alone. Other types use the customer
            // object and the country from its subject, with the foreigner flag set only for type
            // 4.
            if (ccFile.dpFileCustomerType == 1)
            {
                zNode = new eClient5(doc, ccFile.flCustomerId).Node;
            }
            else
            {
                Boolean foreigner = ccFile.dpFileCustomerType == 4;
                zNode = new eClient5(doc, ccFile.dpFileCustomer, foreigner, kiCommonType.itSubjectItem.GetSubject(ccFile.flCustomerId).urCountry).Node;
            }
            Report.AppendChild(zNode);

            // Создаем узел объекта
            XmlNode objNode = doc.CreateElement("Object");

            XmlNode VellenixlNumber = doc.CreateElement("VellenixlNumber");
            XmlNode ObjectType = doc.CreateElement("ObjectType");
            XmlNode RightRegisteredUnregistered = doc.CreateElement("RightRegisteredUnregistered");

            VellenixlNumber.InnerText = strCadNum;
            ObjectType.InnerText = strPurpose;
            // Target code "check" marks the right as registered ("1"); any other value gives "0".
            RightRegisteredUnregistered.InnerText = ccFile.flTargetCode == "check" ? "1" : "0";
            objNode.AppendChild(VellenixlNumber);
            objNode.AppendChild(ObjectType);
            objNode.AppendChild(RightRegisteredUnregistered);


            // A four-character value is written as a year. Anything else is parsed with the
            // current culture and written as yyyy-MM-dd. An unparseable or empty value adds no
            // termination element.
            var strDead = ccFile.flDead;
            if (!string.IsNullOrEmpty(strDead))
            {
                if (strDead.Length == 4)
                {
                    XmlNode YearTermination = doc.CreateElement("YearTermination");
                    YearTermination.InnerText = strDead;
                    objNode.AppendChild(YearTermination);
                }
                else
                {
                    DateTime d;
                    if (DateTime.TryParse(strDead, out d))
                    {
                        XmlNode DateTermination = doc.CreateElement("DateTermination");
                        DateTermination.InnerText = d.ToString("yyyy-MM-dd");
                        objNode.AppendChild(DateTermination);
                    }
                }
            }


            Report.AppendChild(objNode);


            //Обработка таблицы Включаемые документы

            XmlNode Documents = doc.CreateElement("Documents");
            // Only documents marked doInclude are considered, and each is written once for every
            // checked form row whose document Id matches. A document checked in two rows therefore
            // appears twice.
            ALLDocInfoItem[] docs = ccFile.GetDocList();
            foreach (ALLDocInfoItem d in docs)
            {
                if (d.doInclude)
                {
                    string sDocName = d.doDocName;
                    // Missing name, series and number become "б/н", and a missing issuing organ
                    // becomes "н/н". DateTime.MinValue is the "no date" marker, which leaves the
                    // date strings empty.
                    if (sDocName == string.Empty || sDocName == null) sDocName = "б/н";
                    string sDocSeries = d.doDocSeries;
                    if (sDocSeries == string.Empty || sDocSeries == null) sDocSeries = "б/н";
                    string sDocNum = d.doDocNum;
                    if (sDocNum == string.Empty || sDocNum == null) sDocNum = "б/н";
                    string sIssueOrgName = d.doIssueOrgName;
                    if (sIssueOrgName == string.Empty || sIssueOrgName == null) sIssueOrgName = "н/н";
                    string sDocDate = string.Empty;
                    if (d.doDocDate != DateTime.MinValue)
                    sDocDate = d.doDocDate.ToString("yyyy-MM-dd");
                    string sStartDate = string.Empty;
                    if (d.GetStartDate() != DateTime.MinValue)
                        sStartDate = d.GetStartDate().ToString("yyyy-MM-dd");

                    string sDocDateCreate = string.Empty;
                    if (d.doDateCreate != DateTime.MinValue)
                        sDocDateCreate = d.doDateCreate.ToString("yyyy-MM-dd");

                    string sDocDateUpdate = string.Empty;
                    if (d.doDateUpdate != DateTime.MinValue)
                        sDocDateUpdate = d.doDateUpdate.ToString("yyyy-MM-dd");

                    string sScaleDoc = d.doScaleDoc;
                    if (sScaleDoc == string.Empty || sScaleDoc == null)
                        sScaleDoc = string.Empty;

                    foreach (usListDocMulti u in frm.SelectListDoc)    
                    {
                        if ((u.Doc)!=null)
                        {
                            if (u.SelectUse && u.Doc.Id == d.Id)
                            {
                                // The document code, page count and attachment path come from the
                                // form row, not the stored document. Kind is always the same fixed
                                // code.
                                AddInputData(doc, Documents, u.SelectDocTypeKOD, sDocName, sDocSeries, sDocNum,
                                    sDocDate, sStartDate, sIssueOrgName, "558403170000", u.SelectCountPages.ToString(), u.SelectLink, dest, sScaleDoc, sDocDateCreate, sDocDateUpdate, true);
                            }
                        }
                    }
                }
            }

            Report.AppendChild(Documents);
            XmlNode Conclusion = doc.CreateElement("Conclusion");
            // Any extra conclusion text for this user is added on a new line after the stored
            // conclusion.
            string s = ccFile.GetKIZAK(ki.Id);
            if (s != string.Empty) strConsiderations = strConsiderations + Environment.NewLine + s;
            Conclusion.InnerText = strConsiderations;
            Report.AppendChild(Conclusion);
            // The root is attached only after all its children are built, and it follows the XML
            // declaration added first.
            doc.AppendChild(Report);

            // SavePackage depends on this exact path and name for signing, zipping and schema
            // checking.
            doc.Save(filename + "\\act_" + guidoks + @".xml");

        }

        /// <summary>
        /// Steps run in a fixed order: create the folders, show the form, build the XML, sign, zip,
        /// then check. With checkonly set, work happens in a fresh temp folder that is deleted at
        /// the end, and signing and zipping are skipped.
        /// </summary>
        public void SavePackage(string aPath, itUserItem ki, bool changeXY, DateTime enddate,bool checkonly)
        {
            // aPath is joined without a separator, so it must already end with one.
            string pathZipout = aPath + "XML_package";
            if (checkonly)
            {
                pathZipout = Path.GetTempPath() + Guid.NewGuid().ToString();
            }
            if (!Directory.Exists(pathZipout)) Directory.CreateDirectory(pathZipout);
            pathZipout = pathZipout + "\\";

            frm = new xmlKP.frmRubric();
            // typeout is fixed at 1 here, so the statistics count this as type 1 and SaveReq
            // always runs.
            int typeout = 1;
            String dateActZak = DateTime.Now.ToString("ddMMyyyy");
            string guidoks = packageGUID.ToString();
            String filenamearx = pathZipout +
                    "act_" + guidoks;
            Directory.CreateDirectory(filenamearx);
            
            string dest = filenamearx + @"\Requests_GZK_Realty";
            Directory.CreateDirectory(dest);
            frm._file = ccFile;
            frm.InitDocList(ccFile.GetDocList());
            frm.LoadXML(ccFile);
            // Cancelling the form throws ArgumentException; by then the package folders already
            // exist and are not removed.
            if (!(frm.ShowDialog() == DialogResult.OK)) throw new ArgumentException("Формирование пакета прервано.");

            objSUBJECT_MELLETO.AddNowStatistic(ki.Id, 0, 0, 0, (typeout == 1 ? 1 : 0), 0, (typeout == 2 ? 1 : 0));

            if (typeout == 1) SaveReq(filenamearx, ki, dest, frm, guidoks, enddate);

            frm.Dispose();
            if (!checkonly)
            {
                if (typeout == 1)
                {
                    //подписываем файлы ECP
                    string[] filesToSign = Directory.GetFiles(filenamearx + @"\Requests_GZK_Realty\");
                    // The sign list holds the act XML first, then every file copied into
                    // Requests_GZK_Realty.
                    List<string> filesList = new List<string>();
                    filesList.Clear();
                    filesList.Add(filenamearx + @"\act_" + guidoks + @".xml");
                    foreach (String _s in filesToSign)
                    {
                        filesList.Add(_s);
                    }

                    clsSigner ecp = new clsSigner(ki);
                    ecp.SetSign(filesList.ToArray());

                    //Архивируем XML и папки
                    String[] path2 = Directory.GetFiles(filenamearx + @"\Requests_GZK_Realty");

                    // Code page 866 is used to encode entry names in the archive.
                    using (ZipFile zipbuilder = new ZipFile(Encoding.GetEncoding(866)))
                    {
                        ZipEntry entry = zipbuilder.AddFile(filenamearx + @"\act_" + guidoks + @".xml", "");
                        // Expects the signer to have written act_<guid>.xml.sig beside the XML;
                        // the zip step adds that file by name.
                        ZipEntry sig = zipbuilder.AddFile(filenamearx + @"\act_" + guidoks + @".xml.sig", "");
                        // The attachments folder is added to the archive only when it contains
                        // files.
                        if (path2.Length > 0)
                        {
                            ZipEntry rzd = zipbuilder.AddDirectory(filenamearx + @"\Requests_GZK_Realty", @"Requests_GZK_Realty");

                        }
                        zipbuilder.Comment = "";
                        zipbuilder.Save(pathZipout + "act_" + guidoks + @".zip");
                    }
                }
            }

            // The schema path points to the InspectionAct XSD under the application's startup
            // folder. In check-only mode the zip path passed here is never created.
            kiCommonType.frmCheckXML o = new kiCommonType.frmCheckXML();
            o.Init(filenamearx, 
                pathZipout + "act_" + guidoks + @".zip", 
                filenamearx + "\\act_" + guidoks + ".xml",
                System.Windows.Forms.Application.StartupPath +
                    @"\XMLShemas\InspectionAct_v03_R05\InspectionAct\InspectionAct_v03.xsd", checkonly);

            // Runs the form's button action directly, before the dialog opens.
            o.button1_Click(null, null);
            o.ShowDialog();
            if (checkonly)
            {
                // Check-only output is deleted only after the dialog closes, so the form can still
                // read the files while it is open.
                if (Directory.Exists(pathZipout)) Directory.Delete(pathZipout,true);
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
    /// Base for the element wrappers: a derived constructor sets Doc, creates Node in that document
    /// and fills its attributes.
    /// </summary>
    public class BaseXMLACT
    {
        XmlNode _node;
        XmlDocument _doc;

        public BaseXMLACT()
        { 
        }

        /// <summary>
        /// With notnull true, an empty value adds no attribute. A null value is not caught by this
        /// check, and with notnull false an empty value is written as an empty attribute.
        /// </summary>
        protected void AddAttribute(XmlDocument xmlFile, XmlNode xn, string name, string value, bool notnull = false)
        {
            if (notnull & value == string.Empty) return;
            XmlAttribute xa = xn.Attributes.Append(xmlFile.CreateAttribute(name));
            xa.Value = value;

        }

        public XmlNode Node 
        {
            get { return _node; }
            set { _node = value; }
        }
        public XmlDocument Doc
        {
            get { return _doc; }
            set { _doc = value; }
        }
    }



    /// <summary>
    /// Same shape as eDocument4ACT with a sender, except that AddAttribute gets notnull false, so
    /// empty CodeType and Version are still written.
    /// </summary>
    public class eDocumentACT : BaseXMLACT
    {
        private string _CodeType;
        private string _Version;
        private eSenderACT Sender;

        public eDocumentACT(XmlDocument doc,
            string code,
            string version,
            string scode,
            string sname)
        {
            Doc = doc;
            _CodeType = code;
            _Version = version;
            Node = Doc.CreateElement("eDocument");
            AddAttribute(Doc, Node, "CodeType", _CodeType, false);
            AddAttribute(Doc, Node, "Version", _Version, false);
            Sender = new eSenderACT(Doc, Node, scode, sname);
        }


    }

    /// <summary>
    /// Appends its Sender element to parent at once and always writes Kod and Name, even when they
    /// are empty.
    /// </summary>
    public class eSenderACT : BaseXMLACT
    {
        private string _code;
        private string _name;
        public eSenderACT(XmlDocument doc, XmlNode parent, string code, string name)
        {
            Doc = doc;
            _code = code;
            _name = name;
            Node = Doc.CreateElement("Sender");
            AddAttribute(Doc, Node, "Kod", _code, false);
            AddAttribute(Doc, Node, "Name", _name, false);
            parent.AppendChild(Node);
        }
    }

    /// <summary>
    /// Контрактор
    /// </summary>
    public class eContractorACT : BaseXMLACT
    {
        private eVellenixl_EngineerACT Vellenixl_Engineer;


        /// <summary>
        /// Creates a Contractor element whose Date attribute is dateend as yyyy-MM-dd. The engineer
        /// wrapper receives this Node as its parent along with all the person and contract details.
        /// The Contractor itself is not attached here; SaveReq appends it.
        /// </summary>
        public eContractorACT(XmlDocument doc, Boolean org, string f, string i, string o, DateTime dateend, itUserItem ki,
            string ogrnip, string snils, string reestrnumber, DateTime reestrdate, string telephone, string email, string address,
            string orgname, string orgadress, string dognum, DateTime dogdate)
        {
            Doc = doc;
            Node = Doc.CreateElement("Contractor");

            AddAttribute(Doc,Node,"Date",dateend.ToString("yyyy-MM-dd"),false);

            Vellenixl_Engineer = new eVellenixl_EngineerACT(Doc, Node, org, f, i, o,ki, ogrnip, snils, reestrnumber, reestrdate, telephone, email, address
                , orgname, orgadress, dognum, dogdate);
        }

    }
}
