/*
 * Builds the XML element that describes a new land parcel from a stored object record, plus
 * helpers that write supporting-document elements and map a parcel operation to a method code. The
 * constructor creates a NewParcel element and keeps it, with the XmlDocument, in the Doc and Node
 * members inherited from BaseXML6. It then fills Node in a fixed order: block, previous and
 * providing numbers, realty objects, area, address, category, natural object, permitted use,
 * geometry, min/max area and note. Supporting documents are looked up by id in obj.FileParent and
 * are written only when a matching entry of frmRub.SelectListDoc is marked for use. Their files
 * are copied into dest. The constructor itself does not attach Node to doc, so the caller has to
 * place it.
 */
namespace xmlKPT
{
    using kiCommonType;
    using System;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// Each instance carries one NewParcel element in Node. Document helpers such as AddDocument,
    /// AddNode and AddAttribute come from BaseXML6 and write into elements created from Doc.
    /// </summary>
    public class eNewParcel6 : BaseXML6
    {
        /// <summary>
        /// Writes one Document element under parent with code, name, series, number, optional date,
        /// issuing organ and, when link is non-empty, an AppliedFilePDF element that points at a
        /// copy of the linked file placed in dest.
        /// </summary>
        public void AddInputData(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number, string Date, string startdate, string IssueOrgan, string Kind, string Original_Sheet, string link, string dest, string scale, string datecreate, string dateupdate, long docid, ALLDocInfoItem docum)
        {
            XmlNode newChild = doc.CreateElement("Document");
            XmlNode node2 = doc.CreateElement("CodeDocument");
            node2.InnerText = Code;
            XmlNode node3 = doc.CreateElement("Name");
            node3.InnerText = Name;
            XmlNode node4 = doc.CreateElement("Series");
            node4.InnerText = Series;
            XmlNode node5 = doc.CreateElement("Number");
            node5.InnerText = Number;
            XmlNode node6 = doc.CreateElement("Date");
            node6.InnerText = Date;
            XmlNode node7 = doc.CreateElement("IssueOrgan");
            node7.InnerText = IssueOrgan;
            // When link is non-empty but no file exists there, a message box names the path, and
            // the AppliedFilePDF element is still appended below without attributes.
            XmlNode node8 = doc.CreateElement("AppliedFilePDF");
            if (link != string.Empty)
            {
                if (File.Exists(link))
                {
                    // The extension is the text after the last dot of the last backslash segment.
                    // For example, link "C:\docs\plan.scan.pdf" with docid 42 gives "pfile42.pdf".
                    // A name with no dot, such as "plan", gives "pfile42.plan", because the whole
                    // name becomes the extension.
                    string[] textArray1 = link.Split(new char[] { '\\' });
                    string[] textArray2 = textArray1[textArray1.Length - 1].Split(new char[] { '.' });
                    string destFileName = "pfile" + docid.ToString() + "." + textArray2[textArray2.Length - 1];
                    // When doECP is false, the original file name is kept instead of the pfile
                    // name, prefixed with docid if a different file already holds that name. Any
                    // neighbouring ".sig" file is also copied under that same name, so
                    // the signature still sits next to its file in the package.
                    if (!docum.doECP)
                    {
                        destFileName = textArray1[textArray1.Length - 1];
                        // If dest already holds "plan.pdf" and SameFile does not report it as the
                        // same file as link, docid 42 turns the name into "42_plan.pdf". This
                        // keeps two different sources from colliding on one name.
                        if (File.Exists(dest + @"\" + destFileName) && !SameFile(link, dest + @"\" + destFileName))
                        {
                            destFileName = docid.ToString() + "_" + destFileName;
                        }
                        // The signature is copied only when no signature of that name is in dest
                        // yet, so an existing one is never replaced, even though the overwrite
                        // flag is set.
                        if (File.Exists(link + ".sig") && !File.Exists(dest + @"\" + destFileName + ".sig"))
                        {
                            File.Copy(link + ".sig", dest + @"\" + destFileName + ".sig", true);
                        }
                    }
                    // An existing file in dest under the chosen name is kept as it is. A repeated
                    // call for the same docid therefore reuses the first copy instead of copying
                    // again.
                    if (!File.Exists(dest + @"\" + destFileName))
                    {
                        File.Copy(link, dest + @"\" + destFileName, true);
                    }
                    this.AddAttribute(doc, node8, "Kind", "01", false);
                    // The Name attribute records the copied file under a fixed folder prefix with
                    // a backslash separator, not under its full path in dest.
                    this.AddAttribute(doc, node8, "Name", @"Requests_GZK_Realty\" + destFileName, false);
                }
                else
                {
                    MessageBox.Show("Файл " + link + "не найден", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            // Code, Name, Series, Number and IssueOrgan are appended even when empty. Only Date
            // and the file element depend on their inputs.
            newChild.AppendChild(node2);
            newChild.AppendChild(node3);
            newChild.AppendChild(node4);
            newChild.AppendChild(node5);
            if (Date != string.Empty)
            {
                newChild.AppendChild(node6);
            }
            newChild.AppendChild(node7);
            if (link != string.Empty)
            {
                newChild.AppendChild(node8);
            }
            parent.AppendChild(newChild);
        }

        /// <summary>
        /// Writes a Document element with the same child layout as AddInputData but with no
        /// attached file. Here only CodeDocument and Number are always present. Name, Series, Date
        /// and IssueOrgan are dropped when they equal the empty string.
        /// </summary>
        public void AddSmegData(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number, string Date, string IssueOrgan, long docid, ALLDocInfoItem docum)
        {
            XmlNode newChild = doc.CreateElement("Document");
            XmlNode node2 = doc.CreateElement("CodeDocument");
            node2.InnerText = Code;
            XmlNode node3 = doc.CreateElement("Name");
            node3.InnerText = Name;
            XmlNode node4 = doc.CreateElement("Series");
            node4.InnerText = Series;
            XmlNode node5 = doc.CreateElement("Number");
            node5.InnerText = Number;
            XmlNode node6 = doc.CreateElement("Date");
            node6.InnerText = Date;
            XmlNode node7 = doc.CreateElement("IssueOrgan");
            node7.InnerText = IssueOrgan;
            newChild.AppendChild(node2);
            if (Name != string.Empty)
            {
                newChild.AppendChild(node3);
            }
            if (Series != string.Empty)
            {
                newChild.AppendChild(node4);
            }
            newChild.AppendChild(node5);
            if (Date != string.Empty)
            {
                newChild.AppendChild(node6);
            }
            if (IssueOrgan != string.Empty)
            {
                newChild.AppendChild(node7);
            }
            parent.AppendChild(newChild);
        }

        /// <summary>
        /// Maps an operation to a method code by checking conditions in order, so earlier checks
        /// win. Targetcode "60" returns "7" for any operation; for example, SPLIT with "60" gives
        /// "7", not "4". MODIFY gives "3" with the border flag and "2" without it. Any operation
        /// not listed also falls back to "2".
        /// </summary>
        public static string GetMethodZU(ALLZUOperation operation, bool _prIsxChangeBorder, string targetcode)
        {
            if (targetcode == "60")
            {
                return "7";
            }
            if (operation == ALLZUOperation.DELETE)
            {
                return "1";
            }
            if ((operation == ALLZUOperation.MODIFY) && _prIsxChangeBorder)
            {
                return "3";
            }
            if (operation == ALLZUOperation.MODIFY)
            {
                return "2";
            }
            if (operation == ALLZUOperation.SPLIT)
            {
                return "4";
            }
            if (operation == ALLZUOperation.UNION)
            {
                return "5";
            }
            if (operation == ALLZUOperation.CREATE)
            {
                return "6";
            }
            return "2";
        }

        /// <summary>
        /// Fills Node with the full NewParcel content for obj. Each section is created first and
        /// appended only when it has content, except Area, Address, Category and LandPermittedUses,
        /// which are always appended.
        /// </summary>
        public eNewParcel6(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, bool _prIsxChangeBorder, int xml3, xmlMP.frmRubric frmRub, string dest, ref string usecode)
        {
            eCadNumPlot6 plot = eCadNumPlot6.Parse(obj.zuVellenixlNumber);
            this.Doc = doc;
            // Definition carries the parcel's vellenixl number, and Method carries the stored
            // operation code.
            this.Node = this.Doc.CreateElement("NewParcel");
            this.AddAttribute(this.Doc, this.Node, "Definition", obj.zuVellenixlNumber, false);
            this.AddAttribute(this.Doc, this.Node, "Method", obj.objOperationKptMetod, false);
            // The zone defaults to "98" and is replaced by the first two characters of the block
            // text when that text has at least two characters. For example, block "52:18:0060101"
            // gives "52", while an empty or one-character block keeps "98".
            string vellenixlZoneByNumber = "98";
            XmlNode contextNode = this.Doc.CreateElement("VellenixlBlock");
            contextNode.InnerText = obj.zuVellenixlBlock;
            if (contextNode.InnerText.Length > 1)
            {
                vellenixlZoneByNumber = contextNode.InnerText.Substring(0, 2);
            }
            this.Node.AppendChild(contextNode);
            // Previous numbers are read for this object id with the UNKNOWN file type. Each one is
            // checked below before it is written.
            AllPrevVellenixlNumber[] numberArray = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.UNKNOWN);
            if (numberArray.Length > 0)
            {
                XmlNode node3 = this.Doc.CreateElement("PrevVellenixlNumbers");
                bool flag = false;
                AllPrevVellenixlNumber[] numberArray2 = numberArray;
                int num2 = 0;
                while (num2 < numberArray2.Length)
                {
                    AllPrevVellenixlNumber number = numberArray2[num2];
                    // Removing every digit leaves only the separators and any other characters,
                    // and a number is kept only if exactly three colons remain. "52:18:0060101:25"
                    // leaves ":::" and is written. "52:18:0060101" leaves "::" and is skipped, and
                    // "52:18:006a:1" leaves "::a:" and is skipped too.
                    if (number.VellenixlNumber.Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "") == ":::")
                    {
                        flag = true;
                        this.AddNode(this.Doc, node3, "VellenixlNumber", number.VellenixlNumber, true);
                    }
                    num2++;
                }
                // The PrevVellenixlNumbers element is attached only if at least one number passed
                // the four-group check. This avoids writing an empty wrapper when every stored
                // number was rejected.
                if (flag)
                {
                    this.Node.AppendChild(node3);
                }
            }
            // The ProvidingPassVellenixlNumbers element is filled from four separate queries and
            // is attached only if one of them produced content, as tracked by cond.
            XmlNode newChild = this.Doc.CreateElement("ProvidingPassVellenixlNumbers");
            bool cond = false;
            // Four queries, one per number type, fill the same wrapper. They all pass
            // -2147483648L, the int.MinValue value that this file also uses as the no-document-id
            // marker at the address and category lookups.
            AllProvidingPassVellenixlNumber[] numberArray3 = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, -2147483648L, ALLICNumberType.Number);
            if (numberArray3.Length > 0)
            {
                cond = true;
                foreach (AllProvidingPassVellenixlNumber number2 in numberArray3)
                {
                    this.AddNode(this.Doc, newChild, "VellenixlNumber", number2.Number, true);
                }
            }
            AllProvidingPassVellenixlNumber[] numberArray4 = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, -2147483648L, ALLICNumberType.Definition);
            if (numberArray4.Length > 0)
            {
                cond = true;
                foreach (AllProvidingPassVellenixlNumber number3 in numberArray4)
                {
                    this.AddNode(this.Doc, newChild, "Definition", number3.Number, true);
                }
            }
            AllProvidingPassVellenixlNumber[] numberArray5 = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, -2147483648L, ALLICNumberType.Other);
            if (numberArray5.Length > 0)
            {
                cond = true;
                foreach (AllProvidingPassVellenixlNumber number4 in numberArray5)
                {
                    this.AddNode(this.Doc, newChild, "Other", number4.Number, true);
                }
            }
            // Document-type entries point through Id_Doc to document records in obj.FileParent.
            // Ids with no record are skipped.
            AllProvidingPassVellenixlNumber[] numberArray6 = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, -2147483648L, ALLICNumberType.Document);
            if (numberArray6.Length > 0)
            {
                XmlNode node5 = this.Doc.CreateElement("Documents");
                bool flag2 = false;
                foreach (AllProvidingPassVellenixlNumber number5 in numberArray6)
                {
                    ALLDocInfoItem item2 = ALLDocInfoItem.GetDoc(obj.FileParent, number5.Id_Doc);
                    if (item2 != null)
                    {
                        // Cond becomes true as soon as a record is found, whether or not an entry
                        // of SelectListDoc matches it further down.
                        cond = true;
                        string doDocName = item2.doDocName;
                        // Empty or null name, series and number get one fixed placeholder, and the
                        // issuing organ gets another. The same four substitutions are repeated for
                        // the address and category documents further down.
                        if ((doDocName == string.Empty) || (doDocName == null))
                        {
                            doDocName = "б/н";
                        }
                        string doDocSeries = item2.doDocSeries;
                        if ((doDocSeries == string.Empty) || (doDocSeries == null))
                        {
                            doDocSeries = "б/н";
                        }
                        string doDocNum = item2.doDocNum;
                        if ((doDocNum == string.Empty) || (doDocNum == null))
                        {
                            doDocNum = "б/н";
                        }
                        string doIssueOrgName = item2.doIssueOrgName;
                        if ((doIssueOrgName == string.Empty) || (doIssueOrgName == null))
                        {
                            doIssueOrgName = "н/н";
                        }
                        string doDocDate = string.Empty;
                        // DateTime.MinValue marks a missing date and leaves the string empty. Any
                        // other date is written as year-month-day with dashes, and the start,
                        // create and update dates follow the same rule.
                        if (item2.doDocDate != DateTime.MinValue)
                        {
                            doDocDate = item2.doDocDate.ToString("yyyy-MM-dd");
                        }
                        string startDate = string.Empty;
                        if (item2.GetStartDate() != DateTime.MinValue)
                        {
                            startDate = item2.GetStartDate().ToString("yyyy-MM-dd");
                        }
                        string dateCreate = string.Empty;
                        if (item2.doDateCreate != DateTime.MinValue)
                        {
                            dateCreate = item2.doDateCreate.ToString("yyyy-MM-dd");
                        }
                        string dateUpdate = string.Empty;
                        if (item2.doDateUpdate != DateTime.MinValue)
                        {
                            dateUpdate = item2.doDateUpdate.ToString("yyyy-MM-dd");
                        }
                        string scaleDoc = item2.doScaleDoc;
                        // A null scale is turned into the empty string, so AddDocument never
                        // receives null for it.
                        if ((scaleDoc == string.Empty) || (scaleDoc == null))
                        {
                            scaleDoc = string.Empty;
                        }
                        // Every selected, in-use list entry whose Doc id equals this record's id
                        // writes one Document element. If two such entries refer to the same
                        // document, it is written twice.
                        foreach (usListDocMulti multi in frmRub.SelectListDoc)
                        {
                            if ((multi.Doc != null) && multi.SelectUse && (multi.Doc.Id == item2.Id))
                            {
                                flag2 = true;
                                // The document code, page count and file link come from the user's
                                // selection, and the record fields come from the stored document.
                                // The selected Doc is passed on so that the file-copy rules
                                // depending on its doECP flag apply.
                                this.AddDocument(doc, node5, "Document", multi.SelectItem.Code, doDocName, doDocSeries, doDocNum, doDocDate, startDate, doIssueOrgName, "558403170000", multi.SelectCountPages.ToString(), multi.SelectLink, dest, scaleDoc, dateCreate, dateUpdate, multi.Doc.Id, multi.Doc);
                            }
                        }
                    }
                }
                // Documents is attached only when at least one found record was written into it.
                if (flag2)
                {
                    newChild.AppendChild(node5);
                }
            }
            if (cond)
            {
                this.Node.AppendChild(newChild);
            }
            XmlNode newNode = this.Doc.CreateElement("ObjectsRealty");
            bool flag3 = false;
            bool flag4 = false;
            // Each inner number becomes its own ObjectRealty element holding one
            // InnerVellenixlNumbers child with a single VellenixlNumber.
            AllInnerVellenixlNumber[] numberArray7 = AllInnerVellenixlNumber.GetInnerVellenixlNumber(obj.Id, ALLICFileType.UNKNOWN);
            if (numberArray7.Length > 0)
            {
                foreach (AllInnerVellenixlNumber number6 in numberArray7)
                {
                    flag3 = true;
                    XmlNode node6 = this.Doc.CreateElement("ObjectRealty");
                    XmlNode node7 = this.Doc.CreateElement("InnerVellenixlNumbers");
                    XmlNode node8 = this.Doc.CreateElement("VellenixlNumber");
                    node8.InnerText = number6.VellenixlNumber;
                    node7.AppendChild(node8);
                    node6.AppendChild(node7);
                    newNode.AppendChild(node6);
                }
            }
            // Old numbers are read with the recDate file type, and all of them share one
            // ObjectRealty/OldNumbers element, each as an OldNumber with Type and Number
            // attributes.
            AllOldNumber[] numberArray8 = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.recDate);
            if (numberArray8.Length > 0)
            {
                XmlNode node9 = this.Doc.CreateElement("ObjectRealty");
                XmlNode node10 = this.Doc.CreateElement("OldNumbers");
                foreach (AllOldNumber number7 in numberArray8)
                {
                    flag4 = true;
                    XmlNode node11 = this.Doc.CreateElement("OldNumber");
                    this.AddAttribute(this.Doc, node11, "Type", number7.Type_Number, true);
                    this.AddAttribute(this.Doc, node11, "Number", number7.Number, true);
                    node10.AppendChild(node11);
                }
                // Flag4 is always true here, because this block runs only for a non-empty array,
                // so the loop sets it at least once.
                if (flag4)
                {
                    node9.AppendChild(node10);
                    newNode.AppendChild(node9);
                }
            }
            // ObjectsRealty is attached only when inner numbers or old numbers produced at least
            // one ObjectRealty child.
            if (flag4 || flag3)
            {
                this.Node.AppendChild(newNode);
            }
            // The adjusted area is formatted with no decimals, so 1234.6 becomes "1235". The
            // inaccuracy string has commas swapped for dots, so "0,5" becomes "0.5". Inaccuracy
            // and Formula are left out when empty, while Unit is always written.
            XmlNode node13 = this.Doc.CreateElement("Area");
            XmlNode node14 = this.Doc.CreateElement("Area");
            node14.InnerText = obj.zuAdjustSquare.ToString("0");
            XmlNode node15 = this.Doc.CreateElement("Unit");
            node15.InnerText = "055";
            XmlNode node16 = this.Doc.CreateElement("Inaccuracy");
            node16.InnerText = obj.zuErrorSquareStr.Replace(',', '.');
            XmlNode node17 = this.Doc.CreateElement("Formula");
            node17.InnerText = obj.zuFormula;
            if (node14.InnerText != string.Empty)
            {
                node13.AppendChild(node14);
            }
            node13.AppendChild(node15);
            if (node16.InnerText != string.Empty)
            {
                node13.AppendChild(node16);
            }
            if (node17.InnerText != string.Empty)
            {
                node13.AppendChild(node17);
            }
            this.Node.AppendChild(node13);
            XmlNode node18 = this.Doc.CreateElement("Address");
            // AddressOrLocation is "0" when zuOrient is true and "1" otherwise.
            this.AddAttribute(this.Doc, node18, "AddressOrLocation", obj.zuOrient ? "0" : "1", true);
            // Each address part is taken from obj.zuAddress through refKLADR. The region lookup
            // also receives the parcel number, so it can use that number as well as the address.
            string attrValue = refKLADR.XMLOKATO(obj.zuAddress);
            this.AddNode(this.Doc, node18, "OKATO", attrValue, false);
            string newGUID = refKLADR.XMLKLADR(obj.zuAddress);
            this.AddNode(this.Doc, node18, "KLADR", newGUID, true);
            string str5 = refKLADR.XMLIndex(obj.zuAddress);
            this.AddNode(this.Doc, node18, "PostalCode", str5, false);
            string str6 = refKLADR.XMLRegionCode(obj.zuAddress, obj.zuVellenixlNumber);
            this.AddNode(this.Doc, node18, "Region", str6, true);
            // Each address level is appended only when its name is not empty. District through
            // Street carry Name and Type attributes, while Level1 to Level3 and Apartment carry
            // Value and Type, in the order written here.
            KLADRLevel level = refKLADR.XMLDistrict(obj.zuAddress);
            if (!level.isEmptyName)
            {
                XmlNode node19 = this.Doc.CreateElement("District");
                this.AddAttribute(this.Doc, node19, "Name", level.NameLevel, false);
                this.AddAttribute(this.Doc, node19, "Type", level.TypeLevel, false);
                node18.AppendChild(node19);
            }
            KLADRLevel level2 = refKLADR.XMLCity(obj.zuAddress);
            if (!level2.isEmptyName)
            {
                XmlNode node20 = this.Doc.CreateElement("City");
                this.AddAttribute(this.Doc, node20, "Name", level2.NameLevel, false);
                this.AddAttribute(this.Doc, node20, "Type", level2.TypeLevel, false);
                node18.AppendChild(node20);
            }
            KLADRLevel level3 = refKLADR.XMLUrbanDistrict(obj.zuAddress);
            if (!level3.isEmptyName)
            {
                XmlNode node21 = this.Doc.CreateElement("UrbanDistrict");
                this.AddAttribute(this.Doc, node21, "Name", level3.NameLevel, false);
                this.AddAttribute(this.Doc, node21, "Type", level3.TypeLevel, false);
                node18.AppendChild(node21);
            }
            KLADRLevel level4 = refKLADR.XMLSoviet(obj.zuAddress);
            if (!level4.isEmptyName)
            {
                XmlNode node22 = this.Doc.CreateElement("SovietVillage");
                this.AddAttribute(this.Doc, node22, "Name", level4.NameLevel, false);
                this.AddAttribute(this.Doc, node22, "Type", level4.TypeLevel, false);
                node18.AppendChild(node22);
            }
            KLADRLevel level5 = refKLADR.XMLLocation(obj.zuAddress);
            if (!level5.isEmptyName)
            {
                XmlNode node23 = this.Doc.CreateElement("Locality");
                this.AddAttribute(this.Doc, node23, "Name", level5.NameLevel, false);
                this.AddAttribute(this.Doc, node23, "Type", level5.TypeLevel, false);
                node18.AppendChild(node23);
            }
            KLADRLevel level6 = refKLADR.XMLStreet(obj.zuAddress);
            if (!level6.isEmptyName)
            {
                XmlNode node24 = this.Doc.CreateElement("Street");
                this.AddAttribute(this.Doc, node24, "Name", level6.NameLevel, false);
                this.AddAttribute(this.Doc, node24, "Type", level6.TypeLevel, false);
                node18.AppendChild(node24);
            }
            KLADRLevel level7 = refKLADR.XMLLevel1(obj.zuAddress);
            if (!level7.isEmptyName)
            {
                XmlNode node25 = this.Doc.CreateElement("Level1");
                this.AddAttribute(this.Doc, node25, "Value", level7.NameLevel, false);
                this.AddAttribute(this.Doc, node25, "Type", level7.TypeLevel, false);
                node18.AppendChild(node25);
            }
            KLADRLevel level8 = refKLADR.XMLLevel2(obj.zuAddress);
            if (!level8.isEmptyName)
            {
                XmlNode node26 = this.Doc.CreateElement("Level2");
                this.AddAttribute(this.Doc, node26, "Value", level8.NameLevel, false);
                this.AddAttribute(this.Doc, node26, "Type", level8.TypeLevel, false);
                node18.AppendChild(node26);
            }
            KLADRLevel level9 = refKLADR.XMLLevel3(obj.zuAddress);
            if (!level9.isEmptyName)
            {
                XmlNode node27 = this.Doc.CreateElement("Level3");
                this.AddAttribute(this.Doc, node27, "Value", level9.NameLevel, false);
                this.AddAttribute(this.Doc, node27, "Type", level9.TypeLevel, false);
                node18.AppendChild(node27);
            }
            KLADRLevel level10 = refKLADR.XMLApartment(obj.zuAddress);
            if (!level10.isEmptyName)
            {
                XmlNode node28 = this.Doc.CreateElement("Apartment");
                this.AddAttribute(this.Doc, node28, "Value", level10.NameLevel, false);
                this.AddAttribute(this.Doc, node28, "Type", level10.TypeLevel, false);
                node18.AppendChild(node28);
            }
            string str7 = refKLADR.XMLOther(obj.zuAddress);
            this.AddNode(this.Doc, node18, "Other", str7, false);
            // The address document id uses -2147483648L as the no-document marker. Otherwise the
            // record is looked up and written inside Address with the same placeholder and date
            // rules as the providing-number documents.
            long docid = obj.zuAddressDocId;
            if (docid != -2147483648L)
            {
                ALLDocInfoItem item3 = ALLDocInfoItem.GetDoc(obj.FileParent, docid);
                if (item3 != null)
                {
                    string str8 = item3.doDocName;
                    if ((str8 == string.Empty) || (str8 == null))
                    {
                        str8 = "б/н";
                    }
                    string str9 = item3.doDocSeries;
                    if ((str9 == string.Empty) || (str9 == null))
                    {
                        str9 = "б/н";
                    }
                    string str10 = item3.doDocNum;
                    if ((str10 == string.Empty) || (str10 == null))
                    {
                        str10 = "б/н";
                    }
                    string str11 = item3.doIssueOrgName;
                    if ((str11 == string.Empty) || (str11 == null))
                    {
                        str11 = "н/н";
                    }
                    string str12 = string.Empty;
                    if (item3.doDocDate != DateTime.MinValue)
                    {
                        str12 = item3.doDocDate.ToString("yyyy-MM-dd");
                    }
                    string str13 = string.Empty;
                    if (item3.GetStartDate() != DateTime.MinValue)
                    {
                        str13 = item3.GetStartDate().ToString("yyyy-MM-dd");
                    }
                    string str14 = string.Empty;
                    if (item3.doDateCreate != DateTime.MinValue)
                    {
                        str14 = item3.doDateCreate.ToString("yyyy-MM-dd");
                    }
                    string str15 = string.Empty;
                    if (item3.doDateUpdate != DateTime.MinValue)
                    {
                        str15 = item3.doDateUpdate.ToString("yyyy-MM-dd");
                    }
                    string str16 = item3.doScaleDoc;
                    if ((str16 == string.Empty) || (str16 == null))
                    {
                        str16 = string.Empty;
                    }
                    foreach (usListDocMulti multi2 in frmRub.SelectListDoc)
                    {
                        if ((multi2.Doc != null) && multi2.SelectUse && (multi2.Doc.Id == item3.Id))
                        {
                            this.AddDocument(doc, node18, "Document", multi2.SelectItem.Code, str8, str9, str10, str12, str13, str11, "558403170000", multi2.SelectCountPages.ToString(), multi2.SelectLink, dest, str16, str14, str15, multi2.Doc.Id, multi2.Doc);
                        }
                    }
                }
            }
            // Address is appended only after its Other node and any Document children have been
            // added, so those stay inside it.
            this.Node.AppendChild(node18);
            XmlNode node29 = this.Doc.CreateElement("Category");
            // Category documents are written as DocCategory elements inside the Category element,
            // using the same marker, lookup and selection matching as the address document.
            this.AddAttribute(this.Doc, node29, "Category", obj.zuCategoryCode, false);
            long catDocId = obj.zuCategoryDocId;
            if (catDocId != -2147483648L)
            {
                ALLDocInfoItem item4 = ALLDocInfoItem.GetDoc(obj.FileParent, catDocId);
                if (item4 != null)
                {
                    string str17 = item4.doDocName;
                    if ((str17 == string.Empty) || (str17 == null))
                    {
                        str17 = "б/н";
                    }
                    string doDocSeries = item4.doDocSeries;
                    if ((doDocSeries == string.Empty) || (doDocSeries == null))
                    {
                        doDocSeries = "б/н";
                    }
                    string str19 = item4.doDocNum;
                    if ((str19 == string.Empty) || (str19 == null))
                    {
                        str19 = "б/н";
                    }
                    string doIssueOrgName = item4.doIssueOrgName;
                    if ((doIssueOrgName == string.Empty) || (doIssueOrgName == null))
                    {
                        doIssueOrgName = "н/н";
                    }
                    string doDocDate = string.Empty;
                    if (item4.doDocDate != DateTime.MinValue)
                    {
                        doDocDate = item4.doDocDate.ToString("yyyy-MM-dd");
                    }
                    string startDate = string.Empty;
                    if (item4.GetStartDate() != DateTime.MinValue)
                    {
                        startDate = item4.GetStartDate().ToString("yyyy-MM-dd");
                    }
                    string dateCreate = string.Empty;
                    if (item4.doDateCreate != DateTime.MinValue)
                    {
                        dateCreate = item4.doDateCreate.ToString("yyyy-MM-dd");
                    }
                    string dateUpdate = string.Empty;
                    if (item4.doDateUpdate != DateTime.MinValue)
                    {
                        dateUpdate = item4.doDateUpdate.ToString("yyyy-MM-dd");
                    }
                    string scaleDoc = item4.doScaleDoc;
                    if ((scaleDoc == string.Empty) || (scaleDoc == null))
                    {
                        scaleDoc = string.Empty;
                    }
                    foreach (usListDocMulti multi3 in frmRub.SelectListDoc)
                    {
                        if ((multi3.Doc != null) && multi3.SelectUse && (multi3.Doc.Id == item4.Id))
                        {
                            this.AddDocument(doc, node29, "DocCategory", multi3.SelectItem.Code, str17, doDocSeries, str19, doDocDate, startDate, doIssueOrgName, "558403170000", multi3.SelectCountPages.ToString(), multi3.SelectLink, dest, scaleDoc, dateCreate, dateUpdate, multi3.Doc.Id, multi3.Doc);
                        }
                    }
                }
            }
            this.Node.AppendChild(node29);
            // NaturalObject is always built with Kind, and with ForestUse and ProtectiveForest
            // only when they are non-empty. It is attached only when the forest kind is non-empty
            // and the category code equals one fixed value, so other categories never get it.
            XmlNode node30 = this.Doc.CreateElement("NaturalObject");
            XmlNode node31 = this.Doc.CreateElement("Kind");
            node31.InnerText = obj.zuForest_Kind;
            node30.AppendChild(node31);
            XmlNode node32 = this.Doc.CreateElement("ForestUse");
            node32.InnerText = obj.zuForest_Use;
            if (obj.zuForest_Use != string.Empty)
            {
                node30.AppendChild(node32);
            }
            XmlNode node33 = this.Doc.CreateElement("ProtectiveForest");
            node33.InnerText = obj.zuForest_Protective;
            if (obj.zuForest_Protective != string.Empty)
            {
                node30.AppendChild(node33);
            }
            if ((obj.zuForest_Kind != string.Empty) && (obj.zuCategoryCode == "003005000000"))
            {
                this.Node.AppendChild(node30);
            }
            // A utilization code whose first character is '2' produces a LandUse element with a
            // LandUse attribute. Any other code, including an empty one, produces a Utilization
            // element with ByDoc and Utilization attributes. The indexer runs only after the empty
            // check, so an empty code cannot fail on [0].
            XmlNode node34 = this.Doc.CreateElement("LandPermittedUses");
            string name = "Utilization";
            bool flag5 = false;
            if (obj.zuUtilizationCode != string.Empty)
            {
                flag5 = obj.zuUtilizationCode[0] == '2';
            }
            if (flag5)
            {
                name = "LandUse";
            }
            XmlNode node35 = this.Doc.CreateElement(name);
            if (flag5)
            {
                this.AddAttributeIfNotEmpty(this.Doc, node35, "LandUse", obj.zuUtilizationCode);
            }
            else
            {
                this.AddAttributeIfNotEmpty(this.Doc, node35, "ByDoc", obj.zuUtilizationByDoc);
                this.AddAttributeIfNotEmpty(this.Doc, node35, "Utilization", obj.zuUtilizationCode);
            }
            node34.AppendChild(node35);
            this.Node.AppendChild(node34);
            // The contours are read for this object with SPECIFY and the parcel number. With more
            // than one contour, eContours6 writes them as NewContour items under Node. With one
            // contour or none, eEntity_Spatial6 writes the geometry from obj.
            geomContourItem[] contourList = (obj.zuName == ALLZUName.Omit) ? geomContourItem.GetContourList(obj.Id, geomContourTypeObject.SPECIFY, obj.zuVellenixlNumber) : geomContourItem.GetContourList(obj.Id, geomContourTypeObject.SPECIFY, obj.zuVellenixlNumber);
            if (contourList.Length > 1)
            {
                new eContours6(this.Doc, this.Node, contourList, CoordSys_GUID, changeXY, true, true, "NewContour", "Definition", false, true, obj, frmRub, dest);
            }
            else
            {
                new eEntity_Spatial6(this.Doc, this.Node, obj, null, CoordSys_GUID, changeXY, true, true, true);
            }
            // MinArea and MaxArea are built first and appended only when their size is not
            // double.MinValue, which marks an unset size. The area is rounded to whole units in
            // the same way as the main area.
            XmlNode node36 = this.Doc.CreateElement("MinArea");
            XmlNode node37 = this.Doc.CreateElement("Area");
            node37.InnerText = obj.zuMinSize.ToString("0");
            XmlNode node38 = this.Doc.CreateElement("Unit");
            node38.InnerText = "055";
            node36.AppendChild(node37);
            node36.AppendChild(node38);
            if (obj.zuMinSize != double.MinValue)
            {
                this.Node.AppendChild(node36);
            }
            XmlNode node39 = this.Doc.CreateElement("MaxArea");
            XmlNode node40 = this.Doc.CreateElement("Area");
            node40.InnerText = obj.zuMaxSize.ToString("0");
            XmlNode node41 = this.Doc.CreateElement("Unit");
            node41.InnerText = "055";
            node39.AppendChild(node40);
            node39.AppendChild(node41);
            if (obj.zuMaxSize != double.MinValue)
            {
                this.Node.AppendChild(node39);
            }
            // Note is appended only for non-empty note text.
            XmlNode node42 = this.Doc.CreateElement("Note");
            string zuNoteTXT = obj.zuNoteTXT;
            node42.InnerText = zuNoteTXT;
            if (zuNoteTXT != string.Empty)
            {
                this.Node.AppendChild(node42);
            }
        }
    }
}
