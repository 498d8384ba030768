/*
 * Builds the NewParcel XML element for one land object and provides helpers that write Document
 * elements. The constructor reads the fields of an ALLObjectInfoItem and several lookups keyed by
 * obj.Id: previous, providing, inner and old numbers, contours and explanations. It appends child
 * elements to this.Node in a fixed order and leaves out parts that have no content. Linked
 * documents are resolved through ALLDocInfoItem.GetDoc. They are written only when their entry in
 * frmRub.SelectListDoc is ticked, and blank fields are replaced by placeholders. AddInputData
 * writes a Document and copies its file, plus an optional .sig file, into dest; AddSmegData writes
 * a Document without a file, and GetMethodZU maps an operation to a code string.
 */
namespace xmlKPT2
{
    using System;
    using System.IO;
    using System.Xml;
    using kiCommonType;
    using System.Collections.Generic;

    /// <summary>
    /// Each instance stands for one NewParcel element. The constructor creates and fills this.Node
    /// but does not attach it to any parent here. Doc, Node, AddAttribute, AddNode and AddDocument
    /// are not declared in this class, so they come from BaseXML6 or its ancestors.
    /// </summary>
    public class eNewParcel6 : BaseXML6
    {
        /// <summary>
        /// Appends one Document element to parent. CodeDocument, Name, Series, Number and
        /// IssueOrgan are always written, even when empty. Date is written only when non-empty, and
        /// AppliedFilePDF only when link is non-empty. When the file at link exists, it is copied
        /// into the folder dest under a new name, and AppliedFilePDF records that name.
        /// </summary>
        public void AddInputData(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number, string Date, string startdate, string IssueOrgan, string Kind, string Original_Sheet,string link,string dest,string scale,string datecreate, string dateupdate, long docid, ALLDocInfoItem docum)
        {
            // All child nodes are created up front, but only those that pass the checks further
            // down are appended, so unused nodes stay detached from the document.
            XmlNode newChild = doc.CreateElement("Document");
            XmlNode node = doc.CreateElement("CodeDocument");
            node.InnerText = Code;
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
            XmlNode node8 = doc.CreateElement("AppliedFilePDF");
            // An empty link writes no AppliedFilePDF element at all. A non-empty link whose file
            // is missing still writes the element further down, but without the Kind and Name
            // attributes.
            if (link != string.Empty)
            {
                if (File.Exists(link))
                {
                    // The file name is taken as the text after the last backslash, so link is
                    // split in Windows form only. Forward slashes stay part of the name.
                    string[] fl = link.Split(new char[] { '\\' });
                    // The extension is whatever follows the last dot of the file name. A name
                    // without any dot yields the whole name, so "plan" with docid 15 gives
                    // "pfile15.plan".
                    string[] fl1 = fl[fl.Length - 1].Split(new char[] { '.' });
                    // Example: link C:\docs\plan.v2.pdf with docid 15 gives pfile15.pdf here, and
                    // 15_plan.v2.pdf when doECP is false.
                    string linkFile = "pfile"+ docid.ToString() + "."+fl1[fl1.Length-1];
                    // When doECP is false, the original file name prefixed with docid is used and a neighbouring
                    // ".sig" file is copied along with it. When it is true, the generated pfile
                    // name is used and no signature is copied.
                    if (!docum.doECP)
                    {
                        linkFile = docid.ToString() + "_" + fl[fl.Length - 1];
                        if (File.Exists(link + ".sig"))
                        {
                            // Files already present in dest with the same write time are not
                            // copied again, so when the same document is attached several times
                            // it is copied only once.
                            if (!File.Exists(dest + @"\" + linkFile + ".sig") || File.GetLastWriteTimeUtc(dest + @"\" + linkFile + ".sig") != File.GetLastWriteTimeUtc(link + ".sig")) File.Copy(link + ".sig", dest + @"\" + linkFile + ".sig", true);
                        }
                    }
                    // The main file is copied, with overwrite, only when dest lacks it or its UTC
                    // write time differs from the source's, whether older or newer. dest is joined
                    // to the name with a backslash.
                    if (!File.Exists(dest + @"\" + linkFile) || File.GetLastWriteTimeUtc(dest + @"\" + linkFile) != File.GetLastWriteTimeUtc(link)) File.Copy(link, dest + @"\" + linkFile, true);
                    // Kind and Name are set only after the copy call returns, so a failing copy
                    // leaves the element without attributes and the exception propagates to the
                    // caller.
                    AddAttribute(doc, node8, "Kind", "01", false);
                    // Name records the copied file as the fixed folder Requests_GZK_Realty plus
                    // the new file name, not the full dest path.
                    AddAttribute(doc, node8, "Name", @"Requests_GZK_Realty\" + linkFile, false);
                }
                else
                {
                    // A missing file only shows a modal error box and does not stop the build. The
                    // caller gets no other signal, and the Document is still appended.
                    System.Windows.Forms.MessageBox.Show("Файл " + link + "не найден", "Ошибка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            // Children are appended in this fixed order, so moving a line changes the element
            // order in the output.
            newChild.AppendChild(node);
            newChild.AppendChild(node3);
            newChild.AppendChild(node4);
            newChild.AppendChild(node5);
            if (Date != string.Empty) newChild.AppendChild(node6);
            newChild.AppendChild(node7);
            if (link != string.Empty) newChild.AppendChild(node8);
            parent.AppendChild(newChild);
        }

        /// <summary>
        /// Same layout as AddInputData, without any file handling. CodeDocument and Number are
        /// always written, while Name, Series, Date and IssueOrgan are left out when they are empty
        /// strings.
        /// </summary>
        public void AddSmegData(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number, string Date, string IssueOrgan, long docid, ALLDocInfoItem docum)
        {
            XmlNode newChild = doc.CreateElement("Document");
            XmlNode node = doc.CreateElement("CodeDocument");
            node.InnerText = Code;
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
            newChild.AppendChild(node);
            if (Name != string.Empty) newChild.AppendChild(node3);
            if (Series != string.Empty) newChild.AppendChild(node4);
            newChild.AppendChild(node5);
            if (Date != string.Empty) newChild.AppendChild(node6);
            if (IssueOrgan != string.Empty) newChild.AppendChild(node7);
            parent.AppendChild(newChild);
        }


        /// <summary>
        /// Pure mapping with no state. Checks run top-down, so targetcode "60" wins over every
        /// operation. For zuoChange, the border flag picks "3" before the plain "2" is reached. Any
        /// operation not listed falls back to "2", the same as a plain change. Examples:
        /// (zuoDivide, false, "60") gives "7"; (zuoDivide, true, "01") gives "6"; (zuoChange, true,
        /// "01") gives "3".
        /// </summary>
        public static string GetMethodZU(ALLZUOperation operation, bool _prIsxChangeBorder, string targetcode)
        {
            if (targetcode == "60") return "7";
            if (operation == ALLZUOperation.zuoCreate) return "1";
            if (operation == ALLZUOperation.zuoChange && _prIsxChangeBorder) return "3";
            if (operation == ALLZUOperation.zuoChange) return "2";
            if (operation == ALLZUOperation.zuoTransform) return "4";
            if (operation == ALLZUOperation.zuoEZK) return "5";
            if (operation == ALLZUOperation.zuoDivide) return "6";
            return "2";
        }

        /// <summary>
        /// Builds the whole NewParcel element from obj. Related records are read by obj.Id, and
        /// documents are resolved within obj.FileParent. frmRub decides which documents are ticked
        /// and supplies their code, page count and file link. dest is passed through to AddDocument
        /// and to the contour writers. Each section is appended only when it has content, and the
        /// order of the appends sets the element order in the output.
        /// </summary>
        public eNewParcel6(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, bool _prIsxChangeBorder, int xml3,xmlMP.frmRubric frmRub, string dest,ref string usecode)
        {
            eCadNumPlot6 num = eCadNumPlot6.Parse(obj.zuVellenixlNumber);
            this.Doc = doc;
            this.Node = this.Doc.CreateElement("NewParcel");
            AddAttribute(this.Doc, this.Node, "Definition", obj.zuVellenixlNumber, false);
            string scadastrblock = "98"; // номер округа, если номер закодирован верный - выдрать из номера (в блоке Parcel, файла XML данных нет)
            XmlNode newEl1 = this.Doc.CreateElement("VellenixlBlock");
            newEl1.InnerText = obj.zuVellenixlBlock;
            // scadastrblock keeps "98" unless the block text has at least two characters, in which
            // case it takes the first two; block "7701" gives "77".
            if (newEl1.InnerText.Length>1) scadastrblock = newEl1.InnerText.Substring(0, 2);
            this.Node.AppendChild(newEl1);

            // Previous numbers are read with the allICobject file type and are filtered one by one
            // below before they are written.
            AllPrevVellenixlNumber[] numberArray = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.allICobject);

            if (numberArray.Length != 0)
            {
                XmlNode prevnames = this.Doc.CreateElement("PrevVellenixlNumbers");
                bool aEx = false;
                foreach (AllPrevVellenixlNumber number in numberArray)
                {
                    // Removing every digit leaves only the other characters. A number is accepted
                    // only if exactly three colons remain: "12:34:5678:90" passes, but
                    // "12:34:5678" (two colons) and "12:3a:5:6" (a letter left) are skipped.
                    // Spaces or letters anywhere in the number reject it.
                    if (number.VellenixlNumber.Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "") == ":::")
                    {
                        aEx = true;
                        AddNode(this.Doc, prevnames, "VellenixlNumber", number.VellenixlNumber);
                    }

                }
                // The PrevVellenixlNumbers container is attached only if at least one number
                // passed the shape check, so no empty element is written.
                if (aEx) this.Node.AppendChild(prevnames);
            }

            XmlNode provCN = this.Doc.CreateElement("ProvidingPassVellenixlNumbers");
            bool pcNX = false;
            // The four lookups use the same object and the same second argument, int.MinValue
            // widened to long, and differ only in number type. Their results land in provCN in
            // this order: VellenixlNumber, then Definition, then Other, then the nested Documents
            // element.
            AllProvidingPassVellenixlNumber[] aPpcn = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, -2147483648L, ALLICNumberType.nmtVellenixlNumber);
            if (aPpcn.Length != 0)
            {
                pcNX = true;
                foreach (AllProvidingPassVellenixlNumber nnm in aPpcn)
                {
                    AddNode(this.Doc, provCN, "VellenixlNumber", nnm.Number);
                }
            }
            AllProvidingPassVellenixlNumber[] aPpcn1 = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, -2147483648L, ALLICNumberType.nmtDefinition);
            if (aPpcn1.Length != 0)
            {
                pcNX = true;
                foreach (AllProvidingPassVellenixlNumber nnm in aPpcn1)
                {
                    AddNode(this.Doc, provCN, "Definition", nnm.Number);
                }
            }
            AllProvidingPassVellenixlNumber[] aPpcn2 = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, -2147483648L, ALLICNumberType.nmtOther);
            if (aPpcn2.Length != 0)
            {
                pcNX = true;
                foreach (AllProvidingPassVellenixlNumber nnm in aPpcn2)
                {
                    AddNode(this.Doc, provCN, "Other", nnm.Number);
                }
            }
            // Document-type entries are not written as plain numbers. Each one is resolved to a
            // document and written inside a nested Documents element.
            AllProvidingPassVellenixlNumber[] aPpcn3 = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, -2147483648L, ALLICNumberType.nmtDoc);
            if (aPpcn3.Length != 0)
            {
                XmlNode documents = this.Doc.CreateElement("Documents");
                bool aExD = false;
                foreach (AllProvidingPassVellenixlNumber nnm in aPpcn3)
                {
                    // Each entry points to a document through Id_Doc. An entry whose document
                    // GetDoc cannot find in obj.FileParent is skipped and does not set pcNX.
                    ALLDocInfoItem newDoc = ALLDocInfoItem.GetDoc(obj.FileParent, nnm.Id_Doc);
                    if (newDoc != null)
                    {
                        pcNX = true;
                        // An empty or null name, series or number becomes б/н, and an empty or
                        // null issuing organ becomes н/н, so these four values are never passed on
                        // blank.
                        string txt5 = newDoc.doDocName; if (txt5 == string.Empty || txt5 == null) txt5 = "б/н";
                        string txt6 = newDoc.doDocSeries; if (txt6 == string.Empty || txt6 == null) txt6 = "б/н";
                        string txt7 = newDoc.doDocNum; if (txt7 == string.Empty || txt7 == null) txt7 = "б/н";
                        string txt10 = newDoc.doIssueOrgName; if (txt10 == string.Empty || txt10 == null) txt10 = "н/н";
                        // A date still equal to DateTime.MinValue counts as unset and becomes an
                        // empty string. Any other date is formatted as yyyy-MM-dd with a
                        // four-digit year and two-digit month and day.
                        string txt50 = string.Empty; if (newDoc.doDocDate != DateTime.MinValue) txt50 = newDoc.doDocDate.ToString("yyyy-MM-dd");
                        string txt501 = string.Empty; if (newDoc.GetStartDate() != DateTime.MinValue) txt501 = newDoc.GetStartDate().ToString("yyyy-MM-dd");
                        string txt502 = string.Empty; if (newDoc.doDateCreate != DateTime.MinValue) txt502 = newDoc.doDateCreate.ToString("yyyy-MM-dd");
                        string txt503 = string.Empty; if (newDoc.doDateUpdate != DateTime.MinValue) txt503 = newDoc.doDateUpdate.ToString("yyyy-MM-dd");
                        string txt4 = newDoc.doScaleDoc; if (txt4 == string.Empty || txt4 == null) txt4 = string.Empty;
                        // Only entries ticked in the form (SelectUse) whose Doc.Id matches are
                        // written. The document code, page count and link come from the form
                        // entry, not from the stored document. A document that appears and is
                        // ticked twice in SelectListDoc is written twice.
                        foreach (global::kiCommonType.usListDocMulti rL in frmRub.SelectListDoc)
                        {
                            if (rL.Doc != null)
                            {
                                if (rL.SelectUse && rL.Doc.Id == newDoc.Id)
                                {
                                    aExD = true;
                                    AddDocument(doc, documents, "Document", rL.SelectItem.Code, txt5, txt6, txt7, txt50, txt501, txt10, "558403170000", rL.SelectCountPages.ToString(), rL.SelectLink, dest, txt4, txt502, txt503, rL.Doc.Id, rL.Doc);
                                }
                            }
                        }
                    }
                }
                // The Documents container is kept only if some resolved document was ticked in the
                // form. pcNX is set even if none of those documents were ticked.
                if (aExD) provCN.AppendChild(documents);
            }
            // ProvidingPassVellenixlNumbers is written only when at least one of the four lookups
            // returned something.
            if (pcNX) this.Node.AppendChild(provCN);
            // ObjectsRealty is attached only when there is at least one inner or old number. The
            // inner entries come before the shared old-number entry inside it.
            XmlNode newChild = this.Doc.CreateElement("ObjectsRealty");
            bool aEx2 = false;
            bool aEx3 = false;
            AllInnerVellenixlNumber[] allInner = AllInnerVellenixlNumber.GetInnerVellenixlNumber(obj.Id, ALLICFileType.allICobject);
            if (allInner.Length != 0)
            {
                foreach (AllInnerVellenixlNumber inn in allInner)
                {
                    // Each inner vellenixl number gets its own ObjectRealty. All old numbers, by
                    // contrast, share a single ObjectRealty below.
                    aEx2 = true;
                    XmlNode innerNode = this.Doc.CreateElement("ObjectRealty");
                    XmlNode inc = this.Doc.CreateElement("InnerVellenixlNumbers");
                    XmlNode cadNum = this.Doc.CreateElement("VellenixlNumber");
                    cadNum.InnerText = inn.VellenixlNumber;
                    inc.AppendChild(cadNum);
                    innerNode.AppendChild(inc);
                    newChild.AppendChild(innerNode);
                }
            }
            // Old numbers are read with the allICobjectRealty file type, unlike the other number
            // lookups here, which use allICobject. Each one becomes an OldNumber element with Type
            // and Number attributes.
            AllOldNumber[] oldr = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.allICobjectRealty);
            if (oldr.Length != 0)
            {
                XmlNode oldRealtyNode = this.Doc.CreateElement("ObjectRealty");
                XmlNode onmrs = this.Doc.CreateElement("OldNumbers");
                foreach (AllOldNumber oldre in oldr)
                {
                    aEx3 = true;
                    XmlNode onm = this.Doc.CreateElement("OldNumber");
                    AddAttribute(this.Doc, onm, "Type", oldre.Type_Number);
                    AddAttribute(this.Doc, onm, "Number", oldre.Number);
                    onmrs.AppendChild(onm);
                }
                if (aEx3) { oldRealtyNode.AppendChild(onmrs); newChild.AppendChild(oldRealtyNode); }
            }
            if (aEx3 | aEx2)
            {
                this.Node.AppendChild(newChild);
            }
            // Area always contains Unit. The area value, Inaccuracy and Formula are each dropped
            // when their text is empty.
            XmlNode newEl2 = this.Doc.CreateElement("Area");
            XmlNode el3 = this.Doc.CreateElement("Area");
            // Rounded to a whole number with no decimal separator, so 1234.6 becomes 1235 whatever
            // the current culture.
            el3.InnerText = obj.zuAdjustSquare.ToString("0");
            XmlNode el4 = this.Doc.CreateElement("Unit");
            el4.InnerText = "055";
            XmlNode el5 = this.Doc.CreateElement("Inaccuracy");
            // A decimal comma is turned into a dot, so "12,5" is written as 12.5. Text that
            // already uses a dot is unchanged.
            el5.InnerText = obj.zuErrorSquareStr.Replace(',', '.');
            XmlNode el6 = this.Doc.CreateElement("Formula");
            el6.InnerText = obj.zuFormula;
            if (el3.InnerText != string.Empty)
                newEl2.AppendChild(el3);
            newEl2.AppendChild(el4);
            if (el5.InnerText != string.Empty)
                newEl2.AppendChild(el5);
            if (el6.InnerText != string.Empty)
            {
                newEl2.AppendChild(el6);
            }
            this.Node.AppendChild(newEl2);

            // Every address part is derived from obj.zuAddress through refKLADR and appended in
            // the order shown, ending with Other and any linked address document.
            XmlNode newEl3 = this.Doc.CreateElement("Address");
            // AddressOrLocation is "0" when zuOrient is true and "1" otherwise.
            AddAttribute(this.Doc, newEl3, "AddressOrLocation", obj.zuOrient ? "0" : "1");
            string txtX = global::kiCommonType.refKLADR.XMLIndex(obj.zuAddress);
            // PostalCode and Other go through AddNode with the flag false. Region is added without
            // that flag, and its value is derived from both the address and the parcel number.
            AddNode(this.Doc, newEl3, "PostalCode", txtX, false);
            txtX = global::kiCommonType.refKLADR.XMLRegionCode(obj.zuAddress, obj.zuVellenixlNumber);
            AddNode(this.Doc, newEl3, "Region", txtX);
            //добавл все районы до города
            KLADRLevel kTemp = global::kiCommonType.refKLADR.XMLDistrict(obj.zuAddress);
            // Each named level is written only when its name is present, in the fixed order
            // District, City, UrbanDistrict, SovietVillage, Locality, Street. Each of these
            // carries Name and Type attributes.
            if (!kTemp.isEmptyName)
            {
                XmlNode el7 = this.Doc.CreateElement("District");
                AddAttribute(this.Doc, el7, "Name", kTemp.NameLevel, false);
                AddAttribute(this.Doc, el7, "Type", kTemp.TypeLevel, false);
                newEl3.AppendChild(el7);
            }
            kTemp = global::kiCommonType.refKLADR.XMLCity(obj.zuAddress);
            if (!kTemp.isEmptyName)
            {
                XmlNode el8 = this.Doc.CreateElement("City");
                AddAttribute(this.Doc, el8, "Name", kTemp.NameLevel, false);
                AddAttribute(this.Doc, el8, "Type", kTemp.TypeLevel, false);
                newEl3.AppendChild(el8);
            }
            kTemp = global::kiCommonType.refKLADR.XMLUrbanDistrict(obj.zuAddress);
            if (!kTemp.isEmptyName)
            {
                XmlNode el82 = this.Doc.CreateElement("UrbanDistrict");
                AddAttribute(this.Doc, el82, "Name", kTemp.NameLevel, false);
                AddAttribute(this.Doc, el82, "Type", kTemp.TypeLevel, false);
                newEl3.AppendChild(el82);
            }
            kTemp = global::kiCommonType.refKLADR.XMLSoviet(obj.zuAddress);
            if (!kTemp.isEmptyName)
            {
                XmlNode el83 = this.Doc.CreateElement("SovietVillage");
                AddAttribute(this.Doc, el83, "Name", kTemp.NameLevel, false);
                AddAttribute(this.Doc, el83, "Type", kTemp.TypeLevel, false);
                newEl3.AppendChild(el83);
            }
            kTemp = global::kiCommonType.refKLADR.XMLLocation(obj.zuAddress);
            if (!kTemp.isEmptyName)
            {
                XmlNode el84 = this.Doc.CreateElement("Locality");
                AddAttribute(this.Doc, el84, "Name", kTemp.NameLevel, false);
                AddAttribute(this.Doc, el84, "Type", kTemp.TypeLevel, false);
                newEl3.AppendChild(el84);
            }
            kTemp = global::kiCommonType.refKLADR.XMLStreet(obj.zuAddress);
            if (!kTemp.isEmptyName)
            {
                XmlNode el9 = this.Doc.CreateElement("Street");
                AddAttribute(this.Doc, el9, "Name", kTemp.NameLevel, false);
                AddAttribute(this.Doc, el9, "Type", kTemp.TypeLevel, false);
                newEl3.AppendChild(el9);
            }
            // Level1 to Level3 and Apartment follow the same rule as the named levels, but they
            // carry a Value attribute in place of Name.
            kTemp = global::kiCommonType.refKLADR.XMLLevel1(obj.zuAddress);
            if (!kTemp.isEmptyName)
            {
                XmlNode el10 = this.Doc.CreateElement("Level1");
                AddAttribute(this.Doc, el10, "Value", kTemp.NameLevel, false);
                AddAttribute(this.Doc, el10, "Type", kTemp.TypeLevel, false);
                newEl3.AppendChild(el10);
            }
            kTemp = global::kiCommonType.refKLADR.XMLLevel2(obj.zuAddress);
            if (!kTemp.isEmptyName)
            {
                XmlNode el11 = this.Doc.CreateElement("Level2");
                AddAttribute(this.Doc, el11, "Value", kTemp.NameLevel, false);
                AddAttribute(this.Doc, el11, "Type", kTemp.TypeLevel, false);
                newEl3.AppendChild(el11);
            }
            kTemp = global::kiCommonType.refKLADR.XMLLevel3(obj.zuAddress);
            if (!kTemp.isEmptyName)
            {
                XmlNode el111 = this.Doc.CreateElement("Level3");
                AddAttribute(this.Doc, el111, "Value", kTemp.NameLevel, false);
                AddAttribute(this.Doc, el111, "Type", kTemp.TypeLevel, false);
                newEl3.AppendChild(el111);
            }
            kTemp = global::kiCommonType.refKLADR.XMLApartment(obj.zuAddress);
            if (!kTemp.isEmptyName)
            {
                XmlNode el12 = this.Doc.CreateElement("Apartment");
                AddAttribute(this.Doc, el12, "Value", kTemp.NameLevel, false);
                AddAttribute(this.Doc, el12, "Type", kTemp.TypeLevel, false);
                newEl3.AppendChild(el12);
            }
            txtX = global::kiCommonType.refKLADR.XMLOther(obj.zuAddress);
            AddNode(this.Doc, newEl3, "Other", txtX, false);
            // An address document id equal to int.MinValue, as a long, means there is no address
            // document. Otherwise the document is looked up, and if it is found and ticked in the
            // form, it is written as a Document inside Address after Other.
            long dcae = obj.zuAddressDocId;
            if (dcae != -2147483648L)
            {
                ALLDocInfoItem item2 = ALLDocInfoItem.GetDoc(obj.FileParent, dcae);
                if (item2 != null)
                {
                    string txt5 = item2.doDocName; if (txt5 == string.Empty || txt5 == null) txt5 = "б/н";
                    string txt6 = item2.doDocSeries; if (txt6 == string.Empty || txt6 == null) txt6 = "б/н";
                    string txt7 = item2.doDocNum; if (txt7 == string.Empty || txt7 == null) txt7 = "б/н";
                    string txt10 = item2.doIssueOrgName; if (txt10 == string.Empty || txt10 == null) txt10 = "н/н";
                    string txt50 = string.Empty; if (item2.doDocDate != DateTime.MinValue) txt50 = item2.doDocDate.ToString("yyyy-MM-dd");
                    string txt501 = string.Empty; if (item2.GetStartDate() != DateTime.MinValue) txt501 = item2.GetStartDate().ToString("yyyy-MM-dd");
                    string txt502 = string.Empty; if (item2.doDateCreate != DateTime.MinValue) txt502 = item2.doDateCreate.ToString("yyyy-MM-dd");
                    string txt503 = string.Empty; if (item2.doDateUpdate != DateTime.MinValue) txt503 = item2.doDateUpdate.ToString("yyyy-MM-dd");
                    string txt4 = item2.doScaleDoc; if (txt4 == string.Empty || txt4 == null) txt4 = string.Empty;
				    // Same selection rule as for the providing documents: only ticked form entries
				    // whose Doc.Id equals the looked-up document's Id are written.
				    foreach (global::kiCommonType.usListDocMulti rL in frmRub.SelectListDoc)
				    {
					    if (rL.Doc!=null) { 
                            if (rL.SelectUse && rL.Doc.Id == item2.Id)
					        {
                                AddDocument(doc, newEl3, "Document", rL.SelectItem.Code, txt5, txt6, txt7, txt50, txt501, txt10, "558403170000", rL.SelectCountPages.ToString(), rL.SelectLink, dest, txt4, txt502, txt503, rL.Doc.Id, rL.Doc);
					        }
                        }
                    }
                }
            }
            this.Node.AppendChild(newEl3);
            // Category carries the category code as an attribute. A linked category document, if
            // it is found and ticked, is written inside it under the name DocCategory.
            XmlNode category = this.Doc.CreateElement("Category");
            AddAttribute(this.Doc, category, "Category", obj.zuCategoryCode, false);
            // Like the address document, int.MinValue here means there is no category document,
            // and the lookup is skipped.
            long udc = obj.zuCategoryDocId;
            if (udc != -2147483648L)
            {
                ALLDocInfoItem item3 = ALLDocInfoItem.GetDoc(obj.FileParent, udc);
                if (item3 != null)
                {
                    string txt5 = item3.doDocName; if (txt5 == string.Empty || txt5 == null) txt5 = "б/н";
                    string txt6 = item3.doDocSeries; if (txt6 == string.Empty || txt6 == null) txt6 = "б/н";
                    string txt7 = item3.doDocNum; if (txt7 == string.Empty || txt7 == null) txt7 = "б/н";
                    string txt10 = item3.doIssueOrgName; if (txt10 == string.Empty || txt10 == null) txt10 = "н/н";
                    string txt50 = string.Empty; if (item3.doDocDate != DateTime.MinValue) txt50 = item3.doDocDate.ToString("yyyy-MM-dd");
                    string txt501 = string.Empty; if (item3.GetStartDate() != DateTime.MinValue) txt501 = item3.GetStartDate().ToString("yyyy-MM-dd");
                    string txt502 = string.Empty; if (item3.doDateCreate != DateTime.MinValue) txt502 = item3.doDateCreate.ToString("yyyy-MM-dd");
                    string txt503 = string.Empty; if (item3.doDateUpdate != DateTime.MinValue) txt503 = item3.doDateUpdate.ToString("yyyy-MM-dd");
                    string txt4 = item3.doScaleDoc; if (txt4 == string.Empty || txt4 == null) txt4 = string.Empty;
                    foreach (global::kiCommonType.usListDocMulti rL in frmRub.SelectListDoc)
                    {
                        if (rL.Doc != null)
                        {
                            if (rL.SelectUse && rL.Doc.Id == item3.Id)
                            {
                                AddDocument(doc, category, "DocCategory", rL.SelectItem.Code, txt5, txt6, txt7, txt50, txt501, txt10, "558403170000", rL.SelectCountPages.ToString(), rL.SelectLink, dest, txt4, txt502, txt503, rL.Doc.Id, rL.Doc);
                            }
                        }
                    }
                }
            }
            this.Node.AppendChild(category);
            // NaturalObject is always built, but it is attached only when zuForest_Kind is
            // non-empty and the category code equals "003005000000". Kind is always inside it;
            // ForestUse and ProtectiveForest are added only when non-empty.
            XmlNode newEl4 = this.Doc.CreateElement("NaturalObject");
            XmlNode el13 = this.Doc.CreateElement("Kind");
            el13.InnerText = obj.zuForest_Kind;
            newEl4.AppendChild(el13);
            XmlNode el14 = this.Doc.CreateElement("ForestUse");
            el14.InnerText = obj.zuForest_Use;
            if (obj.zuForest_Use != string.Empty) newEl4.AppendChild(el14);
            XmlNode el15 = this.Doc.CreateElement("ProtectiveForest");
            el15.InnerText = obj.zuForest_Protective;
            if (obj.zuForest_Protective != string.Empty) newEl4.AppendChild(el15);
            if (obj.zuForest_Kind != string.Empty & obj.zuCategoryCode== "003005000000")
                this.Node.AppendChild(newEl4);
            XmlNode newEl5 = this.Doc.CreateElement("LandPermittedUses");
                bool aPU = false;
                // An empty or null zuUtilizationByDoc switches on aPU. In that case a
                // PermittedUsesOther element gets the permitted use text and land use code, plus
                // any linked document written as DocLandUse. Otherwise a PermittedUseEstablished
                // element gets only the ByDocument attribute.
                if (obj.zuUtilizationByDoc == null || obj.zuUtilizationByDoc == string.Empty) aPU = true;
                string nnodeName = aPU?"DocLandUse":"PermittedUseEstablished";
                string nnodeName1 = "PermittedUseEstablished";
                if (aPU) nnodeName1 = "PermittedUsesOther";

                XmlNode el16 = this.Doc.CreateElement(nnodeName1);
                if (aPU)
                {
                    AddAttributeIfNotEmpty(this.Doc, el16, "PermittedUseText", obj.zuPermisUse);
                    AddAttributeIfNotEmpty(this.Doc, el16, "LandUse", obj.zuUtilizationCode);
                    long tdc = obj.zuUtilizationDocId;
                    // int.MinValue as a long again means no document. A found document is written
                    // only if it is ticked in the form, using the same placeholder and date rules
                    // as above.
                    if (tdc != -2147483648L)
                    {
                        ALLDocInfoItem item4 = ALLDocInfoItem.GetDoc(obj.FileParent, tdc);
                        if (item4 != null)
                        {
                            string txt5 = item4.doDocName; if (txt5 == string.Empty || txt5 == null) txt5 = "б/н";
                            string txt6 = item4.doDocSeries; if (txt6 == string.Empty || txt6 == null) txt6 = "б/н";
                            string txt7 = item4.doDocNum; if (txt7 == string.Empty || txt7 == null) txt7 = "б/н";
                            string txt10 = item4.doIssueOrgName; if (txt10 == string.Empty || txt10 == null) txt10 = "н/н";
                            string txt50 = string.Empty; if (item4.doDocDate != DateTime.MinValue) txt50 = item4.doDocDate.ToString("yyyy-MM-dd");
                            string txt501 = string.Empty; if (item4.GetStartDate() != DateTime.MinValue) txt501 = item4.GetStartDate().ToString("yyyy-MM-dd");
                            string txt502 = string.Empty; if (item4.doDateCreate != DateTime.MinValue) txt502 = item4.doDateCreate.ToString("yyyy-MM-dd");
                            string txt503 = string.Empty; if (item4.doDateUpdate != DateTime.MinValue) txt503 = item4.doDateUpdate.ToString("yyyy-MM-dd");
                            string txt4 = item4.doScaleDoc; if (txt4 == string.Empty || txt4 == null) txt4 = string.Empty;
                            foreach (global::kiCommonType.usListDocMulti rL in frmRub.SelectListDoc)
                            {
                                if (rL.Doc != null)
                                {
                                    if (rL.SelectUse && rL.Doc.Id == item4.Id)
                                    {
                                        AddDocument(doc, el16, nnodeName, rL.SelectItem.Code, txt5, txt6, txt7, txt50, txt501, txt10, "558403170000", rL.SelectCountPages.ToString(), rL.SelectLink, dest, txt4, txt502, txt503, rL.Doc.Id, rL.Doc);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    AddAttributeIfNotEmpty(this.Doc, el16, "ByDocument", obj.zuUtilizationByDoc);
                }
                // LandPermittedUses always gets exactly one child, whichever branch ran, and is
                // always attached to the parcel.
                newEl5.AppendChild(el16);
            this.Node.AppendChild(newEl5);
            geomContourItem[] gcis = obj.zuName == ALLZUName.zunXY ? geomContourItem.GetContourList(obj.Id, geomContourTypeObject.gctobjcoord, obj.zuVellenixlNumber) : geomContourItem.GetContourList(obj.Id, geomContourTypeObject.gctobjcoord, obj.zuVellenixlNumber);
            // More than one contour goes to eContours6 with the element name NewContour and the
            // attribute name Definition. One contour, or none, goes to eEntity_Spatial6. Both
            // receive this.Node, so the spatial part is placed after LandPermittedUses and before
            // MinArea.
            if (gcis.Length > 1) new eContours6(this.Doc, this.Node, gcis, CoordSys_GUID, changeXY, true, true, "NewContour", "Definition", false, true, obj, frmRub, dest);

            else new eEntity_Spatial6(this.Doc, this.Node, obj, null, CoordSys_GUID, changeXY, true, true, true);

            // MinArea and MaxArea are always built, but each is attached only when its size is not
            // double.MinValue, which marks it as unset. The area is rounded to a whole number in
            // the same way as the main Area.
            XmlNode newEl6 = this.Doc.CreateElement("MinArea");
            XmlNode el18 = this.Doc.CreateElement("Area");
            el18.InnerText = obj.zuMinSize.ToString("0"); 
            XmlNode el19 = this.Doc.CreateElement("Unit");
            el19.InnerText = "055";
            newEl6.AppendChild(el18);
            newEl6.AppendChild(el19);
            if (obj.zuMinSize != double.MinValue) this.Node.AppendChild(newEl6);
            XmlNode newEl7 = this.Doc.CreateElement("MaxArea");
            XmlNode el20 = this.Doc.CreateElement("Area");
            el20.InnerText = obj.zuMaxSize.ToString("0"); 
            XmlNode el21 = this.Doc.CreateElement("Unit");
            el21.InnerText = "055";
            newEl7.AppendChild(el20);
            newEl7.AppendChild(el21);
            if (obj.zuMaxSize != double.MinValue) this.Node.AppendChild(newEl7);

            // AdditionalFormation and Note are attached only when their text is not an empty
            // string, and they follow MaxArea in the output.
            XmlNode newEl8 = this.Doc.CreateElement("AdditionalFormation");
            string txt = obj.zuNoteDop;
            newEl8.InnerText = txt;
            if (txt != string.Empty)
                this.Node.AppendChild(newEl8);
            XmlNode newEl9 = this.Doc.CreateElement("Note");
            string txt2 = obj.zuNoteTXT;
            newEl9.InnerText = txt2;
            if (txt2 != string.Empty)
                this.Node.AppendChild(newEl9);
            // One Explanation element is appended per list entry with non-empty text, in list
            // order. Null or empty entries are skipped, and these elements end the NewParcel.
            List<ALLExplanation> el = ALLExplanation.GetList(obj);
            foreach (ALLExplanation ga in el)
            {
                if (!string.IsNullOrEmpty(ga.TXT))
                {
                    XmlNode oexp = this.Doc.CreateElement("Explanation");
                    oexp.InnerText = ga.TXT;
                    this.Node.AppendChild(oexp);
                }
            }
        }
    }
}
