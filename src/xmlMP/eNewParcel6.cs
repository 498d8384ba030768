/*
 * Builds the XML "NewParcel" element for one land parcel object by reading the object, its linked
 * documents, neighbours and geometry, then appending child elements to Node. The order is block,
 * previous numbers, providing numbers, object realty, area, address, category, natural object,
 * utilization, sub-parcels and contours, min and max area, note, and related parcels. Optional
 * sections are built in full first and appended only when a flag or check shows they got content.
 * Linked documents are written only for entries the user selected in frmRub.SelectListDoc;
 * neighbour owner documents go through AddSmegData instead. AddInputData writes a Document element
 * and copies its attached file into dest, and GetMethodZU maps a parcel operation to a method code
 * string.
 */
using kiCommonType;
using aldeLia;
using System;
using System.Xml;

namespace xmlMP
{
    /// <summary>
    /// Doc, Node, AddAttribute, AddNode, AddAttributeIfNotEmpty and AddDocument are not declared in
    /// this class and come from BaseXML6. The constructor fills Doc and Node, and every helper call
    /// writes into them.
    /// </summary>
    public class eNewParcel6 : BaseXML6
    {
        /// <summary>
        /// Builds a Document element with CodeDocument, Name, Series, Number, an optional Date,
        /// IssueOrgan and an optional AppliedFilePDF, then appends it to parent. When link names an
        /// existing file, that file is copied into the dest folder, and AppliedFilePDF records the
        /// copy's name relative to a fixed subfolder.
        /// </summary>
        public void AddInputData(
            XmlDocument doc,
            XmlNode parent,
            string Code,
            string Name,
            string Series,
            string Number,
            string Date,
            string startdate,
            string IssueOrgan,
            string Kind,
            string Original_Sheet,
            string link,
            string dest,
            string scale,
            string datecreate,
            string dateupdate,
            long docid,
            ALLDocInfoItem docum)
        {
            // The Document element and all its children are built before anything is attached.
            // parent receives the finished element in one step at the end.
            XmlNode node = doc.CreateElement("Document");

            //Code document
            XmlNode nodeCodeDocument = doc.CreateElement("CodeDocument");
            nodeCodeDocument.InnerText = Code;
            //Name
            XmlNode nodeName = doc.CreateElement("Name");
            nodeName.InnerText = Name;
            //Series
            XmlNode nodeSeries = doc.CreateElement("Series");
            nodeSeries.InnerText = Series;
            //Number
            XmlNode nodeNumber = doc.CreateElement("Number");
            nodeNumber.InnerText = Number;
            //Date
            XmlNode nodeDate = doc.CreateElement("Date");
            nodeDate.InnerText = Date;
            //IssueOrgan
            XmlNode nodeIssueOrgan = doc.CreateElement("IssueOrgan");
            nodeIssueOrgan.InnerText = IssueOrgan;
            //AppliedFilePDF
            XmlNode nodeAppliedFilePDF = doc.CreateElement("AppliedFilePDF");
            if (link != string.Empty)
                if (System.IO.File.Exists(link))
                {
                    // The path is split on backslashes to take the file name, and that name is
                    // split on dots to take the extension. For link "C:\docs\plan.pdf" and docid
                    // 42, temp ends in "plan.pdf", temp2 ends in "pdf", and filen becomes
                    // "pfile42.pdf". A name without a dot keeps its whole name as the extension,
                    // so "scan" gives "pfile42.scan".
                    string[] temp = link.Split(new char[] { '\\' });
                    string[] temp2 = temp[temp.Length - 1].Split(new char[] { '.' });
                    string filen = "pfile" + docid.ToString() + "." + temp2[temp2.Length - 1];

                    // When docum.doECP is false, the generated pfile name is dropped and the file
                    // keeps its original name. Only this branch handles a companion ".sig" file.
                    if (!docum.doECP)
                    {
                        filen = temp[temp.Length - 1];
                        if (System.IO.File.Exists(dest + "\\" + filen) && !eSubParcels6.SameContent(link, dest + "\\" + filen)) filen = docid.ToString() + "_" + filen;

                        // A signature file next to the source, named link plus ".sig", is copied
                        // beside the target under the final name plus ".sig". An existing target
                        // signature is left untouched.
                        if (System.IO.File.Exists(link + ".sig"))
                        {
                            if (!System.IO.File.Exists(dest + "\\" + filen + ".sig"))
                                System.IO.File.Copy(link + ".sig", dest + "\\" + filen + ".sig", true);
                        }
                    }

                    // The copy runs only when no file of the final name exists in dest yet.
                    // Repeated calls for the same document therefore do not copy it again.
                    if (!System.IO.File.Exists(dest + "\\" + filen))
                        System.IO.File.Copy(link, dest + "\\" + filen, true);

                    // Name holds only the fixed subfolder and the final file name, never the dest
                    // path. In the example above it reads "Requests_GZK_Realty\42_plan.pdf".
                    this.AddAttribute(doc, nodeAppliedFilePDF, "Kind", "01", false);
                    this.AddAttribute(doc, nodeAppliedFilePDF, "Name", "Requests_GZK_Realty\\" + filen, false);
                }
                else
                {
                    // A missing file does not throw. A modal error box is shown and the Document
                    // element is still built and attached.
                    System.Windows.Forms.MessageBox.Show("Файл " + link + " не найден", "Ошибка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }

            // CodeDocument, Name, Series, Number and IssueOrgan are always appended, even when
            // their text is empty. Only Date and AppliedFilePDF are conditional.
            node.AppendChild(nodeCodeDocument);
            node.AppendChild(nodeName);
            node.AppendChild(nodeSeries);
            node.AppendChild(nodeNumber);
            if (Date != string.Empty) node.AppendChild(nodeDate);
            node.AppendChild(nodeIssueOrgan);
            if (link != string.Empty)
                node.AppendChild(nodeAppliedFilePDF);

            parent.AppendChild(node);
        }

        /// <summary>
        /// Builds a Document element for a neighbour owner's document without any attached file and
        /// appends it to parent. Unlike AddInputData, it omits Name, Series, Date and IssueOrgan
        /// when they are empty.
        /// </summary>
        public void AddSmegData(
            XmlDocument doc,
            XmlNode parent,
            string Code,
            string Name,
            string Series,
            string Number,
            string Date,
            string IssueOrgan,
            long docid,
            ALLDocInfoItem docum)
        {
            // The constructor's callers replace an empty name, series or number with "б/н" and an
            // empty issuing organ with "н/н" before calling. From those calls only Date can arrive
            // empty.
            XmlNode node = doc.CreateElement("Document");

            //Code document
            XmlNode nodeCodeDocument = doc.CreateElement("CodeDocument");
            nodeCodeDocument.InnerText = Code;
            //Name
            XmlNode nodeName = doc.CreateElement("Name");
            nodeName.InnerText = Name;
            //Series
            XmlNode nodeSeries = doc.CreateElement("Series");
            nodeSeries.InnerText = Series;
            //Number
            XmlNode nodeNumber = doc.CreateElement("Number");
            nodeNumber.InnerText = Number;
            //Date
            XmlNode nodeDate = doc.CreateElement("Date");
            nodeDate.InnerText = Date;
            //IssueOrgan
            XmlNode nodeIssueOrgan = doc.CreateElement("IssueOrgan");
            nodeIssueOrgan.InnerText = IssueOrgan;

            // CodeDocument and Number are always written, even if empty. The child order here is
            // the order they appear in the output.
            node.AppendChild(nodeCodeDocument);
            if (Name != string.Empty) node.AppendChild(nodeName);
            if (Series != string.Empty) node.AppendChild(nodeSeries);
            node.AppendChild(nodeNumber);
            if (Date != string.Empty) node.AppendChild(nodeDate);
            if (IssueOrgan != string.Empty) node.AppendChild(nodeIssueOrgan);

            parent.AppendChild(node);
        }

        /// <summary>
        /// Maps a parcel operation to a method code string, with targetcode "60" checked before the
        /// operation. For example, Merge gives "4", but Merge with targetcode "60" gives "7".
        /// Corrected gives "3" when _prIsxChangeBorder is true and "2" otherwise.
        /// </summary>
        public static string GetMethodZU(ALLZUOperation operation, bool _prIsxChangeBorder, string targetcode)
        {
            if (targetcode == "60")
                return "7";
            else if (operation == ALLZUOperation.Formed)
                return "1";
            else if ((operation == ALLZUOperation.Corrected) & _prIsxChangeBorder)
                return "3";
            else if (operation == ALLZUOperation.Corrected)
                return "2";
            else if (operation == ALLZUOperation.Merge)
                return "4";
            else if (operation == ALLZUOperation.Subdivision)
                return "5";
            else if (operation == ALLZUOperation.Inaccuracy)
                return "6";
            // Any operation not listed above falls back to "2", the same code as Corrected without
            // a border change.
            return "2";
        }

        /// <summary>
        /// Многоконтурный участок
        /// </summary>
        public eNewParcel6(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, bool _prIsxChangeBorder, Int32 xml3, frmRubric frmRub, string dest, ref string usecode)
        {
            // The parsed number in nump is not read again in this constructor. Parse still runs,
            // so a malformed zuVellenixlNumber fails here if Parse throws on it.
            eCadNumPlot6 nump = eCadNumPlot6.Parse(obj.zuVellenixlNumber);

            // Doc and Node must be set before any helper call below, because every section is
            // appended to Node. The constructor itself never appends Node to doc, so the caller
            // has to place it.
            Doc = doc;
            Node = Doc.CreateElement("NewParcel");

            // The parcel's own number is also written into the Definition attribute of NewParcel.
            this.AddAttribute(Doc, Node, "Definition", obj.zuVellenixlNumber, false);

            // bl_code defaults to "98" and is replaced by the first two characters of the
            // vellenixl block when the block has at least two characters. For the block
            // "55:20:0101001" it becomes "55".
            string bl_code = "98";

            // VellenixlBlock is appended even when the block text is empty. Only bl_code depends
            // on its length.
            XmlNode nodeVellenixlBlock = Doc.CreateElement("VellenixlBlock");
            nodeVellenixlBlock.InnerText = obj.zuVellenixlBlock;
            if (nodeVellenixlBlock.InnerText.Length > 1)
                bl_code = nodeVellenixlBlock.InnerText.Substring(0, 2);
            Node.AppendChild(nodeVellenixlBlock);

            // Previous numbers are read for the object with the Parcel file type.
            AllPrevVellenixlNumber[] prevVellenixlNumber = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.Parcel);

            if (prevVellenixlNumber.Length != 0)
            {
                // nodePrevVellenixlNumbers collects only the numbers that pass the check below.
                // any records whether at least one did.
                XmlNode nodePrevVellenixlNumbers = Doc.CreateElement("PrevVellenixlNumbers");
                bool any = false;
                foreach (AllPrevVellenixlNumber ad in prevVellenixlNumber)
                {
                    // Removing every digit and comparing what remains to ":::" accepts only
                    // strings made of digits and exactly three colons. "55:20:0101001:15" leaves
                    // ":::" and passes. "55:20:0101001" leaves "::" and fails, and "55:20:01X:5"
                    // leaves "::X:" and fails.
                    if (ad.VellenixlNumber.Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "") == ":::")
                    {
                        any = true;
                        AddNode(Doc, nodePrevVellenixlNumbers, "VellenixlNumber", ad.VellenixlNumber, true);
                    }
                }
                // The PrevVellenixlNumbers element is written only when at least one number passed
                // the format check, so a list of only malformed numbers leaves no empty wrapper in
                // the output.
                if (any) Node.AppendChild(nodePrevVellenixlNumbers);
            }

            XmlNode nodeProvidingPassVellenixlNumbers = Doc.CreateElement("ProvidingPassVellenixlNumbers");
            // allpr starts false, and each group below that has entries sets it.
            bool allpr = false;
            // The providing numbers are collected in a fixed order: vellenixl numbers, then
            // Definitions, then Other, then Documents. allpr records whether any group produced
            // output, so an empty ProvidingPassVellenixlNumbers element is never appended.
            AllProvidingPassVellenixlNumber[] at = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, Int32.MinValue, ALLICNumberType.VellenixlNumber);

            if (at.Length != 0)
            {
                // A non-empty result sets allpr before any child is added, so this group always
                // contributes at least one VellenixlNumber.
                allpr = true;
                foreach (AllProvidingPassVellenixlNumber nAllProvidingPassVellenixlNumber in at)
                {
                    // Each number becomes its own VellenixlNumber child, in the order the query
                    // returns them.
                    AddNode(Doc, nodeProvidingPassVellenixlNumbers, "VellenixlNumber", nAllProvidingPassVellenixlNumber.Number, true);
                }
            }

            // Definition-type numbers follow the vellenixl numbers inside the same
            // ProvidingPassVellenixlNumbers element.
            at = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, Int32.MinValue, ALLICNumberType.Definition);

            if (at.Length != 0)
            {
                allpr = true;
                foreach (AllProvidingPassVellenixlNumber nAllProvidingPassVellenixlNumber in at)
                {
                    AddNode(Doc, nodeProvidingPassVellenixlNumbers, "Definition", nAllProvidingPassVellenixlNumber.Number, true);
                }
            }

            // Other-type numbers follow the Definitions.
            at = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, Int32.MinValue, ALLICNumberType.Other);

            if (at.Length != 0)
            {
                allpr = true;
                foreach (AllProvidingPassVellenixlNumber nAllProvidingPassVellenixlNumber in at)
                {
                    AddNode(Doc, nodeProvidingPassVellenixlNumbers, "Other", nAllProvidingPassVellenixlNumber.Number, true);
                }
            }

            // Document-type entries hold a document id (Id_Doc) instead of a number. They are
            // written as a nested Documents element after the Other entries.
            at = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, Int32.MinValue, ALLICNumberType.Document);

            if (at.Length != 0)
            {
                XmlNode nodeDocuments = Doc.CreateElement("Documents");
                bool any = false;
                foreach (AllProvidingPassVellenixlNumber apcn in at)
                {
                    // A linked document id that no longer resolves is skipped silently. Only
                    // resolved documents set allpr, and only written ones set any.
                    ALLDocInfoItem doct = ALLDocInfoItem.GetDoc(obj.FileParent, apcn.Id_Doc);
                    if (doct != null)
                    {
                        allpr = true;

                        // Empty or null name, series and number become "б/н", and an empty or null
                        // issuing organ becomes "н/н". These placeholders are what reach the
                        // output.
                        string doDocName = doct.doDocName;
                        if (doDocName == string.Empty || doDocName == null) doDocName = "б/н";
                        string doDocSeries = doct.doDocSeries;
                        if (doDocSeries == string.Empty || doDocSeries == null) doDocSeries = "б/н";
                        string doDocNum = doct.doDocNum;
                        if (doDocNum == string.Empty || doDocNum == null) doDocNum = "б/н";
                        string doIssueOrgName = doct.doIssueOrgName;
                        if (doIssueOrgName == string.Empty || doIssueOrgName == null) doIssueOrgName = "н/н";
                        // Each date stays an empty string when it equals DateTime.MinValue.
                        // Otherwise it is written in the ISO form "yyyy-MM-dd".
                        string doDocDate = string.Empty;
                        if (doct.doDocDate != DateTime.MinValue) doDocDate = doct.doDocDate.ToString("yyyy-MM-dd");
                        string doDateStart = string.Empty;
                        if (doct.GetStartDate() != DateTime.MinValue) doDateStart = doct.GetStartDate().ToString("yyyy-MM-dd");
                        string doDateCreate = string.Empty;
                        if (doct.doDateCreate != DateTime.MinValue) doDateCreate = doct.doDateCreate.ToString("yyyy-MM-dd");
                        string doDateUpdate = string.Empty;
                        if (doct.doDateUpdate != DateTime.MinValue) doDateUpdate = doct.doDateUpdate.ToString("yyyy-MM-dd");
                        string doScaleDoc = doct.doScaleDoc;
                        // This line maps null to an empty string, so doScaleDoc is never null when
                        // passed on.
                        if (doScaleDoc == string.Empty || doScaleDoc == null) doScaleDoc = string.Empty;

                        // The resolved document is written once for each list entry that is ticked
                        // (SelectUse) and points at the same document id. An unticked document
                        // writes nothing, even though allpr is already set.
                        foreach (usListDocMulti nUsListDoc in frmRub.SelectListDoc)
                        {
                            if (nUsListDoc.Doc != null)
                            {
                                // Because == binds tighter than &, this reads as SelectUse &
                                // (Doc.Id == doct.Id), and both sides are evaluated. Entries whose
                                // Doc is null are skipped just before.
                                if ((nUsListDoc.SelectUse & nUsListDoc.Doc.Id == doct.Id))
                                {
                                    any = true;
                                    // The type code, page count and file link come from the
                                    // selected list entry, while the other fields come from doct.
                                    // The doc parameter here is the same object as Doc, which was
                                    // assigned from it.
                                    AddDocument(doc,
                                        nodeDocuments,
                                        "Document",
                                        nUsListDoc.SelectItem.Code,
                                        doDocName,
                                        doDocSeries,
                                        doDocNum,
                                        doDocDate,
                                        doDateStart,
                                        doIssueOrgName,
                                        "558403170000",
                                        nUsListDoc.SelectCountPages.ToString(),
                                        nUsListDoc.SelectLink,
                                        dest,
                                        doScaleDoc,
                                        doDateCreate,
                                        doDateUpdate,
                                        nUsListDoc.Doc.Id,
                                        nUsListDoc.Doc);
                                }
                            }
                        }

                    }
                }
                // The Documents element appears only when at least one selected entry matched a
                // resolved document.
                if (any) nodeProvidingPassVellenixlNumbers.AppendChild(nodeDocuments);

            }

            // The element is appended only after all four groups have been read, so its children
            // keep the group order.
            if (allpr)
                Node.AppendChild(nodeProvidingPassVellenixlNumbers);

            //Данные об объектах недвижимости, расположенных на исходном земельном участке

            XmlNode nodeObjectRealty = Doc.CreateElement("ObjectRealty");

            // yrn and yrno track whether any inner vellenixl numbers or old numbers exist.
            // ObjectRealty and each child list are appended only when non-empty.
            bool yrn = false;
            // yrno is set only by the old-number loop below.
            bool yrno = false;

            // Inner numbers are read with the Parcel file type.
            AllInnerVellenixlNumber[] InnerVellenixlNumbers = AllInnerVellenixlNumber.GetInnerVellenixlNumber(obj.Id, ALLICFileType.Parcel);

            XmlNode nodeInnerVellenixlNumbers = Doc.CreateElement("InnerVellenixlNumbers");
            if (InnerVellenixlNumbers.Length != 0)
            {
                // Every returned entry adds one VellenixlNumber child and sets yrn.
                foreach (AllInnerVellenixlNumber InnerVellenixlNumber in InnerVellenixlNumbers)
                {
                    yrn = true;

                    XmlNode nodeVellenixlNumber = Doc.CreateElement("VellenixlNumber");
                    nodeVellenixlNumber.InnerText = InnerVellenixlNumber.VellenixlNumber;
                    nodeInnerVellenixlNumbers.AppendChild(nodeVellenixlNumber);
                }
            }

            // Old numbers are read with the Realty file type, unlike the inner numbers above.
            AllOldNumber[] OldNumbers = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.Realty);

            XmlNode nodeOldNumbers = Doc.CreateElement("OldNumbers");
            if (OldNumbers.Length != 0)
            {
                foreach (AllOldNumber OldNumber in OldNumbers)
                {
                    yrno = true;

                    XmlNode nodeOldNumber = Doc.CreateElement("OldNumber");
                    // Each old number is written as an empty OldNumber element whose Type and
                    // Number attributes hold the data.
                    AddAttribute(Doc, nodeOldNumber, "Type", OldNumber.Type_Number, true);
                    AddAttribute(Doc, nodeOldNumber, "Number", OldNumber.Number, true);
                    nodeOldNumbers.AppendChild(nodeOldNumber);
                }
            }

            if (yrn) nodeObjectRealty.AppendChild(nodeInnerVellenixlNumbers);
            if (yrno) nodeObjectRealty.AppendChild(nodeOldNumbers);

            // Inner numbers come before old numbers inside ObjectRealty. The whole element is
            // dropped when both lists are empty.
            if (yrno | yrn) Node.AppendChild(nodeObjectRealty);

            // The outer Area element wraps an inner Area value, a Unit and an optional Inaccuracy,
            // always in that order.
            XmlNode nodeArea = Doc.CreateElement("Area");

            XmlNode nodeAdjustSquare = Doc.CreateElement("Area");
            // The "0" format rounds to a whole number, so 1234.6 is written as "1235" and 1234.4
            // as "1234".
            nodeAdjustSquare.InnerText = obj.zuAdjustSquare.ToString("0");

            XmlNode nodeUnit = Doc.CreateElement("Unit");
            // The same fixed unit code "055" is written here and in MinArea and MaxArea.
            nodeUnit.InnerText = "055";

            XmlNode nodeInaccuracy = Doc.CreateElement("Inaccuracy");
            // A comma is turned into a dot so the value always uses a dot as decimal separator,
            // for example "0,5" becomes "0.5". Inaccuracy is omitted when the string is empty.
            nodeInaccuracy.InnerText = obj.zuErrorSquareStr.Replace(',', '.');

            if (nodeAdjustSquare.InnerText != string.Empty)
                nodeArea.AppendChild(nodeAdjustSquare);
            nodeArea.AppendChild(nodeUnit);
            if (nodeInaccuracy.InnerText != string.Empty)
                nodeArea.AppendChild(nodeInaccuracy);

            // Area is always appended, even if only Unit is inside.
            Node.AppendChild(nodeArea);

            // Every address part below is derived by refKLADR from the same zuAddress value.
            XmlNode nodeAddress = Doc.CreateElement("Address");
            // Положение
            this.AddAttribute(Doc, nodeAddress, "AddressOrLocation", (obj.zuOrient ? "0" : "1"), true);//0 - по адресу, 1 - описание

            //Опис полож
            string okato = refKLADR.XMLOKATO(obj.zuAddress);
            // OKATO, KLADR, PostalCode and Region are plain child elements written through
            // AddNode. The last flag differs between them and is passed on unchanged.
            AddNode(Doc, nodeAddress, "OKATO", okato, false);

            string kladr = refKLADR.XMLKLADR(obj.zuAddress);
            AddNode(Doc, nodeAddress, "KLADR", kladr, true);

            string postalcode = refKLADR.XMLIndex(obj.zuAddress);
            AddNode(Doc, nodeAddress, "PostalCode", postalcode, false);

            // Region is the one part computed from both the address and the parcel's own number.
            string region = refKLADR.XMLRegionCode(obj.zuAddress, obj.zuVellenixlNumber);
            AddNode(Doc, nodeAddress, "Region", region, true);

            // Each address level from District through Apartment is appended only when its name is
            // non-empty, in a fixed order. District, City, UrbanDistrict, SovietVillage, Locality
            // and Street carry Name and Type attributes.
            KLADRLevel district = refKLADR.XMLDistrict(obj.zuAddress);
            if (!district.isEmptyName)
            {
                XmlNode nodeDistrict = Doc.CreateElement("District");
                AddAttribute(Doc, nodeDistrict, "Name", district.NameLevel, false);
                AddAttribute(Doc, nodeDistrict, "Type", district.TypeLevel, false);
                nodeAddress.AppendChild(nodeDistrict);
            }

            KLADRLevel city = refKLADR.XMLCity(obj.zuAddress);
            if (!city.isEmptyName)
            {
                XmlNode nodeCity = Doc.CreateElement("City");
                AddAttribute(Doc, nodeCity, "Name", city.NameLevel, false);
                AddAttribute(Doc, nodeCity, "Type", city.TypeLevel, false);
                nodeAddress.AppendChild(nodeCity);
            }

            KLADRLevel urdistr = refKLADR.XMLUrbanDistrict(obj.zuAddress);
            if (!urdistr.isEmptyName)
            {
                XmlNode nodeUrbanDistrict = Doc.CreateElement("UrbanDistrict");
                AddAttribute(Doc, nodeUrbanDistrict, "Name", urdistr.NameLevel, false);
                AddAttribute(Doc, nodeUrbanDistrict, "Type", urdistr.TypeLevel, false);
                nodeAddress.AppendChild(nodeUrbanDistrict);
            }

            KLADRLevel sovet = refKLADR.XMLSoviet(obj.zuAddress);
            if (!sovet.isEmptyName)
            {
                XmlNode nodeSovietVillage = Doc.CreateElement("SovietVillage");
                AddAttribute(Doc, nodeSovietVillage, "Name", sovet.NameLevel, false);
                AddAttribute(Doc, nodeSovietVillage, "Type", sovet.TypeLevel, false);
                nodeAddress.AppendChild(nodeSovietVillage);
            }

            KLADRLevel location = refKLADR.XMLLocation(obj.zuAddress);
            if (!location.isEmptyName)
            {
                XmlNode nodeLocality = Doc.CreateElement("Locality");
                AddAttribute(Doc, nodeLocality, "Name", location.NameLevel, false);
                AddAttribute(Doc, nodeLocality, "Type", location.TypeLevel, false);
                nodeAddress.AppendChild(nodeLocality);
            }

            KLADRLevel street = refKLADR.XMLStreet(obj.zuAddress);
            if (!street.isEmptyName)
            {

                XmlNode nodeStreet = Doc.CreateElement("Street");
                AddAttribute(Doc, nodeStreet, "Name", street.NameLevel, false);
                AddAttribute(Doc, nodeStreet, "Type", street.TypeLevel, false);
                nodeAddress.AppendChild(nodeStreet);
            }

            // Level1, Level2, Level3 and Apartment carry Value and Type attributes instead of Name
            // and Type.
            KLADRLevel level1 = refKLADR.XMLLevel1(obj.zuAddress);
            if (!level1.isEmptyName)
            {
                XmlNode nodeLevel1 = Doc.CreateElement("Level1");
                AddAttribute(Doc, nodeLevel1, "Value", level1.NameLevel, false);
                AddAttribute(Doc, nodeLevel1, "Type", level1.TypeLevel, false);
                nodeAddress.AppendChild(nodeLevel1);
            }

            KLADRLevel level2 = refKLADR.XMLLevel2(obj.zuAddress);
            if (!level2.isEmptyName)
            {
                XmlNode nodeLevel2 = Doc.CreateElement("Level2");
                AddAttribute(Doc, nodeLevel2, "Value", level2.NameLevel, false);
                AddAttribute(Doc, nodeLevel2, "Type", level2.TypeLevel, false);
                nodeAddress.AppendChild(nodeLevel2);
            }

            KLADRLevel level3 = refKLADR.XMLLevel3(obj.zuAddress);
            if (!level3.isEmptyName)
            {
                XmlNode nodeLevel3 = Doc.CreateElement("Level3");
                AddAttribute(Doc, nodeLevel3, "Value", level3.NameLevel, false);
                AddAttribute(Doc, nodeLevel3, "Type", level3.TypeLevel, false);
                nodeAddress.AppendChild(nodeLevel3);
            }

            KLADRLevel aprt = refKLADR.XMLApartment(obj.zuAddress);
            if (!aprt.isEmptyName)
            {
                XmlNode nodeApartment = Doc.CreateElement("Apartment");
                AddAttribute(Doc, nodeApartment, "Value", aprt.NameLevel, false);
                AddAttribute(Doc, nodeApartment, "Type", aprt.TypeLevel, false);
                nodeAddress.AppendChild(nodeApartment);
            }

            // Other is derived from the address together with the orientation flag that also sets
            // AddressOrLocation.
            string Other = refKLADR.XMLOtherRF(obj.zuAddress, obj.zuOrient);
            AddNode(Doc, nodeAddress, "Other", Other, false);
            

            // Int32.MinValue in this long field marks "no linked document". The category and
            // utilization ids below use the same marker.
            long docidadr = obj.zuAddressDocId;

            if (docidadr != Int32.MinValue)
            {
                // An id that no longer resolves to a document returns null here, and then no
                // document element is added.
                ALLDocInfoItem nDoc = ALLDocInfoItem.GetDoc(obj.FileParent, docidadr);
                if (nDoc != null)
                {
                    string doDocName = nDoc.doDocName;
                    if (doDocName == string.Empty || doDocName == null) doDocName = "б/н";
                    string doDocSeries = nDoc.doDocSeries;
                    if (doDocSeries == string.Empty || doDocSeries == null) doDocSeries = "б/н";
                    string doDocNum = nDoc.doDocNum;
                    if (doDocNum == string.Empty || doDocNum == null) doDocNum = "б/н";
                    string doIssueOrgName = nDoc.doIssueOrgName;
                    if (doIssueOrgName == string.Empty || doIssueOrgName == null) doIssueOrgName = "н/н";
                    string doDocDate = string.Empty;
                    if (nDoc.doDocDate != DateTime.MinValue) doDocDate = nDoc.doDocDate.ToString("yyyy-MM-dd");
                    string doDateStart = string.Empty;
                    if (nDoc.GetStartDate() != DateTime.MinValue) doDateStart = nDoc.GetStartDate().ToString("yyyy-MM-dd");
                    string doDateCreate = string.Empty;
                    if (nDoc.doDateCreate != DateTime.MinValue) doDateCreate = nDoc.doDateCreate.ToString("yyyy-MM-dd");
                    string doDateUpdate = string.Empty;
                    if (nDoc.doDateUpdate != DateTime.MinValue) doDateUpdate = nDoc.doDateUpdate.ToString("yyyy-MM-dd");
                    string doScaleDoc = nDoc.doScaleDoc;
                    if (doScaleDoc == string.Empty || doScaleDoc == null) doScaleDoc = string.Empty;

                    foreach (usListDocMulti nUsListDoc in frmRub.SelectListDoc)
                    {
                        if (nUsListDoc.Doc != null)
                        {
                            if ((nUsListDoc.SelectUse & nUsListDoc.Doc.Id == nDoc.Id))
                            {
                                // The address document is written as a Document child of Address,
                                // after all the address parts.
                                AddDocument(Doc,
                                    nodeAddress,
                                    "Document",
                                    nUsListDoc.SelectItem.Code,
                                    doDocName,
                                    doDocSeries,
                                    doDocNum,
                                    doDocDate,
                                    doDateStart,
                                    doIssueOrgName,
                                    "558403170000",
                                    nUsListDoc.SelectCountPages.ToString(),
                                    nUsListDoc.SelectLink,
                                    dest,
                                    doScaleDoc,
                                    doDateCreate,
                                    doDateUpdate,
                                    nUsListDoc.Doc.Id,
                                    nUsListDoc.Doc);
                            }
                        }
                    }
                }
            }

            // Address is always appended, even when only the AddressOrLocation attribute is
            // present.
            Node.AppendChild(nodeAddress);

            //Раздел признак категории земель

            XmlNode nodeCategory = Doc.CreateElement("Category");

            // The category code is written as an attribute. Its supporting document, if selected,
            // becomes a DocCategory child.
            this.AddAttribute(Doc, nodeCategory, "Category", obj.zuCategoryCode, false);

            long docidcat = obj.zuCategoryDocId;

            if (docidcat != Int32.MinValue)
            {
                ALLDocInfoItem nDoc = ALLDocInfoItem.GetDoc(obj.FileParent, docidcat);
                if (nDoc != null)
                {
                    string doDocName = nDoc.doDocName;
                    if (doDocName == string.Empty || doDocName == null) doDocName = "б/н";
                    string doDocSeries = nDoc.doDocSeries;
                    if (doDocSeries == string.Empty || doDocSeries == null) doDocSeries = "б/н";
                    string doDocNum = nDoc.doDocNum;
                    if (doDocNum == string.Empty || doDocNum == null) doDocNum = "б/н";
                    string doIssueOrgName = nDoc.doIssueOrgName;
                    if (doIssueOrgName == string.Empty || doIssueOrgName == null) doIssueOrgName = "н/н";
                    string doDocDate = string.Empty;
                    if (nDoc.doDocDate != DateTime.MinValue) doDocDate = nDoc.doDocDate.ToString("yyyy-MM-dd");
                    string doDateStart = string.Empty;
                    if (nDoc.GetStartDate() != DateTime.MinValue) doDateStart = nDoc.GetStartDate().ToString("yyyy-MM-dd");
                    string doDateCreate = string.Empty;
                    if (nDoc.doDateCreate != DateTime.MinValue) doDateCreate = nDoc.doDateCreate.ToString("yyyy-MM-dd");
                    string doDateUpdate = string.Empty;
                    if (nDoc.doDateUpdate != DateTime.MinValue) doDateUpdate = nDoc.doDateUpdate.ToString("yyyy-MM-dd");
                    string doScaleDoc = nDoc.doScaleDoc;
                    if (doScaleDoc == string.Empty || doScaleDoc == null) doScaleDoc = string.Empty;

                    foreach (usListDocMulti nUsListDoc in frmRub.SelectListDoc)
                    {
                        if (nUsListDoc.Doc != null)
                        {
                            if ((nUsListDoc.SelectUse & nUsListDoc.Doc.Id == nDoc.Id))
                            {
                                // The same AddDocument call as for the address is used here, but
                                // with the element name "DocCategory" under Category.
                                AddDocument(Doc,
                                    nodeCategory,
                                    "DocCategory",
                                    nUsListDoc.SelectItem.Code,
                                    doDocName,
                                    doDocSeries,
                                    doDocNum,
                                    doDocDate,
                                    doDateStart,
                                    doIssueOrgName,
                                    "558403170000",
                                    nUsListDoc.SelectCountPages.ToString(),
                                    nUsListDoc.SelectLink,
                                    dest,
                                    doScaleDoc,
                                    doDateCreate,
                                    doDateUpdate,
                                    nUsListDoc.Doc.Id,
                                    nUsListDoc.Doc);
                            }
                        }
                    }
                }
            }

            // Category is always appended, even without a code document.
            Node.AppendChild(nodeCategory);

            // Kind is always placed inside NaturalObject, while ForestUse and ProtectiveForest are
            // added only when non-empty.
            XmlNode nodeNaturalObject = Doc.CreateElement("NaturalObject");
            XmlNode nodeUNKind = Doc.CreateElement("Kind");
            nodeUNKind.InnerText = obj.zuForest_Kind;
            nodeNaturalObject.AppendChild(nodeUNKind);

            XmlNode nodeUNForestUse = Doc.CreateElement("ForestUse");
            nodeUNForestUse.InnerText = obj.zuForest_Use;
            if (obj.zuForest_Use != string.Empty)
                nodeNaturalObject.AppendChild(nodeUNForestUse);

            XmlNode nodeUNProtectiveForest = Doc.CreateElement("ProtectiveForest");
            nodeUNProtectiveForest.InnerText = obj.zuForest_Protective;
            if (obj.zuForest_Protective != string.Empty)
                nodeNaturalObject.AppendChild(nodeUNProtectiveForest);


            // NaturalObject reaches the output only when a kind is set and the category code
            // equals "003005000000". Both conditions are always evaluated because & is used.
            if (obj.zuForest_Kind != string.Empty & obj.zuCategoryCode == "003005000000")
                Node.AppendChild(nodeNaturalObject);

            //Разрешенное использование

            string utl = "DocUtilization";
            // The element and document names start as Utilization and DocUtilization. They switch
            // to LandUse and DocLandUse when the code starts with '2'.
            string xmlU = "Utilization";

            bool isLand = false;
            // The empty check guards the index. An empty code stays on the Utilization path, so
            // "2.1.1" selects LandUse and "141001000000" stays Utilization.
            if (obj.zuUtilizationCode != string.Empty)
                isLand = (obj.zuUtilizationCode[0] == '2');

            if (isLand) xmlU = "LandUse";

            XmlNode nodeUtilization = Doc.CreateElement(xmlU);
            if (isLand)
            {
                // On the LandUse path only the code is written, as the LandUse attribute. On the
                // Utilization path both ByDoc and the code are written.
                this.AddAttributeIfNotEmpty(Doc, nodeUtilization, "LandUse", obj.zuUtilizationCode);
                utl = "DocLandUse";
            }
            else
            {
                this.AddAttributeIfNotEmpty(Doc, nodeUtilization, "ByDoc", obj.zuUtilizationByDoc);
                this.AddAttributeIfNotEmpty(Doc, nodeUtilization, "Utilization", obj.zuUtilizationCode);
            }

            long docid = obj.zuUtilizationDocId;

            if (docid != Int32.MinValue)
            {
                ALLDocInfoItem nDoc = ALLDocInfoItem.GetDoc(obj.FileParent, docid);
                if (nDoc != null)
                {
                    string doDocName = nDoc.doDocName;
                    if (doDocName == string.Empty || doDocName == null) doDocName = "б/н";
                    string doDocSeries = nDoc.doDocSeries;
                    if (doDocSeries == string.Empty || doDocSeries == null) doDocSeries = "б/н";
                    string doDocNum = nDoc.doDocNum;
                    if (doDocNum == string.Empty || doDocNum == null) doDocNum = "б/н";
                    string doIssueOrgName = nDoc.doIssueOrgName;
                    if (doIssueOrgName == string.Empty || doIssueOrgName == null) doIssueOrgName = "н/н";
                    string doDocDate = string.Empty;
                    if (nDoc.doDocDate != DateTime.MinValue) doDocDate = nDoc.doDocDate.ToString("yyyy-MM-dd");
                    string doDateStart = string.Empty;
                    if (nDoc.GetStartDate() != DateTime.MinValue) doDateStart = nDoc.GetStartDate().ToString("yyyy-MM-dd");
                    string doDateCreate = string.Empty;
                    if (nDoc.doDateCreate != DateTime.MinValue) doDateCreate = nDoc.doDateCreate.ToString("yyyy-MM-dd");
                    string doDateUpdate = string.Empty;
                    if (nDoc.doDateUpdate != DateTime.MinValue) doDateUpdate = nDoc.doDateUpdate.ToString("yyyy-MM-dd");
                    string doScaleDoc = nDoc.doScaleDoc;
                    if (doScaleDoc == string.Empty || doScaleDoc == null) doScaleDoc = string.Empty;

                    foreach (usListDocMulti nUsListDoc in frmRub.SelectListDoc)
                    {
                        if (nUsListDoc.Doc != null)
                        {
                            if ((nUsListDoc.SelectUse & nUsListDoc.Doc.Id == nDoc.Id))
                            {
                                // utl carries the document element name chosen above, so a
                                // land-use document is written as DocLandUse.
                                AddDocument(Doc,
                                    nodeUtilization,
                                    utl,
                                    nUsListDoc.SelectItem.Code,
                                    doDocName,
                                    doDocSeries,
                                    doDocNum,
                                    doDocDate,
                                    doDateStart,
                                    doIssueOrgName,
                                    "558403170000",
                                    nUsListDoc.SelectCountPages.ToString(),
                                    nUsListDoc.SelectLink,
                                    dest,
                                    doScaleDoc,
                                    doDateCreate,
                                    doDateUpdate,
                                    nUsListDoc.Doc.Id,
                                    nUsListDoc.Doc);
                            }
                        }
                    }
                }
            }

            // The utilization element is always appended, even with no attributes or document.
            Node.AppendChild(nodeUtilization);

            //Контуры
            eNewSubParcel6 t = new eNewSubParcel6(Doc, Node, new ALLObjectInfoItem[] { obj }, CoordSys_GUID, changeXY, frmRub, dest, false);
            // The contour list holds this object's ZUContour geometry, looked up by id and number.
            geomContourItem[] geomcl = null;
            if (obj.zuName == ALLZUName.EntityZUId)
                geomcl = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.ZUContour, obj.zuVellenixlNumber);
            else geomcl = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.ZUContour, obj.zuVellenixlNumber);

            // More than one contour is written through eContours6 as NewContour entries. One or
            // zero contours are written through eEntity_Spatial6 for the whole object.
            if (geomcl.Length > 1)
            {
                ///
                /// Компактный формат - контура
                ///
                new eContours6(Doc, Node, geomcl, CoordSys_GUID, changeXY, true, true, "NewContour", "Definition", false, true, obj, obj, frmRub, dest);
            }
            else
            {
                ///
                /// Компактный формат - один контур
                ///
                new eEntity_Spatial6(Doc, Node, obj, null, CoordSys_GUID, changeXY, true, true, true);
            }

            //Минимальные размеры 
            XmlNode nodeMinArea = Doc.CreateElement("MinArea");
            XmlNode nodeMinAreaArea = Doc.CreateElement("Area");
            // Rounded to a whole number by the "0" format, so 600.4 becomes "600".
            nodeMinAreaArea.InnerText = obj.zuMinSize.ToString("0");
            XmlNode nodeMinAreaUnit = Doc.CreateElement("Unit");
            nodeMinAreaUnit.InnerText = "055";
            nodeMinArea.AppendChild(nodeMinAreaArea);
            nodeMinArea.AppendChild(nodeMinAreaUnit);
            if (obj.zuMinSize != double.MinValue)
                Node.AppendChild(nodeMinArea);

            //Максимальные размеры
            XmlNode nodeMaxArea = Doc.CreateElement("MaxArea");
            // MaxArea follows the same rule as MinArea, using zuMaxSize and the double.MinValue
            // marker.
            XmlNode nodeMaxAreaArea = Doc.CreateElement("Area");
            nodeMaxAreaArea.InnerText = obj.zuMaxSize.ToString("0");
            XmlNode nodeMaxAreaUnit = Doc.CreateElement("Unit");
            nodeMaxAreaUnit.InnerText = "055";
            nodeMaxArea.AppendChild(nodeMaxAreaArea);
            nodeMaxArea.AppendChild(nodeMaxAreaUnit);
            if (obj.zuMaxSize != double.MinValue)
                Node.AppendChild(nodeMaxArea);

            //Примечание
            XmlNode nodeNote = Doc.CreateElement("Note");
            // Note is appended only when the note text is non-empty.
            string strNote = obj.zuNoteTXT;
            nodeNote.InnerText = strNote;
            if (strNote != string.Empty)
                Node.AppendChild(nodeNote);

            // RelatedParcels gathers neighbours by point first, then by boundary segment.
            // anyZUChild decides whether it is appended at all.
            XmlNode nodeRelatedParcels = Doc.CreateElement("RelatedParcels");

            bool anyZUChild = false;

            string cnString = string.Empty;
            string Definition = string.Empty;
            string ow = string.Empty;
            bool yo = false;

            geomPointItem[] PointsIn = geomPointItem.GetObjectPoints(obj.Id, true);

            foreach (geomPointItem PointIn in PointsIn)
            {
                cnString = string.Empty;
                Definition = string.Empty;
                ow = string.Empty;

                // Neighbours of a point are looked up by the point id with the Doc parent type.
                ALLSmegZUInfoItem[] SmegPoints = ALLSmegZUInfoItem.GetList(obj.FileParent, (long)PointIn.Id, ALLSmegZUParentType.Doc);

                yo = false;

                // Each point gets its own ParcelNeighbours element, labelled by the point's
                // OldNumView.
                XmlNode nodePNT = Doc.CreateElement("ParcelNeighbours");
                XmlNode nodeDefinition11 = Doc.CreateElement("Definition");
                nodeDefinition11.InnerText = PointIn.OldNumView;
                nodePNT.AppendChild(nodeDefinition11);

                foreach (ALLSmegZUInfoItem Smeg in SmegPoints)
                {
                    XmlNode nodeParcelNeighbour = Doc.CreateElement("ParcelNeighbour");

                    // A neighbour's number is written only when smegKn is non-empty, and it marks
                    // both this point and the whole section as having content.
                    if (Smeg.smegKn != string.Empty)
                    {
                        XmlNode nodeVellenixlNumber = Doc.CreateElement("VellenixlNumber");
                        nodeVellenixlNumber.InnerText = Smeg.smegKn;
                        nodeParcelNeighbour.AppendChild(nodeVellenixlNumber);

                        yo = true;
                        anyZUChild = true;
                    }

                    // dopOwner only decides whether the owner block is written. The text itself
                    // comes from smegRigth, OwnerName and OwnerAdres.
                    if (Smeg.dopOwner != string.Empty)
                    {
                        XmlNode nodeOwnerNeighbours = Doc.CreateElement("OwnerNeighbours");
                        XmlNode nodeNameRight = Doc.CreateElement("NameRight");
                        nodeNameRight.InnerText = Smeg.smegRigth;
                        nodeOwnerNeighbours.AppendChild(nodeNameRight);
                        XmlNode nodeOwnerNeighbour = Doc.CreateElement("OwnerNeighbour");
                        XmlNode nodeNameOwner = Doc.CreateElement("NameOwner");
                        nodeNameOwner.InnerText = Smeg.OwnerName;
                        nodeOwnerNeighbour.AppendChild(nodeNameOwner);
                        XmlNode nodeContactAddress = Doc.CreateElement("ContactAddress");
                        // Every occurrence of the fragment ", контактный адрес - " is deleted from
                        // the stored address.
                        nodeContactAddress.InnerText = Smeg.OwnerAdres.Replace(", контактный адрес - ", "");
                        nodeOwnerNeighbour.AppendChild(nodeContactAddress);
                        XmlNode nodeDocuments = Doc.CreateElement("Documents");
                        bool docsany = false;
                        // The file's whole document list is scanned for every owner. A document
                        // matches when its rebuilt display string equals Smeg.Doc exactly.
                        ALLDocInfoItem[] docList = obj.FileParent.GetDocList();

                        foreach (ALLDocInfoItem doc1 in docList)
                        {
                            // The display string is built as name, then ", № " plus the number
                            // when the number is non-null, then " от " plus dpDocDateStr when the
                            // date is set. A name "Act" with number "7" and no date gives "Act, №
                            // 7". An empty, non-null number gives "Act, № ".
                            string strdoc = doc1.doDocName + (doc1.doDocNum != null ? ", № " + doc1.doDocNum : string.Empty) + (doc1.doDocDate != DateTime.MinValue ? " от " + doc1.dpDocDateStr : string.Empty);
                            if (strdoc == Smeg.Doc)
                            {
                                string doDocName = doc1.doDocName;
                                if (doDocName == string.Empty || doDocName == null) doDocName = "б/н";
                                string doDocSeries = doc1.doDocSeries;
                                if (doDocSeries == string.Empty || doDocSeries == null) doDocSeries = "б/н";
                                string doDocNum = doc1.doDocNum;
                                if (doDocNum == string.Empty || doDocNum == null) doDocNum = "б/н";
                                string doIssueOrgName = doc1.doIssueOrgName;
                                if (doIssueOrgName == string.Empty || doIssueOrgName == null) doIssueOrgName = "н/н";
                                string doDocDate = string.Empty;
                                if (doc1.doDocDate != DateTime.MinValue) doDocDate = doc1.doDocDate.ToString("yyyy-MM-dd");
                                string doDateStart = string.Empty;
                                if (doc1.GetStartDate() != DateTime.MinValue) doDateStart = doc1.GetStartDate().ToString("yyyy-MM-dd");
                                string doDateCreate = string.Empty;
                                if (doc1.doDateCreate != DateTime.MinValue) doDateCreate = doc1.doDateCreate.ToString("yyyy-MM-dd");
                                string doDateUpdate = string.Empty;
                                if (doc1.doDateUpdate != DateTime.MinValue) doDateUpdate = doc1.doDateUpdate.ToString("yyyy-MM-dd");
                                string doScaleDoc = doc1.doScaleDoc;
                                if (doScaleDoc == string.Empty || doScaleDoc == null) doScaleDoc = string.Empty;
                                // Every matching document is written, so two documents with the
                                // same display string both appear under Documents.
                                docsany = true;

                                AddSmegData(Doc,
                                    nodeDocuments,
                                    doc1.dpDocTypeCODE,
                                    doDocName,
                                    doDocSeries,
                                    doDocNum,
                                    doDocDate,
                                    doIssueOrgName,
                                    doc1.Id,
                                    doc1);
                            }

                        }
                        // Documents is nested under OwnerNeighbour only when at least one document
                        // matched. Owner name and address are written regardless.
                        if (docsany)
                            nodeOwnerNeighbour.AppendChild(nodeDocuments);
                        nodeOwnerNeighbours.AppendChild(nodeOwnerNeighbour);
                        nodeParcelNeighbour.AppendChild(nodeOwnerNeighbours);

                        yo = true;
                        anyZUChild = true;

                    }
                    // A ParcelNeighbour element is appended even when the neighbour has neither a
                    // vellenixl number nor an owner. It is still emitted only if another neighbour
                    // of the same point sets yo.
                    nodePNT.AppendChild(nodeParcelNeighbour);
                }

                // A point's ParcelNeighbours element is kept only if at least one of its
                // neighbours had a number or an owner.
                if (yo) nodeRelatedParcels.AppendChild(nodePNT);
            }

            // Boundary segments are read with the same flag as the points above.
            geomSegmentItem[] SegmentsIn = geomSegmentItem.GetObjectSegments(obj.Id, true);
            ///
            /// Добрались до смежников по границам
            ///
            foreach (geomSegmentItem SegmentIn in SegmentsIn)
            {
                cnString = string.Empty;
                Definition = string.Empty;
                ow = string.Empty;

                // Segment neighbours are looked up by segment id with the ZUBorder parent type.
                ALLSmegZUInfoItem[] SmegSegment = ALLSmegZUInfoItem.GetList(obj.FileParent, SegmentIn.segId, ALLSmegZUParentType.ZUBorder);

                yo = false;

                XmlNode nodePNT = Doc.CreateElement("ParcelNeighbours");
                XmlNode nodeDefinition11 = Doc.CreateElement("Definition");
                // The label joins the endpoints' OldNumView values, found by id in PointsIn.
                // Endpoints "1" and "2" give "от т.1 до т.2".
                nodeDefinition11.InnerText = "от т." + geomPointItem.FindPoint(PointsIn, SegmentIn.segBegPointId).OldNumView + " до т." + geomPointItem.FindPoint(PointsIn, SegmentIn.segEndPointId).OldNumView;
                nodePNT.AppendChild(nodeDefinition11);

                // Each segment neighbour is handled exactly like a point neighbour above,
                // including the owner and document matching.
                foreach (ALLSmegZUInfoItem Smeg in SmegSegment)
                {
                    XmlNode nodeParcelNeighbour = Doc.CreateElement("ParcelNeighbour");

                    if (Smeg.smegKn != string.Empty)
                    {
                        XmlNode nodeVellenixlNumber = Doc.CreateElement("VellenixlNumber");
                        nodeVellenixlNumber.InnerText = Smeg.smegKn;
                        nodeParcelNeighbour.AppendChild(nodeVellenixlNumber);

                        yo = true;
                        anyZUChild = true;
                    }

                    if (Smeg.dopOwner != string.Empty)
                    {
                        XmlNode nodeOwnerNeighbours = Doc.CreateElement("OwnerNeighbours");
                        XmlNode nodeNameRight = Doc.CreateElement("NameRight");
                        nodeNameRight.InnerText = Smeg.smegRigth;
                        nodeOwnerNeighbours.AppendChild(nodeNameRight);
                        XmlNode nodeOwnerNeighbour = Doc.CreateElement("OwnerNeighbour");
                        XmlNode nodeNameOwner = Doc.CreateElement("NameOwner");
                        nodeNameOwner.InnerText = Smeg.OwnerName;
                        nodeOwnerNeighbour.AppendChild(nodeNameOwner);
                        XmlNode nodeContactAddress = Doc.CreateElement("ContactAddress");
                        nodeContactAddress.InnerText = Smeg.OwnerAdres.Replace(", контактный адрес - ", "");
                        nodeOwnerNeighbour.AppendChild(nodeContactAddress);
                        XmlNode nodeDocuments = Doc.CreateElement("Documents");
                        bool docsany = false;
                        ALLDocInfoItem[] docList = obj.FileParent.GetDocList();

                        foreach (ALLDocInfoItem doc1 in docList)
                        {
                            string strdoc = doc1.doDocName + (doc1.doDocNum != null ? ", № " + doc1.doDocNum : string.Empty) + (doc1.doDocDate != DateTime.MinValue ? " от " + doc1.dpDocDateStr : string.Empty);
                            if (strdoc == Smeg.Doc)
                            {
                                string doDocName = doc1.doDocName;
                                if (doDocName == string.Empty || doDocName == null) doDocName = "б/н";
                                string doDocSeries = doc1.doDocSeries;
                                if (doDocSeries == string.Empty || doDocSeries == null) doDocSeries = "б/н";
                                string doDocNum = doc1.doDocNum;
                                if (doDocNum == string.Empty || doDocNum == null) doDocNum = "б/н";
                                string doIssueOrgName = doc1.doIssueOrgName;
                                if (doIssueOrgName == string.Empty || doIssueOrgName == null) doIssueOrgName = "н/н";
                                string doDocDate = string.Empty;
                                if (doc1.doDocDate != DateTime.MinValue) doDocDate = doc1.doDocDate.ToString("yyyy-MM-dd");
                                string doDateStart = string.Empty;
                                if (doc1.GetStartDate() != DateTime.MinValue) doDateStart = doc1.GetStartDate().ToString("yyyy-MM-dd");
                                string doDateCreate = string.Empty;
                                if (doc1.doDateCreate != DateTime.MinValue) doDateCreate = doc1.doDateCreate.ToString("yyyy-MM-dd");
                                string doDateUpdate = string.Empty;
                                if (doc1.doDateUpdate != DateTime.MinValue) doDateUpdate = doc1.doDateUpdate.ToString("yyyy-MM-dd");
                                string doScaleDoc = doc1.doScaleDoc;
                                if (doScaleDoc == string.Empty || doScaleDoc == null) doScaleDoc = string.Empty;
                                docsany = true;

                                AddSmegData(Doc,
                                    nodeDocuments,
                                    doc1.dpDocTypeCODE,
                                    doDocName,
                                    doDocSeries,
                                    doDocNum,
                                    doDocDate,
                                    doIssueOrgName,
                                    doc1.Id,
                                    doc1);
                            }

                        }
                        if (docsany)
                            nodeOwnerNeighbour.AppendChild(nodeDocuments);
                        nodeOwnerNeighbours.AppendChild(nodeOwnerNeighbour);
                        nodeParcelNeighbour.AppendChild(nodeOwnerNeighbours);

                        yo = true;
                        anyZUChild = true;

                    }
                    // As in the point loop, the ParcelNeighbour is appended whether or not it
                    // received any child.
                    nodePNT.AppendChild(nodeParcelNeighbour);
                }

                // The segment's ParcelNeighbours element is kept only when yo was set for this
                // segment.
                if (yo) nodeRelatedParcels.AppendChild(nodePNT);
            }

            // RelatedParcels is written only if some point or segment neighbour anywhere had a
            // number or an owner.
            if (anyZUChild) Node.AppendChild(nodeRelatedParcels);
        }
    }
}
