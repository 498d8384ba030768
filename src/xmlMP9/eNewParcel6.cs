/*
 * Builds the NewParcel element of an XML package for one land object, plus helpers that write
 * Document entries and map an operation to a method code. The constructor reads obj's properties
 * and several related lists (previous and redistributed numbers, providing-pass numbers, inner and
 * old numbers, address levels, contours, size limits) and appends child elements to Node in a
 * fixed order. Most optional sections are added only when they have content. The constructor does
 * not attach Node to any parent, so the caller must do that. Referenced documents are resolved by
 * id through ALLDocInfoItem.GetDoc and written through AddDocument only when the rubric form's
 * SelectListDoc marks them as used. AddInputData and AddSmegData each append one Document element
 * to a given parent, AddInputData also copies the linked file and possibly its signature into
 * dest, and GetMethodZU only reads its parameters.
 */
using System;
using System.Linq;
using kiCommonType;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace xmlMP9
{
    /// <summary>
    /// Doc, Node and the AddAttribute, AddNode, AddDocument and AddAttributeIfNotEmpty helpers are
    /// not declared here and come from BaseXML9. Every element below is created through Doc, so it
    /// must be set before anything is built.
    /// </summary>
    public class eNewParcel6 : BaseXML9
    {
        #region AddInputData
        /// <summary>
        /// Appends one Document element to parent with CodeDocument, Name, Series, Number, an
        /// optional Date, IssueOrgan and an optional AppliedFilePDF, in that order. When link names
        /// an existing file, that file is copied into dest unless a file of the chosen name is
        /// already there. A second call with the same link and docid therefore reuses the earlier
        /// copy instead of writing it again.
        /// </summary>
        public void AddInputData(XmlDocument doc, XmlNode parent,
            String Code, String Name, string Series, string Number, string Date, string startdate, string IssueOrgan, string Kind, string Original_Sheet, string link, string dest, string scale, string datecreate, string dateupdate, long docid, ALLDocInfoItem docum)
        {
            // All children are created first and appended at the end, so the order of the
            // AppendChild calls, not the order of creation, fixes the element order in the XML.
            XmlNode nodeInputDocuments = doc.CreateElement("Document");

            XmlNode nodeCodeDocument = doc.CreateElement("CodeDocument");
            nodeCodeDocument.InnerText = Code;

            XmlNode nodeNameDocument = doc.CreateElement("Name");
            nodeNameDocument.InnerText = Name;

            XmlNode nodeSeriesDocument = doc.CreateElement("Series");
            nodeSeriesDocument.InnerText = Series;

            XmlNode nodeNumberDocument = doc.CreateElement("Number");
            nodeNumberDocument.InnerText = Number;

            XmlNode nodeDateDocument = doc.CreateElement("Date");
            nodeDateDocument.InnerText = Date;

            XmlNode nodeIssueOrgan = doc.CreateElement("IssueOrgan");
            nodeIssueOrgan.InnerText = IssueOrgan;

            // Starts with no attributes and gets Kind and Name only in the branch where the linked
            // file exists and has been copied.
            XmlNode nodeAppliedFilePDF = doc.CreateElement("AppliedFilePDF");

            // A missing file only shows a message box; the AppliedFilePDF element is still
            // appended, without attributes, because that append depends only on link being
            // non-empty.
            if (link != string.Empty)
            {
                // File.Exists also returns false for an invalid path or one the process may not
                // inspect, and any of these cases lands in the message branch below.
                if (System.IO.File.Exists(link))
                {
                    // The file name is taken after the last backslash and the extension after the
                    // last dot, so "C:\\a\\plan.v2.pdf" gives extension "pdf" and the generated
                    // name "pfile" + docid + ".pdf".
                    string[] arr_link = link.Split('\\');
                    string[] arr_link1 = arr_link[arr_link.Length - 1].Split('.');

                    // Without a dot the whole file name counts as the extension, so with docid 7
                    // the name "plan" gives "pfile7.plan". This generated name is kept only when
                    // doECP is true.
                    string gen_name = "pfile" + docid.ToString() + "." + arr_link1[arr_link1.Length - 1];

                    // When doECP is false the source file name is kept, and a neighbouring ".sig"
                    // file travels with it; when it is true the document is renamed to
                    // pfile<docid> and no signature is copied.
                    if (!docum.doECP)
                    {
                        // The file name is taken as is from the source, for example "plan.pdf"
                        // from "C:\\a\\plan.pdf".
                        gen_name = arr_link[arr_link.Length - 1];
                        // If dest already holds a file of that name with different bytes, docid is
                        // prefixed: docid 42 turns "plan.pdf" into "42_plan.pdf". Identical
                        // contents keep the plain name, and the copy below is then skipped because
                        // the file exists. Both files are read whole into memory for this
                        // comparison.
                        if (System.IO.File.Exists(dest + "\\" + gen_name) && !System.IO.File.ReadAllBytes(dest + "\\" + gen_name).SequenceEqual(System.IO.File.ReadAllBytes(link)))
                            gen_name = docid.ToString() + "_" + gen_name;
                        // The signature is looked up next to the source as link plus ".sig" and
                        // stored under the possibly prefixed name. For example "plan.pdf.sig"
                        // arrives as "42_plan.pdf.sig", and an existing target signature is left
                        // untouched.
                        if (System.IO.File.Exists(link + ".sig"))
                        {
                            if (!System.IO.File.Exists(dest + "\\" + gen_name + ".sig"))
                                System.IO.File.Copy(link + ".sig", dest + "\\" + gen_name + ".sig", true);
                        }
                    }
                    // An existing file at the target path is never overwritten, so the first copy
                    // wins when the same document is referenced from several sections.
                    if (!System.IO.File.Exists(dest + "\\" + gen_name))
                        System.IO.File.Copy(link, dest + "\\" + gen_name, true);


                    // Both attributes are set only after the copy step has run, so a Name
                    // attribute is written only when the source file existed at check time.
                    AddAttribute(doc, nodeAppliedFilePDF, "Kind", "01", false);
                    // The Name attribute records the path under the package subfolder, not the
                    // dest folder the file was copied into.
                    AddAttribute(doc, nodeAppliedFilePDF, "Name", "Requests_GZK_Realty\\" + gen_name, false);
                }
                else
                {
                    // The method shows the message and then carries on without throwing, so the
                    // caller still receives a complete Document element for the missing file.
                    System.Windows.Forms.MessageBox.Show("Файл " + link + "не найден", "Ошибка",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            // CodeDocument, Name, Series and Number are appended unconditionally and in this
            // order, so an empty parameter yields an empty element rather than a missing one.
            nodeInputDocuments.AppendChild(nodeCodeDocument);
            nodeInputDocuments.AppendChild(nodeNameDocument);
            nodeInputDocuments.AppendChild(nodeSeriesDocument);
            nodeInputDocuments.AppendChild(nodeNumberDocument);

            // An empty Date leaves out the Date element, while Code, Name, Series, Number and
            // IssueOrgan are always written, even when empty.
            if(Date != string.Empty)
                nodeInputDocuments.AppendChild(nodeDateDocument);

            nodeInputDocuments.AppendChild(nodeIssueOrgan);

            if(link != string.Empty)
                nodeInputDocuments.AppendChild(nodeAppliedFilePDF);
            // The Document joins parent only after all its children are in place, so parent never
            // holds a partly built entry.
            parent.AppendChild(nodeInputDocuments);
        }
        #endregion
        #region AddSmegData
        /// <summary>
        /// Builds a Document element like AddInputData but attaches no file and leaves out Name,
        /// Series, Date and IssueOrgan when they are empty; CodeDocument and Number are always
        /// written.
        /// </summary>
        public void AddSmegData(XmlDocument doc, XmlNode parent,
            String Code, String Name, string Series, string Number, string Date, string IssueOrgan, long docid, ALLDocInfoItem docum)
        {
            XmlNode nodeInputDocuments = doc.CreateElement("Document");

            XmlNode nodeCodeDocument = doc.CreateElement("CodeDocument");
            nodeCodeDocument.InnerText = Code;

            XmlNode nodeNameDocument = doc.CreateElement("Name");
            nodeNameDocument.InnerText = Name;

            XmlNode nodeSeriesDocument = doc.CreateElement("Series");
            nodeSeriesDocument.InnerText = Series;

            XmlNode nodeNumberDocument = doc.CreateElement("Number");
            nodeNumberDocument.InnerText = Number;

            XmlNode nodeDateDocument = doc.CreateElement("Date");
            nodeDateDocument.InnerText = Date;

            XmlNode nodeIssueOrgan = doc.CreateElement("IssueOrgan");
            nodeIssueOrgan.InnerText = IssueOrgan;
            
            // CodeDocument and Number are the only unconditional children, so an empty Code or
            // Number produces an empty element. The others follow the same relative order as in
            // AddInputData.
            nodeInputDocuments.AppendChild(nodeCodeDocument);
            if (Name != string.Empty)
                nodeInputDocuments.AppendChild(nodeNameDocument);

            if (Series != string.Empty)
                nodeInputDocuments.AppendChild(nodeSeriesDocument);
            nodeInputDocuments.AppendChild(nodeNumberDocument);


            if (Date != string.Empty)
                nodeInputDocuments.AppendChild(nodeDateDocument);

            if (IssueOrgan != string.Empty)
                nodeInputDocuments.AppendChild(nodeIssueOrgan);

            // Unlike AddInputData, this method touches no files and shows no messages, so it
            // depends only on its parameters and doc.
            parent.AppendChild(nodeInputDocuments);
        }
        #endregion
        #region GetMethodZU
        /// <summary>
        /// The target code "60" takes precedence over every operation and yields "7". An Update
        /// with a border change yields "3", a plain Update "2", and any operation not listed falls
        /// back to "2".
        /// </summary>
        public static string GetMethodZU(ALLZUOperation operation, bool _prIsxChangeBorder, string targetcode)
        {
            // Because this test runs first, Clarification with target code "60" yields "7", not
            // "1".
            if (targetcode == "60")
                return "7";
            // Clarification gives "1" whatever _prIsxChangeBorder holds. The flag only affects the
            // Update branches, and the Update check that includes it must stay ahead of the plain
            // Update check.
            if (operation == ALLZUOperation.Clarification)
                return "1";
            else if (operation == ALLZUOperation.Update && _prIsxChangeBorder)
                return "3";
            else if (operation == ALLZUOperation.Update)
                return "2";
            else if (operation == ALLZUOperation.AutoSpliter)
                return "4";
            else if (operation == ALLZUOperation.Merger)
                return "5";
            else if (operation == ALLZUOperation.Separator)
                return "6";
            // Reached for every operation other than the five listed above, and _prIsxChangeBorder
            // is ignored on this path.
            return "2";
        }
        #endregion
        /// <summary>
        /// Assembles the NewParcel element in a fixed order: block, previous numbers, access
        /// parcels, realty objects, area, address, category, natural object, permitted use,
        /// contours, size limits, numbers and notes. Reordering these appends changes the element
        /// order in the XML.
        /// </summary>
        public eNewParcel6(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, bool _prIsxChangeBorder, int xml3, xmlMP.frmRubric frmRub, string dest, ref string usecode)
        {
            eCadNumPlot6 plot = eCadNumPlot6.Parse(obj.zuVellenixlNumber);
            // Doc must be assigned before Node, because Node and every later element are created
            // from it.
            Doc = doc;
            Node = Doc.CreateElement("NewParcel");
            // Definition carries obj's own vellenixl number, the same value later passed to the
            // contour lookups.
            AddAttribute(Doc, Node, "Definition", obj.zuVellenixlNumber, false);

            // The subject defaults to "98" and is replaced by the first two characters of the
            // vellenixl block when the block has at least two characters.
            string subject = "98";
            XmlNode elVellenixlBlock = Doc.CreateElement("VellenixlBlock");
            elVellenixlBlock.InnerText = obj.zuVellenixlBlock;
            // The length test guards Substring(0, 2), which would throw on a one-character block;
            // a block of "7" therefore leaves subject at "98".
            if (elVellenixlBlock.InnerText.Length > 1)
                subject = elVellenixlBlock.InnerText.Substring(0, 2);
            // The block element is always the first child of NewParcel, even when zuVellenixlBlock
            // is empty.
            Node.AppendChild(elVellenixlBlock);


            //ПРЕДЫДУЩИЕ НОМЕРА
            AllPrevVellenixlNumber[] listPrev = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.Parcel);

            // PrevVellenixlNumbers is built for every previous number but attached only if at
            // least one entry passes the digits-and-three-colons test; otherwise the list leaves
            // no trace in the XML.
            if (listPrev.Length > 0)
            {
                XmlNode nodePrevious = Doc.CreateElement("PrevVellenixlNumbers");
                bool need = false;
                // Each previous number is tested on its own, so one valid entry is enough to
                // attach the list while invalid ones are simply left out of it.
                foreach (AllPrevVellenixlNumber prev in listPrev)
                {
                    // Keeps only previous numbers that have exactly three colons once every digit
                    // is removed, so "AA:BB:CCCCCCC:NN" passes, while a block number such as
                    // "AA:BB:CCCCCCC" or any text with letters is dropped.
                    if (prev.VellenixlNumber.Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "") == ":::")
                    {
                        need = true;
                        AddNode(Doc, nodePrevious, "VellenixlNumber", prev.VellenixlNumber, true);
                    }
                }
                if (need)
                    Node.AppendChild(nodePrevious);
            }
            //ПРЕДЫДУЩИЕ НОМЕРА
            ALLReallocation[] listRealoc = ALLReallocation.GetList(obj);

            // An empty reallocation list adds nothing; a non-empty list always attaches
            // PrevWithRedistributed, because need turns true on the first pass.
            if (listRealoc.Length > 0)
            {
                XmlNode nodePrevious = Doc.CreateElement("PrevWithRedistributed");
                //" Предыдущие с перераспределены (Выбор из ЕГРП)

                bool need = false;
                foreach (ALLReallocation realoc in listRealoc)
                {
                    need = true;
                    // Each reallocation gets its own PrevWithRedistribute holding the number, the
                    // area and any included parts, in that order.
                    XmlNode node = Doc.CreateElement("PrevWithRedistribute");
                    // A number with more than three colon-separated parts, such as
                    // "AA:BB:CCCCCCC:NN", goes under VellenixlNumber; a shorter one, such as
                    // "AA:BB:CCCCCCC", is written as a VellenixlBlock.
                    if (realoc.Number.Split(':').Length > 3)
                    {
                        XmlNode nAddNumber = Doc.CreateElement("VellenixlNumber");
                        nAddNumber.InnerText = realoc.Number;
                        node.AppendChild(nAddNumber);
                    }
                    else
                    {
                        XmlNode nAddNumber = Doc.CreateElement("VellenixlBlock");
                        nAddNumber.InnerText = realoc.Number;
                        node.AppendChild(nAddNumber);
                    }
                    // The outer Area wraps an inner Area with the value and a Unit of "055". This
                    // is the same nesting used for the parcel area and for the included parts.
                    XmlNode nReArea = Doc.CreateElement("Area");
                    XmlNode nReArea1 = Doc.CreateElement("Area");
                    // The redistributed area keeps two decimals, for example 1234.5 becomes
                    // "1234.50"; the parcel's own area below is rounded to a whole number instead.
                    nReArea1.InnerText = realoc.SQ.ToString("0.00");
                    XmlNode nReArea2 = Doc.CreateElement("Unit");
                    nReArea2.InnerText = "055";
                    nReArea.AppendChild(nReArea1);
                    nReArea.AppendChild(nReArea2);
                    // The area is appended before the included parts, so it precedes every
                    // IncludedPart in the element.
                    node.AppendChild(nReArea);
                    // Parts come as "number$area" entries joined by '|', so "A$120|B$35" yields
                    // two IncludedPart nodes. An entry without '$' is skipped entirely, and the
                    // area text is copied as given, without reformatting.
                    string[] parts = realoc.Parts.Split('|');
                    foreach (string part in parts)
                    {
                        // Empty entries are skipped; a trailing separator, as in "A$120|", splits
                        // into "A$120" and an empty string, and only the first becomes a part.
                        if (part != string.Empty)
                        {
                            // Only the first two '$' pieces are used, so "A$120$x" writes
                            // Definition "A" and Area "120" and ignores "x".
                            string[] pp = part.Split('$');
                            string number = pp[0];
                            string area = string.Empty;
                            if (pp.Length > 1)
                            {
                                area = pp[1];
                                XmlNode nInclude = Doc.CreateElement("IncludedPart");
                                XmlNode nAddNumber = Doc.CreateElement("Definition");
                                nAddNumber.InnerText = number;
                                nInclude.AppendChild(nAddNumber);

                                XmlNode nPartArea = Doc.CreateElement("Area");
                                XmlNode nPartArea1 = Doc.CreateElement("Area");
                                nPartArea1.InnerText = area;
                                XmlNode nPartArea2 = Doc.CreateElement("Unit");
                                nPartArea2.InnerText = "055";
                                nPartArea.AppendChild(nPartArea1);
                                nPartArea.AppendChild(nPartArea2);
                                nInclude.AppendChild(nPartArea);

                                node.AppendChild(nInclude);
                            }
                        }
                    }

                    // The PrevWithRedistribute is appended even when no part produced an
                    // IncludedPart, so it may hold just a number and an area.
                    nodePrevious.AppendChild(node);
                }
                if (need)
                    Node.AppendChild(nodePrevious);
            }


            // ProvidingPassVellenixlNumbers collects vellenixl numbers, definitions, other numbers
            // and documents, and is attached only if at least one of these lists contributed an
            // entry.
            XmlNode nProvidingPasses = Doc.CreateElement("ProvidingPassVellenixlNumbers");
            // needNodeProviding is shared by the four lookups below and decides, after all of
            // them, whether the collected container is attached.
            bool needNodeProviding = false;

            // The same lookup is run four times with different ALLICNumberType values and
            // int.MinValue as the second argument. The order of these lookups fixes the element
            // order: VellenixlNumber entries, then Definition, Other and finally Documents.
            AllProvidingPassVellenixlNumber[] listObjRealty = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType.Vellenixl);
            if (listObjRealty.Length > 0)
            {
                needNodeProviding = true;
                foreach (AllProvidingPassVellenixlNumber provid in listObjRealty)
                {
                    AddNode(Doc, nProvidingPasses, "VellenixlNumber", provid.Number, true);
                }
            }

            // Development numbers are written as Definition elements, after all Vellenixl numbers.
            AllProvidingPassVellenixlNumber[] listLand = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType.Development);
            if (listLand.Length > 0)
            {
                needNodeProviding = true;
                foreach (AllProvidingPassVellenixlNumber provid in listLand)
                {
                    AddNode(Doc, nProvidingPasses, "Definition", provid.Number, true);
                }
            }

            // Constricted numbers are written as Other elements, after the Definition entries.
            AllProvidingPassVellenixlNumber[] listOther = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType.Constricted);
            if (listOther.Length > 0)
            {
                needNodeProviding = true;
                foreach (AllProvidingPassVellenixlNumber provid in listOther)
                {
                    AddNode(Doc, nProvidingPasses, "Other", provid.Number, true);
                }
            }


            // Info entries are used for their Id_Doc value rather than their number text, and each
            // one becomes a full Document element.
            AllProvidingPassVellenixlNumber[] listDocum = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType.Info);//Исходные документы
            if (listDocum.Length > 0)
            {
                XmlNode nDocs = Doc.CreateElement("Documents");
                bool need = false;
                foreach (AllProvidingPassVellenixlNumber item in listDocum)
                {
                    // The document id is resolved within obj.FileParent, so the lookup depends on
                    // the file that holds obj.
                    ALLDocInfoItem itemZU = ALLDocInfoItem.GetDoc(obj.FileParent, item.Id_Doc);

                    // A document id that cannot be resolved is skipped, and it does not mark the
                    // Documents node as needed.
                    if (itemZU != null)
                    {
                        // This flag is set once the document resolves, before the selection check.
                        // A resolved but unselected document can therefore attach
                        // ProvidingPassVellenixlNumbers even though no Documents child is added.
                        needNodeProviding = true;
                        string docname = itemZU.doDocName;
                        // Empty name, series and number are replaced by "б/н" and an empty issuing
                        // body by "н/н", so these elements are never written blank; dates left at
                        // DateTime.MinValue stay empty.
                        if (docname == string.Empty || docname == null)
                            docname = "б/н";
                        string docseries = itemZU.doDocSeries;
                        if (docseries == string.Empty || docseries == null)
                            docseries = "б/н";
                        string docnum = itemZU.doDocNum;
                        if (docnum == string.Empty || docnum == null)
                            docnum = "б/н";

                        string docissord = itemZU.doIssueOrgName;
                        if (docissord == string.Empty || docissord == null)
                            docissord = "н/н";

                        // Dates equal to DateTime.MinValue stand for "not set" and become empty
                        // strings; any other date is written with the pattern yyyy-MM-dd.
                        string docdate = string.Empty;
                        if (itemZU.doDocDate != DateTime.MinValue)
                            docdate = itemZU.doDocDate.ToString("yyyy-MM-dd");

                        string start_date = string.Empty;
                        if (itemZU.GetStartDate() != DateTime.MinValue)
                            start_date = itemZU.GetStartDate().ToString("yyyy-MM-dd");

                        string start_date_create = string.Empty;
                        if (itemZU.doDateCreate != DateTime.MinValue)
                            start_date_create = itemZU.doDateCreate.ToString("yyyy-MM-dd");

                        string start_date_update = string.Empty;
                        if (itemZU.doDateUpdate != DateTime.MinValue)
                            start_date_update = itemZU.doDateUpdate.ToString("yyyy-MM-dd");

                        string scale_doc = itemZU.doScaleDoc;
                        // A null scale becomes an empty string and an empty one stays empty, so
                        // scale_doc is never null when it is passed on.
                        if (scale_doc == string.Empty || scale_doc == null)
                            scale_doc = string.Empty;

                        // A document is written only if the rubric form lists it as selected with
                        // the same Id; a resolved document that was not selected adds nothing and
                        // does not mark the Documents node as needed.
                        foreach (kiCommonType.usListDocMulti itm in frmRub.SelectListDoc)
                        {
                            // Selections without a Doc are skipped before Doc.Id is read.
                            if (itm.Doc != null)
                            {
                                // Every matching selected entry is written, so a document listed
                                // twice as selected would appear twice.
                                if (itm.SelectUse == true && itm.Doc.Id == itemZU.Id)
                                {
                                    need = true;
                                    // The document code, page count and file link come from the
                                    // selection entry, while the name, series, number, dates and
                                    // issuing body come from itemZU after the defaults above.
                                    AddDocument(doc, nDocs, "Document",
                                    itm.SelectItem.Code,
                                    docname,
                                    docseries,
                                    docnum,
                                    docdate,
                                    start_date,
                                    docissord,
                                    "558403170000", itm.SelectCountPages.ToString(),
                                    itm.SelectLink, dest, scale_doc, start_date_create, start_date_update, itm.Doc.Id, itm.Doc);
                                }
                            }
                        }
                    }
                }
                // Documents goes inside ProvidingPassVellenixlNumbers, after all number entries,
                // and only when at least one selected document was written.
                if (need)
                    nProvidingPasses.AppendChild(nDocs);
            }
            // With all four lookups empty and no resolved document, no
            // ProvidingPassVellenixlNumbers element is written at all.
            if (needNodeProviding)
                Node.AppendChild(nProvidingPasses);

            #region Объекты недвижимости
            XmlNode nInners = Doc.CreateElement("ObjectsRealty");
            // haveNodeK tracks inner numbers and haveNodeR tracks old numbers, and either one is
            // enough to attach ObjectsRealty below.
            bool haveNodeK = false;
            bool haveNodeR = false;
            AllInnerVellenixlNumber[] listInner = AllInnerVellenixlNumber.GetInnerVellenixlNumber(obj.Id, ALLICFileType.Parcel);
            if (listInner.Length > 0)
            {
                foreach (AllInnerVellenixlNumber innNumOWJ in listInner)
                {

                    haveNodeK = true;
                    XmlNode nodeObjectRealty = Doc.CreateElement("ObjectRealty");
                    XmlNode nInnerVellenixlNumbers = Doc.CreateElement("InnerVellenixlNumbers");
                    XmlNode nVellenixlNumberInner = Doc.CreateElement("VellenixlNumber");
                    nVellenixlNumberInner.InnerText = innNumOWJ.VellenixlNumber;
                    nInnerVellenixlNumbers.AppendChild(nVellenixlNumberInner);
                    nodeObjectRealty.AppendChild(nInnerVellenixlNumbers);
                    // Inner-number ObjectRealty elements are appended first, before the single
                    // old-number ObjectRealty.
                    nInners.AppendChild(nodeObjectRealty);
                }
            }
            // All old numbers of the object go into a single ObjectRealty element, while each
            // inner vellenixl number gets an ObjectRealty of its own.
            AllOldNumber[] listOW = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.OWJ);
            if (listOW.Length > 0)
            {
                XmlNode nodeObjectRealty = Doc.CreateElement("ObjectRealty");
                XmlNode nOldNumbers = Doc.CreateElement("OldNumbers");
                foreach (AllOldNumber oldnum in listOW)
                {
                    // The flag is set inside the loop, but the length test above already
                    // guarantees at least one pass.
                    haveNodeR = true;
                    XmlNode nAddNumber = Doc.CreateElement("OldNumber");
                    // Type and Number are written as attributes of OldNumber, not as child
                    // elements.
                    AddAttribute(Doc, nAddNumber, "Type", oldnum.Type_Number, true);
                    AddAttribute(Doc, nAddNumber, "Number", oldnum.Number, true);
                    nOldNumbers.AppendChild(nAddNumber);
                }
                nodeObjectRealty.AppendChild(nOldNumbers);
                nInners.AppendChild(nodeObjectRealty);
            }

            // The non-short-circuit | on two bools evaluates both sides and gives the same result
            // as ||.
            if (haveNodeR | haveNodeK)
            {
                Node.AppendChild(nInners);
            }
            #endregion

            // The parcel area follows the same outer Area and inner Area nesting, with children in
            // the order Area, Unit, Inaccuracy, Formula.
            XmlNode nArea = Doc.CreateElement("Area");
            XmlNode nArea1 = Doc.CreateElement("Area");
            // The area is rounded to whole units with format "0", so 1234.5 becomes "1234" or
            // "1235" under the runtime's rounding; Unit and Formula are always written, even when
            // Formula is empty.
            nArea1.InnerText = obj.zuAdjustSquare.ToString("0");
            XmlNode nArea2 = Doc.CreateElement("Unit");
            nArea2.InnerText = "055";
            XmlNode nArea3 = Doc.CreateElement("Inaccuracy");
            // The inaccuracy text has commas replaced by dots, so a locale value such as "12,3"
            // becomes "12.3".
            nArea3.InnerText = obj.zuErrorSquareStr.Replace(',', '.');
            XmlNode nArea4 = Doc.CreateElement("Formula");
            nArea4.InnerText = obj.zuFormula;
            // Formatting a double with "0" never yields an empty string, so this inner Area is
            // always appended.
            if (nArea1.InnerText != string.Empty)
                nArea.AppendChild(nArea1);
            nArea.AppendChild(nArea2);
            if (nArea3.InnerText != string.Empty)
                nArea.AppendChild(nArea3);
            nArea.AppendChild(nArea4);
            // Area is attached unconditionally, so NewParcel always carries at least the Unit and
            // Formula children.
            Node.AppendChild(nArea);

            XmlNode nAddress = Doc.CreateElement("Address");

            // zuOrient true writes "0" and false writes "1".
            AddAttribute(Doc, nAddress, "AddressOrLocation", obj.zuOrient ? "0" : "1", true);

            // Every address part is derived from the same zuAddress through refKLADR helpers. They
            // are appended as FIAS, PostalCode and Region, then district down to apartment, then
            // Other, Note and any address document.
            string FIAS = kiCommonType.refKLADR.XMLFIAS(obj.zuAddress);
            AddNode(Doc, nAddress, "FIAS", FIAS, false);

            string index = kiCommonType.refKLADR.XMLIndex(obj.zuAddress);
            AddNode(Doc, nAddress, "PostalCode", index, false);

            // Region is the only address lookup that also receives the vellenixl number.
            string reg = kiCommonType.refKLADR.XMLRegionCodeMP9(obj.zuAddress, obj.zuVellenixlNumber);
            AddNode(Doc, nAddress, "Region", reg, true);


            KLADRLevel kladr_d = kiCommonType.refKLADR.XMLDistrict(obj.zuAddress);
            // Each address level is added only when its name is present, with the level name and
            // type as attributes.
            if (kladr_d.isEmptyName == false)
            {
                XmlNode nDistrict = Doc.CreateElement("District");
                AddAttribute(Doc, nDistrict, "Name", kladr_d.NameLevel, false);
                AddAttribute(Doc, nDistrict, "Type", kladr_d.TypeLevel, false);
                nAddress.AppendChild(nDistrict);
            }

            KLADRLevel kladr_c = kiCommonType.refKLADR.XMLCity(obj.zuAddress);
            if (kladr_c.isEmptyName == false)
            {
                XmlNode nCity = Doc.CreateElement("City");
                AddAttribute(Doc, nCity, "Name", kladr_c.NameLevel, false);
                AddAttribute(Doc, nCity, "Type", kladr_c.TypeLevel, false);
                nAddress.AppendChild(nCity);
            }

            KLADRLevel kladr_u = kiCommonType.refKLADR.XMLUrbanDistrict(obj.zuAddress);
            if (kladr_u.isEmptyName == false)
            {
                XmlNode nUrbanDistrict = Doc.CreateElement("UrbanDistrict");
                AddAttribute(Doc, nUrbanDistrict, "Name", kladr_u.NameLevel, false);
                AddAttribute(Doc, nUrbanDistrict, "Type", kladr_u.TypeLevel, false);
                nAddress.AppendChild(nUrbanDistrict);
            }

            KLADRLevel kladr_s = kiCommonType.refKLADR.XMLSoviet(obj.zuAddress);
            if (kladr_s.isEmptyName == false)
            {
                XmlNode nSoviet = Doc.CreateElement("SovietVillage");
                AddAttribute(Doc, nSoviet, "Name", kladr_s.NameLevel, false);
                AddAttribute(Doc, nSoviet, "Type", kladr_s.TypeLevel, false);
                nAddress.AppendChild(nSoviet);
            }

            KLADRLevel kladr_l = kiCommonType.refKLADR.XMLLocation(obj.zuAddress);
            if (kladr_l.isEmptyName == false)
            {
                XmlNode nLocation = Doc.CreateElement("Locality");
                AddAttribute(Doc, nLocation, "Name", kladr_l.NameLevel, false);
                AddAttribute(Doc, nLocation, "Type", kladr_l.TypeLevel, false);
                nAddress.AppendChild(nLocation);
            }

            KLADRLevel kladr_st = kiCommonType.refKLADR.XMLStreet(obj.zuAddress);
            if (kladr_st.isEmptyName == false)
            {
                XmlNode nStreet = Doc.CreateElement("Street");
                AddAttribute(Doc, nStreet, "Name", kladr_st.NameLevel, false);
                AddAttribute(Doc, nStreet, "Type", kladr_st.TypeLevel, false);
                nAddress.AppendChild(nStreet);
            }

            // Level1, Level2, Level3 and Apartment store the name under a Value attribute, while
            // the levels above use Name.
            KLADRLevel kladr_1 = kiCommonType.refKLADR.XMLLevel1(obj.zuAddress);
            if (kladr_1.isEmptyName == false)
            {
                XmlNode nLevel1 = Doc.CreateElement("Level1");
                AddAttribute(Doc, nLevel1, "Value", kladr_1.NameLevel, false);
                AddAttribute(Doc, nLevel1, "Type", kladr_1.TypeLevel, false);
                nAddress.AppendChild(nLevel1);
            }

            KLADRLevel kladr_2 = kiCommonType.refKLADR.XMLLevel2(obj.zuAddress);
            if (kladr_2.isEmptyName == false)
            {
                XmlNode nLevel2 = Doc.CreateElement("Level2");
                AddAttribute(Doc, nLevel2, "Value", kladr_2.NameLevel, false);
                AddAttribute(Doc, nLevel2, "Type", kladr_2.TypeLevel, false);
                nAddress.AppendChild(nLevel2);
            }

            KLADRLevel kladr_3 = kiCommonType.refKLADR.XMLLevel3(obj.zuAddress);
            if (kladr_3.isEmptyName == false)
            {
                XmlNode nLevel3 = Doc.CreateElement("Level3");
                AddAttribute(Doc, nLevel3, "Value", kladr_3.NameLevel, false);
                AddAttribute(Doc, nLevel3, "Type", kladr_3.TypeLevel, false);
                nAddress.AppendChild(nLevel3);
            }

            KLADRLevel kladr_app = kiCommonType.refKLADR.XMLApartment(obj.zuAddress);
            if (kladr_app.isEmptyName == false)
            {
                XmlNode nApartment = Doc.CreateElement("Apartment");
                AddAttribute(Doc, nApartment, "Value", kladr_app.NameLevel, false);
                AddAttribute(Doc, nApartment, "Type", kladr_app.TypeLevel, false);
                nAddress.AppendChild(nApartment);
            }

            // Other depends on zuOrient as well as on the address, matching the AddressOrLocation
            // attribute set above.
            string other = kiCommonType.refKLADR.XMLOtherRF(obj.zuAddress, obj.zuOrient);
            AddNode(Doc, nAddress, "Other", other, false);

            string note = kiCommonType.refKLADR.XMLNote(obj.zuAddress);
            AddNode(Doc, nAddress, "Note", note, false);

            // The id is a long and the int.MinValue it is compared with widens to long, so only
            // exactly -2147483648 counts as "no document".
            long addrdoc = obj.zuAddressDocId;

            // int.MinValue is used as the "no document" marker for the address, category and
            // utilization document ids.
            if (addrdoc != int.MinValue)
            {
                ALLDocInfoItem itemZU = ALLDocInfoItem.GetDoc(obj.FileParent, addrdoc);

                if (itemZU != null)
                {

                    string docname = itemZU.doDocName;
                    if (docname == string.Empty || docname == null)
                        docname = "б/н";
                    string docseries = itemZU.doDocSeries;
                    if (docseries == string.Empty || docseries == null)
                        docseries = "б/н";
                    string docnum = itemZU.doDocNum;
                    if (docnum == string.Empty || docnum == null)
                        docnum = "б/н";

                    string docissord = itemZU.doIssueOrgName;
                    if (docissord == string.Empty || docissord == null)
                        docissord = "н/н";

                    string docdate = string.Empty;
                    if (itemZU.doDocDate != DateTime.MinValue)
                        docdate = itemZU.doDocDate.ToString("yyyy-MM-dd");

                    string start_date = string.Empty;
                    if (itemZU.GetStartDate() != DateTime.MinValue)
                        start_date = itemZU.GetStartDate().ToString("yyyy-MM-dd");

                    string start_date_create = string.Empty;
                    if (itemZU.doDateCreate != DateTime.MinValue)
                        start_date_create = itemZU.doDateCreate.ToString("yyyy-MM-dd");

                    string start_date_update = string.Empty;
                    if (itemZU.doDateUpdate != DateTime.MinValue)
                        start_date_update = itemZU.doDateUpdate.ToString("yyyy-MM-dd");

                    string scale_doc = itemZU.doScaleDoc;
                    if (scale_doc == string.Empty || scale_doc == null)
                        scale_doc = string.Empty;

                    foreach (kiCommonType.usListDocMulti itm in frmRub.SelectListDoc)
                    {
                        if (itm.Doc != null)
                        {
                            if (itm.SelectUse == true && itm.Doc.Id == itemZU.Id)
                            {
                                // An address document is written directly under Address, after
                                // Note, and only when the rubric form selected it.
                                AddDocument(doc, nAddress, "Document",
                                itm.SelectItem.Code,
                                docname,
                                docseries,
                                docnum,
                                docdate,
                                start_date,
                                docissord,
                                "558403170000", itm.SelectCountPages.ToString(),
                                itm.SelectLink, dest, scale_doc, start_date_create, start_date_update, itm.Doc.Id, itm.Doc);
                            }
                        }
                    }
                }
            }
            // Address is attached unconditionally, even when every lookup above came back empty.
            Node.AppendChild(nAddress);

            // Категория
            XmlNode nCategory = Doc.CreateElement("Category");

            // The category code is an attribute of Category, and its document, if selected, is a
            // DocCategory child.
            AddAttribute(Doc, nCategory, "Category", obj.zuCategoryCode, false);

            long catdoc = obj.zuCategoryDocId;

            if (catdoc != int.MinValue)
            {
                ALLDocInfoItem itemZU = ALLDocInfoItem.GetDoc(obj.FileParent, catdoc);

                if (itemZU != null)
                {

                    string docname = itemZU.doDocName;
                    if (docname == string.Empty || docname == null)
                        docname = "б/н";
                    string docseries = itemZU.doDocSeries;
                    if (docseries == string.Empty || docseries == null)
                        docseries = "б/н";
                    string docnum = itemZU.doDocNum;
                    if (docnum == string.Empty || docnum == null)
                        docnum = "б/н";

                    string docissord = itemZU.doIssueOrgName;
                    if (docissord == string.Empty || docissord == null)
                        docissord = "н/н";

                    string docdate = string.Empty;
                    if (itemZU.doDocDate != DateTime.MinValue)
                        docdate = itemZU.doDocDate.ToString("yyyy-MM-dd");

                    string start_date = string.Empty;
                    if (itemZU.GetStartDate() != DateTime.MinValue)
                        start_date = itemZU.GetStartDate().ToString("yyyy-MM-dd");

                    string start_date_create = string.Empty;
                    if (itemZU.doDateCreate != DateTime.MinValue)
                        start_date_create = itemZU.doDateCreate.ToString("yyyy-MM-dd");

                    string start_date_update = string.Empty;
                    if (itemZU.doDateUpdate != DateTime.MinValue)
                        start_date_update = itemZU.doDateUpdate.ToString("yyyy-MM-dd");

                    string scale_doc = itemZU.doScaleDoc;
                    if (scale_doc == string.Empty || scale_doc == null)
                        scale_doc = string.Empty;

                    foreach (kiCommonType.usListDocMulti itm in frmRub.SelectListDoc)
                    {
                        if (itm.Doc != null)
                        {
                            if (itm.SelectUse == true && itm.Doc.Id == itemZU.Id)
                            {
                                AddDocument(doc, nCategory, "DocCategory",
                                itm.SelectItem.Code,
                                docname,
                                docseries,
                                docnum,
                                docdate,
                                start_date,
                                docissord,
                                "558403170000", itm.SelectCountPages.ToString(),
                                itm.SelectLink, dest, scale_doc, start_date_create, start_date_update, itm.Doc.Id, itm.Doc);
                            }
                        }
                    }
                }
            }


            // Category is always attached, whether or not a category document was found or
            // selected.
            Node.AppendChild(nCategory);
            // Natural_ObjectLand
            #region Natural_ObjectLand
            XmlNode nNatural = Doc.CreateElement("NaturalObject");
            // Kind is always placed inside NaturalObject, while ForestUse and ProtectiveForest are
            // added only when they are non-empty.
            XmlNode nNaturalKind = Doc.CreateElement("Kind");
            nNaturalKind.InnerText = obj.zuForest_Kind;
            nNatural.AppendChild(nNaturalKind);

            XmlNode nNaturalForestUse = Doc.CreateElement("ForestUse");
            nNaturalForestUse.InnerText = obj.zuForest_Use;
            if (obj.zuForest_Use != string.Empty)
                nNatural.AppendChild(nNaturalForestUse);

            XmlNode nNaturalProtectiveForest = Doc.CreateElement("ProtectiveForest");
            nNaturalProtectiveForest.InnerText = obj.zuForest_Protective;
            if (obj.zuForest_Protective != string.Empty)
                nNatural.AppendChild(nNaturalProtectiveForest);

            // NaturalObject is attached only when a forest kind is set and the category code is
            // "003005000000"; otherwise the node is built and then discarded.
            if (obj.zuForest_Kind != string.Empty & obj.zuCategoryCode == "003005000000")
                Node.AppendChild(nNatural);
            // PermittedUses_Land
            #endregion
            XmlNode nPURs = Doc.CreateElement("PermittedUsesLand");

            bool Established = false;
            // An empty zuUtilizationByDoc selects PermittedUsesOther with text, land use and an
            // optional document. A non-empty value selects PermittedUseEstablished carrying only
            // the ByDocument attribute, so the names are swapped relative to the flag.
            Established = string.IsNullOrEmpty(obj.zuUtilizationByDoc);
            // Under either tag the document element would be named DocLandUse, but a document is
            // looked up only in the PermittedUsesOther branch.
            string NameDoc = "DocLandUse";
            string TagUse = "PermittedUseEstablished";
            if (Established) TagUse = "PermittedUsesOther";

            XmlNode nUsePurs = Doc.CreateElement(TagUse);

            if (Established)
            {
                AddAttributeIfNotEmpty(Doc, nUsePurs, "PermittedUseText", obj.zuPermisUse);
                AddAttributeIfNotEmpty(Doc, nUsePurs, "LandUse", obj.zuUtilizationCode);
                long usedoc = obj.zuUtilizationDocId;

                // The same int.MinValue "no document" rule as for the address and category applies
                // to the utilization document.
                if (usedoc != int.MinValue)
                {
                    ALLDocInfoItem itemZU = ALLDocInfoItem.GetDoc(obj.FileParent, usedoc);

                    if (itemZU != null)
                    {

                        string docname = itemZU.doDocName;
                        if (docname == string.Empty || docname == null)
                            docname = "б/н";
                        string docseries = itemZU.doDocSeries;
                        if (docseries == string.Empty || docseries == null)
                            docseries = "б/н";
                        string docnum = itemZU.doDocNum;
                        if (docnum == string.Empty || docnum == null)
                            docnum = "б/н";

                        string docissord = itemZU.doIssueOrgName;
                        if (docissord == string.Empty || docissord == null)
                            docissord = "н/н";

                        string docdate = string.Empty;
                        if (itemZU.doDocDate != DateTime.MinValue)
                            docdate = itemZU.doDocDate.ToString("yyyy-MM-dd");

                        string start_date = string.Empty;
                        if (itemZU.GetStartDate() != DateTime.MinValue)
                            start_date = itemZU.GetStartDate().ToString("yyyy-MM-dd");

                        string start_date_create = string.Empty;
                        if (itemZU.doDateCreate != DateTime.MinValue)
                            start_date_create = itemZU.doDateCreate.ToString("yyyy-MM-dd");

                        string start_date_update = string.Empty;
                        if (itemZU.doDateUpdate != DateTime.MinValue)
                            start_date_update = itemZU.doDateUpdate.ToString("yyyy-MM-dd");

                        string scale_doc = itemZU.doScaleDoc;
                        if (scale_doc == string.Empty || scale_doc == null)
                            scale_doc = string.Empty;

                        foreach (kiCommonType.usListDocMulti itm in frmRub.SelectListDoc)
                        {
                            if (itm.Doc != null)
                            {
                                if (itm.SelectUse == true && itm.Doc.Id == itemZU.Id)
                                {
                                    // The land use document goes inside the chosen permitted-use
                                    // element, after its attributes.
                                    AddDocument(doc, nUsePurs, NameDoc,
                                    itm.SelectItem.Code,
                                    docname,
                                    docseries,
                                    docnum,
                                    docdate,
                                    start_date,
                                    docissord,
                                    "558403170000", itm.SelectCountPages.ToString(),
                                    itm.SelectLink, dest, scale_doc, start_date_create, start_date_update, itm.Doc.Id, itm.Doc);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // In this branch only ByDocument is set; PermittedUseText, LandUse and any
                // document are not written.
                AddAttributeIfNotEmpty(Doc, nUsePurs, "ByDocument", obj.zuUtilizationByDoc);
            }

            // PermittedUsesLand is always attached with exactly one child, whichever tag was
            // chosen above.
            nPURs.AppendChild(nUsePurs);
            Node.AppendChild(nPURs);

            //Add contours, spatial
            eNewSubParcel6 p = new eNewSubParcel6(Doc, Node, new ALLObjectInfoItem[] { obj }, CoordSys_GUID, changeXY, frmRub, dest, false);
            // Both branches of this condition make the same call, so the parcel kind does not
            // change which contours are loaded.
            geomContourItem[] spa = obj.zuName == ALLZUName.PlannedTemporaryFreeSpacePlanMaterial ?
                        geomContourItem.GetContourList(obj.Id, geomContourTypeObject.Object, obj.zuVellenixlNumber) :
                        geomContourItem.GetContourList(obj.Id, geomContourTypeObject.Object, obj.zuVellenixlNumber);
            // More than one contour is written as a multi-contour NewContour set; one contour or
            // none is written as a single spatial entity.
            if (spa.Length > 1)
                new eContours6(Doc, Node, spa, CoordSys_GUID, changeXY, true, true, "NewContour", "Definition", false, true, obj, obj, frmRub, dest); //multiContour
            else
                new eEntity_Spatial6(Doc, Node, obj, null, CoordSys_GUID, changeXY, true, true, true);

            #region Минимальная площадь

            XmlNode nMinArea = Doc.CreateElement("MinArea");
            XmlNode nMinArea1 = Doc.CreateElement("Area");
            // The minimum area is formatted with "0" like the parcel area, so 10.6 gives "11".
            nMinArea1.InnerText = obj.zuMinSize.ToString("0");

            XmlNode nMinArea2 = Doc.CreateElement("Unit");
            nMinArea2.InnerText = "055";

            nMinArea.AppendChild(nMinArea1);
            nMinArea.AppendChild(nMinArea2);

            // double.MinValue means that no minimum is set; in that case the MinArea element is
            // built but not attached. MaxArea below uses the same rule.
            if (obj.zuMinSize != double.MinValue)
                Node.AppendChild(nMinArea);

            #endregion

            #region Максимальная площадь

            XmlNode nMaxArea = Doc.CreateElement("MaxArea");
            XmlNode nMaxArea1 = Doc.CreateElement("Area");
            // The maximum area uses the same whole-number format, so 25.2 gives "25".
            nMaxArea1.InnerText = obj.zuMaxSize.ToString("0");

            XmlNode nMaxArea2 = Doc.CreateElement("Unit");
            nMaxArea2.InnerText = "055";

            nMaxArea.AppendChild(nMaxArea1);
            nMaxArea.AppendChild(nMaxArea2);

            // As with MinArea, the value double.MinValue keeps MaxArea out, and any other value,
            // including zero, is written.
            if (obj.zuMaxSize != double.MinValue)
                Node.AppendChild(nMaxArea);
            #endregion
            #region Topik

            // All four values start empty, so an old-number type with no entry leaves its element
            // out below.
            string nomv = "";
            string proj = "";
            string ndbl = "";
            string zdbl = "";

            // These are old numbers of the Parcel file type, a separate list from the OWJ numbers
            // used for ObjectsRealty.
            AllOldNumber[] listOldNumber = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.Parcel);
            // Old-number types "51", "52", "53" and "54" feed the survey, project, zone-border and
            // territorial-zone numbers; when a type repeats, the last entry read wins.
            foreach (AllOldNumber n in listOldNumber)
            {
                if (n.Type_Number == "51")
                    nomv = n.Number;
                if (n.Type_Number == "52")
                    proj = n.Number;
                if (n.Type_Number == "53")
                    ndbl = n.Number;
                if (n.Type_Number == "54")
                    zdbl = n.Number;
            }

            // Номер материалов полевого топографического обследования
            // Номер проекта межевания
            // Реестровый номер зоны с особыми условиями использования
            // Номер территориальной зоны
            XmlNode nSurveyingProject = Doc.CreateElement("SurveyingProject");
            // NominalNumber and SurveyProjectNum always sit inside SurveyingProject, in that
            // order.
            XmlNode nNominalNumber = Doc.CreateElement("NominalNumber");
            XmlNode nSurveyProjectNum = Doc.CreateElement("SurveyProjectNum");
            nNominalNumber.InnerText = nomv;
            nSurveyProjectNum.InnerText = proj;
            if (nomv != string.Empty)
                nSurveyingProject.AppendChild(nNominalNumber);
            if (proj != string.Empty)
                nSurveyingProject.AppendChild(nSurveyProjectNum);
            // SurveyingProject is attached when either number exists and holds only the numbers
            // that are non-empty.
            if (nomv != string.Empty | proj != string.Empty)
                Node.AppendChild(nSurveyingProject);

            // ZonesAndTerritories is appended only from inside a branch that has first given it a
            // child, so it never appears empty.
            XmlNode nInZona = Doc.CreateElement("ZonesAndTerritories");
            XmlNode nZoneBoundary = Doc.CreateElement("RegNumbBorder");
            XmlNode nTerriz = Doc.CreateElement("TerritorialZone");
            nZoneBoundary.InnerText = ndbl;
            nTerriz.InnerText = zdbl;
            // A zone border number excludes the territorial zone number, so only one of the two
            // ever appears under ZonesAndTerritories.
            if (ndbl != string.Empty)
            {
                nInZona.AppendChild(nZoneBoundary);
                Node.AppendChild(nInZona);
            }
            else if (zdbl != string.Empty)
            {
                nInZona.AppendChild(nTerriz);
                Node.AppendChild(nInZona);
            }


            XmlNode nAddFormation = Doc.CreateElement("AdditionalFormation");
            string dopolnit = obj.zuNoteDop;
            nAddFormation.InnerText = dopolnit;
            // An empty zuNoteDop leaves AdditionalFormation out, and when it is present it comes
            // just before Note.
            if (dopolnit != string.Empty)
                Node.AppendChild(nAddFormation);


            XmlNode nNote = Doc.CreateElement("Note");
            string prim = obj.zuNoteTXT;
            nNote.InnerText = prim;
            // Note is the last child appended to NewParcel, and an empty zuNoteTXT leaves it out.
            if (prim != string.Empty)
                Node.AppendChild(nNote);
            #endregion
        }
    }
}
