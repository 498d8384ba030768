/*
 * Turns one land-parcel object into a NewParcel XML element and adds its attached document files
 * to an output folder. The constructor fills the inherited Node section by section in a fixed
 * order. It reads the object's own fields, calls several static lookups keyed by obj.Id, builds
 * the address through refKLADR, and passes contour geometry to the eNewSubParcel6, eContours6 and
 * eEntity_Spatial6 classes. Document references are matched against the selections in
 * frmRub.SelectListDoc and passed to AddDocument. AddInputData writes a Document element and
 * copies its file into dest. GetMethodZU maps an operation to a method code.
 */
using System;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using System.IO;

using System.Xml.XPath;

using kiCommonType;
using ellaLix;

namespace xmlMP9Old
{
    /// <summary>
    /// The constructor sets the inherited Doc and Node. Node is created from Doc, but the
    /// constructor never appends Node to the document or to any parent.
    /// </summary>
    public class eNewParcel6 : BaseXML9
    {
        /// <summary>
        /// Builds one Document element under parent. When link names an existing file, it also
        /// copies that file, and its .sig file when one exists, into dest, and records the copied
        /// name in AppliedFilePDF. Of the date and descriptive arguments, only Date is written.
        /// </summary>
        public void AddInputData(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number, string Date, string startdate,
            string IssueOrgan, string Kind, string Original_Sheet, string link, string dest, string scale, string datecreate, string dateupdate, long docid, ALLDocInfoItem docum)
        {
            // CodeDocument, Name, Series, Number and IssueOrgan are appended later even when their
            // text is empty. AddSmegData differs here, because it drops empty ones.
            XmlNode AppendDoc = doc.CreateElement("Document");
            XmlNode AppendCodeDoc= doc.CreateElement("CodeDocument");
            AppendCodeDoc.InnerText = Code;            
            XmlNode AppendDocName = doc.CreateElement("Name");
            AppendDocName.InnerText = Name;
            XmlNode AppendSeriese = doc.CreateElement("Series");
            AppendSeriese.InnerText = Series;
            XmlNode AppendNumber = doc.CreateElement("Number");
            AppendNumber.InnerText = Number;
            XmlNode AppendDate = doc.CreateElement("Date");
            AppendDate.InnerText = Date;
            XmlNode AppendIssOrgan = doc.CreateElement("IssueOrgan");
            AppendIssOrgan.InnerText = IssueOrgan;
            XmlNode AppendDocFile = doc.CreateElement("AppliedFilePDF");
            // An empty link means no AppliedFilePDF element and no file copy at all.
            if (link != string.Empty)
            {
                // If link is non-empty but the file does not exist, only a message box is shown.
                // The AppliedFilePDF element, now with no attributes, is still appended later,
                // because that step tests only whether link is empty.
                if (File.Exists(link))
                {
                    // The file name is the text after the last backslash, and the extension is the
                    // text after its last dot. For example, link "C:\\a\\plan.scan.pdf" with docid
                    // 42 gives "pfile42.pdf". A name with no dot, such as "scan", gives
                    // "pfile42.scan".
                    string[] linkParts = link.Split('\\');
                    string[] extParts = linkParts[linkParts.Length - 1].Split('.');
                    string fileName = "pfile" + docid.ToString() + "." + extParts[extParts.Length - 1];
                    // With doECP set, the generated pfile name is used and no .sig is copied.
                    // Without it, the original file name is kept and a matching .sig is carried
                    // along.
                    if (!docum.doECP)
                    {
                        fileName = linkParts[linkParts.Length - 1];
                        // Both files are read whole into memory and compared byte by byte. If dest
                        // already holds an identical plan.pdf, the name stays "plan.pdf" and the
                        // copy below is skipped. If that file differs, docid 42 makes the name
                        // "42_plan.pdf".
                        if (File.Exists(dest + "\\" + fileName) && !File.ReadAllBytes(dest + "\\" + fileName).SequenceEqual(File.ReadAllBytes(link))) fileName = docid.ToString() + "_" + fileName;
                        if (File.Exists(link + ".sig"))
                        {
                            // Existing files in dest are not overwritten, even though File.Copy is
                            // called with overwrite set to true. A second document with other
                            // content under the same name was given the docid prefix above.
                            if (!File.Exists(dest + "\\" + fileName + ".sig")) File.Copy(link + ".sig", dest + "\\" + fileName + ".sig", true);
                        }
                    }
                    // The copy happens only when the target name is free. The Name attribute below
                    // is set whether or not a copy took place, so it can point at a file that was
                    // already in dest.
                    if (!File.Exists(dest + "\\" + fileName)) File.Copy(link, dest + "\\" + fileName, true);
                    AddAttribute(doc, AppendDocFile, "Kind", "01", false);
                    // The recorded path is the fixed folder "Requests_GZK_Realty\\" followed by
                    // the chosen fileName. It is not the path under dest.
                    AddAttribute(doc, AppendDocFile, "Name", "Requests_GZK_Realty\\" + fileName, false);
                }
                else
                {
                    // No exception is thrown, so building the XML goes on after the user closes
                    // the box.
                    MessageBox.Show("Файл " + link + " не найден", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // The order of the children is fixed: CodeDocument, Name, Series, Number, then Date if
            // present, IssueOrgan, and AppliedFilePDF last.
            AppendDoc.AppendChild(AppendCodeDoc);
            AppendDoc.AppendChild(AppendDocName);
            AppendDoc.AppendChild(AppendSeriese);
            AppendDoc.AppendChild(AppendNumber);
            if (Date != string.Empty) AppendDoc.AppendChild(AppendDate);
            AppendDoc.AppendChild(AppendIssOrgan);
            if (link != string.Empty) AppendDoc.AppendChild(AppendDocFile);
            parent.AppendChild(AppendDoc);
        }

        /// <summary>
        /// Builds a Document element like AddInputData, but without any file handling. CodeDocument
        /// and Number are always written. Name, Series, Date and IssueOrgan are left out when their
        /// text is empty.
        /// </summary>
        public void AddSmegData(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number, string Date,
            string IssueOrgan, long docid, ALLDocInfoItem docum)
        {
            XmlNode AppendDoc = doc.CreateElement("Document");
            XmlNode AppendCodeDoc = doc.CreateElement("CodeDocument");
            AppendCodeDoc.InnerText = Code;
            XmlNode AppendDocName = doc.CreateElement("Name");
            AppendDocName.InnerText = Name;
            XmlNode AppendSeriese = doc.CreateElement("Series");
            AppendSeriese.InnerText = Series;
            XmlNode AppendNumber = doc.CreateElement("Number");
            AppendNumber.InnerText = Number;
            XmlNode AppendDate = doc.CreateElement("Date");
            AppendDate.InnerText = Date;
            XmlNode AppendIssOrgan = doc.CreateElement("IssueOrgan");
            AppendIssOrgan.InnerText = IssueOrgan;           
            AppendDoc.AppendChild(AppendCodeDoc);
            if (Name != string.Empty) AppendDoc.AppendChild(AppendDocName);
            if (Series != string.Empty) AppendDoc.AppendChild(AppendSeriese);
            AppendDoc.AppendChild(AppendNumber);
            if (Date != string.Empty) AppendDoc.AppendChild(AppendDate);
            if (IssueOrgan != string.Empty) AppendDoc.AppendChild(AppendIssOrgan);
            parent.AppendChild(AppendDoc);
        }

        /// <summary>
        /// The checks run in order, and the first match wins. targetcode "60" gives "7" whatever
        /// the operation. For Перераспределение, the border flag chooses "3" and its absence "2".
        /// Any operation not listed also gives "2". For example, Раздел with targetcode "01" gives
        /// "4".
        /// </summary>
        public static string GetMethodZU(ALLZUOperation operation, Boolean _prIsxChangeBorder, string targetcode)
        {
            if (targetcode == "60") return "7";

            else if (operation == ALLZUOperation.из_одного)
                return "1";
            else if (operation == ALLZUOperation.Перераспределение && _prIsxChangeBorder == true)
                return "3";
            else if (operation == ALLZUOperation.Перераспределение)
                return "2";
            else if (operation == ALLZUOperation.Раздел)
                return "4";
            else if (operation == ALLZUOperation.ОбъединеноЧастично)
                return "5";
            else if (operation == ALLZUOperation.Объединение)
                return "6";
            else return  "2";
        }

        /// <summary>
        /// Works in this order: vellenixl block, previous numbers, redistribution sources,
        /// providing-pass numbers, earlier realty objects, area, address, category, forest data,
        /// permitted use, sub-parcels, geometry, min and max area, surveying project, zones, then
        /// the two notes. The order of the children in NewParcel follows this order.
        /// </summary>
        public eNewParcel6(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, bool _prIsxChangeBorder, int xml3, xmlMP.frmRubric frmRub, string dest, ref string usecode)
        {
            eCadNumPlot6 ecn = eCadNumPlot6.Parse(obj.zuVellenixlNumber);
            Doc = doc;
            // The parcel's own number becomes the Definition attribute of NewParcel.
            Node = Doc.CreateElement("NewParcel");
            AddAttribute(Doc, Node, "Definition", obj.zuVellenixlNumber, false);
            // The territory code defaults to "98" and is taken from the first two characters of
            // the vellenixl block when the block has at least two characters.
            string codeterr = "98";
            //кадастровый номер
            XmlNode AppendInnerVellenixlNumbers = Doc.CreateElement("VellenixlBlock");
            AppendInnerVellenixlNumbers.InnerText = obj.zuVellenixlBlock;
            if (AppendInnerVellenixlNumbers.InnerText.Length > 1)
                codeterr = AppendInnerVellenixlNumbers.InnerText.Substring(0, 2);
            Node.AppendChild(AppendInnerVellenixlNumbers);

           
            // Previous numbers are fetched for the object under file type I. Each one is checked
            // separately, so only some of them may be written.
            AllPrevVellenixlNumber[] prevcad = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.I);
            if (prevcad.Length > 0)
            {
                XmlNode prevpacel = Doc.CreateElement("PrevVellenixlNumbers");
                bool pp = false;
                foreach (AllPrevVellenixlNumber pcad in prevcad)
                {
                    // The VellenixlNumber is kept only when stripping every digit leaves exactly
                    // three colons. A full number of four digit groups such as "12:34:0101001:56"
                    // passes. A block number with two colons, or anything holding letters, spaces
                    // or other symbols, is skipped.
                    if (pcad.VellenixlNumber.Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "") == ":::")
                    {
                        pp = true;
                        AddNode(Doc, prevpacel, "VellenixlNumber", pcad.VellenixlNumber, true);
                    }
                }
                // PrevVellenixlNumbers is attached only if at least one number passed the
                // digit-and-colon check. Otherwise an empty element would be written.
                if (pp) Node.AppendChild(prevpacel);
            }
            
            // Each reallocation record becomes one PrevWithRedistribute element, holding its
            // number, its area and the parts taken from it.
            ALLReallocation[] realloc = ALLReallocation.GetList(obj);
            if (realloc.Length > 0)
            {
                XmlNode rPacel = Doc.CreateElement("PrevWithRedistributed");
                // addreal turns true on the first pass of the loop. The wrapper is therefore
                // attached whenever the list is not empty, even if no parts were written.
                bool addreal = false;
                foreach (ALLReallocation real in realloc)
                {
                    addreal = true;
                    XmlNode rPrevPacel = Doc.CreateElement("PrevWithRedistribute");
                    // A Number with more than three colon-separated groups is written as a parcel
                    // VellenixlNumber, and anything shorter as a VellenixlBlock. So
                    // "12:34:0101001:56" (four groups) is a parcel, while "12:34:0101001" (three
                    // groups) is a block.
                    if (real.Number.Split(':').Length > 3)
                    {
                        XmlNode rCVellenixlNumber = Doc.CreateElement("VellenixlNumber");
                        rCVellenixlNumber.InnerText = real.Number;
                        rPrevPacel.AppendChild(rCVellenixlNumber);
                    }
                    else
                    {
                        XmlNode rCVellenixlNumber = Doc.CreateElement("VellenixlBlock");
                        rCVellenixlNumber.InnerText = real.Number;
                        rPrevPacel.AppendChild(rCVellenixlNumber);
                    }

                    XmlNode rAreaRstr = Doc.CreateElement("Area");
                    XmlNode rAreaRstrV = Doc.CreateElement("Area");
                    // The source area is written with two decimals. For example, 1234.5 becomes
                    // "1234.50".
                    rAreaRstrV.InnerText = real.SQ.ToString("0.00");
                    XmlNode rUnitRstr = Doc.CreateElement("Unit");
                    // Every area unit written in this file is the same fixed code, "055".
                    rUnitRstr.InnerText = "055";
                    rAreaRstr.AppendChild(rAreaRstrV);
                    rAreaRstr.AppendChild(rUnitRstr);
                    rPrevPacel.AppendChild(rAreaRstr);
                    // Parts holds entries separated by '|', each in the form definition$area. For
                    // example, "ЗУ1$500|ЗУ2$300" gives two IncludedPart elements. Empty entries,
                    // such as one after a trailing '|', are skipped. An entry with no '$' is
                    // skipped as well.
                    string[] part = real.Parts.Split('|');
                    foreach (string prt in part)
                    {
                        if (prt != string.Empty)
                        {
                            string[] prt1 = prt.Split('$');
                            string nprt = prt1[0];
                            string sprt = string.Empty;
                            if (prt1.Length > 1)
                            {
                                // Only the second '$' segment is used as the area, copied verbatim
                                // with no number check. Any later segments are ignored.
                                sprt = prt1[1];
                                XmlNode rIncludedPart = Doc.CreateElement("IncludedPart");
                                XmlNode rIDefinition = Doc.CreateElement("Definition");
                                rIDefinition.InnerText = nprt;
                                rIncludedPart.AppendChild(rIDefinition);
                                XmlNode rAreaIPart = Doc.CreateElement("Area");
                                XmlNode rAreaIP = Doc.CreateElement("Area");
                                rAreaIP.InnerText = sprt;
                                XmlNode rUnitIP = Doc.CreateElement("Unit");
                                rUnitIP.InnerText = "055";
                                rAreaIPart.AppendChild(rAreaIP);
                                rAreaIPart.AppendChild(rUnitIP);
                                rIncludedPart.AppendChild(rAreaIPart);
                                rPrevPacel.AppendChild(rIncludedPart);
                            }
                        }
                    }
                    rPacel.AppendChild(rPrevPacel);
                }
                if (addreal) Node.AppendChild(rPacel);
            }
            
            //вновь образованные
            XmlNode AppendProvidingPassVellenixlNumbers = Doc.CreateElement("ProvidingPassVellenixlNumbers");
            // This flag records whether any number type or resolved document added content. The
            // wrapper is attached only when it is set.
            bool AppendProvidingPass = false;
            // Each number type becomes its own child element: EGRUKN as VellenixlNumber,
            // Definition as Definition, and Other as Other. int.MinValue is passed in the
            // parameter after obj.Id.
            AllProvidingPassVellenixlNumber[] pass = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType.EGRUKN);
            if (pass.Length > 0)
            {
                AppendProvidingPass = true;
                foreach (AllProvidingPassVellenixlNumber itm in pass)
                {
                    AddNode(Doc, AppendProvidingPassVellenixlNumbers, "VellenixlNumber", itm.Number, true);
                }
            }
            // The same lookup is repeated for the Definition type. Its results go under the same
            // wrapper, after the VellenixlNumber entries.
            pass = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType.Definition);
            if (pass.Length > 0)
            {
                AppendProvidingPass = true;
                foreach (AllProvidingPassVellenixlNumber itm in pass)
                {
                    AddNode(Doc, AppendProvidingPassVellenixlNumbers, "Definition", itm.Number, true);
                }
            }
            pass = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType.Other);
            if (pass.Length > 0)
            {
                AppendProvidingPass = true;
                foreach (AllProvidingPassVellenixlNumber itm in pass)
                {
                    AddNode(Doc, AppendProvidingPassVellenixlNumbers, "Other", itm.Number, true);
                }
            }
            // Documents entries hold document ids, not numbers. Each id is resolved in
            // obj.FileParent, and ids that resolve to null are skipped.
            pass = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType.Documents);
            if (pass.Length > 0)
            {
                XmlNode ppdocs = Doc.CreateElement("Documents");
                bool pppdocs = false;
                foreach (AllProvidingPassVellenixlNumber itm in pass)
                {
                    ALLDocInfoItem doc1 = ALLDocInfoItem.GetDoc(obj.FileParent, itm.Id_Doc);
                    if (doc1 != null)
                    {
                        pppdocs = true;
                        AppendProvidingPass = true;
                        string doNameDoc = doc1.doDocName;
                        // Empty or null name, series and number are replaced by the placeholder
                        // "б/н". An empty or null issuing organ is replaced by "н/н". This keeps
                        // those fields from being written empty.
                        if (doNameDoc == string.Empty || doNameDoc == null) doNameDoc = "б/н";
                        string doSeriesDoc = doc1.doDocSeries;
                        if (doSeriesDoc == string.Empty || doSeriesDoc == null) doSeriesDoc = "б/н";
                        string doNumDoc = doc1.doDocNum;
                        if (doNumDoc == string.Empty || doNumDoc == null) doNumDoc = "б/н";
                        string doIssueOrgNameDoc = doc1.doIssueOrgName;
                        if (doIssueOrgNameDoc == string.Empty || doIssueOrgNameDoc == null) doIssueOrgNameDoc = "н/н";
                        string doDocDate = string.Empty;
                        // DateTime.MinValue stands for "no date" and leaves the string empty. Any
                        // other date is written as yyyy-MM-dd.
                        if (doc1.doDocDate != DateTime.MinValue) doDocDate = doc1.doDocDate.ToString("yyyy-MM-dd");
                        string dostartDate = string.Empty;
                        if (doc1.GetStartDate() != DateTime.MinValue) dostartDate = doc1.GetStartDate().ToString("yyyy-MM-dd");
                        string doDateCreate = string.Empty;
                        if (doc1.doDateCreate != DateTime.MinValue) doDateCreate = doc1.doDateCreate.ToString("yyyy-MM-dd");
                        string doDateUpdate = string.Empty;
                        if (doc1.doDateUpdate != DateTime.MinValue) doDateUpdate = doc1.doDateUpdate.ToString("yyyy-MM-dd");
                        string doScaleDoc = doc1.doScaleDoc;
                        if (doScaleDoc == string.Empty || doScaleDoc == null) doScaleDoc = string.Empty;
                        // A document is written only when a selection row has SelectUse set and
                        // its Doc.Id equals the resolved document's Id. If two rows match, it is
                        // written twice. Every match passes the same fixed code "558403170000",
                        // together with the row's page count, link and dest.
                        foreach (usListDocMulti itm1 in frmRub.SelectListDoc)
                        {
                            if (itm1.Doc != null)
                            {
                                if (itm1.SelectUse == true & itm1.Doc.Id == doc1.Id)
                                {
                                    AddDocument(doc, ppdocs, "Document", itm1.SelectItem.Code, doNameDoc, doSeriesDoc, doNumDoc, doDocDate, dostartDate,
                                         doIssueOrgNameDoc, "558403170000", itm1.SelectCountPages.ToString(), itm1.SelectLink, dest, doScaleDoc,
                                        doDateCreate, doDateUpdate, itm1.Doc.Id, itm1.Doc);
                                }
                            }
                        }
                    }
                }
                // pppdocs turns true as soon as a document resolves, whether or not a selection
                // matched it. In that case Documents can be attached with no children.
                if (pppdocs) AppendProvidingPassVellenixlNumbers.AppendChild(ppdocs);
            }
            if (AppendProvidingPass) Node.AppendChild(AppendProvidingPassVellenixlNumbers);

        

            //ранее учтенный
            XmlNode dbObjectsRealty = Doc.CreateElement("ObjectsRealty");
            bool ra1 = false;
            bool ra2 = false;

            //в новом XML - несколько помещений выделяются в отдельные ранее учтенные
            AllInnerVellenixlNumber[] inner = AllInnerVellenixlNumber.GetInnerVellenixlNumber(obj.Id, ALLICFileType.I);
            int innerCount = inner.Length;
            if (innerCount > 0)
            {
                    // Every inner vellenixl number gets its own ObjectRealty, while all old
                    // numbers below share a single ObjectRealty.
                    foreach (AllInnerVellenixlNumber itm in inner)
                    {
                        ra1 = true;
                        XmlNode ObjectRealty = Doc.CreateElement("ObjectRealty");

                        //Кадастровые номера объекта недвижимости, из которых выделяется образуемый земельный участок
                        XmlNode InnerVellenixlNumbers = Doc.CreateElement("InnerVellenixlNumbers");
                        XmlNode VellenixlNumber = Doc.CreateElement("VellenixlNumber");
                        VellenixlNumber.InnerText = itm.VellenixlNumber;
                        InnerVellenixlNumbers.AppendChild(VellenixlNumber);
                        ObjectRealty.AppendChild(InnerVellenixlNumbers);
                        dbObjectsRealty.AppendChild(ObjectRealty);
                    }
            }
            //ранее учтенный старый типа.Номер
            AllOldNumber[] oldnum = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.Old);
            if (oldnum.Length > 0)
             {
                 XmlNode ObjectRealty = Doc.CreateElement("ObjectRealty");
                 XmlNode OldNumbers = Doc.CreateElement("OldNumbers");
                 foreach (AllOldNumber itm in oldnum)
                 {
                     ra2 = true;
                     XmlNode OldNumber = Doc.CreateElement("OldNumber");
                     // Each old number is written as an empty OldNumber element carrying Type and
                     // Number attributes.
                     AddAttribute(Doc, OldNumber, "Type", itm.Type_Number, true);
                     AddAttribute(Doc, OldNumber, "Number", itm.Number, true);
                     OldNumbers.AppendChild(OldNumber);
                 }
                 ObjectRealty.AppendChild(OldNumbers);
                 dbObjectsRealty.AppendChild(ObjectRealty);
             }
            // The parent is attached if at least one inner number or old number was written.
            if (ra1 | ra2)
            {
                Node.AppendChild(dbObjectsRealty);
            }

            //площадь
            XmlNode AppendArea = Doc.CreateElement("Area");
            XmlNode AppendAreaArea = Doc.CreateElement("Area");
            // The format "0" rounds the area to a whole number, so 1234.6 becomes "1235". That
            // text is never empty, so the check below always adds Area.
            AppendAreaArea.InnerText = obj.zuAdjustSquare.ToString("0");
            XmlNode AppendAreaUnit = Doc.CreateElement("Unit");
            AppendAreaUnit.InnerText = "055";
            XmlNode AppendAreainaccuracy = Doc.CreateElement("Inaccuracy");
            // Commas become dots, so "0,5" is written as "0.5". An empty string leaves the element
            // out.
            AppendAreainaccuracy.InnerText = obj.zuErrorSquareStr.Replace(',', '.');
            XmlNode AppendAreaMetod = Doc.CreateElement("Formula");
            AppendAreaMetod.InnerText = obj.zuFormula;
            if (AppendAreaArea.InnerText != string.Empty) AppendArea.AppendChild(AppendAreaArea);
            AppendArea.AppendChild(AppendAreaUnit);
            if (AppendAreainaccuracy.InnerText != string.Empty) AppendArea.AppendChild(AppendAreainaccuracy);
            // Formula is appended even when obj.zuFormula is empty.
            AppendArea.AppendChild(AppendAreaMetod);
            Node.AppendChild(AppendArea);
            
            //Адрес
            XmlNode AppendAddress = Doc.CreateElement("Address");
            // zuOrient true writes "0", and false writes "1". The same flag is also passed to
            // XMLOtherRF further down.
            AddAttribute(Doc, AppendAddress, "AddressOrLocation", obj.zuOrient == true ? "0" : "1", true);
            string FIAS = refKLADR.XMLFIAS(obj.zuAddress);
            AddNode(Doc, AppendAddress, "FIAS", FIAS, false);
            string OKATO = refKLADR.XMLOKATO(obj.zuAddress);
            AddNode(Doc, AppendAddress, "OKATO", OKATO, false);
            string KLADR = refKLADR.XMLKLADR(obj.zuAddress);
            AddNode(Doc, AppendAddress, "KLADR", KLADR, true);
            string post = refKLADR.XMLIndex(obj.zuAddress);
            AddNode(Doc, AppendAddress, "PostalCode", post, false);
            // The region is derived from both the address and the parcel number, not from the
            // address alone.
            string koD = refKLADR.XMLRegionCode(obj.zuAddress, obj.zuVellenixlNumber);
            AddNode(Doc, AppendAddress, "Region", koD, true);
            // Each address level from District to Apartment is added only when its name is not
            // empty, and always in this order. District to Street carry a Name attribute. Level1
            // to Level3 and Apartment carry Value instead.
            kiCommonType.KLADRLevel code = refKLADR.XMLDistrict(obj.zuAddress);
            if (!code.isEmptyName)
            {
                XmlNode kodeDist = Doc.CreateElement("District");
                AddAttribute(Doc, kodeDist, "Name", code.NameLevel, false);
                AddAttribute(Doc, kodeDist, "Type", code.TypeLevel, false);
                AppendAddress.AppendChild(kodeDist);
            }
            kiCommonType.KLADRLevel city = refKLADR.XMLCity(obj.zuAddress);
            if (!city.isEmptyName)
            {
                XmlNode cityDist = Doc.CreateElement("City");
                AddAttribute(Doc, cityDist, "Name", city.NameLevel, false);
                AddAttribute(Doc, cityDist, "Type", city.TypeLevel, false);
                AppendAddress.AppendChild(cityDist);
            }
            kiCommonType.KLADRLevel urban = refKLADR.XMLUrbanDistrict(obj.zuAddress);
            if (!urban.isEmptyName)
            {
                XmlNode urbanDist = Doc.CreateElement("UrbanDistrict");
                AddAttribute(Doc, urbanDist, "Name", urban.NameLevel, false);
                AddAttribute(Doc, urbanDist, "Type", urban.TypeLevel, false);
                AppendAddress.AppendChild(urbanDist);
            }
            kiCommonType.KLADRLevel soviet = refKLADR.XMLSoviet(obj.zuAddress);
            if (!soviet.isEmptyName)
            {
                XmlNode sovietDist = Doc.CreateElement("SovietVillage");
                AddAttribute(Doc, sovietDist, "Name", soviet.NameLevel, false);
                AddAttribute(Doc, sovietDist, "Type", soviet.TypeLevel, false);
                AppendAddress.AppendChild(sovietDist);
            }
            kiCommonType.KLADRLevel locality = refKLADR.XMLLocation(obj.zuAddress);
            if (!locality.isEmptyName)
            {
                XmlNode localityDist = Doc.CreateElement("Locality");
                AddAttribute(Doc, localityDist, "Name", locality.NameLevel, false);
                AddAttribute(Doc, localityDist, "Type", locality.TypeLevel, false);
                AppendAddress.AppendChild(localityDist);
            }
            kiCommonType.KLADRLevel street = refKLADR.XMLStreet(obj.zuAddress);
            if (!street.isEmptyName)
            {
                XmlNode streetDist = Doc.CreateElement("Street");
                AddAttribute(Doc, streetDist, "Name", street.NameLevel, false);
                AddAttribute(Doc, streetDist, "Type", street.TypeLevel, false);
                AppendAddress.AppendChild(streetDist);
            }
            kiCommonType.KLADRLevel l1 = refKLADR.XMLLevel1(obj.zuAddress);
            if (!l1.isEmptyName)
            {
                XmlNode l1Dist = Doc.CreateElement("Level1");
                AddAttribute(Doc, l1Dist, "Value", l1.NameLevel, false);
                AddAttribute(Doc, l1Dist, "Type", l1.TypeLevel, false);
                AppendAddress.AppendChild(l1Dist);
            }
            kiCommonType.KLADRLevel l2 = refKLADR.XMLLevel2(obj.zuAddress);
            if (!l2.isEmptyName)
            {
                XmlNode l2Dist = Doc.CreateElement("Level2");
                AddAttribute(Doc, l2Dist, "Value", l2.NameLevel, false);
                AddAttribute(Doc, l2Dist, "Type", l2.TypeLevel, false);
                AppendAddress.AppendChild(l2Dist);
            }
            kiCommonType.KLADRLevel l3 = refKLADR.XMLLevel3(obj.zuAddress);
            if (!l3.isEmptyName)
            {
                XmlNode l3Dist = Doc.CreateElement("Level3");
                AddAttribute(Doc, l3Dist, "Value", l3.NameLevel, false);
                AddAttribute(Doc, l3Dist, "Type", l3.TypeLevel, false);
                AppendAddress.AppendChild(l3Dist);
            }
            kiCommonType.KLADRLevel apartment = refKLADR.XMLApartment(obj.zuAddress);
            if (!apartment.isEmptyName)
            {
                XmlNode apartmentDist = Doc.CreateElement("Apartment");
                AddAttribute(Doc, apartmentDist, "Value", apartment.NameLevel, false);
                AddAttribute(Doc, apartmentDist, "Type", apartment.TypeLevel, false);
                AppendAddress.AppendChild(apartmentDist);
            }
            string OtherRF = refKLADR.XMLOtherRF(obj.zuAddress, obj.zuOrient);
            AddNode(Doc, AppendAddress, "Other", OtherRF, false);
            string Note = refKLADR.XMLNote(obj.zuAddress);
            AddNode(Doc, AppendAddress, "Note", Note, false);
            // int.MinValue marks "no document". Only a real id leads to a lookup in FileParent.
            long id_doc = obj.zuAddressDocId;
            if (id_doc != int.MinValue)
            {
                // The same document handling as for the providing-pass documents is used here, but
                // the matching documents are nested directly inside Address.
                ALLDocInfoItem doc1 = ALLDocInfoItem.GetDoc(obj.FileParent, id_doc);
                if (doc1 != null)
                {
                    string doNameDoc = doc1.doDocName;
                    if (doNameDoc == string.Empty || doNameDoc == null) doNameDoc = "б/н";
                    string doSeriesDoc = doc1.doDocSeries;
                    if (doSeriesDoc == string.Empty || doSeriesDoc == null) doSeriesDoc = "б/н";
                    string doNumDoc = doc1.doDocNum;
                    if (doNumDoc == string.Empty || doNumDoc == null) doNumDoc = "б/н";
                    string doIssueOrgNameDoc = doc1.doIssueOrgName;
                    if (doIssueOrgNameDoc == string.Empty || doIssueOrgNameDoc == null) doIssueOrgNameDoc = "н/н";
                    string doDocDate = string.Empty;
                    if (doc1.doDocDate != DateTime.MinValue) doDocDate = doc1.doDocDate.ToString("yyyy-MM-dd");
                    string dostartDate = string.Empty;
                    if (doc1.GetStartDate() != DateTime.MinValue) dostartDate = doc1.GetStartDate().ToString("yyyy-MM-dd");
                    string doDateCreate = string.Empty;
                    if (doc1.doDateCreate != DateTime.MinValue) doDateCreate = doc1.doDateCreate.ToString("yyyy-MM-dd");
                    string doDateUpdate = string.Empty;
                    if (doc1.doDateUpdate != DateTime.MinValue) doDateUpdate = doc1.doDateUpdate.ToString("yyyy-MM-dd");
                    string doScaleDoc = doc1.doScaleDoc;
                    if (doScaleDoc == string.Empty || doScaleDoc == null) doScaleDoc = string.Empty;
                    foreach (usListDocMulti itm in frmRub.SelectListDoc)
                    {
                        if (itm.Doc != null)
                        {
                            if (itm.SelectUse == true & itm.Doc.Id == doc1.Id)
                            {
                                // The Document element is appended inside Address after Note, so
                                // it comes last among the address children.
                                AddDocument(doc, AppendAddress, "Document", itm.SelectItem.Code, doNameDoc, doSeriesDoc, doNumDoc, doDocDate, dostartDate,
                                     doIssueOrgNameDoc, "558403170000", itm.SelectCountPages.ToString(), itm.SelectLink, dest, doScaleDoc,
                                    doDateCreate, doDateUpdate, itm.Doc.Id, itm.Doc);
                            }
                        }
                    }
                }
            }
            Node.AppendChild(AppendAddress);
            //Категория			
            XmlNode AppendCategory = Doc.CreateElement("Category");
            // The category code is written as an attribute. Any document matching zuCategoryDocId
            // is written inside the element as DocCategory.
            AddAttribute(Doc, AppendCategory, "Category", obj.zuCategoryCode, false);
            long id_doc1 = obj.zuCategoryDocId;
            if (id_doc1 != int.MinValue)
            {
                ALLDocInfoItem doc1 = ALLDocInfoItem.GetDoc(obj.FileParent, id_doc1);
                if (doc1 != null)
                {
                    string doNameDoc = doc1.doDocName;
                    if (doNameDoc == string.Empty || doNameDoc == null) doNameDoc = "б/н";
                    string doSeriesDoc = doc1.doDocSeries;
                    if (doSeriesDoc == string.Empty || doSeriesDoc == null) doSeriesDoc = "б/н";
                    string doNumDoc = doc1.doDocNum;
                    if (doNumDoc == string.Empty || doNumDoc == null) doNumDoc = "б/н";
                    string doIssueOrgNameDoc = doc1.doIssueOrgName;
                    if (doIssueOrgNameDoc == string.Empty || doIssueOrgNameDoc == null) doIssueOrgNameDoc = "н/н";
                    string doDocDate = string.Empty;
                    if (doc1.doDocDate != DateTime.MinValue) doDocDate = doc1.doDocDate.ToString("yyyy-MM-dd");
                    string dostartDate = string.Empty;
                    if (doc1.GetStartDate() != DateTime.MinValue) dostartDate = doc1.GetStartDate().ToString("yyyy-MM-dd");
                    string doDateCreate = string.Empty;
                    if (doc1.doDateCreate != DateTime.MinValue) doDateCreate = doc1.doDateCreate.ToString("yyyy-MM-dd");
                    string doDateUpdate = string.Empty;
                    if (doc1.doDateUpdate != DateTime.MinValue) doDateUpdate = doc1.doDateUpdate.ToString("yyyy-MM-dd");
                    string doScaleDoc = doc1.doScaleDoc;
                    if (doScaleDoc == string.Empty || doScaleDoc == null) doScaleDoc = string.Empty;
                    foreach (usListDocMulti itm in frmRub.SelectListDoc)
                    {
                        if (itm.Doc != null)
                        {
                            if (itm.SelectUse == true & itm.Doc.Id == doc1.Id)
                            {
                                AddDocument(doc, AppendCategory, "DocCategory", itm.SelectItem.Code, doNameDoc, doSeriesDoc, doNumDoc, doDocDate, dostartDate,
                                     doIssueOrgNameDoc, "558403170000", itm.SelectCountPages.ToString(), itm.SelectLink, dest, doScaleDoc,
                                    doDateCreate, doDateUpdate, itm.Doc.Id, itm.Doc);
                            }
                        }
                    }
                }
            }
            Node.AppendChild(AppendCategory);

            //лесные участки
            XmlNode AppendNaturalObject = Doc.CreateElement("NaturalObject");
            // Kind is always a child. ForestUse and ProtectiveForest are added only when they are
            // non-empty. The whole NaturalObject is attached only when Kind is non-empty and the
            // category code equals "003005000000".
            XmlNode AppendKind = Doc.CreateElement("Kind");
            AppendKind.InnerText = obj.zuForest_Kind;
            AppendNaturalObject.AppendChild(AppendKind);
            XmlNode AppendForestUse = Doc.CreateElement("ForestUse");
            AppendForestUse.InnerText = obj.zuForest_Use;
            if (obj.zuForest_Use != string.Empty) AppendNaturalObject.AppendChild(AppendForestUse);

            XmlNode AppendProtForest = Doc.CreateElement("ProtectiveForest");
            AppendProtForest.InnerText = obj.zuForest_Protective;
            if (obj.zuForest_Protective != string.Empty) AppendNaturalObject.AppendChild(AppendProtForest);
            if (obj.zuForest_Kind != string.Empty & obj.zuCategoryCode == "003005000000") Node.AppendChild(AppendNaturalObject);
            //Вид разрешенного использования
            XmlNode AppendPermittedUsesLand = Doc.CreateElement("PermittedUsesLand");
            // A utilization code that starts with '2' selects the PermittedUsesOther form. An
            // empty code, or one starting with any other character, selects
            // PermittedUseEstablished.
            bool other;
            if (obj.zuUtilizationCode != string.Empty)
                other = obj.zuUtilizationCode[0] == '2';
            else
                other = false;

            string doce1 = "DocLandUse";
            string no = "PermittedUseEstablished";
            if (other) no = "PermittedUsesOther";
            XmlNode ObjectAppendNode = Doc.CreateElement(no);
            if (other)
            {
                // The PermittedUseText value comes from a dictUtilizationCode lookup. LandUse
                // holds the raw code.
                AddAttributeIfNotEmpty(Doc, ObjectAppendNode, "PermittedUseText", (new dictUtilizationCode(obj.zuUtilizationCode)).GetValueByCode(obj.zuUtilizationCode));
                AddAttributeIfNotEmpty(Doc, ObjectAppendNode, "LandUse", obj.zuUtilizationCode);

                // Only the Other form looks up a supporting document. It is written as DocLandUse
                // inside the chosen element.
                long id_doc2 = obj.zuUtilizationDocId;
                if (id_doc2 != int.MinValue)
                {
                    ALLDocInfoItem doc1 = ALLDocInfoItem.GetDoc(obj.FileParent, id_doc2);
                    if (doc1 != null)
                    {
                        string doNameDoc = doc1.doDocName;
                        if (doNameDoc == string.Empty || doNameDoc == null) doNameDoc = "б/н";
                        string doSeriesDoc = doc1.doDocSeries;
                        if (doSeriesDoc == string.Empty || doSeriesDoc == null) doSeriesDoc = "б/н";
                        string doNumDoc = doc1.doDocNum;
                        if (doNumDoc == string.Empty || doNumDoc == null) doNumDoc = "б/н";
                        string doIssueOrgNameDoc = doc1.doIssueOrgName;
                        if (doIssueOrgNameDoc == string.Empty || doIssueOrgNameDoc == null) doIssueOrgNameDoc = "н/н";
                        string doDocDate = string.Empty;
                        if (doc1.doDocDate != DateTime.MinValue) doDocDate = doc1.doDocDate.ToString("yyyy-MM-dd");
                        string dostartDate = string.Empty;
                        if (doc1.GetStartDate() != DateTime.MinValue) dostartDate = doc1.GetStartDate().ToString("yyyy-MM-dd");
                        string doDateCreate = string.Empty;
                        if (doc1.doDateCreate != DateTime.MinValue) doDateCreate = doc1.doDateCreate.ToString("yyyy-MM-dd");
                        string doDateUpdate = string.Empty;
                        if (doc1.doDateUpdate != DateTime.MinValue) doDateUpdate = doc1.doDateUpdate.ToString("yyyy-MM-dd");
                        string doScaleDoc = doc1.doScaleDoc;
                        if (doScaleDoc == string.Empty || doScaleDoc == null) doScaleDoc = string.Empty;
                        foreach (usListDocMulti itm in frmRub.SelectListDoc)
                        {
                            if (itm.Doc != null)
                            {
                                if (itm.SelectUse == true & itm.Doc.Id == doc1.Id)
                                {
                                    AddDocument(doc, ObjectAppendNode, doce1, itm.SelectItem.Code, doNameDoc, doSeriesDoc, doNumDoc, doDocDate, dostartDate,
                                         doIssueOrgNameDoc, "558403170000", itm.SelectCountPages.ToString(), itm.SelectLink, dest, doScaleDoc,
                                        doDateCreate, doDateUpdate, itm.Doc.Id, itm.Doc);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // The Established form writes only ByDocument. No document lookup is done in this
                // branch.
                AddAttributeIfNotEmpty(Doc, ObjectAppendNode, "ByDocument", obj.zuUtilizationByDoc);
            }
            AppendPermittedUsesLand.AppendChild(ObjectAppendNode);
            Node.AppendChild(AppendPermittedUsesLand);



            // The sub-parcel object is not kept, so only its constructor runs, given Doc, Node and
            // this one object. Anything it adds to Node comes after PermittedUsesLand and before
            // the geometry.
            eNewSubParcel6 eNSP = new eNewSubParcel6(Doc, Node, new ALLObjectInfoItem[] { obj }, CoordSys_GUID, changeXY, frmRub, dest, false);
            // Both branches of the conditional pass identical arguments, so the contour list is
            // the same whether or not zuName is MultiContours.
            geomContourItem[] contour = obj.zuName == ALLZUName.MultiContours ? geomContourItem.GetContourList(obj.Id, geomContourTypeObject.NEWMultyPARCEL, obj.zuVellenixlNumber) : geomContourItem.GetContourList(obj.Id, geomContourTypeObject.NEWMultyPARCEL, obj.zuVellenixlNumber);
                // With more than one contour, each is written through eContours6 as NewContour.
                // With one contour or none, eEntity_Spatial6 builds the geometry from obj itself.
                if (contour.Length > 1)
                {
                    eContours6 eC = new eContours6(Doc, Node, contour, CoordSys_GUID, changeXY, true, true, "NewContour", "Definition", false, true, obj, obj, frmRub, dest);
                }
                else
                {
                    eEntity_Spatial6 espatial = new eEntity_Spatial6(Doc, Node, obj, null, CoordSys_GUID, changeXY, true, true, true);
                }

            //минимальный участок ЕЗ
            XmlNode AppendMinArea = Doc.CreateElement("MinArea");
            XmlNode AppendMinAreaArea = Doc.CreateElement("Area");
            // MinArea is always built, but it is attached only when zuMinSize is not
            // double.MinValue, the value that means "not set". The area is rounded like the main
            // area.
            AppendMinAreaArea.InnerText = obj.zuMinSize.ToString("0");
            XmlNode Appendunit = Doc.CreateElement("Unit");
            Appendunit.InnerText = "055";
            AppendMinArea.AppendChild(AppendMinAreaArea);
            AppendMinArea.AppendChild(Appendunit);
            if (obj.zuMinSize != double.MinValue) Node.AppendChild(AppendMinArea);
            //максимальный участок ЕЗ
            XmlNode AppendMaxArea = Doc.CreateElement("MaxArea");
            XmlNode AppendMaxAreaArea = Doc.CreateElement("Area");
            AppendMaxAreaArea.InnerText = obj.zuMaxSize.ToString("0");
            XmlNode Appendunitm = Doc.CreateElement("Unit");
            Appendunitm.InnerText = "055";
            AppendMaxArea.AppendChild(AppendMaxAreaArea);
            AppendMaxArea.AppendChild(Appendunitm);
            // MaxArea follows the same rule, using zuMaxSize and double.MinValue.
            if (obj.zuMaxSize != double.MinValue) Node.AppendChild(AppendMaxArea);

            //проект менж территории
            string typeNumber51 = "";
            string wpz = "";
            string br = "";
            string tz = "";
            AllOldNumber[] nompz = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.I);
            foreach (AllOldNumber itm in nompz)
            {
                if (itm.Type_Number == "51") typeNumber51 = itm.Number;
                if (itm.Type_Number == "52") wpz = itm.Number;
                if (itm.Type_Number == "53") br = itm.Number;
                if (itm.Type_Number == "54") tz = itm.Number;
            }
            XmlNode AppendSurveyingProject = Doc.CreateElement("SurveyingProject");
            XmlNode AppendNominalNumber = Doc.CreateElement("NominalNumber");
            XmlNode AppendSurveyProjectNum = Doc.CreateElement("SurveyProjectNum");
            AppendNominalNumber.InnerText = typeNumber51;
            AppendSurveyProjectNum.InnerText = wpz;
            if (typeNumber51 != string.Empty) AppendSurveyingProject.AppendChild(AppendNominalNumber);
            if (wpz != string.Empty) AppendSurveyingProject.AppendChild(AppendSurveyProjectNum);
            // SurveyingProject is attached when at least one of its two numbers is present, and
            // holds only the non-empty ones.
            if (typeNumber51 != string.Empty || wpz != string.Empty) Node.AppendChild(AppendSurveyingProject);
            //регистрационный номер границы
            XmlNode AppendZonesAndTerritories = Doc.CreateElement("ZonesAndTerritories");
            XmlNode AppendRegNumbBorder = Doc.CreateElement("RegNumbBorder");
            XmlNode AppendTerritorialZone = Doc.CreateElement("TerritorialZone");
            AppendRegNumbBorder.InnerText = br;
            AppendTerritorialZone.InnerText = tz;
            // A border number takes precedence. TerritorialZone is written only when no border
            // number exists, so ZonesAndTerritories never holds both.
            if (br != string.Empty)
            {
                AppendZonesAndTerritories.AppendChild(AppendRegNumbBorder);
                Node.AppendChild(AppendZonesAndTerritories);
            }
            else if (tz != string.Empty)
            {
                AppendZonesAndTerritories.AppendChild(AppendTerritorialZone);                
                Node.AppendChild(AppendZonesAndTerritories);
            }
            //Дополнительное образование
            XmlNode AppendAdditionalFormation = Doc.CreateElement("AdditionalFormation");
            string noteDop = obj.zuNoteDop;
            AppendAdditionalFormation.InnerText = noteDop;
            // AdditionalFormation is attached only when zuNoteDop is not empty.
            if( noteDop != string.Empty ) Node.AppendChild(AppendAdditionalFormation);

            //дополнительные сведения
            XmlNode AppendNote = Doc.CreateElement("Note");
            string noteTXT = obj.zuNoteTXT;
            AppendNote.InnerText = noteTXT;
            // Note is the last child of NewParcel, and is added only when zuNoteTXT is not empty.
            if (noteTXT != string.Empty) Node.AppendChild(AppendNote);
        }
    }
}
