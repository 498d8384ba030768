/*
 * Builds a cadastre submission package on disk. The package holds a map-plan XML, a boundary or
 * zone application XML, and a Requests_GZK_Zone folder of attached document files. SavePackage
 * drives the flow: it picks boundary or zone from the first object's target code, then shows
 * frmRubric so the user can select documents. It then calls SaveMapPlan and either
 * SaveREQMapPlanBND or SaveREQMapPlanZONE; each reads the form's SelectListDoc and copies
 * attachments into the same subfolder. The package GUID fixed at construction ties together the
 * folder name, both XML file names and their GUID attributes, so one instance describes one
 * package. After writing, both files are validated against XSD schemas through frmCheckXML and,
 * when both pass and signing was chosen, handed to clsSigner.
 */
namespace xmlKP_v4
{
    using soltaRix;
    using kiCommonType;
    using ellaLix;
    using clsSigner = ellaLix.clsSigner;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;
    using xmlKP;
    using xmlMP;
    using xmlType;

    /// <summary>
    /// Builds one cadastre package for the objects in arrObj. Every step reads the owning file
    /// record, customer and agent from arrObj[0], so the array must hold at least one item.
    /// </summary>
    public class XMLOut : BaseXML
    {
        /// <summary>
        /// Objects of the package, stored as passed to the constructor. Element 0 supplies the file
        /// record, customer, agent and coordinate system. The whole array is handed to the
        /// object-element builders eObjectBND, eObjectZONE, eObjectBNDREQ and eObjectZONEREQ.
        /// </summary>
        private ALLObjectInfoItem[] arrObj;
        /// <summary>
        /// Used only inside the map-plan. SaveMapPlan passes the same string form to the object
        /// builder and to eCoord_Systems, so the two elements carry one matching id.
        /// </summary>
        private Guid coordSysGUID;
        /// <summary>
        /// Random per instance and never reassigned. Its text form is cached in packageGUIDString,
        /// and that string is what every name and attribute uses.
        /// </summary>
        private Guid packageGUIDu;
        /// <summary>
        /// Default "D" form of the package GUID: 36 characters with hyphens. It appears in the
        /// package folder name, in the MapPlan_, BoundToGKN_ and ZoneToGKN_ file names, in each
        /// root's GUID attribute and in each application Title's Name.
        /// </summary>
        private string packageGUIDString;

        /// <summary>
        /// Splits an address stored as lines separated by '\r'. Lines come in pairs: a value at an
        /// even index and its type at the next odd index. The pairs are, in order: subject, raion,
        /// gorod, np, street, dom, korp and kv. For example, line 4 is gorod and line 5 is tgorod.
        /// </summary>
        public static void GetAddressView(string address, out string subject, out string tsubject, out string raion, out string traion, out string gorod, out string tgorod, out string np, out string tnp, out string street, out string tstreet, out string dom, out string tdom, out string korp, out string tkorp, out string kv, out string tkv)
        {
            // Every out parameter starts as an empty string, so a caller always gets non-null
            // values, even when the address is null or has a single line.
            string str;
            // Each chained assignment passes string.Empty down through str, so after the sixteenth
            // assignment all the out values hold the same empty string.
            kv = str = string.Empty;
            korp = str = str;
            dom = str = str;
            street = str = str;
            np = str = str;
            gorod = str = str;
            raion = str = str;
            subject = str = str;
            tkv = str = str;
            tkorp = str = str;
            tdom = str = str;
            tstreet = str = str;
            tnp = str = str;
            tgorod = str = str;
            traion = str = str;
            tsubject = str;
            // The null branch assigns the same empty values again. A null address therefore
            // returns sixteen empty strings and performs no split.
            if (address == null)
            {
                kv = str = string.Empty;
                korp = str = str = str;
                dom = str = str = str;
                street = str = str = str;
                np = str = str = str;
                gorod = str = str = str;
                raion = str = str = str;
                subject = str = str = str;
                tkv = str = str = str;
                tkorp = str = str = str;
                tdom = str = str = str;
                tstreet = str = str = str;
                tnp = str = str = str;
                tgorod = str = str = str;
                traion = str = str = str;
                tsubject = str;
            }
            else
            {
                string str2 = string.Empty;
                string str3 = string.Empty;
                // Split on '\r' keeps empty entries, so blank lines still take up an index. For
                // example, "A\rB\r\rC" gives index 2 as "" and index 3 as "C". With "\r\n" line
                // ends, each later entry starts with '\n'. The Trim check ignores that character,
                // but the stored value keeps it.
                string[] strArray = address.Split(new char[] { '\r' });
                // A single-line address is left entirely empty. Once there is more than one line,
                // the code reads indexes 0 through 15 directly, so the text must have at least 16
                // lines.
                if (strArray.Length > 1)
                {
                    // index walks 0, 2, 4 … 14. Each value sits at index and its type at index+1,
                    // so the highest index read is 15, which is tkv.
                    int index = 0;
                    // A blank or whitespace-only value leaves both the value and its type empty.
                    // The type is read only when its value is present.
                    if (strArray[index].Trim().Length > 0)
                    {
                        // The value is stored untrimmed. Only the emptiness test trims, so "
                        // Moscow " is returned with its spaces.
                        subject = strArray[index];
                        // A whitespace-only type becomes string.Empty. A type with text keeps its
                        // original spacing.
                        tsubject = (strArray[index + 1].Trim().Length > 0) ? strArray[index + 1] : string.Empty;
                    }
                    // From here each block repeats the subject pattern for the next pair. Moving
                    // any block's index shifts which line is read as which field.
                    index = 2;
                    if (strArray[index].Trim().Length > 0)
                    {
                        raion = strArray[index];
                        traion = (strArray[index + 1].Trim().Length > 0) ? strArray[index + 1] : string.Empty;
                    }
                    index = 4;
                    if (strArray[index].Trim().Length > 0)
                    {
                        gorod = strArray[index];
                        tgorod = (strArray[index + 1].Trim().Length > 0) ? strArray[index + 1] : string.Empty;
                    }
                    index = 6;
                    if (strArray[index].Trim().Length > 0)
                    {
                        np = strArray[index];
                        tnp = (strArray[index + 1].Trim().Length > 0) ? strArray[index + 1] : string.Empty;
                    }
                    index = 8;
                    if (strArray[index].Trim().Length > 0)
                    {
                        street = strArray[index];
                        tstreet = (strArray[index + 1].Trim().Length > 0) ? strArray[index + 1] : string.Empty;
                    }
                    index = 10;
                    if (strArray[index].Trim().Length > 0)
                    {
                        dom = strArray[index];
                        tdom = (strArray[index + 1].Trim().Length > 0) ? strArray[index + 1] : string.Empty;
                    }
                    index = 12;
                    if (strArray[index].Trim().Length > 0)
                    {
                        korp = strArray[index];
                        tkorp = (strArray[index + 1].Trim().Length > 0) ? strArray[index + 1] : string.Empty;
                    }
                    index = 14;
                    if (strArray[index].Trim().Length > 0)
                    {
                        kv = strArray[index];
                        tkv = (strArray[index + 1].Trim().Length > 0) ? strArray[index + 1] : string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Each instance gets fresh GUIDs. The package GUID names the package folder and every XML
        /// file in it. The coordinate-system GUID links the object element to the coordinate-system
        /// element in the map-plan.
        /// </summary>
        public XMLOut(ALLObjectInfoItem[] arrObj)
        {
            // Guid.NewGuid is called once per instance. Two XMLOut objects built for the same
            // objects therefore write to differently named folders.
            this.packageGUIDu = Guid.NewGuid();
            this.coordSysGUID = Guid.NewGuid();
            // The cached string is taken once here, so the folder, the file names and the GUID
            // attributes all share exactly the same text.
            this.packageGUIDString = this.packageGUIDu.ToString();
            // The array reference is kept, not copied. Later changes to the caller's array are
            // seen by every save method.
            this.arrObj = arrObj;
        }

        /// <summary>
        /// Adds one Document element to the map-plan's document list and copies the attached file
        /// into dest. Kind, Original_Sheet, bAppliedFile and AppliedFile are not read here.
        /// </summary>
        public void AddAppliedDoc(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number, string Date, string IssueOrgan, string Kind, string Original_Sheet, bool bAppliedFile, string AppliedFile, string link, string dest, string scale, string datecreate, string dateupdate, long docid, ALLDocInfoItem docum)
        {
            // All child elements are created first and appended afterwards in a fixed order, so
            // the order of the CreateElement calls does not affect the output.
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
            // An empty Date is replaced by today's date in yyyy-MM-dd form.
            node6.InnerText = (Date != string.Empty) ? Date : DateTime.Now.ToString("yyyy-MM-dd");
            XmlNode node7 = doc.CreateElement("IssueOrgan");
            node7.InnerText = IssueOrgan;
            XmlNode node8 = doc.CreateElement("AppliedFile");
            // An empty link means no AppliedFile element. A non-empty link to a file that does not
            // exist still appends AppliedFile below, but without Kind or Name attributes, because
            // the copy block is skipped.
            if (link != string.Empty)
            {
                if (File.Exists(link))
                {
                    // The extension is the text after the last '.' in the file name. For example,
                    // C:\docs\scan.v2.pdf with docid 42 becomes pfile42.pdf.
                    string[] strArray = link.Split(new char[] { '\\' });
                    // When the file name has no '.', Split returns the whole name, so that name
                    // becomes the extension. For example, a file named scan with docid 7 becomes
                    // pfile7.scan.
                    string[] strArray2 = strArray[strArray.Length - 1].Split(new char[] { '.' });
                    string newFileName = "pfile" + docid + "." + strArray2[strArray2.Length - 1];
                    // Documents marked doECP are renamed to pfile<docid>. Other documents keep
                    // their own name, and an existing ".sig" beside the source is copied too,
                    // unless dest already holds one under that name.
                    if (!docum.doECP)
                    {
                        newFileName = strArray[strArray.Length - 1];
                        // A same-named file already in dest with identical bytes keeps the plain
                        // name and is overwritten with the same content. If the bytes differ, the
                        // docid is put in front. For example, docid 42 and a different plan.pdf
                        // give 42_plan.pdf. Both files are read fully into memory for the
                        // comparison.
                        if (File.Exists(dest + @"\" + newFileName) && !System.Linq.Enumerable.SequenceEqual(File.ReadAllBytes(dest + @"\" + newFileName), File.ReadAllBytes(link))) newFileName = docid.ToString() + "_" + newFileName;
                        // The .sig target uses the name after any docid prefix. For example,
                        // 42_plan.pdf gets 42_plan.pdf.sig, copied from plan.pdf.sig.
                        if (File.Exists(link + ".sig") && !File.Exists(dest + @"\" + newFileName + ".sig"))
                        {
                            File.Copy(link + ".sig", dest + @"\" + newFileName + ".sig", true);
                        }
                    }
                    // The copy overwrites. For doECP documents the pfile name depends only on
                    // docid and extension, so a later call with the same docid and extension
                    // replaces the earlier copy.
                    File.Copy(link, dest + @"\" + newFileName, true);
                    // Kind is written as the literal "01" for every copied file.
                    base.AddAttribute(doc, node8, "Kind", "01", false);
                    // The Name path is relative to the package folder. It has to match the
                    // Requests_GZK_Zone folder that SavePackage creates, which is passed in as
                    // dest.
                    base.AddAttribute(doc, node8, "Name", @"Requests_GZK_Zone\" + newFileName, false);
                }
            }
            newChild.AppendChild(node2);
            newChild.AppendChild(node3);
            // Series is omitted when it is null or empty. The other elements are always written,
            // and in this fixed order.
            if ((Series != string.Empty) && (Series != null))
            {
                newChild.AppendChild(node4);
            }
            newChild.AppendChild(node5);
            newChild.AppendChild(node6);
            newChild.AppendChild(node7);
            // The same test as the file-copy block. AppliedFile is attached whenever a link was
            // given, whether or not the copy happened.
            if (link != string.Empty)
            {
                newChild.AppendChild(node8);
            }
            // AdditionalMap and its three children are always built. Whether they reach the
            // document depends only on the check below.
            XmlNode node9 = doc.CreateElement("AdditionalMap");
            XmlNode node10 = doc.CreateElement("Scale");
            node10.InnerText = scale;
            XmlNode node11 = doc.CreateElement("DateCreate");
            node11.InnerText = datecreate;
            XmlNode node12 = doc.CreateElement("DateUpdate");
            node12.InnerText = dateupdate;
            node9.AppendChild(node10);
            node9.AppendChild(node11);
            node9.AppendChild(node12);
            // AdditionalMap is written only when scale, creation date and update date are all
            // non-empty.
            if (((scale != string.Empty) && (datecreate != string.Empty)) && (dateupdate != string.Empty))
            {
                newChild.AppendChild(node9);
            }
            // The finished Document is appended to parent. With a non-empty existing link, the
            // file has already been copied before this point.
            parent.AppendChild(newChild);
        }

        /// <summary>
        /// The application counterpart of AddAppliedDoc. It uses the same file-naming and ".sig"
        /// copying rules, but its elements are in the Docl3 namespace. The Document is attached to
        /// parent only when inReq is true. Otherwise the files are still copied, but nothing is
        /// added to the XML.
        /// </summary>
        public void AddAppliedDocReq(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number, string Date, string IssueOrgan, string Kind, string Original_Sheet, bool bAppliedFile, string AppliedFile, string link, string dest, string scale, string datecreate, string dateupdate, bool inReq, long docid, ALLDocInfoItem docum)
        {
            // Document and SourcePublication are created without a namespace, while the fields
            // between them use the Docl3 prefix and the document-info URI declared on the
            // application root.
            XmlNode newChild = doc.CreateElement("Document");
            XmlNode node = doc.CreateElement("Docl3", "CodeDocument", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1");
            node.InnerText = Code;
            XmlNode node2 = doc.CreateElement("Docl3", "Name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1");
            node2.InnerText = Name;
            XmlNode node3 = doc.CreateElement("Docl3", "Series", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1");
            node3.InnerText = Series;
            XmlNode node4 = doc.CreateElement("Docl3", "Number", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1");
            node4.InnerText = Number;
            XmlNode node5 = doc.CreateElement("Docl3", "Date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1");
            // Same rule as the map-plan: an empty Date string becomes today's date in yyyy-MM-dd
            // form.
            node5.InnerText = (Date != string.Empty) ? Date : DateTime.Now.ToString("yyyy-MM-dd");
            XmlNode node6 = doc.CreateElement("Docl3", "IssueOrgan", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1");
            node6.InnerText = IssueOrgan;
            XmlNode node7 = doc.CreateElement("Docl3", "AppliedFile", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1");
            if (link != string.Empty)
            {
                if (File.Exists(link))
                {
                    string[] strArray = link.Split(new char[] { '\\' });
                    string[] strArray2 = strArray[strArray.Length - 1].Split(new char[] { '.' });
                    string newFileName = "pfile" + docid + "." + strArray2[strArray2.Length - 1];
                    // From here to the Kind and Name attributes, the logic repeats AddAppliedDoc's
                    // naming and copying. A change to one should be mirrored in the other to keep
                    // the map-plan and application attachment names consistent.
                    if (!docum.doECP)
                    {
                        newFileName = strArray[strArray.Length - 1];
                        if (File.Exists(dest + @"\" + newFileName) && !System.Linq.Enumerable.SequenceEqual(File.ReadAllBytes(dest + @"\" + newFileName), File.ReadAllBytes(link))) newFileName = docid.ToString() + "_" + newFileName;
                        if (File.Exists(link + ".sig") && !File.Exists(dest + @"\" + newFileName + ".sig"))
                        {
                            File.Copy(link + ".sig", dest + @"\" + newFileName + ".sig", true);
                        }
                    }
                    File.Copy(link, dest + @"\" + newFileName, true);
                    base.AddAttribute(doc, node7, "Kind", "01", false);
                    base.AddAttribute(doc, node7, "Name", @"Requests_GZK_Zone\" + newFileName, false);
                }
            }
            newChild.AppendChild(node);
            newChild.AppendChild(node2);
            // Series is skipped when null or empty, as in the map-plan. CodeDocument, Name,
            // Number, Date and IssueOrgan are appended in that order regardless of their text.
            if ((Series != string.Empty) && (Series != null))
            {
                newChild.AppendChild(node3);
            }
            newChild.AppendChild(node4);
            newChild.AppendChild(node5);
            newChild.AppendChild(node6);
            if (link != string.Empty)
            {
                newChild.AppendChild(node7);
            }
            // doSourceDoc is compared with string.Empty. A null value differs from string.Empty,
            // so it passes the check and SourcePublication is appended.
            XmlNode node8 = doc.CreateElement("SourcePublication");
            node8.InnerText = docum.doSourceDoc;
            // SourcePublication is written only when the document has a non-empty source text.
            if (docum.doSourceDoc != string.Empty)
            {
                newChild.AppendChild(node8);
            }
            if (inReq)
            {
                parent.AppendChild(newChild);
            }
        }

        /// <summary>
        /// When empty is true, the child is optional and is skipped if the text is empty. When
        /// empty is false, the child is always appended, even with an empty text.
        /// </summary>
        public void AddInnerText(XmlNode parent, XmlNode child, string text, bool empty)
        {
            // The text is assigned before the decision, so a skipped child still holds the text
            // but stays detached from parent.
            child.InnerText = text;
            // A null text is not equal to string.Empty, so with empty true a null text is still
            // appended. With empty false the child is appended even when the text is "".
            if ((empty && (text != string.Empty)) || !empty)
            {
                parent.AppendChild(child);
            }
        }

        /// <summary>
        /// Writes an address level with Name and Type attributes, only when the level has a name. A
        /// non-null fixedType replaces the level's own type. For example, UrbanDistrict is always
        /// written with Type "р-н".
        /// </summary>
        private void AddNamedLevel(XmlDocument doc, XmlNode parent, string elementName, KLADRLevel level, string fixedType)
        {
            // level is dereferenced directly, so each refKLADR call must return a non-null
            // KLADRLevel.
            if (!level.isEmptyName)
            {
                XmlNode node = doc.CreateElement("adrInp2", elementName, "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
                base.AddAttribute(doc, node, "Name", level.NameLevel, false);
                // ?? falls back to TypeLevel only when fixedType is null. An empty string passed
                // as fixedType would still replace the level's own type.
                base.AddAttribute(doc, node, "Type", fixedType ?? level.TypeLevel, false);
                parent.AppendChild(node);
            }
        }

        /// <summary>
        /// Same as AddNamedLevel, but the name goes into a Value attribute. This form is used for
        /// house, building and apartment levels.
        /// </summary>
        private void AddValueLevel(XmlDocument doc, XmlNode parent, string elementName, KLADRLevel level)
        {
            if (!level.isEmptyName)
            {
                XmlNode node = doc.CreateElement("adrInp2", elementName, "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
                // Attributes are added Type first, then Value, which is the reverse of
                // AddNamedLevel's Name-then-Type order.
                base.AddAttribute(doc, node, "Type", level.TypeLevel, false);
                base.AddAttribute(doc, node, "Value", level.NameLevel, false);
                parent.AppendChild(node);
            }
        }

        /// <summary>
        /// Returns false for target codes 202, 204, 302 and 304, and true for any other code,
        /// including null. SavePackage passes the negated result to frmRubric.InitChange.
        /// </summary>
        public static bool NewOrExist(ALLFileInfoItem _file)
        {
            // String == compares ordinally and is case-sensitive. A code with padding, such as "
            // 202", counts as any other code and returns true.
            if (((_file.flTargetCode == "202") || (_file.flTargetCode == "204")) ||
                ((_file.flTargetCode == "302") || (_file.flTargetCode == "304")))
            {
                // These four codes return false. SavePackage negates this result and passes it to
                // InitChange.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes MapPlan_&lt;package GUID&gt;.xml into the filename folder. Attached files are
        /// copied into dest. signed is always set to true here, and SavePackage later overwrites it
        /// from the form. xml3, EZPChild and paramsDict are not used.
        /// </summary>
        public void SaveMapPlan(string filename, itUserItem ki, bool changeXY, bool xml3, bool EZPChild, DateTime enddate, string dest, out bool signed, xmlKP.frmRubric frm, bool bnd)
        {
            Dictionary<string, string> paramsDict = SetupParams.GetParamsDict();
            XmlDocument newChild = new XmlDocument();
            // The declaration is appended before the root, which is attached last, so the saved
            // file starts with the UTF-8 declaration.
            newChild.AppendChild(newChild.CreateXmlDeclaration("1.0", "UTF-8", null));
            XmlNode node2 = newChild.CreateElement("MapPlan");
            // The namespace prefixes are set as attributes on the root. The prefixed elements
            // created later with CreateElement use the same URIs as these declarations, for
            // example tns in Coordination.
            base.AddAttribute(newChild, node2, "xmlns", "urn://x-artefacts-rosreestr-ru/incoming/map-plan/1.0.7", false);
            base.AddAttribute(newChild, node2, "xmlns:gBound2", "urn://x-artefacts-rosreestr-ru/commons/complex-types/boundary/2.0.1", false);
            base.AddAttribute(newChild, node2, "xmlns:Spa1", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.2", false);
            base.AddAttribute(newChild, node2, "xmlns:Docl3", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1", false);
            base.AddAttribute(newChild, node2, "xmlns:CadEng2", "urn://x-artefacts-rosreestr-ru/commons/complex-types/vellenixl-engineer/2.0.1", false);
            base.AddAttribute(newChild, node2, "xmlns:adrInp2", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1", false);
            base.AddAttribute(newChild, node2, "xmlns:Zon2", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/2.1.1", false);
            base.AddAttribute(newChild, node2, "xmlns:tns", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1", false);
            base.AddAttribute(newChild, node2, "xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance", false);
            base.AddAttribute(newChild, node2, "GUID", this.PackageGUIDString, false);
            base.AddAttribute(newChild, node2, "NameSoftware", "Личный кабинет КИЮ", false);
            base.AddAttribute(newChild, node2, "VersionSoftware", xmlMP.clsVersion.strVersion, false);
            // Title collects, in this order, Clients, the contractor, Coordinations and
            // Information. It is attached to the root only after all of them are filled.
            XmlNode node3 = newChild.CreateElement("Title");
            XmlNode node4 = newChild.CreateElement("Clients");
            XmlNode child = null;
            // The client is built from the customer of the first object's file. A subject type of
            // 1 is written as a person. Any other type is written as an organisation with a
            // required representative.
            long flCustomerId = this.arrObj[0].FileParent.flCustomerId;
            // GetSubject's result is used here without a null test, so it must return a record for
            // flCustomerId.
            itSubjectItem subject = itSubjectItem.GetSubject(flCustomerId);
            int nTypeSubject = subject.nTypeSubject;
            if (nTypeSubject == 1)
            {
                child = new eClient5(newChild, subject.fizLastName, subject.fizFirstName, subject.fizPatronymic, enddate).Node;
            }
            else
            {
                // Only type 4 sets isAgent. Every other non-person type is still written through
                // the organisation constructor, with isAgent false.
                bool isAgent = nTypeSubject == 4;
                long flAgentCustomerId = this.arrObj[0].FileParent.flAgentCustomerId;
                itSubjectItem agent = itSubjectItem.GetSubject(flAgentCustomerId);
                // Any non-person customer must have an agent record. Without one, building stops
                // before any XML is saved.
                if (agent == null)
                    throw new Exception("Отсутствует представитель заказчика");
                // The agent's position text, fizDolgnost, goes to eClient5 as the representative's
                // appointment.
                string subDolgAgent = agent.fizDolgnost;
                long flDovId = this.arrObj[0].FileParent.flDovId;
                string sellink = "";
                // If several form rows share the power-of-attorney id, the link from the last
                // matching row is used.
                foreach (usListDocMulti value in frm.SelectListDoc)
                {
                    if (value.Doc.Id == flDovId)
                    {
                        sellink = value.SelectLink;
                    }
                }
                // eClient5 receives the customer's full name, the agent's name parts, the
                // power-of-attorney id, the file record, the selected link and dest.
                child = new eClient5(newChild, subject.urFullName, agent.fizLastName, agent.fizFirstName, agent.fizPatronymic, enddate, isAgent, subDolgAgent, flDovId, this.arrObj[0].FileParent, sellink, dest).Node;
            }
            node4.AppendChild(child);
            node3.AppendChild(node4);
            // The contractor is built from ki, the user item passed into SaveMapPlan. Its name
            // parts come from ki's LastName, Name and PatName.
            XmlNode node6 = new eContractorACT(newChild, false, ki.LastName, ki.Name, ki.PatName, enddate, ki, dest).Node;
            node3.AppendChild(node6);
            XmlNode node7 = newChild.CreateElement("Coordinations");
            // One Coordination per linked subject. The urFIO text is split on single spaces into
            // family name, first name and patronymic.
            ALLLinkKartaSubject[] list = ALLLinkKartaSubject.GetList(this.arrObj[0].FileParent);
            foreach (ALLLinkKartaSubject subject3 in list)
            {
                XmlNode node8 = newChild.CreateElement("Coordination");
                XmlNode node9 = newChild.CreateElement("Name");
                node9.InnerText = subject3.Subject.urFullName;
                node8.AppendChild(node9);
                XmlNode node10 = newChild.CreateElement("Official");
                XmlNode node11 = newChild.CreateElement("Appointment");
                node11.InnerText = subject3.Subject.urDolgnost;
                node10.AppendChild(node11);
                // Split keeps empty entries, so "A  B" gives family A, an empty first name and
                // patronymic B. Words after the fourth are dropped: "A B C D E" gives patronymic
                // "C D".
                string[] strArray = subject3.Subject.urFIO.Split(new char[] { ' ' });
                string familyName = "";
                string firstName = "";
                string patronymic = "";
                // A fourth word is joined to the patronymic. For example, "A B C D" gives family
                // A, first name B and patronymic "C D". With fewer than three words, Patronymic is
                // omitted. Repeated spaces produce empty parts.
                if (strArray.Length > 3)
                {
                    patronymic = strArray[2] + " " + strArray[3];
                }
                else if (strArray.Length > 2)
                {
                    patronymic = strArray[2];
                }
                if (strArray.Length > 1)
                {
                    firstName = strArray[1];
                }
                // An empty urFIO splits to one empty entry, so FamilyName and FirstName are
                // written empty and Patronymic is left out.
                familyName = strArray[0];
                XmlNode node12 = newChild.CreateElement("tns", "FamilyName", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
                node12.InnerText = familyName;
                XmlNode node13 = newChild.CreateElement("tns", "FirstName", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
                node13.InnerText = firstName;
                XmlNode node14 = newChild.CreateElement("tns", "Patronymic", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
                node14.InnerText = patronymic;
                node10.AppendChild(node12);
                node10.AppendChild(node13);
                if (patronymic != string.Empty)
                {
                    node10.AppendChild(node14);
                }
                node8.AppendChild(node10);
                node7.AppendChild(node8);
            }
            // Documents marked doInSoglasovanie are added as further Coordination entries, after
            // the subject entries.
            ALLDocInfoItem[] docs = this.arrObj[0].FileParent.GetDocList();
            foreach (ALLDocInfoItem item2 in docs)
            {
                // Documents are taken from the file record itself, not from the form's selection.
                // Only their attached file path is looked up in the form.
                if (item2.doInSoglasovanie)
                {
                    XmlNode node15 = newChild.CreateElement("Coordination");
                    XmlNode node16 = newChild.CreateElement("Document");
                    XmlNode node17 = newChild.CreateElement("CodeDocument");
                    // These fields come from the stored document record. The map-plan Documents
                    // list below uses the values edited in the form instead.
                    node17.InnerText = item2.dpDocTypeCODE;
                    node16.AppendChild(node17);
                    XmlNode node18 = newChild.CreateElement("Name");
                    node18.InnerText = item2.doDocName;
                    node16.AppendChild(node18);
                    XmlNode node19 = newChild.CreateElement("Series");
                    node19.InnerText = item2.doDocSeries;
                    if ((item2.doDocSeries != string.Empty) && (item2.doDocSeries != null))
                    {
                        node16.AppendChild(node19);
                    }
                    XmlNode node20 = newChild.CreateElement("Number");
                    node20.InnerText = item2.doDocNum;
                    node16.AppendChild(node20);
                    XmlNode node21 = newChild.CreateElement("Date");
                    // doDocDate is always formatted as yyyy-MM-dd here. There is no fallback to
                    // today's date as in AddAppliedDoc.
                    node21.InnerText = item2.doDocDate.ToString("yyyy-MM-dd");
                    node16.AppendChild(node21);
                    XmlNode node22 = newChild.CreateElement("IssueOrgan");
                    node22.InnerText = item2.doIssueOrgName;
                    node16.AppendChild(node22);
                    string fileName = "";
                    // The last form row with a matching Id wins. With no match, fileName stays "",
                    // File.Exists returns false for it, and no AppliedFile is written.
                    foreach (usListDocMulti multi4 in frm.SelectListDoc)
                    {
                        if (multi4.Doc.Id == item2.Id)
                        {
                            fileName = multi4.SelectLink;
                        }
                    }
                    XmlNode node24 = newChild.CreateElement("AppliedFile");
                    // A document with no existing file on disk gets no AppliedFile. Unlike
                    // AddAppliedDoc, this path does not overwrite a file already in dest.
                    if (File.Exists(fileName))
                    {
                        string[] strArray2 = fileName.Split(new char[] { '\\' });
                        string[] strArray3 = strArray2[strArray2.Length - 1].Split(new char[] { '.' });
                        // Same naming rule as AddAppliedDoc: pfile plus the document Id and the
                        // last dot-separated part, unless the document is not doECP.
                        string newFileName = "pfile" + item2.Id + "." + strArray3[strArray3.Length - 1];
                        if (!item2.doECP)
                        {
                            newFileName = strArray2[strArray2.Length - 1];
                            if (File.Exists(dest + @"\" + newFileName) && !System.Linq.Enumerable.SequenceEqual(File.ReadAllBytes(dest + @"\" + newFileName), File.ReadAllBytes(fileName))) newFileName = item2.Id.ToString() + "_" + newFileName;
                            if (File.Exists(fileName + ".sig") && !File.Exists(dest + @"\" + newFileName + ".sig"))
                            {
                                File.Copy(fileName + ".sig", dest + @"\" + newFileName + ".sig", true);
                            }
                        }
                        // The copy happens only when the target is absent. A file already placed
                        // under that name, for example by the same Id earlier in the package, is
                        // kept as it is.
                        if (!File.Exists(dest + @"\" + newFileName))
                        {
                            File.Copy(fileName, dest + @"\" + newFileName, true);
                        }
                        // The Name attribute is relative to the package folder and uses the
                        // Requests_GZK_Zone folder, which is dest.
                        base.AddAttribute(newChild, node24, "Kind", "01", false);
                        base.AddAttribute(newChild, node24, "Name", @"Requests_GZK_Zone\" + newFileName, false);
                        if (fileName != string.Empty)
                        {
                            node16.AppendChild(node24);
                        }
                    }
                    node15.AppendChild(node16);
                    node7.AppendChild(node15);
                }
            }
            node3.AppendChild(node7);
            XmlNode node25 = newChild.CreateElement("Information");
            string numberReg = "";
            DateTime now = DateTime.Now;
            string nameArchive = "";
            // The registration data comes from the first object's file record.
            ALLLinkInformationKarta[] listInf = ALLLinkInformationKarta.GetList(this.arrObj[0].FileParent);
            // If several registration records exist, the last one wins. With none, NumberReg and
            // NameArchive are empty and DateReg is today.
            foreach (ALLLinkInformationKarta karta in listInf)
            {
                numberReg = karta.NumberReg;
                now = karta.DateReg;
                nameArchive = karta.NameArchive;
            }
            XmlNode node26 = newChild.CreateElement("NumberReg");
            node26.InnerText = numberReg;
            node25.AppendChild(node26);
            XmlNode node27 = newChild.CreateElement("DateReg");
            // now stays DateTime.Now when no registration record exists, so DateReg then shows the
            // save date.
            node27.InnerText = now.ToString("yyyy-MM-dd");
            node25.AppendChild(node27);
            XmlNode node28 = newChild.CreateElement("NameArchive");
            node28.InnerText = nameArchive;
            node25.AppendChild(node28);
            node3.AppendChild(node25);

            // Title is attached here, before Documents, the object and the coordinate systems,
            // which fixes its place as the first child of MapPlan.
            node2.AppendChild(node3);
            XmlNode node29 = newChild.CreateElement("Documents");
            // Only rows that are both selected and marked doInclude go into the map-plan document
            // list. The application uses doInMPlan instead.
            foreach (usListDocMulti multi5 in frm.SelectListDoc)
            {
                if (multi5.SelectUse && multi5.Doc.doInclude)
                {
                    // The page count is passed as text in the Original_Sheet slot. A row with an
                    // empty SelectLink still produces a Document, but without AppliedFile.
                    this.AddAppliedDoc(newChild, node29, multi5.SelectItem.Code, multi5.SelectDocName, multi5.SelectDocSeries, multi5.SelectDocNum, multi5.SelectDocDate, multi5.SelectDocIssueOrgan, multi5.SelectItem.Code, multi5.SelectCountPages.ToString(), false, "", multi5.SelectLink, dest, multi5.Doc.doScaleDoc, multi5.SelectCreateDate, multi5.SelectUpdateDate, multi5.Doc.Id, multi5.Doc);
                }
            }
            // Documents is appended even when no row qualified, giving an empty Documents element.
            node2.AppendChild(node29);
            // bnd picks the boundary or the zone object builder. Both receive the same
            // coordinate-system GUID that eCoord_Systems writes below.
            if (bnd)
            {
                // changeXY is forwarded unchanged to the object builder. The whole arrObj array is
                // passed, not only element 0.
                XmlNode node30 = new eObjectBND(newChild, this.coordSysGUID.ToString(), this.arrObj, dest, changeXY).Node;
                node2.AppendChild(node30);
            }
            else
            {
                XmlNode node31 = new eObjectZONE(newChild, this.coordSysGUID.ToString(), this.arrObj, dest, changeXY).Node;
                node2.AppendChild(node31);
            }
            // The coordinate system is taken from the first object only. All objects are described
            // against that one system.
            XmlNode node32 = new eCoord_Systems(newChild, this.coordSysGUID.ToString(), this.arrObj[0].kpSystemCoord).Node;
            node2.AppendChild(node32);
            // eDiagram gets the first object's coordinate system, dest, and the link selected in
            // the form's usListGraf1.
            XmlNode node33 = new eDiagram(newChild, this.arrObj[0].kpSystemCoord, dest, frm.usListGraf1.SelectLink).Node;
            node2.AppendChild(node33);
            string filePrefix = "MapPlan_";
            // The root is attached only after all its children, after the declaration.
            newChild.AppendChild(node2);
            // filename is the package folder, not a file. The MapPlan_ prefix and the GUID here
            // must match the path that SavePackage later validates and signs.
            newChild.Save(filename + @"\" + filePrefix + this.PackageGUIDString + ".xml");
            // The caller does not rely on this value: SavePackage replaces it with the form's
            // checkbox state.
            signed = true;
        }

        /// <summary>
        /// Builds the whole package under sPath in a folder named BoundToGKN_ or ZoneToGKN_ plus
        /// the package GUID. It then validates both files and signs them if the user asked for it.
        /// With checkonly, everything goes to a temporary folder that is deleted at the end, and
        /// nothing is signed.
        /// </summary>
        public void SavePackage(string sPath, itUserItem ki, bool changeXY, DateTime enddate, bool checkonly)
        {
            // The package root is prepended to packPath without a separator, so sPath must end
            // with one. For example, "C:\out\" gives C:\out\ZoneToGKN_<guid>, while "C:\out" gives
            // C:\outZoneToGKN_<guid>.
            string packageRoot = sPath;
            if (checkonly)
            {
                // GetTempPath ends with a separator, and a trailing "\" is added after the new
                // GUID, so the check root is a fresh folder of its own.
                packageRoot = Path.GetTempPath() + Guid.NewGuid().ToString() + @"\";
            }
            string flTargetCode = this.arrObj[0].FileParent.flTargetCode;
            // Target codes 203, 204, 303 and 304 mean a boundary. Any other code means a zone, and
            // this also decides the application type and its schema.
            bool bnd = ((flTargetCode == "203") || (flTargetCode == "204")) ||
                ((flTargetCode == "303") || (flTargetCode == "304"));
            // The prefix chosen here names the package folder. The application file name uses the
            // same word, because the zone and boundary save methods are picked by the same bnd
            // flag.
            string packPath = bnd ? "BoundToGKN_" : "ZoneToGKN_";
            // filename is the package folder path. The save methods add "\" and their file names
            // to it.
            string filename = packageRoot + packPath + this.packageGUIDString;
            Directory.CreateDirectory(packageRoot + packPath + this.packageGUIDString);
            // Attached documents go into this subfolder. The AppliedFile Name attributes point
            // into it.
            Directory.CreateDirectory(packageRoot + packPath + this.packageGUIDString + @"\" + "Requests_GZK_Zone");
            bool signed = false;
            // The form is built for the first object's file record. All selected documents, links
            // and the signing choice come from it.
            xmlKP.frmRubric frm = new xmlKP.frmRubric(this.arrObj[0].FileParent);
            string savedWidth = AllParamXML.GetConfigParam("frmRubricKPW");
            // A saved window size is restored only when present. A non-numeric stored value makes
            // Convert.ToInt32 throw.
            if (savedWidth != string.Empty)
            {
                frm.Width = Convert.ToInt32(savedWidth);
            }
            string savedHeight = AllParamXML.GetConfigParam("frmRubricKPH");
            if (savedHeight != string.Empty)
            {
                frm.Height = Convert.ToInt32(savedHeight);
            }
            // Both branches pass the same purpose code.
            frm.InitTarget("Цель обращения", new dictVisit_Purpose(), XMLOut.NewOrExist(this.arrObj[0].FileParent) ? "659010007000" : "659010007000");
            // The form's document list is filled from the file record. The save methods later read
            // the user's choices back through frm.SelectListDoc.
            frm.InitDocList(this.arrObj[0].FileParent.GetDocList());
            // InitChange receives true for target codes 202, 204, 302 and 304, and false for all
            // other codes.
            frm.InitChange(!XMLOut.NewOrExist(this.arrObj[0].FileParent));
            frm.LoadXML(this.arrObj[0].FileParent);
            // Cancelling the form aborts the package with an ArgumentException. The folders
            // created above are left behind.
            if (frm.ShowDialog() != DialogResult.OK)
            {
                throw new ArgumentException("Формирование пакета прервано.");
            }
            // The window size is saved only after the user confirms. A cancelled form keeps the
            // previous stored size.
            AllParamXML.SetConfigParam("frmRubricKPW", frm.Width.ToString());
            AllParamXML.SetConfigParam("frmRubricKPH", frm.Height.ToString());
            // The statistic is recorded for ki.Id before any XML is written, including in
            // checkonly mode.
            objSUBJECT_MELLETO.AddNowStatistic((long)ki.Id, 0, 0, 1, 0, 0, 0);

            // The map-plan and the application are built while the form is still alive, because
            // both read its selected documents. The form is disposed only after this.
            SaveMapPlan(filename, ki, changeXY, true, false, enddate,
                    packageRoot + packPath + this.packageGUIDString + @"\Requests_GZK_Zone", out signed,
                        frm, bnd);
            // The zone or boundary application is chosen by bnd, the same flag that chose the
            // folder prefix and that selects the schema for validation below.
            if (!bnd)
            {
                SaveREQMapPlanZONE(filename, ki, changeXY, true, false, enddate,
                        packageRoot + packPath + this.packageGUIDString + @"\Requests_GZK_Zone", out signed,
                            frm, bnd);
            }
            else
            {
                SaveREQMapPlanBND(filename, ki, changeXY, true, false, enddate,
                        packageRoot + packPath + this.packageGUIDString + @"\Requests_GZK_Zone", out signed,
                            frm, bnd);
            }
            // The user's choice in the form replaces the value set by the save methods.
            signed = frm.cbSigned.Checked;

            // Disposed only after both save methods and the checkbox read, because all of them use
            // the form.
            frm.Dispose();
            using (frmCheckXML xmlDlg = new frmCheckXML())
            {
                xmlDlg.Text = "Проверка карта-плана";
                // Init receives the package folder, an empty second argument, the map-plan path
                // and the map-plan schema path under the application's XMLShemas folder, plus
                // checkonly.
                xmlDlg.Init(filename, "", filename + @"\MapPlan_" + this.packageGUIDString + ".xml",
                    Application.StartupPath + @"\XMLShemas\MapPlan_v01\MapPlan\MapPlan_v01.xsd", checkonly);
                // Validation runs immediately, and the dialog then shows its result. The
                // application is checked only if the map-plan passed.
                xmlDlg.button1_Click(null, null);
                xmlDlg.ShowDialog();
                // prCheckOK is read after the dialog closes. A failed map-plan check skips the
                // application check and any signing.
                if (xmlDlg.prCheckOK)
                {
                    using (frmCheckXML reqDlg = new frmCheckXML())
                    {
                        reqDlg.Text = "Проверка заявления";
                        if (!bnd)
                        {
                            // The application file name and schema follow bnd, matching the file
                            // that the zone or boundary save method wrote.
                            reqDlg.Init(filename, "", filename + @"\ZoneToGKN_" + this.packageGUIDString + ".xml",
                                Application.StartupPath + @"\XMLShemas\ZoneToGKN_v03\ZoneToGKN\ZoneToGKN_v03.xsd", checkonly);
                        }
                        else
                        {
                            reqDlg.Init(filename, "", filename + @"\BoundToGKN_" + this.packageGUIDString + ".xml",
                                Application.StartupPath + @"\XMLShemas\BoundToGKN_v03\BoundToGKN\BoundToGKN_v03.xsd", checkonly);
                        }
                        reqDlg.button1_Click(null, null);
                        reqDlg.ShowDialog();
                        // Signing happens only when both files passed validation and signing was
                        // chosen.
                        if (reqDlg.prCheckOK && signed)
                        {
                            // GetFiles lists only the top level of Requests_GZK_Zone. Files in
                            // deeper folders are not considered for signing.
                            string[] files = Directory.GetFiles(filename + @"\Requests_GZK_Zone" + @"\");
                            List<string> fileNames = new List<string>();
                            fileNames.Clear();
                            // The files to sign are the map-plan plus every file in
                            // Requests_GZK_Zone that is not itself a ".sig" file and has no ".sig"
                            // beside it. Already-signed attachments are skipped.
                            fileNames.Add(filename + @"\MapPlan_" + this.packageGUIDString + ".xml");
                            // For example, plan.pdf with plan.pdf.sig beside it is skipped, and
                            // plan.pdf.sig itself is excluded by the case-insensitive extension
                            // test. The application XML is never added to the list.
                            foreach (string file in files)
                            {
                                if (!File.Exists(file + ".sig"))
                                {
                                    FileInfo fileInfo = new FileInfo(file);
                                    if (fileInfo.Extension.ToUpper() != ".SIG")
                                        fileNames.Add(file);
                                }
                            }
                            if (!checkonly)
                            {
                                // The signer is created for the current user item ki and given the
                                // map-plan plus the collected attachment paths in one call.
                                clsSigner sig = new clsSigner(ki);
                                sig.SetSign(fileNames.ToArray());
                            }
                        }
                    }
                }
            }
            // Removes the whole temporary root, which was created fresh for this check.
            if (checkonly)
            {
                // The temporary root is removed recursively with all files written during the
                // check. If an exception stops the method earlier, the deletion does not run.
                if (Directory.Exists(packageRoot))
                    Directory.Delete(packageRoot, true);
            }
        }

        /// <summary>
        /// Writes the boundary application BoundToGKN_&lt;package GUID&gt;.xml. Its Title has a
        /// fixed document code, the number "б/н", today's date and the customer's text as issuer.
        /// </summary>
        public void SaveREQMapPlanBND(string filename, itUserItem ki, bool changeXY, bool xml3, bool EZPChild, DateTime enddate, string dest, out bool signed, xmlKP.frmRubric frm, bool bnd)
        {
            Dictionary<string, string> paramsDict = SetupParams.GetParamsDict();
            XmlDocument newChild = new XmlDocument();
            newChild.AppendChild(newChild.CreateXmlDeclaration("1.0", "UTF-8", null));
            // Root of the boundary application. Its children are added in the order Title,
            // Declarant, Documents and the object element from eObjectBNDREQ.
            XmlNode node2 = newChild.CreateElement("BoundToGKN");
            base.AddAttribute(newChild, node2, "xmlns", "urn://x-artefacts-rosreestr-ru/incoming/bound-to-gkn/3.0.4", false);
            base.AddAttribute(newChild, node2, "xmlns:Docl3", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1", false);
            base.AddAttribute(newChild, node2, "xmlns:adrInp2", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1", false);
            base.AddAttribute(newChild, node2, "xmlns:tns", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1", false);
            base.AddAttribute(newChild, node2, "xmlns:gBound2", "urn://x-artefacts-rosreestr-ru/commons/complex-types/boundary/2.0.1", false);
            base.AddAttribute(newChild, node2, "xmlns:Person1", "urn://x-artefacts-rosreestr-ru/commons/complex-types/person/3.0.1", false);
            base.AddAttribute(newChild, node2, "xmlns:Sen2", "urn://x-artefacts-rosreestr-ru/commons/complex-types/sender/2.0.1", false);
            base.AddAttribute(newChild, node2, "xmlns:Gov3", "urn://x-artefacts-rosreestr-ru/commons/complex-types/governance/3.0.1", false);
            base.AddAttribute(newChild, node2, "xmlns:Org3", "urn://x-artefacts-rosreestr-ru/commons/complex-types/organization/3.0.1", false);
            // Doc2 is declared with the same URI as Docl3, so both prefixes name the document-info
            // namespace.
            base.AddAttribute(newChild, node2, "xmlns:Doc2", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1", false);
            base.AddAttribute(newChild, node2, "xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance", false);
            base.AddAttribute(newChild, node2, "GUID", this.PackageGUIDString, false);
            base.AddAttribute(newChild, node2, "NameSoftware", "Личный кабинет КИЮ", false);
            base.AddAttribute(newChild, node2, "VersionSoftware", xmlMP.clsVersion.strVersion, false);
            XmlNode node3 = newChild.CreateElement("Title");
            XmlNode node4 = newChild.CreateElement("Docl3", "CodeDocument", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1");
            // A fixed document code for the boundary application. The zone application uses its
            // own fixed code.
            node4.InnerText = "558221030000";
            XmlNode node5 = newChild.CreateElement("Docl3", "Name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1");
            // Name repeats the file's base name, for example BoundToGKN_ followed by the
            // 36-character package GUID.
            node5.InnerText = "BoundToGKN_" + this.PackageGUIDString;
            XmlNode node6 = newChild.CreateElement("Docl3", "Number", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1");
            node6.InnerText = "б/н";
            XmlNode node7 = newChild.CreateElement("Docl3", "Date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1");
            node7.InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            long flCustomerId = this.arrObj[0].FileParent.flCustomerId;
            long flAgentCustomerId = this.arrObj[0].FileParent.flAgentCustomerId;
            // The customer record is fetched here for its text form and fetched again below for
            // its details. Both lookups use flCustomerId and must return a record.
            string customerName = itSubjectItem.GetSubject(flCustomerId).ToString();
            XmlNode node8 = newChild.CreateElement("Docl3", "IssueOrgan", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1");
            node8.InnerText = customerName;
            node3.AppendChild(node4);
            node3.AppendChild(node5);
            node3.AppendChild(node6);
            node3.AppendChild(node7);
            node3.AppendChild(node8);
            node2.AppendChild(node3);
            XmlNode node9 = newChild.CreateElement("Declarant");
            itSubjectItem item2 = itSubjectItem.GetSubject(flCustomerId);
            // A customer of type 4 is declared as Governance. Any other type is declared as
            // Organization with registration date, INN and OGRN.
            XmlNode node10 = null;
            // Governance writes only the name and urTypeOrg. Organization writes the name, RegDate
            // taken from urOGRNDate, INN and OGRN.
            if (item2.nTypeSubject == 4)
            {
                string name = "Governance";
                node10 = newChild.CreateElement("Sen2", name, "urn://x-artefacts-rosreestr-ru/commons/complex-types/sender/2.0.1");
                XmlNode node11 = newChild.CreateElement("Gov3", "Name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/governance/3.0.1");
                node11.InnerText = customerName;
                node10.AppendChild(node11);
                XmlNode node12 = newChild.CreateElement("Gov3", "GovernanceCode", "urn://x-artefacts-rosreestr-ru/commons/complex-types/governance/3.0.1");
                node12.InnerText = item2.urTypeOrg;
                node10.AppendChild(node12);
            }
            else
            {
                string localName = "Organization";
                node10 = newChild.CreateElement("Sen2", localName, "urn://x-artefacts-rosreestr-ru/commons/complex-types/sender/2.0.1");
                XmlNode node13 = newChild.CreateElement("Org3", "Name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/organization/3.0.1");
                node13.InnerText = customerName;
                node10.AppendChild(node13);
                XmlNode node14 = newChild.CreateElement("Org3", "RegDate", "urn://x-artefacts-rosreestr-ru/commons/complex-types/organization/3.0.1");
                node14.InnerText = item2.urOGRNDate.ToString("yyyy-MM-dd");
                node10.AppendChild(node14);
                XmlNode node15 = newChild.CreateElement("Org3", "INN", "urn://x-artefacts-rosreestr-ru/commons/complex-types/organization/3.0.1");
                node15.InnerText = item2.urINN;
                node10.AppendChild(node15);
                XmlNode node16 = newChild.CreateElement("Org3", "CodeOGRN", "urn://x-artefacts-rosreestr-ru/commons/complex-types/organization/3.0.1");
                node16.InnerText = item2.urOGRN;
                node10.AppendChild(node16);
            }
            node9.AppendChild(node10);
            // The agent is looked up by flAgentCustomerId. Unlike SaveMapPlan, a missing agent
            // does not throw here; the Agent block is simply left out.
            itSubjectItem subject = itSubjectItem.GetSubject(flAgentCustomerId);
            // The agent block is written only when an agent record exists and the
            // dbUseAgentKartaPlan setting is on.
            if ((subject != null) && AllParamItem.dbUseAgentKartaPlan)
            {
                XmlNode node18 = newChild.CreateElement("Sen2", "Agent", "urn://x-artefacts-rosreestr-ru/commons/complex-types/sender/2.0.1");
                // tFIOACT gets node18 before Document is appended, so any name elements it adds to
                // node18 come first.
                tFIOACT agentFio = new tFIOACT(newChild, node18, subject.fizLastName, subject.fizFirstName, subject.fizPatronymic);
                XmlNode node19 = newChild.CreateElement("Person1", "Document", "urn://x-artefacts-rosreestr-ru/commons/complex-types/person/3.0.1");
                XmlNode node20 = newChild.CreateElement("Person1", "CodeDocument", "urn://x-artefacts-rosreestr-ru/commons/complex-types/person/3.0.1");
                node20.InnerText = subject.fizDocType;
                node19.AppendChild(node20);
                XmlNode node21 = newChild.CreateElement("Person1", "Name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/person/3.0.1");
                // In the agent's identity document, Name and Series are optional, while Number,
                // Date and IssueOrgan are always appended, even when empty.
                this.AddInnerText(node19, node21, subject.fizDocName, true);
                XmlNode node22 = newChild.CreateElement("Person1", "Series", "urn://x-artefacts-rosreestr-ru/commons/complex-types/person/3.0.1");
                this.AddInnerText(node19, node22, subject.fizDocSeries, true);
                XmlNode node23 = newChild.CreateElement("Person1", "Number", "urn://x-artefacts-rosreestr-ru/commons/complex-types/person/3.0.1");
                this.AddInnerText(node19, node23, subject.fizDocNum, false);
                XmlNode node24 = newChild.CreateElement("Person1", "Date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/person/3.0.1");
                this.AddInnerText(node19, node24, subject.fizDocDate.ToString("yyyy-MM-dd"), false);
                XmlNode node25 = newChild.CreateElement("Person1", "IssueOrgan", "urn://x-artefacts-rosreestr-ru/commons/complex-types/person/3.0.1");
                this.AddInnerText(node19, node25, subject.fizDocIssueName, false);
                node18.AppendChild(node19);
                // Email, Telephone and SNILS are optional and appended only with text. Appointment
                // is always appended, after them.
                XmlNode node36 = newChild.CreateElement("Person1", "Email", "urn://x-artefacts-rosreestr-ru/commons/complex-types/person/3.0.1");
                this.AddInnerText(node18, node36, subject.fizEmail, true);
                XmlNode node37 = newChild.CreateElement("Person1", "Telephone", "urn://x-artefacts-rosreestr-ru/commons/complex-types/person/3.0.1");
                this.AddInnerText(node18, node37, subject.fizTelefon, true);
                XmlNode node38 = newChild.CreateElement("Person1", "SNILS", "urn://x-artefacts-rosreestr-ru/commons/complex-types/person/3.0.1");
                this.AddInnerText(node18, node38, subject.fizSNILSeX, true);
                XmlNode node39 = newChild.CreateElement("Sen2", "Appointment", "urn://x-artefacts-rosreestr-ru/commons/complex-types/sender/2.0.1");
                this.AddInnerText(node18, node39, subject.fizDolgnost, false);
                node9.AppendChild(node18);
            }
            node2.AppendChild(node9);
            XmlNode node26 = newChild.CreateElement("Documents");
            // Only rows that are selected and marked doInMPlan are included. The same flag is
            // passed as inReq, so each qualifying row is attached.
            foreach (usListDocMulti multi4 in frm.SelectListDoc)
            {
                if (multi4.SelectUse && multi4.Doc.doInMPlan)
                {
                    // doInMPlan is passed as inReq. Since the filter above already requires it,
                    // every qualifying row is attached to Documents.
                    this.AddAppliedDocReq(newChild, node26, multi4.SelectItem.Code, multi4.SelectDocName, multi4.SelectDocSeries, multi4.SelectDocNum, multi4.SelectDocDate, multi4.SelectDocIssueOrgan, multi4.SelectItem.Code, multi4.SelectCountPages.ToString(), false, "", multi4.SelectLink, dest, multi4.Doc.doScaleDoc, multi4.SelectCreateDate, multi4.SelectUpdateDate, multi4.Doc.doInMPlan, multi4.Doc.Id, multi4.Doc);
                }
            }
            node2.AppendChild(node26);
            // The object builder receives the package GUID string, not coordSysGUID, along with
            // dest, changeXY, enddate and ki.
            XmlNode node27 = new eObjectBNDREQ(newChild, this.PackageGUIDString, this.arrObj, dest, changeXY, enddate, ki).Node;
            node2.AppendChild(node27);
            string filePrefix = "BoundToGKN_";
            newChild.AppendChild(node2);
            // Saved next to the map-plan as filename\BoundToGKN_<guid>.xml. SavePackage validates
            // this exact path when bnd is true.
            newChild.Save(filename + @"\" + filePrefix + this.PackageGUIDString + ".xml");
            signed = true;
        }

        /// <summary>
        /// Writes the zone application ZoneToGKN_&lt;package GUID&gt;.xml. It mirrors
        /// SaveREQMapPlanBND but also writes the agent's Location from its address.
        /// </summary>
        public void SaveREQMapPlanZONE(string filename, itUserItem ki, bool changeXY, bool xml3, bool EZPChild, DateTime enddate, string dest, out bool signed, xmlKP.frmRubric frm, bool bnd)
        {
            Dictionary<string, string> d = SetupParams.GetParamsDict();

            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
            // Root of the zone application. It has the same structure as the boundary one, but
            // with a Zon2 namespace instead of gBound2, a different fixed code and an agent
            // Location.
            XmlNode newChild = doc.CreateElement("ZoneToGKN");
            base.AddAttribute(doc, newChild, "xmlns", "urn://x-artefacts-rosreestr-ru/incoming/zone-to-gkn/3.0.5", false);
            base.AddAttribute(doc, newChild, "xmlns:Docl3", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1", false);
            base.AddAttribute(doc, newChild, "xmlns:adrInp2", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1", false);
            base.AddAttribute(doc, newChild, "xmlns:tns", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1", false);
            base.AddAttribute(doc, newChild, "xmlns:Zon2", "urn://x-artefacts-rosreestr-ru/commons/complex-types/zone/2.1.1", false);
            base.AddAttribute(doc, newChild, "xmlns:Person1", "urn://x-artefacts-rosreestr-ru/commons/complex-types/person/3.0.1", false);
            base.AddAttribute(doc, newChild, "xmlns:Sen2", "urn://x-artefacts-rosreestr-ru/commons/complex-types/sender/2.0.1", false);
            base.AddAttribute(doc, newChild, "xmlns:Gov3", "urn://x-artefacts-rosreestr-ru/commons/complex-types/governance/3.0.1", false);
            base.AddAttribute(doc, newChild, "xmlns:Org3", "urn://x-artefacts-rosreestr-ru/commons/complex-types/organization/3.0.1", false);
            base.AddAttribute(doc, newChild, "xmlns:Doc2", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1", false);
            base.AddAttribute(doc, newChild, "xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance", false);
            base.AddAttribute(doc, newChild, "GUID", this.PackageGUIDString, false);
            base.AddAttribute(doc, newChild, "NameSoftware", "Личный кабинет КИЮ", false);
            base.AddAttribute(doc, newChild, "VersionSoftware", xmlMP.clsVersion.strVersion, false);
            XmlNode node = doc.CreateElement("Title");
            XmlNode child = doc.CreateElement("Docl3", "CodeDocument", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1");
            // The fixed document code for the zone application Title.
            child.InnerText = "558221040000";
            XmlNode node4 = doc.CreateElement("Docl3", "Name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1");
            node4.InnerText = "ZoneToGKN_" + this.PackageGUIDString;
            XmlNode node5 = doc.CreateElement("Docl3", "Number", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1");
            node5.InnerText = "б/н";
            XmlNode node6 = doc.CreateElement("Docl3", "Date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1");
            node6.InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            long flCustomerId = this.arrObj[0].FileParent.flCustomerId;
            long flAgentCustomerId = this.arrObj[0].FileParent.flAgentCustomerId;
            string customerName = itSubjectItem.GetSubject(flCustomerId).ToString();
            XmlNode node7 = doc.CreateElement("Docl3", "IssueOrgan", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1");
            node7.InnerText = customerName;
            node.AppendChild(child);
            node.AppendChild(node4);
            node.AppendChild(node5);
            node.AppendChild(node6);
            node.AppendChild(node7);
            newChild.AppendChild(node);
            XmlNode node8 = doc.CreateElement("Declarant");
            itSubjectItem item2 = itSubjectItem.GetSubject(flCustomerId);
            XmlNode node9 = null;
            // The same Governance or Organization choice as in the boundary application, based on
            // subject type 4.
            if (item2.nTypeSubject == 4)
            {
                string name = "Governance";
                node9 = doc.CreateElement("Sen2", name, "urn://x-artefacts-rosreestr-ru/commons/complex-types/sender/2.0.1");
                XmlNode node10 = doc.CreateElement("Gov3", "Name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/governance/3.0.1");
                node10.InnerText = customerName;
                node9.AppendChild(node10);
                XmlNode node11 = doc.CreateElement("Gov3", "GovernanceCode", "urn://x-artefacts-rosreestr-ru/commons/complex-types/governance/3.0.1");
                node11.InnerText = item2.urTypeOrg;
                node9.AppendChild(node11);
            }
            else
            {
                string localName = "Organization";
                node9 = doc.CreateElement("Sen2", localName, "urn://x-artefacts-rosreestr-ru/commons/complex-types/sender/2.0.1");
                XmlNode node12 = doc.CreateElement("Org3", "Name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/organization/3.0.1");
                node12.InnerText = customerName;
                node9.AppendChild(node12);
                XmlNode node13 = doc.CreateElement("Org3", "RegDate", "urn://x-artefacts-rosreestr-ru/commons/complex-types/organization/3.0.1");
                node13.InnerText = item2.urOGRNDate.ToString("yyyy-MM-dd");
                node9.AppendChild(node13);
                XmlNode node14 = doc.CreateElement("Org3", "INN", "urn://x-artefacts-rosreestr-ru/commons/complex-types/organization/3.0.1");
                node14.InnerText = item2.urINN;
                node9.AppendChild(node14);
                XmlNode node15 = doc.CreateElement("Org3", "CodeOGRN", "urn://x-artefacts-rosreestr-ru/commons/complex-types/organization/3.0.1");
                node15.InnerText = item2.urOGRN;
                node9.AppendChild(node15);
            }
            node8.AppendChild(node9);
            itSubjectItem subject = itSubjectItem.GetSubject(flAgentCustomerId);
            // The Agent block depends on both an agent record and the dbUseAgentKartaPlan setting.
            // Without it, Declarant holds only the customer element.
            if ((subject != null) && AllParamItem.dbUseAgentKartaPlan)
            {
                XmlNode node17 = doc.CreateElement("Sen2", "Agent", "urn://x-artefacts-rosreestr-ru/commons/complex-types/sender/2.0.1");
                tFIOACT agentFio = new tFIOACT(doc, node17, subject.fizLastName, subject.fizFirstName, subject.fizPatronymic);
                XmlNode node18 = doc.CreateElement("Person1", "Document", "urn://x-artefacts-rosreestr-ru/commons/complex-types/person/3.0.1");
                XmlNode node19 = doc.CreateElement("Person1", "CodeDocument", "urn://x-artefacts-rosreestr-ru/commons/complex-types/person/3.0.1");
                node19.InnerText = subject.fizDocType;
                node18.AppendChild(node19);
                XmlNode node20 = doc.CreateElement("Person1", "Name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/person/3.0.1");
                this.AddInnerText(node18, node20, subject.fizDocName, true);
                XmlNode node21 = doc.CreateElement("Person1", "Series", "urn://x-artefacts-rosreestr-ru/commons/complex-types/person/3.0.1");
                this.AddInnerText(node18, node21, subject.fizDocSeries, true);
                XmlNode node22 = doc.CreateElement("Person1", "Number", "urn://x-artefacts-rosreestr-ru/commons/complex-types/person/3.0.1");
                this.AddInnerText(node18, node22, subject.fizDocNum, false);
                XmlNode node23 = doc.CreateElement("Person1", "Date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/person/3.0.1");
                this.AddInnerText(node18, node23, subject.fizDocDate.ToString("yyyy-MM-dd"), false);
                XmlNode node24 = doc.CreateElement("Person1", "IssueOrgan", "urn://x-artefacts-rosreestr-ru/commons/complex-types/person/3.0.1");
                this.AddInnerText(node18, node24, subject.fizDocIssueName, false);
                node17.AppendChild(node18);
                // Location is appended after the agent's Document and before Email, Telephone,
                // SNILS and Appointment.
                XmlNode location = doc.CreateElement("Person1", "Location", "urn://x-artefacts-rosreestr-ru/commons/complex-types/person/3.0.1");
                // Every address part is computed from the agent's Adres by separate refKLADR
                // calls, each parsing the same value.
                string okato = refKLADR.XMLOKATO(subject.Adres);
                XmlNode node25 = doc.CreateElement("adrInp2", "OKATO", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
                node25.InnerText = okato;
                // OKATO is written only when it is non-empty. KLADR and Region are always written,
                // and Region falls back to "99".
                if (okato != string.Empty)
                {
                    location.AppendChild(node25);
                }
                string kladr = refKLADR.XMLKLADR(subject.Adres);
                XmlNode kladrNode = doc.CreateElement("adrInp2", "KLADR", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
                kladrNode.InnerText = kladr;
                location.AppendChild(kladrNode);
                // "99" is passed as the fallback that XMLRegionCode uses when it finds no region.
                string region = refKLADR.XMLRegionCode(subject.Adres, "99");
                XmlNode regionNode = doc.CreateElement("adrInp2", "Region", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
                regionNode.InnerText = region;
                location.AppendChild(regionNode);
                // Address levels are appended in this order: District, City, UrbanDistrict,
                // SovietVillage, Locality, Street, Level1–3, Apartment. Empty levels are skipped.
                this.AddNamedLevel(doc, location, "District", refKLADR.XMLDistrict(subject.Adres), null);
                this.AddNamedLevel(doc, location, "City", refKLADR.XMLCity(subject.Adres), null);
                // UrbanDistrict and SovietVillage use fixed types "р-н" and "с/с". The other named
                // levels keep the type stored in the address.
                this.AddNamedLevel(doc, location, "UrbanDistrict", refKLADR.XMLUrbanDistrict(subject.Adres), "р-н");
                this.AddNamedLevel(doc, location, "SovietVillage", refKLADR.XMLSoviet(subject.Adres), "с/с");
                this.AddNamedLevel(doc, location, "Locality", refKLADR.XMLLocation(subject.Adres), null);
                this.AddNamedLevel(doc, location, "Street", refKLADR.XMLStreet(subject.Adres), null);
                this.AddValueLevel(doc, location, "Level1", refKLADR.XMLLevel1(subject.Adres));
                this.AddValueLevel(doc, location, "Level2", refKLADR.XMLLevel2(subject.Adres));
                this.AddValueLevel(doc, location, "Level3", refKLADR.XMLLevel3(subject.Adres));
                this.AddValueLevel(doc, location, "Apartment", refKLADR.XMLApartment(subject.Adres));
                node17.AppendChild(location);
                XmlNode node36 = doc.CreateElement("Person1", "Email", "urn://x-artefacts-rosreestr-ru/commons/complex-types/person/3.0.1");
                this.AddInnerText(node17, node36, subject.fizEmail, true);
                XmlNode node37 = doc.CreateElement("Person1", "Telephone", "urn://x-artefacts-rosreestr-ru/commons/complex-types/person/3.0.1");
                this.AddInnerText(node17, node37, subject.fizTelefon, true);
                XmlNode node38 = doc.CreateElement("Person1", "SNILS", "urn://x-artefacts-rosreestr-ru/commons/complex-types/person/3.0.1");
                this.AddInnerText(node17, node38, subject.fizSNILSeX, true);
                XmlNode node39 = doc.CreateElement("Sen2", "Appointment", "urn://x-artefacts-rosreestr-ru/commons/complex-types/sender/2.0.1");
                this.AddInnerText(node17, node39, subject.fizDolgnost, false);
                node8.AppendChild(node17);
            }
            newChild.AppendChild(node8);
            XmlNode node26 = doc.CreateElement("Documents");
            foreach (usListDocMulti multi4 in frm.SelectListDoc)
            {
                if (multi4.SelectUse && multi4.Doc.doInMPlan)
                {
                    // Identical to the boundary application's document loop, so the same selected
                    // rows and the same attachment names appear in both application types.
                    this.AddAppliedDocReq(doc, node26, multi4.SelectItem.Code, multi4.SelectDocName, multi4.SelectDocSeries, multi4.SelectDocNum, multi4.SelectDocDate, multi4.SelectDocIssueOrgan, multi4.SelectItem.Code, multi4.SelectCountPages.ToString(), false, "", multi4.SelectLink, dest, multi4.Doc.doScaleDoc, multi4.SelectCreateDate, multi4.SelectUpdateDate, multi4.Doc.doInMPlan, multi4.Doc.Id, multi4.Doc);
                }
            }
            newChild.AppendChild(node26);
            // The zone object builder receives the package GUID string along with dest, changeXY,
            // enddate and ki.
            XmlNode node27 = new eObjectZONEREQ(doc, this.PackageGUIDString, this.arrObj, dest, changeXY, enddate, ki).Node;
            newChild.AppendChild(node27);
            string filePrefix = "ZoneToGKN_";
            // The root is attached after all its children and after the declaration.
            doc.AppendChild(newChild);
            // Saved as filename\ZoneToGKN_<guid>.xml, the path that SavePackage validates when bnd
            // is false.
            doc.Save(filename + @"\" + filePrefix + this.PackageGUIDString + ".xml");
            signed = true;
        }

        /// <summary>
        /// Read-only. The value is fixed at construction and matches the id written into the
        /// map-plan's object and coordinate-system elements.
        /// </summary>
        public Guid CoordSysGUID
        {
            get
            {
                return this.coordSysGUID;
            }
        }

        /// <summary>
        /// Read-only raw package GUID. Its text form is PackageGUIDString.
        /// </summary>
        public Guid PackageGUIDu
        {
            get
            {
                return this.packageGUIDu;
            }
        }

        /// <summary>
        /// Read-only text used for the package folder name, all three XML file names and their GUID
        /// attributes. It stays the same for the whole life of the instance.
        /// </summary>
        public string PackageGUIDString
        {
            get
            {
                return this.packageGUIDString;
            }
        }
    }
}
