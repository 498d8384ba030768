/*
 * Builds an inspection-act XML document from a file record and the engineer's profile, then
 * packages it. SavePackage creates a working folder and lets the user pick attached documents in a
 * dialog. It then calls SaveReq to write the XML and copy the attachments, signs and zips the
 * result, and finally opens a check form against an XSD. SaveReq assembles the root from small
 * element builders derived from BaseXMLACT; each one creates its element in the shared XmlDocument
 * and either appends itself to a parent or exposes it through Node for the caller to append.
 * Static helpers split a '\r'-delimited address string into value/type pairs plus a '$'-separated
 * code field, and format integers that use int.MinValue as "unset".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using kiCommonType;
using System.Xml;
using System.IO;
using alvaVel;
using garveRo;
using ellaLix;
using xmlMP;
using xmlType;
using System.Globalization;
using norviVo;

namespace xmlAct
{
    /// <summary>
    /// Класс описывающий XML документ акта
    /// </summary>
    public class clsXMLACT : BaseXMLACT
    {
        #region Private Fields
        /// <summary>
        /// уникальный ИД пакета
        /// </summary>
        private Guid packageGUID;
        /// <summary>
        /// уникальный Идентификатор системы координат
        /// </summary>
        private Guid coordSysGUID;
        /// <summary>
        /// The file record whose act fields, customer, document list and conclusion feed SaveReq;
        /// only the constructor sets it.
        /// </summary>
        private kiCommonType.ALLFileInfoItem ccFile;

        /// <summary>
        /// Document-selection dialog that each SavePackage call creates anew; SaveReq reads its
        /// SelectListDoc to decide which documents become Document elements.
        /// </summary>
        public xmlKP.frmRubric frm;

        #endregion
        /// <summary>
        /// Joins an address string split on '\r' into one display line. Segments come in pairs: an
        /// even index holds a value and the next odd index holds its type word. With Note set,
        /// every pair from index 0 is shown. The first two pairs print as "value type." and later
        /// pairs as "type. value", joined by ", ". Example: "A\rB\rC\rD\rE\rF" gives "A B., C D.,
        /// F. E".
        /// </summary>
        public static string GetAddressView(string address,bool Note)
        {
            // A null address yields an empty string rather than an exception.
            if(address == null)
            return string.Empty;

            char tch='.';
            string res=string.Empty;
            string sch=string.Empty;

            // Split keeps empty segments, so every part stays at its fixed position even when it
            // is blank.
            string[] stro = address.Split('\r');

            if(Note)
            {
                // The loop stops before the last index so that stro[i+1] always exists; an odd
                // trailing segment is ignored.
                for(int i=0;i<stro.Length-1;i+=2)
                {
                    // The else below belongs to the inner if, so both branches run only when the
                    // value segment is non-blank; a blank type adds no suffix.
                    if(stro[i].Trim().Length>0)
                    if(i<=2)
                    {
                        res+=sch+stro[i]+" "+((stro[i+1].Trim().Length>0)?stro[i+1]+tch:string.Empty);
                        // sch is empty for the first emitted part and ", " afterwards, so the
                        // result never starts with a separator.
                        sch=", ";
                    }
                    else
                    {
                        res+=sch+((stro[i+1].Trim().Length>0)?stro[i+1]+tch:string.Empty)+" "+stro[i];
                        sch=", ";

                    }
                }
            }
            else
            {
                // Without Note, output starts at segment 18, which the other overloads return as
                // inoe. Here i is never at most 2, so each non-blank even segment from 18 up to
                // the second-to-last is appended alone, separated by ", ". With exactly 21
                // segments, only segment 18 is returned.
                for(int i=18; i<stro.Length-1; i+= 2)
                {
                    if(stro[i].Trim().Length>0)
                    if(i<=2)
                    {
                        res+=sch+stro[i]+" "+((stro[i+1].Trim().Length>0)?stro[i+1]+tch:string.Empty);
                        sch=", ";
                    }
                    else
                    {
                        res+=sch+stro[i];
                        sch=", ";
                    }
                }
            }

            // An address with no non-blank value segment in range returns an empty string.
            return res;
        }
        /// <summary>
        /// Splits the fixed layout into one display string per part. Pairs at indexes 0..17 map in
        /// order to subject, raion, gorod, np, street, dom, korp, stroen and kv, and inoe takes
        /// segment 18 verbatim. subject and raion read "value type.", the rest "type. value". The
        /// string needs at least 19 segments, or IndexOutOfRangeException is raised.
        /// </summary>
        public static void GetAddressView(string address,out string subject,out string raion,out string gorod,out string np,out string street,out string dom,out string korp,out string stroen,out string kv,out string inoe)
        {
            // Out parameters must be assigned on every path, so all of them are cleared before the
            // null check; a part whose value is blank stays empty.
            inoe=kv=stroen=korp=dom=street=np=gorod=raion=subject=string.Empty;

            if(address == null)
            {
            inoe=kv=stroen=korp=dom=np=gorod=raion=subject=string.Empty;
            return ;
            }

            char tch='.';
            string res=string.Empty;
            string sch=string.Empty;

            string[] stro = address.Split('\r');
            int i=0;
            // Example: with segments "X","Y","Z","" at indexes 0..3, subject becomes "X Y." and
            // raion becomes "Z " with a trailing space, because a blank type adds only the
            // separating space.
            if(stro[i].Trim().Length>0)
                subject+=sch+stro[i]+" "+((stro[i+1].Trim().Length>0)?stro[i+1]+tch:string.Empty);
            i=2;
            if(stro[i].Trim().Length>0)
                raion+=sch+stro[i]+" "+((stro[i+1].Trim().Length>0)?stro[i+1]+tch:string.Empty);
           
            i=4;
            // From index 4 on, the type comes first: value "Main" with type "st" gives "st. Main".
            if(stro[i].Trim().Length>0)
                gorod+=sch+((stro[i+1].Trim().Length>0)?stro[i+1]+tch:string.Empty)+" "+stro[i];
            i+=2;
            if(stro[i].Trim().Length>0)
                np+=sch+((stro[i+1].Trim().Length>0)?stro[i+1]+tch:string.Empty)+" "+stro[i];     
            i+=2;
            if(stro[i].Trim().Length>0)
                street+=sch+((stro[i+1].Trim().Length>0)?stro[i+1]+tch:string.Empty)+" "+stro[i];     
            i+=2;
            if(stro[i].Trim().Length>0)
                dom+=sch+((stro[i+1].Trim().Length>0)?stro[i+1]+tch:string.Empty)+" "+stro[i];     
            i+=2;
            if(stro[i].Trim().Length>0)
                korp+=sch+((stro[i+1].Trim().Length>0)?stro[i+1]+tch:string.Empty)+" "+stro[i];
            i+=2;
            if(stro[i].Trim().Length>0)
                stroen+=sch+((stro[i+1].Trim().Length>0)?stro[i+1]+tch:string.Empty)+" "+stro[i];
            i+=2;
            if(stro[i].Trim().Length>0)
                kv+=sch+((stro[i+1].Trim().Length>0)?stro[i+1]+tch:string.Empty)+" "+stro[i];
            // inoe is copied as is, without trimming or a type suffix.
            inoe=stro[18];

            return ;
        }
        /// <summary>
        /// Returns each address part and its type word separately, as raw text with no dot added.
        /// It also returns inoe from segment 18 and codes from segment 20. Segment 20 is split on
        /// '$': field 1 holds a "KLADR:OKATO" pair, field 3 goes to urdist and field 4 to sovvil
        /// when present. Any multi-segment input needs at least 21 segments and a '$' in segment
        /// 20.
        /// </summary>
        public static void GetAddressView(string address,out string subject,out string tsubject, out string raion, out string traion, out string gorod, out string tgorod, out string np, out string tnp, out string street, out string tstreet, out string dom, out string tdom, out string korp, out string tkorp, out string stroen, out string tstroen, out string kv, out string tkv, out string inoe,out string KLADR,out string OKATO,out string urdist,out string sovvil)
        {
            sovvil=urdist=OKATO=KLADR=inoe=kv=stroen=korp=dom=street=np=gorod=raion=subject=tkv=tstroen=tkorp=tdom=tstreet=tnp=tgorod=traion=tsubject=string.Empty;

            if(address == null)
            {
            sovvil=urdist=OKATO=KLADR=inoe=kv=stroen=korp=dom=street=np=gorod=raion=subject=tkv=tstroen=tkorp=tdom=tstreet=tnp=tgorod=traion=tsubject=string.Empty;
            return ;
            }

            string res=string.Empty;
            string sch=string.Empty;

            string[] stro = address.Split('\r');
            // A string with no '\r' is treated as having no address; every output keeps the empty
            // value assigned above.
            if(stro.Length>1)
            {
            int i=0;
            if(stro[i].Trim().Length>0)
            {   subject=stro[i];tsubject=(stro[i+1].Trim().Length>0)?stro[i+1]:string.Empty;}
            i=2;
            if(stro[i].Trim().Length>0)
            {   raion=stro[i];traion=(stro[i+1].Trim().Length>0)?stro[i+1]:string.Empty;} i=4;
            if(stro[i].Trim().Length>0)
            {gorod=stro[i];tgorod=(stro[i+1].Trim().Length>0)?stro[i+1]:string.Empty;} i+=2;
            if(stro[i].Trim().Length>0)
            {np=stro[i];tnp=(stro[i+1].Trim().Length>0)?stro[i+1]:string.Empty;} i+=2;
            if(stro[i].Trim().Length>0)
            {street=stro[i];tstreet=(stro[i+1].Trim().Length>0)?stro[i+1]:string.Empty;} i+=2;
            if(stro[i].Trim().Length>0)
            {dom=stro[i];tdom=(stro[i+1].Trim().Length>0)?stro[i+1]:string.Empty;}  i+=2;
            if(stro[i].Trim().Length>0)
            {korp=stro[i];tkorp=(stro[i+1].Trim().Length>0)?stro[i+1]:string.Empty;} i+=2;
            if(stro[i].Trim().Length>0)
            {stroen=stro[i];tstroen=(stro[i+1].Trim().Length>0)?stro[i+1]:string.Empty;} i+=2;
            if(stro[i].Trim().Length>0)
            {kv=stro[i];tkv=(stro[i+1].Trim().Length>0)?stro[i+1]:string.Empty;}
            inoe=stro[18];
            KLADR=stro[20].Split('$')[1];
            string e=stro[20].Split('$')[1];
            // The part before ':' becomes KLADR and the part after it, if any, becomes OKATO; a
            // field without ':' leaves OKATO empty.
            string[] ST=e.Split(':');
            KLADR=ST[0];
            OKATO=string.Empty;
            if(ST.Length>1)
            OKATO=ST[1];
            // A 14-character code is widened to 15 by inserting "0" at position 11:
            // "12345678901234" becomes "123456789010234".
            if(KLADR.Length==14)
            KLADR=KLADR.Substring(0,11)+"0"+KLADR.Substring(11,3);

            // Codes shorter than 15 characters are kept as they are here.
            if(KLADR.Length>=15)
            {
            // Characters 11..14 decide the final length. "0000" there truncates the code to its
            // first 11 characters plus "00" (13 in total); anything else gets "00" appended (17 in
            // total). So "123456789010234" becomes "12345678901023400", and "123456789010000"
            // becomes "1234567890100".
            if(KLADR.Substring(11,4)=="0000")
              {
                 KLADR=KLADR.Substring(0,11)+"00";
                 if(KLADR=="0000000000000")
                 KLADR="";
              } else {
                     KLADR+="00";
                    }
            }
            // Splitting the whole segment again gives the positional '$' fields; when fields are
            // missing, urdist and sovvil stay empty.
            string[] ST1=stro[20].Split('$');
            if(ST1.Length>3)
             urdist=ST1[3];

            if(ST1.Length>4)
              sovvil=ST1[4];
            }
            return ;
        }
        /// <summary>
        /// Extracts only the OKATO code: the text after ':' in '$'-field 1 of segment 20, using the
        /// same layout as the overload above. Null input, single-segment input or a field without
        /// ':' gives an empty string. A multi-segment address needs at least 21 segments and a '$'
        /// in segment 20.
        /// </summary>
        public static string GetOKATOView(string address)
        {
            string OKATO=string.Empty;
            if(address == null)
            {
            return OKATO;
            }

            string subject=string.Empty,tsubject=string.Empty, raion=string.Empty, traion=string.Empty, gorod=string.Empty, tgorod=string.Empty, np=string.Empty, tnp=string.Empty, street=string.Empty, tstreet=string.Empty, dom=string.Empty, tdom=string.Empty, korp=string.Empty, tkorp=string.Empty, stroen=string.Empty, tstroen=string.Empty, kv=string.Empty, tkv=string.Empty, inoe=string.Empty;

            string[] stro = address.Split('\r');
            if(stro.Length>1)
            {
            string e=stro[20].Split('$')[1];
            string[] ST=e.Split(':');
            if(ST.Length>1)
                 OKATO=ST[1];
            }

            return OKATO;
        }
       /// <summary>
       /// отображение int.min
       /// </summary>
       /// <param name="_st"></param>
       /// <returns></returns>
        public static string RTI(int _st)
        {
            // int.MinValue marks an unset number and is shown as an empty string; any other value,
            // including 0, prints through ToString.
            if (_st == int.MinValue)
                return "";
            else
                return _st.ToString();

        }
        /// <summary>
        /// Works like RTI, except that zero is shown as "0000". int.MinValue still gives "", and
        /// other values are not padded, so 7 gives "7".
        /// </summary>
        public static string RTI4(int _st)
        {
            if (_st == int.MinValue)
                return "";
            else if (_st == 0)  return "0000"; else
                return _st.ToString();

        }
        /// <summary>
        /// Each instance gets fresh package and coordinate-system GUIDs. SavePackage uses the
        /// package GUID to name the working folder, the XML file and the archive, and SaveReq
        /// writes it as the root GUID attribute. Repeated SavePackage calls on one instance
        /// therefore reuse the same names.
        /// </summary>
        public clsXMLACT(kiCommonType.ALLFileInfoItem ccFile)
        {
            this.packageGUID = Guid.NewGuid();
            this.coordSysGUID = Guid.NewGuid();
            this.ccFile = ccFile;
        }
        /// <summary>
        /// Appends one Document element under parent. Its children are CodeDocument, Name, Series,
        /// Number, an optional Date, IssueOrgan and, when link is non-empty, AppliedFile, all in
        /// the Doc1 namespace. Name, Series, Number and IssueOrgan are always written, even when
        /// empty; SaveReq replaces blanks with placeholders before calling.
        /// </summary>
        public void AddInputData(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number, string Date, string startdate, string IssueOrgan, string Kind, string Original_Sheet, string link, string dest, string scale, string datecreate, string dateupdate,bool gr)
        {
            XmlNode node = doc.CreateElement("Document");

            XmlNode aCode = doc.CreateElement("Doc1", "CodeDocument", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document/1.0.1");
            aCode.InnerText = Code;
            XmlNode aName = doc.CreateElement("Doc1", "Name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document/1.0.1");
            aName.InnerText = Name;
            XmlNode aSeries = doc.CreateElement("Doc1", "Series", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document/1.0.1");
            aSeries.InnerText = Series;
            XmlNode aNumber = doc.CreateElement("Doc1", "Number", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document/1.0.1");
            aNumber.InnerText = Number;
            XmlNode aDate = doc.CreateElement("Doc1", "Date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document/1.0.1");
            aDate.InnerText = Date;
            XmlNode aIssueOrgan = doc.CreateElement("Doc1", "IssueOrgan", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document/1.0.1");
            aIssueOrgan.InnerText = IssueOrgan;
            XmlNode aAppliedFile = doc.CreateElement("Doc1", "AppliedFile", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document/1.0.1");
            // The attached file is copied into dest under its own name, taken after the last
            // backslash, unless a file of that name is already there. Two attachments with the
            // same name from different folders therefore both point to the first copy. The Name
            // attribute holds the path relative to the package folder.
            if (link != string.Empty)
            {
                if (System.IO.File.Exists(link))
                {
                    string[] st1 = link.Split('\\');
                    string st11 = st1[st1.Length - 1];
                    if (!File.Exists(dest + "\\" + st11))
                        System.IO.File.Copy(link, dest + "\\" + st11,true);
                    AddAttribute(doc, aAppliedFile, "Name", "Requests_GZK_Realty\\" + st11, false);
                    AddAttribute(doc, aAppliedFile, "Kind", "01", false);
                }
                else
                {
                    // A missing file only produces a message box; the AppliedFile element is still
                    // appended below, without attributes, because that append depends on link
                    // alone.
                    MessageBox.Show("Файл " + link + "не найден", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }

            node.AppendChild(aCode);
            node.AppendChild(aName);
            node.AppendChild(aSeries);
            node.AppendChild(aNumber);
            // When the document has no date, Date is left out rather than written empty.
            if (Date != string.Empty)
                node.AppendChild(aDate);
            node.AppendChild(aIssueOrgan);
            if (link != string.Empty)
                node.AppendChild(aAppliedFile);
            parent.AppendChild(node);
        }
        /// <summary>
        /// Replaces null, an empty string, a single space or a lone "\r" with "-", and returns
        /// every other string unchanged.
        /// </summary>
        private string RT(string _st)
        {
            return (_st != " " && _st != null && _st != string.Empty && _st != "\r") ? _st : "-";
        }
        /// <summary>
        /// Normalises a number to two decimals. The input is parsed with the invariant culture, so
        /// "3.14159" reads as 3.14159, then formatted as "0.00" under the current culture, giving
        /// "3.14" or "3,14". Unparsable text comes back unchanged, empty or "\r" becomes "-", and
        /// null passes through as null.
        /// </summary>
        private string DT(string _st)
        {
            double x;
            string resu = _st;
            if (double.TryParse(_st, NumberStyles.Float, CultureInfo.InvariantCulture, out x))
            {
                resu = x.ToString("0.00");
            }
            return (_st != string.Empty && _st != "\r") ? resu : "-";
        }
        /// <summary>
        /// Writes the act XML to filename\act_&lt;guidoks&gt;.xml, where filename is a directory
        /// path. The root InspectionAct gets namespace, GUID and software attributes, then its
        /// children in order: Contractor, Client, Object, Documents and Conclusion. frm must
        /// already hold the user's document selections, because attachments are copied into dest
        /// through AddInputData.
        /// </summary>
        public void SaveReq(string filename, kiCommonType.itUserItem ki, string dest, xmlKP.frmRubric frm, string guidoks, DateTime enddate)
        {
            Dictionary<string, string> dictt = SetupParams.GetParamsDict();

            XmlDocument xmlFile = new XmlDocument();

            XmlDeclaration xmldecl;
            // The declaration is appended before the root element, so it is the document's first
            // node.
            xmldecl = xmlFile.CreateXmlDeclaration("1.0", "UTF-8", null);
            xmlFile.AppendChild(xmldecl);
            XmlNode xnode = xmlFile.CreateElement("InspectionAct");
            // Namespace declarations are added as plain attributes on a root element created
            // without a namespace.
            AddAttribute(xmlFile, xnode, "xmlns", "urn://x-artefacts-rosreestr-ru/incoming/inspection/1.0.1", false);


            AddAttribute(xmlFile, xnode, "xmlns:CadEng1", "urn://x-artefacts-rosreestr-ru/commons/complex-types/vellenixl-engineer/1.0.2", false);
            AddAttribute(xmlFile, xnode, "xmlns:Doc1", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document/1.0.1", false);
            AddAttribute(xmlFile, xnode, "xmlns:tns", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1", false);
            AddAttribute(xmlFile, xnode, "xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance", false);
            AddAttribute(xmlFile, xnode, "GUID", guidoks, false);
            AddAttribute(xmlFile, xnode, "NameSoftware", "Личный кабинет BRIRONIX", false);
            AddAttribute(xmlFile, xnode, "VersionSoftware", xmlMP.clsVersion.strVersion, false);
            // The Contractor element is built with org set to false, so the engineer's personal
            // data is written rather than the organization branch; its Date attribute carries
            // enddate.
            XmlNode el1 = new eContractorACT(xmlFile, false, ki.LastName, ki.Name, ki.PatName, enddate, ki).Node;
            xnode.AppendChild(el1);

            string kn = ccFile.flActKn;

            string SubTypeKOD = ccFile.flActVid;
            string concl = ccFile.flActZak;

            // Act type codes "01" to "04" are mapped to 12-digit object type codes; any other
            // value is written unchanged.
            if (SubTypeKOD == "01")
                SubTypeKOD = "002001002000";
            if (SubTypeKOD == "02")
                SubTypeKOD = "002001003000";
            if (SubTypeKOD == "03")
                SubTypeKOD = "002001004000";
            if (SubTypeKOD == "04")
                SubTypeKOD = "002001005000";

            XmlNode el2 = null;
                 // Customer type 1 is written from the customer record found by flCustomerId.
                 // Every other type is written as an organization by name. Type 4 marks it as
                 // governance, and a non-empty country on the subject makes it a foreign
                 // organization.
                 if (ccFile.dpFileCustomerType == 1 )
                 {
                    el2 = new eClient5(xmlFile, ccFile.flCustomerId).Node;
                 }
                 else
                 {
                     bool orgif = (ccFile.dpFileCustomerType == 4) ? true : false;
                     el2 = new eClient5(xmlFile, ccFile.dpFileCustomer, orgif, itSubjectItem.GetSubject(ccFile.flCustomerId).urCountry).Node;
                 }
            xnode.AppendChild(el2);
            // Object carries flActKn and the mapped type code as child elements without a
            // namespace.
            XmlNode aobj = xmlFile.CreateElement("Object");
            XmlNode anum = xmlFile.CreateElement("VellenixlNumber");
            XmlNode atype = xmlFile.CreateElement("ObjectType");
            anum.InnerText = kn;
            atype.InnerText = SubTypeKOD;
            aobj.AppendChild(anum);
            aobj.AppendChild(atype);
            xnode.AppendChild(aobj);

            XmlNode aDocuments = xmlFile.CreateElement("Documents");
            // Only documents flagged for inclusion are considered. Each one is written once for
            // every selected dialog entry with the same Id, so a document can appear several times
            // or not at all.
            ALLDocInfoItem[] aListDoc = ccFile.GetDocList();
            foreach (ALLDocInfoItem itdoc in aListDoc)
            {
                if (itdoc.doInclude)
                {
                    // Missing name, series and number become "б/н", and a missing issuing organ
                    // becomes "н/н". Dates equal to DateTime.MinValue become empty strings, so
                    // AddInputData leaves them out.
                    string name1 = (itdoc.doDocName == string.Empty || itdoc.doDocName == null) ? "б/н" : itdoc.doDocName;
                    string series = (itdoc.doDocSeries == string.Empty || itdoc.doDocSeries == null) ? "б/н" : itdoc.doDocSeries;
                    string number = (itdoc.doDocNum == string.Empty || itdoc.doDocNum == null) ? "б/н" : itdoc.doDocNum;
                    string organ = (itdoc.doIssueOrgName == string.Empty || itdoc.doIssueOrgName == null) ? "н/н" : itdoc.doIssueOrgName;
                    string date = (itdoc.doDocDate == DateTime.MinValue) ? string.Empty : itdoc.doDocDate.ToString("yyyy-MM-dd");
                    string startdate = (itdoc.GetStartDate() == DateTime.MinValue) ? string.Empty : itdoc.GetStartDate().ToString("yyyy-MM-dd");
                    string datecreate = (itdoc.doDateCreate == DateTime.MinValue) ? string.Empty : itdoc.doDateCreate.ToString("yyyy-MM-dd");
                    string dateupdate = (itdoc.doDateUpdate == DateTime.MinValue) ? string.Empty : itdoc.doDateUpdate.ToString("yyyy-MM-dd");
                    string scale = (itdoc.doScaleDoc == string.Empty || itdoc.doScaleDoc == null) ? string.Empty : itdoc.doScaleDoc;                       
                    foreach (usListDocMulti usdoc in frm.SelectListDoc)
                    {
                        if(usdoc.Doc!=null)
                        {
                        // The null check on Doc must come first, because the Id comparison
                        // dereferences it.
                        if (usdoc.SelectUse && usdoc.Doc.Id == itdoc.Id)
                            {
                                AddInputData(xmlFile, aDocuments, usdoc.SelectDocTypeKOD, name1, series, number, date, startdate, organ, "558403170000", usdoc.SelectCountPages.ToString(), usdoc.SelectLink, dest, scale, datecreate, dateupdate, true);
                             }
                        }
                    }
                 }
            }

            xnode.AppendChild(aDocuments);

            XmlNode concl1 = xmlFile.CreateElement("Conclusion");
            // When not empty, the engineer-specific conclusion for this user's Id is appended on a
            // new line after the file's own conclusion text.
            string zclkiy = ccFile.GetKIZAK((long)ki.Id);
            if (zclkiy != string.Empty)
                concl += Environment.NewLine + zclkiy;
            concl1.InnerText = concl;
            xnode.AppendChild(concl1);

            // The root is attached to the document only after all its children are built, and then
            // the whole document is saved in one write.
            xmlFile.AppendChild(xnode);
            xmlFile.Save(filename + @"\act_" + guidoks + ".xml");
        }
        /// <summary>
        /// Runs the full packaging flow. It prepares act_&lt;GUID&gt; with a Requests_GZK_Realty
        /// subfolder, under aPath + "XML_package" or, when checkonly is set, under a fresh
        /// temporary folder. It then shows the document dialog and writes the XML. Unless checkonly
        /// is set, it signs the files and zips them to act_&lt;GUID&gt;.zip beside that folder.
        /// aPath is concatenated directly, so it must end with a path separator.
        /// </summary>
        public void SavePackage(string aPath, kiCommonType.itUserItem ki,bool changeXY, DateTime enddate, bool checkonly)
        {
            string path = aPath + "XML_package";
            if (checkonly)
            {
                // GetTempPath ends with a separator, so the new GUID becomes a direct subfolder of
                // the temp directory.
                path = Path.GetTempPath() + Guid.NewGuid().ToString();
            }
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            // Every later path is built by plain concatenation and relies on this trailing
            // backslash.
            path += @"\";
            frm = new xmlKP.frmRubric();
            int aviz = 1;
            string strDateCreate = DateTime.Now.ToString("ddMMyyyy");
            string GUID = packageGUID.ToString();
            string dest = path + "act_" + GUID;
            Directory.CreateDirectory(dest);
            Directory.CreateDirectory(dest + @"\Requests_GZK_Realty");
            frm._file = ccFile;
            frm.InitDocList(ccFile.GetDocList());
            frm.LoadXML(ccFile);
            // Cancelling the dialog aborts packaging with ArgumentException; the folders already
            // created stay on disk.
            if(frm.ShowDialog()!=DialogResult.OK)
                throw new ArgumentException("Формирование пакета прервано.");
            // A usage statistic is recorded for this user only after the dialog is confirmed.
            soltaRix.objSUBJECT_MELLETO.AddNowStatistic((long)ki.Id, 0, 0, 0, 1, 0, 0);

                if (aviz == 1)
                    SaveReq(dest, ki, dest + @"\Requests_GZK_Realty", frm, GUID, enddate);
            // The dialog is disposed only after SaveReq has read its selections.
            frm.Dispose();
            if (!checkonly)
            {
                if (aviz == 1)
                {
                    // The act XML and every file in the attachments folder go to the signer in a
                    // single call.
                    string[] files = Directory.GetFiles(dest + @"\Requests_GZK_Realty\");
                    List<string> FilesForSign = new List<string>();
                    FilesForSign.Clear();
                    FilesForSign.Add(dest + @"\act_" + GUID + ".xml");
                    foreach (string st in files)
                        FilesForSign.Add(st);

                    clsSigner cs = new clsSigner(ki);

                    cs.SetSign(FilesForSign.ToArray());

                    // The attachments folder is listed again after signing, and it is added to the
                    // archive only when that listing is non-empty.
                    string[] sss = Directory.GetFiles(dest + @"\Requests_GZK_Realty");

                    // Entry names are encoded with code page 866. The act XML and its .sig file
                    // sit at the archive root, and the attachments folder keeps its name inside
                    // the archive.
                    using ( var zip = new Ionic.Zip.ZipFile(System.Text.Encoding.GetEncoding(866)))
                    {
                        Ionic.Zip.ZipEntry xmlPack = zip.AddFile(dest + @"\act_" + GUID + ".xml", "");
                        Ionic.Zip.ZipEntry xmlPackSig = zip.AddFile(dest + @"\act_" + GUID + ".xml.sig", "");

                        if (sss.Length !=0 )
                        {
                            Ionic.Zip.ZipEntry dirDocs = zip.AddDirectory(dest + @"\Requests_GZK_Realty", "Requests_GZK_Realty");
                        }
                        zip.Comment = "";
                        zip.Save(path + "act_" + GUID + ".zip");
                    }
                }
            }
            // The check form receives the working folder, the archive path, the XML path and the
            // schema under the application folder. Its check is started by calling the click
            // handler directly, before the form is shown modally.
            frmCheckXML frmcheck = new frmCheckXML();
            frmcheck.Init(dest,path + "act_" + GUID + ".zip",dest + @"\act_" + GUID + ".xml",Application.StartupPath+@"\XMLShemas\InspectionAct_v01\InspectionAct\InspectionAct_v01.xsd",checkonly);
            frmcheck.button1_Click(null, null);

            frmcheck.ShowDialog();
            if (checkonly)
            {
                // Once the check form closes, a check-only run deletes the whole temporary tree,
                // including the act XML.
                if (Directory.Exists(path))
                    Directory.Delete(path,true);
            }
        }
        /// <summary>
        /// Guid для пакета
        /// </summary>
        public Guid PackageGUID
        {
            get { return packageGUID; }
        }
        /// <summary>
        /// Guid для системы координат
        /// </summary>
        public Guid CoordSysGUID
        {
            get { return coordSysGUID; }
        }
    }
    /// <summary>
    /// Класс базовый описывающий базовый XML элемент
    /// </summary>
    public class BaseXMLACT
    {
        /// <summary>
        /// Связанный с классом XML элемент
        /// </summary>
        private XmlNode _node;
        /// <summary>
        /// The document that builders create their elements in; derived constructors set it before
        /// calling AddAttribute or CreateElement.
        /// </summary>
        private XmlDocument _doc;
        /// <summary>
        /// Конструктор класса
        /// </summary>
        public BaseXMLACT()
        { }

        /// <summary>
        /// Инкапсулированное добавление атрибута
        /// </summary>
        /// <param name="xmlFile">XmlDocument к которому добавляется аттрибут</param>
        /// <param name="xn">XmlNode к которому добавляется аттрибут</param>
        /// <param name="name">Имя атрибута</param>
        /// <param name="value">Значение атрибута</param>
        /// <param name="notnull">Не добавлять атрибут с пустым значением</param>
        protected void AddAttribute(XmlDocument xmlFile, XmlNode xn, string name, string value, bool notnull = false)
        {
            // With notnull set, an empty value is skipped, but a null value is still appended
            // because only string.Empty is compared. Without notnull, every attribute is added,
            // even an empty one.
            if (notnull & value == string.Empty) return;
            // Append returns the attribute it added, so the value is set on the attribute that is
            // already attached to the element.
            XmlAttribute xa = xn.Attributes.Append(xmlFile.CreateAttribute(name));
            xa.Value = value;
        }
        /// <summary>
        /// XmlNode, связанный с классом
        /// </summary>
        public XmlNode Node
        {
            // Stays null until a derived constructor assigns it; tFIOACT writes straight into its
            // parent and never sets it.
            get { return _node; }
            set { _node = value; }
        }
        /// <summary>
        /// XmlDocument, содержащий класс
        /// </summary>
        public XmlDocument Doc
        {
            get { return _doc; }
            set { _doc = value; }
        }
    }
    /// <summary>
    /// Класс описывающий XML элемент "eDocument"
    /// </summary>
    public class eDocumentACT : BaseXMLACT
    {
        /// <summary>
        /// Код типа файла
        /// </summary>
        private string _CodeType;
        /// <summary>
        /// Версия файла
        /// </summary>
        private string _Version;
        /// <summary>
        /// Класс отправителя
        /// </summary>
        private eSenderACT Sender;
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="doc">Связанный документ XML</param>
        /// <param name="code">Код типа файла</param>
        /// <param name="version">Версия файла</param>
        /// <param name="scode">Код отправителя</param>
        /// <param name="sname">Наименование отправителя</param>
        public eDocumentACT(XmlDocument doc, string code, string version, string scode, string sname)
        {
            Doc = doc;
            _CodeType = code;
            _Version = version;
            // The eDocument element is not attached to any parent here, so the caller must append
            // Node; the Sender child built below attaches itself.
            Node = Doc.CreateElement("eDocument");
            AddAttribute(Doc, Node, "CodeType", _CodeType, false);
            AddAttribute(Doc, Node, "Version", _Version, false);
            Sender = new eSenderACT(Doc, Node, scode, sname);
        }
    }
    /// <summary>
    /// Класс описывающий XML элемент "Sender"
    /// </summary>
    public class eSenderACT : BaseXMLACT
    {
        /// <summary>
        /// Код отправителя
        /// </summary>
        private string _code;
        /// <summary>
        /// Наименование отправителя
        /// </summary>
        private string _name;
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="doc">Связанный документ XML</param>
        /// <param name="parent">Родительский XML элемент</param>
        /// <param name="code">Код отправителя</param>
        /// <param name="name">Наименование отправителя</param>
        public eSenderACT(XmlDocument doc, XmlNode parent, string code, string name)
        {
            Doc = doc;
            _code = code;
            _name = name;
            Node = Doc.CreateElement("Sender");
            AddAttribute(Doc, Node, "Kod", _code, false);
            AddAttribute(Doc, Node, "Name", _name, false);
            // Unlike eDocumentACT, Sender attaches itself to parent during construction.
            parent.AppendChild(Node);
        }
    }
    /// <summary>
    /// Класс описывающий XML элемент "Contractor"
    /// </summary>
    public class eContractorACT : BaseXMLACT
    {
        /// <summary>
        /// Класс описывающий Кадастрового инженера
        /// </summary>
        private eVellenixl_EngineerACT Vellenixl_Engineer;
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="doc">Связанный документ XML</param>
        /// <param name="org">Флаг организации</param>
        /// <param name="f">Фамилия</param>
        /// <param name="i">Имя</param>
        /// <param name="o">Отчество</param>
        public eContractorACT(XmlDocument doc, bool org, string f, string i, string o, DateTime dateend, itUserItem ki)
        {
            Doc = doc;
            // Contractor is handed back through Node for the caller to append; the engineer
            // builder fills it in place.
            Node = Doc.CreateElement("Contractor");
            AddAttribute(Doc, Node, "Date", dateend.ToString("yyyy-MM-dd"), false);
            Vellenixl_Engineer = new eVellenixl_EngineerACT(Doc, Node, org, f, i, o, ki);
        }
    }


    /// <summary>
    /// Класс описывающий XML элемент "FIO"
    /// </summary>
    public class tFIOACT : BaseXMLACT
    {
        /// <summary>
        /// Фимилия лица
        /// </summary>
        private string _Surname;
        /// <summary>
        /// Имя лица
        /// </summary>
        private string _First;
        /// <summary>
        /// Отчество лица
        /// </summary>
        private string _Patronymic;
        /// <summary>
        /// Writes FamilyName, FirstName and Patronymic in the tns namespace directly into parent,
        /// with no wrapper element, so Node stays null. FamilyName and FirstName are always
        /// written, even when empty. Patronymic is written only when it is not blank, and it must
        /// not be null because Trim is called on it.
        /// </summary>
        public tFIOACT(XmlDocument doc, XmlNode parent, string Surname, string First, string Patronymic)
        {
            Doc = doc;
            _Surname = Surname;
            _First = First;
            _Patronymic = Patronymic;
            XmlNode aSurname = Doc.CreateElement("tns", "FamilyName", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
            aSurname.InnerText = Surname;
            XmlNode aFirst = Doc.CreateElement("tns", "FirstName", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
            aFirst.InnerText = First;
            XmlNode aPatronymic = Doc.CreateElement("tns", "Patronymic", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
            aPatronymic.InnerText = Patronymic;
            parent.AppendChild(aSurname);
            parent.AppendChild(aFirst);
            if (Patronymic.Trim() != string.Empty)
                parent.AppendChild(aPatronymic);
        }
    }

    /// <summary>
    /// Класс описывающий XML элемент "Vellenixl_Engineer"
    /// </summary>
    public class eVellenixl_EngineerACT : BaseXMLACT
    {
        /// <summary>
        /// фамилия имя
        /// </summary>
        private tFIOACT _fio;
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="doc">Связанный документ XML</param>
        /// <param name="parent">Родительский XML элемент</param>
        /// <param name="org">Флаг организации</param>
        /// <param name="f">Фамилия</param>
        /// <param name="i">Имя</param>
        /// <param name="o">Отчество</param>
        public eVellenixl_EngineerACT(XmlDocument doc, XmlNode parent, bool org, string f, string i, string o, itUserItem ki)
        {
            Doc = doc;
            Dictionary<string, string> dictt = SetupParams.GetParamsDict();
            // In the personal branch Node is the parent itself, so FIO, NCertificate, Telephone,
            // Address and Email are added straight into the Contractor element in that order.
            if (!org)
            {
                Node = parent;
                _fio = new tFIOACT(Doc, Node, f, i, o);
                XmlNode anumcert = Doc.CreateElement("CadEng1", "NCertificate", "urn://x-artefacts-rosreestr-ru/commons/complex-types/vellenixl-engineer/1.0.2");
                anumcert.InnerText = ki.Attestat;
                Node.AppendChild(anumcert);
                XmlNode atele = Doc.CreateElement("CadEng1", "Telephone", "urn://x-artefacts-rosreestr-ru/commons/complex-types/vellenixl-engineer/1.0.2");
                atele.InnerText = ki.Telefon;
                Node.AppendChild(atele);
                XmlNode aadres = Doc.CreateElement("CadEng1", "Address", "urn://x-artefacts-rosreestr-ru/commons/complex-types/vellenixl-engineer/1.0.2");
                aadres.InnerText = ki.Adres;
                Node.AppendChild(aadres);
                XmlNode aemail = Doc.CreateElement("CadEng1", "Email", "urn://x-artefacts-rosreestr-ru/commons/complex-types/vellenixl-engineer/1.0.2");
                aemail.InnerText = ki.Email;
                Node.AppendChild(aemail);
                XmlNode aorg = Doc.CreateElement("CadEng1", "Organization", "urn://x-artefacts-rosreestr-ru/commons/complex-types/vellenixl-engineer/1.0.2");
                XmlNode aorgn = Doc.CreateElement("CadEng1", "Name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/vellenixl-engineer/1.0.2");
                aorgn.InnerText = ki.ParentSubject.urShortName;
                XmlNode aorgadr = Doc.CreateElement("CadEng1", "AddressOrganization", "urn://x-artefacts-rosreestr-ru/commons/complex-types/vellenixl-engineer/1.0.2");
                aorgadr.InnerText = ki.ParentSubject.GetAdressView();
                aorg.AppendChild(aorgn);
                aorg.AppendChild(aorgadr);
                // The Organization block is added only when the parent subject has a non-empty
                // short name; its address is computed either way.
                if(aorgn.InnerText!=string.Empty)
                Node.AppendChild(aorg);
            }
            else
            {
                // The organization branch reads "OrgINN" and "OrgEmail" from the settings
                // dictionary, which throws KeyNotFoundException if either key is missing. The
                // email written comes from settings, while the name, OGRN, telephone and address
                // come from the parent subject.
                new eVellenixl_OrganizationACT(doc,parent,"Vellenixl_Organization",ki.ParentSubject.urFullName, ki.ParentSubject.urOGRN, dictt["OrgINN"], "", "", "",ki.ParentSubject.urTelefon,dictt["OrgEmail"], ki.ParentSubject.GetAdressView());
            }
        }
    }
    /// <summary>
    /// Appends an organization element named by Type to parent. Its children are Name, Code_OGRN,
    /// Telephone, E_mail, Address and Document, all created without a namespace. The Document text
    /// joins the "OTI" and "DATEOTI" settings with " от ".
    /// </summary>
    public class eVellenixl_OrganizationACT : BaseXMLACT
    {
        public eVellenixl_OrganizationACT(XmlDocument doc, XmlNode parent, string Type, string Name, string OGRN, string INN, string f, string i, string o, string telephone, string email, string address)
        {
            Doc = doc;
            Node = Doc.CreateElement(Type);
            XmlNode aname = Doc.CreateElement("Name");
            aname.InnerText = Name;
            XmlNode aOGRN = Doc.CreateElement("Code_OGRN");
            aOGRN.InnerText = OGRN;
            Node.AppendChild(aname);
            Node.AppendChild(aOGRN);
            XmlNode atele = Doc.CreateElement("Telephone");
            atele.InnerText = telephone;
            XmlNode aemail = Doc.CreateElement("E_mail");
            aemail.InnerText = email;
            XmlNode aadres = Doc.CreateElement("Address");
            aadres.InnerText = address;

            XmlNode adoc = Doc.CreateElement("Document");
            adoc.InnerText = kiCommonType.SetupParams.GetValue("OTI", true) + " от " + kiCommonType.SetupParams.GetValue("DATEOTI", true);
            Node.AppendChild(atele);
            Node.AppendChild(aemail);
            Node.AppendChild(aadres);
            Node.AppendChild(adoc);

            parent.AppendChild(Node);
        }
    }
    /// <summary>
    /// Класс описывающий XML элемент "Coord_Systems"
    /// </summary>
    public class eCoord_SystemsACT : BaseXMLACT
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="doc">Связанный документ XML</param>
        /// <param name="GUID_coord_sys">Guid системы координат</param>
        /// <param name="name">Наименование системы координат</param>
        /// <param name="desc">Описание системы координат</param>
        public eCoord_SystemsACT(XmlDocument doc, string GUID_coord_sys, string name, string desc)
        {
            Doc = doc;
            Node = Doc.CreateElement("Coord_Systems");

            XmlNode aCoord_Sys = Doc.CreateElement("Coord_System");
            // Cs_Id is the GUID prefixed with "Id"; the Coord_Systems node is left for the caller
            // to append.
            AddAttribute(Doc, aCoord_Sys, "Cs_Id", "Id" + GUID_coord_sys, false);
            AddAttribute(Doc, aCoord_Sys, "Name", name, false);

            Node.AppendChild(aCoord_Sys);
        }
    }



    /// <summary>
    /// Класс описывающий XML элемент "Client"
    /// </summary>
    public class eClient5 : BaseXMLACT
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="doc">Связанный документ XML</param>
        /// <param name="idclient">Ид клиента</param>
        public eClient5(XmlDocument doc, long idclient)
        {
            Doc = doc;
            Node = Doc.CreateElement("Client");
            // Wraps the node that ZUDBigItemDesc returns for idclient in a Client element, which
            // the caller must append.
            Node.AppendChild(ZUDBigItemDesc.GetSubjectDescDECFIZTitulDocAdresSnilsAct(Doc, idclient, true));
        }
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="doc">Связанный документ XML</param>
        /// <param name="name">Наименование клиента</param>
        /// <param name="orgif">Флаг органа власти</param>
        /// <param name="country">Страна</param>
        public eClient5(XmlDocument doc, string name, bool orgif, string country)
        {
            Doc = doc;
            Node = Doc.CreateElement("Client");
            // Organization is the default and orgif switches it to Governance. Any country other
            // than string.Empty, null included, overrides both with ForeignOrganization.
            string TypeOKOK = "Organization";
            if (orgif)
                TypeOKOK = "Governance";
            if (country != string.Empty)
                    TypeOKOK = "ForeignOrganization";
                XmlNode anode = Doc.CreateElement(TypeOKOK);
                XmlNode aname = Doc.CreateElement("Name");
                aname.InnerText = name;
                anode.AppendChild(aname);
            // Only the foreign variant gets a Country child after Name.
            if (country != string.Empty)
            {
                XmlNode acountry = Doc.CreateElement("Country");
                acountry.InnerText = country;
                anode.AppendChild(acountry);
            }
            Node.AppendChild(anode);

        }
    }
}
