/*
 * Builds one NewParcel XML element that describes a land plot, from the data of a
 * kiCommonType.ALLObjectInfoItem. The constructor does all the work. It sets Doc and Node, then
 * appends child elements in a fixed order: block, previous and redistributed numbers, providing
 * numbers and documents, realty objects, area, address, category, natural object, permitted use,
 * sub-parcels and geometry, min and max area, survey project, zones and notes. Documents linked to
 * the object are looked up by id with ALLDocInfoItem.GetDoc, but they are written through
 * AddDocument only when the same document is ticked in frmRub.SelectListDoc. AddInputData and
 * AddSmegData write a Document element from plain strings, and AddInputData also copies an
 * attached file into dest. GetMethodZU turns an operation into a short code string.
 */
using System;
using System.Linq;
using System.Xml;
namespace xmlMP9_R03
{
    /// <summary>
    /// Doc, Node and the AddAttribute, AddNode, AddAttributeIfNotEmpty and AddDocument helpers are
    /// called unqualified and are not declared in this class, so they are inherited from BaseXML9.
    /// </summary>
    public class eNewParcel6 :  xmlMP9_R03.BaseXML9
    {
        /// <summary>
        /// Builds a Document element under parent. CodeDocument, Name, Series, Number and
        /// IssueOrgan are always appended, and Date only when it is non-empty. AppliedFilePDF is
        /// appended only when link is non-empty, and writing it copies the linked file into dest
        /// under a name chosen from docid and docum.doECP.
        /// </summary>
        public void AddInputData(System.Xml.XmlDocument doc, System.Xml.XmlNode parent, string Code, string Name, string Series, string Number, string Date, string startdate, string IssueOrgan, string Kind, string Original_Sheet, string link, string dest, string scale, string datecreate, string dateupdate, long docid, kiCommonType.ALLDocInfoItem docum)
        {
            var n_input = doc.CreateElement("Document");
            // Each child element is created and filled at once, even when a later check leaves it
            // out. An element that is never appended just stays unattached in doc and does not
            // appear in the output.
            var n_input_dc = doc.CreateElement("CodeDocument"); n_input_dc.InnerText = Code;
            var n_input_ni = doc.CreateElement("Name"); n_input_ni.InnerText = Name;
            var n_input_s = doc.CreateElement("Series"); n_input_s.InnerText = Series;
            var n_input_num = doc.CreateElement("Number"); n_input_num.InnerText = Number;
            var n_input_dt = doc.CreateElement("Date"); n_input_dt.InnerText = Date;
            var n_input_io = doc.CreateElement("IssueOrgan"); n_input_io.InnerText = IssueOrgan;
            var n_input_af = doc.CreateElement("AppliedFilePDF");
            // An empty link skips all file handling here, and the later append of AppliedFilePDF
            // checks the same condition. A non-empty link to a missing file still appends
            // AppliedFilePDF, but with no Kind or Name attributes.
            if (link != string.Empty)
            {
                if (System.IO.File.Exists(link))
                {
                    // The file name is the text after the last backslash, and the extension is the
                    // text after its last dot. For example, "C:\\in\\plan.v1.pdf" with docid 42
                    // gives the default name "pfile42.pdf". A name with no dot, such as "scan",
                    // keeps the whole name as the extension and gives "pfile42.scan".
                    string[] fl = link.Split('\\');
                    string[] ext = fl[fl.Length - 1].Split('.');
                    string newfile = "pfile" + docid.ToString() + "." + ext[ext.Length - 1];
                    // экп
                    if (!docum.doECP)
                    {
                        // When docum.doECP is false, the original file name replaces the "pfile"
                        // name. If dest already holds a file of that name whose bytes differ, the
                        // name becomes docid + "_" + name, for example "42_plan.v1.pdf". If the
                        // bytes are identical, the existing file is reused under the plain name.
                        newfile = fl[fl.Length - 1];
                        // ReadAllBytes loads both files fully into memory for SequenceEqual. This
                        // comparison runs only when the destination file already exists, because
                        // the && stops before the reads when it does not.
                        if (System.IO.File.Exists(dest + "\\" + newfile) && !System.IO.File.ReadAllBytes(dest + "\\" + newfile).SequenceEqual(System.IO.File.ReadAllBytes(link))) newfile = docid.ToString() + "_" + newfile;
                        // подпись для экп
                        if (System.IO.File.Exists(link + ".sig"))
                        {
                            // A detached signature next to the source (link + ".sig") is copied
                            // under the chosen destination name plus ".sig". It is copied only
                            // when no such signature file exists yet, so an existing one is kept.
                            if (!System.IO.File.Exists(dest + "\\" + newfile + ".sig")) System.IO.File.Copy(link + ".sig", dest + "\\" + newfile + ".sig", true);
                        }

                    }
                    // An existing file at the destination is never replaced; a different source
                    // with the same file name was given the document id as a prefix above.
                    if (!System.IO.File.Exists(dest + "\\" + newfile)) System.IO.File.Copy(link, dest + "\\" + newfile, true);
                    // The Name attribute records the copied file's path under the
                    // "Requests_GZK_Realty" folder prefix rather than the full path of the
                    // destination.
                    AddAttribute(doc, n_input_af, "Kind", "01", false);
                    AddAttribute(doc, n_input_af, "Name", "Requests_GZK_Realty\\" + newfile, false);
                }
                else
                {
                    // A missing source file only shows an error dialog and returns to the caller
                    // normally with no exception. The Document element is still built and appended
                    // below.
                    System.Windows.Forms.MessageBox.Show("Файл " + link + "не найден", "Ошибка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            // The append order here fixes the order of children in the output, whatever order the
            // elements were created in.
            n_input.AppendChild(n_input_dc);
            n_input.AppendChild(n_input_ni);
            n_input.AppendChild(n_input_s);
            n_input.AppendChild(n_input_num);
            if (Date != string.Empty) n_input.AppendChild(n_input_dt);
            n_input.AppendChild(n_input_io);
            if (link != string.Empty) n_input.AppendChild(n_input_af);
            parent.AppendChild(n_input);
        }
        /// <summary>
        /// Builds a Document element under parent with no file handling. CodeDocument and Number
        /// are always written, while Name, Series, Date and IssueOrgan are left out when they are
        /// empty strings.
        /// </summary>
        public void AddSmegData(System.Xml.XmlDocument doc, System.Xml.XmlNode parent, string Code, string Name, string Series, string Number, string Date, string IssueOrgan, long docid, kiCommonType.ALLDocInfoItem docum)
        {
            var n_input = doc.CreateElement("Document");
            var n_input_dc = doc.CreateElement("CodeDocument"); n_input_dc.InnerText = Code;
            var n_input_ni = doc.CreateElement("Name"); n_input_ni.InnerText = Name;
            var n_input_s = doc.CreateElement("Series"); n_input_s.InnerText = Series;
            var n_input_num = doc.CreateElement("Number"); n_input_num.InnerText = Number;
            var n_input_dt = doc.CreateElement("Date"); n_input_dt.InnerText = Date;
            var n_input_io = doc.CreateElement("IssueOrgan"); n_input_io.InnerText = IssueOrgan;
            n_input.AppendChild(n_input_dc);
            if (Name != string.Empty) n_input.AppendChild(n_input_ni);
            if (Series != string.Empty) n_input.AppendChild(n_input_s);
            n_input.AppendChild(n_input_num);
            if (Date != string.Empty) n_input.AppendChild(n_input_dt);
            if (IssueOrgan != string.Empty) n_input.AppendChild(n_input_io);
            parent.AppendChild(n_input);
        }
        /// <summary>
        /// Chooses a method code. targetcode "60" overrides the operation and always gives "7".
        /// Otherwise Formed gives "1", Divide "4", THEOTHER "5", Consist "6", and any other
        /// operation falls back to "2". The Modify check with _prIsxChangeBorder must stay ahead of
        /// the plain Modify check: Modify with the flag set gives "3", Modify without it gives "2",
        /// and Modify with the flag and targetcode "60" still gives "7".
        /// </summary>
        public static string GetMethodZU(kiCommonType.ALLZUOperation operation, bool _prIsxChangeBorder, string targetcode)
        {
            if (targetcode == "60") return "7";
            else
                if (operation == kiCommonType.ALLZUOperation.Formed) return "1";
                else if (operation == kiCommonType.ALLZUOperation.Modify && _prIsxChangeBorder) return "3";
                else if (operation == kiCommonType.ALLZUOperation.Modify) return "2";
                else if (operation == kiCommonType.ALLZUOperation.Divide) return "4";
                else if (operation == kiCommonType.ALLZUOperation.THEOTHER) return "5";
                else if (operation == kiCommonType.ALLZUOperation.Consist) return "6";
                else return "2";
        }

        /// <summary>
        /// Builds Node as a "NewParcel" element inside doc from obj, and does not attach Node to
        /// doc or to any parent itself. The sub-parcel and contour writers get CoordSys_GUID and
        /// changeXY. frmRub supplies the list of selected documents, and dest is the folder that
        /// document files are copied into.
        /// </summary>
        public eNewParcel6(System.Xml.XmlDocument doc, kiCommonType.ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, bool _prIsxChangeBorder, int xml3, xmlMP.frmRubric frmRub, string dest, ref string usecode)
        {
            var number_plot = eCadNumPlot6.Parse(obj.zuVellenixlNumber);
            // Doc must be set before any element is created. Every element is made with
            // Doc.CreateElement, and XmlNode.AppendChild rejects a node that belongs to a
            // different XmlDocument.
            Doc = doc;
            Node = Doc.CreateElement("NewParcel");
            // The Definition attribute takes the object's number text as it is.
            AddAttribute(Doc, Node, "Definition", obj.zuVellenixlNumber, false);
            // "98" stays as the region when the block text has fewer than two characters, for
            // example "" or "4".
            string _codeRegion = "98"; // регион
            System.Xml.XmlNode Node_VellenixlBlock = Doc.CreateElement("VellenixlBlock"); Node_VellenixlBlock.InnerText = obj.zuVellenixlBlock;
            // The region is taken as the first two characters of the vellenixl block, e.g.
            // "47:14:0101001" gives "47".
            if (Node_VellenixlBlock.InnerText.Length > 1) _codeRegion = Node_VellenixlBlock.InnerText.Substring(0, 2);
            Node.AppendChild(Node_VellenixlBlock);
            // кадастровые номера
            var spNumber = kiCommonType.AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, kiCommonType.ALLICFileType.Object);
            if (spNumber.Length != 0)
            {
                var Node_PrevVellenixlNumbers = Doc.CreateElement("PrevVellenixlNumbers");
                bool isPrevNumbers = false;
                foreach (var item in spNumber)
                {
                    // Removing every digit must leave exactly ":::", so only numbers made of four
                    // digit groups pass. "47:14:0101001:25" becomes ":::" and is kept.
                    // "47:14:0101001" becomes "::" and "47:14:01a:5" becomes "::a:", so both are
                    // skipped.
                    if (item.VellenixlNumber.Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "") == ":::")
                    {
                        isPrevNumbers = true;
                        AddNode(Doc, Node_PrevVellenixlNumbers, "VellenixlNumber", item.VellenixlNumber, true);
                    }
                }
                // PrevVellenixlNumbers is attached only when at least one number passed the digit
                // test, so a list made only of rejected numbers leaves no empty element behind.
                if (isPrevNumbers) Node.AppendChild(Node_PrevVellenixlNumbers);
            }
            // приых без перераспределения
            kiCommonType.ALLReallocation[] spreall = kiCommonType.ALLReallocation.GetList(obj);
            // Each reallocation record becomes one PrevWithRedistribute child. isPrevNumbers turns
            // true on the first record, so the wrapper is attached whenever the list is non-empty.
            if (spreall.Length != 0)
            {
                var Node_PrevWithRedistributed = Doc.CreateElement("PrevWithRedistributed");
                bool isPrevNumbers = false;
                foreach (var item in spreall)
                {
                    isPrevNumbers = true;
                    var Node_PrevWithRedistribute = Doc.CreateElement("PrevWithRedistribute");

                    // A number with more than three colon-separated fields is written as
                    // VellenixlNumber and anything shorter as VellenixlBlock; "47:14:0101001:25"
                    // splits into four fields, "47:14:0101001" into three.
                    if (item.Number.Split(':').Length > 3)
                    {
                        System.Xml.XmlNode Node_VellenixlNumber = Doc.CreateElement("VellenixlNumber");
                        Node_VellenixlNumber.InnerText = item.Number;
                        Node_PrevWithRedistribute.AppendChild(Node_VellenixlNumber);
                    }
                    else
                    {
                        System.Xml.XmlNode lNode_VellenixlBlock = Doc.CreateElement("VellenixlBlock");
                        lNode_VellenixlBlock.InnerText = item.Number;
                        Node_PrevWithRedistribute.AppendChild(lNode_VellenixlBlock);
                    }

                    System.Xml.XmlNode Node_PrevArea = Doc.CreateElement("Area");
                    System.Xml.XmlNode Node_PrevArea1 = Doc.CreateElement("Area");
                    // The previous area is written with two decimals, for example 1234.5 gives
                    // "1234.50". The decimal separator follows the current culture, because
                    // ToString is called without a format provider.
                    Node_PrevArea1.InnerText = item.SQ.ToString("0.00");
                    System.Xml.XmlNode Node_PrevUnit = Doc.CreateElement("Unit");
                    Node_PrevUnit.InnerText = "055";
                    Node_PrevArea.AppendChild(Node_PrevArea1);
                    Node_PrevArea.AppendChild(Node_PrevUnit);
                    Node_PrevWithRedistribute.AppendChild(Node_PrevArea);

                    // Parts holds entries separated by '|', each written as definition$area. For
                    // example, "1$500|2$300|" yields two IncludedPart elements, one with
                    // Definition "1" and area "500", and one with "2" and "300". The empty
                    // trailing piece is skipped, a piece with no '$' is skipped, and any text
                    // after a second '$' is ignored.
                    var ss = item.Parts.Split('|');
                    foreach (var part in ss)
                    {
                        if (part != string.Empty)
                        {
                            var ss2 = part.Split('$');
                            var s1 = ss2[0];
                            var s2 = string.Empty;
                            if (ss2.Length > 1)
                            {
                                s2 = ss2[1];

                                var Node_IncludedPart = Doc.CreateElement("IncludedPart");
                                System.Xml.XmlNode Node_Definition = Doc.CreateElement("Definition");
                                Node_Definition.InnerText = s1;
                                Node_IncludedPart.AppendChild(Node_Definition);
                                System.Xml.XmlNode Node_Area_1 = Doc.CreateElement("Area");
                                System.Xml.XmlNode Node_Area_2 = Doc.CreateElement("Area");
                                Node_Area_2.InnerText = s2;
                                System.Xml.XmlNode Node_Unit_2 = Doc.CreateElement("Unit");
                                Node_Unit_2.InnerText = "055";
                                Node_Area_1.AppendChild(Node_Area_2);
                                Node_Area_1.AppendChild(Node_Unit_2);
                                Node_IncludedPart.AppendChild(Node_Area_1);
                                Node_PrevWithRedistribute.AppendChild(Node_IncludedPart);
                            }

                        }

                    }
                    Node_PrevWithRedistributed.AppendChild(Node_PrevWithRedistribute);
                }
                if (isPrevNumbers) Node.AppendChild(Node_PrevWithRedistributed);
            }

            // входящие номера
            var Node_ProvidingPassVellenixlNumbers = Doc.CreateElement("ProvidingPassVellenixlNumbers");
            // ProvidingPassVellenixlNumbers is appended only if one of the four lookups below
            // yields an entry, so an empty wrapper is never written.
            bool isADD = false;

            // The first three lookups differ only in the number type, and they add
            // VellenixlNumber, then Definition, then Other children. The output is therefore
            // grouped by type in that order, and the Documents element is appended after all of
            // them.
            var spProv = kiCommonType.AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, kiCommonType.ALLICNumberType.VellenixlNumber);
            if (spProv.Length != 0)
            {
                isADD = true;
                foreach (var item in spProv)
                {
                    AddNode(Doc, Node_ProvidingPassVellenixlNumbers, "VellenixlNumber", item.Number, true);
                }
            }
            spProv = kiCommonType.AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, kiCommonType.ALLICNumberType.DefinitionNumber);
            if (spProv.Length != 0)
            {
                isADD = true;
                foreach (var item in spProv)
                {
                    AddNode(Doc, Node_ProvidingPassVellenixlNumbers, "Definition", item.Number, true);
                }
            }
            spProv = kiCommonType.AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, kiCommonType.ALLICNumberType.Other);
            if (spProv.Length != 0)
            {
                isADD = true;
                foreach (var item in spProv)
                {
                    AddNode(Doc, Node_ProvidingPassVellenixlNumbers, "Other", item.Number, true);
                }
            }
            // The Docs lookup yields document ids rather than numbers. Each id is resolved against
            // obj.FileParent, and an id that GetDoc cannot resolve is skipped.
            spProv = kiCommonType.AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, kiCommonType.ALLICNumberType.Docs);
            if (spProv.Length != 0)
            {
                var Node_Documents = Doc.CreateElement("Documents");
                bool isDocs = false;
                foreach (var item in spProv)
                {
                    var iDoc = kiCommonType.ALLDocInfoItem.GetDoc(obj.FileParent, item.Id_Doc);
                    if (iDoc != null)
                    {
                        isADD = true;
                        // A missing name, series or number is written as "б/н" and a missing
                        // issuing organ as "н/н", so these fields passed to AddDocument are never
                        // empty.
                        var formulir = iDoc.doDocName; if (formulir == string.Empty || formulir == null) formulir = "б/н";
                        var series = iDoc.doDocSeries; if (series == string.Empty || series == null) series = "б/н";
                        var num = iDoc.doDocNum; if (num == string.Empty || num == null) num = "б/н";
                        var org_name = iDoc.doIssueOrgName; if (org_name == string.Empty || org_name == null) org_name = "н/н";
                        // DateTime.MinValue marks an unset date and becomes an empty string. Set
                        // dates are written in the "yyyy-MM-dd" form. The same conversion is used
                        // for the start, create and update dates.
                        var doc_date = string.Empty; if (iDoc.doDocDate != DateTime.MinValue) doc_date = iDoc.doDocDate.ToString("yyyy-MM-dd");
                        var startdate = string.Empty; if (iDoc.GetStartDate() != DateTime.MinValue) startdate = iDoc.GetStartDate().ToString("yyyy-MM-dd");
                        var operdate = string.Empty; if (iDoc.doDateCreate != DateTime.MinValue) operdate = iDoc.doDateCreate.ToString("yyyy-MM-dd");
                        var modidate = string.Empty; if (iDoc.doDateUpdate != DateTime.MinValue) modidate = iDoc.doDateUpdate.ToString("yyyy-MM-dd");
                        var scale = iDoc.doScaleDoc;
                        // Only null changes here: a null scale becomes an empty string, and any
                        // other value is passed through as it is.
                        if (scale == string.Empty || scale == null) scale = string.Empty;
                        // The document is written only if it is also ticked in the rubric form; a
                        // document found by id but not selected there is skipped and sets no isDocs,
                        // so no empty Documents element is left.
                        foreach (var i1 in frmRub.SelectListDoc)
                        {
                            // The null check on i1.Doc comes first because the inner condition
                            // reads i1.Doc.Id. The non-short-circuit & still evaluates both bool
                            // operands. A document that is ticked in more than one list entry is
                            // passed to AddDocument once per entry.
                            if (i1.Doc != null)
                                if (i1.SelectUse & i1.Doc.Id == iDoc.Id)
                                { isDocs = true; AddDocument(doc, Node_Documents, "Document", i1.SelectItem.Code, formulir, series, num, doc_date, startdate, org_name, "558403170000", i1.SelectCountPages.ToString(), i1.SelectLink, dest, scale, operdate, modidate, i1.Doc.Id, i1.Doc); }
                        }
                    }
                }
                // Documents goes inside ProvidingPassVellenixlNumbers, not directly under Node,
                // and only when at least one ticked document was written.
                if (isDocs) Node_ProvidingPassVellenixlNumbers.AppendChild(Node_Documents);
            }

            if (isADD) Node.AppendChild(Node_ProvidingPassVellenixlNumbers);

            // исх/о.нет/объект
            System.Xml.XmlNode Node_ObjectsRealty = Doc.CreateElement("ObjectsRealty");
            // These two flags record whether either number source produced output. Together they
            // decide whether ObjectsRealty is attached.
            bool inner_numers = false;
            bool old_numers = false;

            // внутренние номера
            var spI = kiCommonType.AllInnerVellenixlNumber.GetInnerVellenixlNumber(obj.Id, kiCommonType.ALLICFileType.Object);
            // Each inner number gets its own ObjectRealty wrapping an InnerVellenixlNumbers
            // element with that one number. Three inner numbers give three ObjectRealty elements.
            if (spI.Length != 0)
            {
                foreach (var item in spI)
                {
                    inner_numers = true;
                    System.Xml.XmlNode Node_ObjectRealty = Doc.CreateElement("ObjectRealty");
                    System.Xml.XmlNode Node_InnerVellenixlNumbers = Doc.CreateElement("InnerVellenixlNumbers");
                    System.Xml.XmlNode Node_VellenixlNumber = Doc.CreateElement("VellenixlNumber");
                    Node_VellenixlNumber.InnerText = item.VellenixlNumber;
                    Node_InnerVellenixlNumbers.AppendChild(Node_VellenixlNumber);
                    Node_ObjectRealty.AppendChild(Node_InnerVellenixlNumbers);
                    Node_ObjectsRealty.AppendChild(Node_ObjectRealty);
                }
            }
            // старые номера
            var spt = kiCommonType.AllOldNumber.GetOldNumber(obj.Id, kiCommonType.ALLICFileType.ObjectRealty);
            if (spt.Length != 0)
            {
                System.Xml.XmlNode Node_ObjectRealty = Doc.CreateElement("ObjectRealty");
                System.Xml.XmlNode Node_OldNumbers = Doc.CreateElement("OldNumbers");
                foreach (var item in spt)
                {
                    old_numers = true;
                    System.Xml.XmlNode Node_OldNumber = Doc.CreateElement("OldNumber");
                    AddAttribute(Doc, Node_OldNumber, "Type", item.Type_Number, true);
                    AddAttribute(Doc, Node_OldNumber, "Number", item.Number, true);
                    Node_OldNumbers.AppendChild(Node_OldNumber);
                }
                Node_ObjectRealty.AppendChild(Node_OldNumbers);
                Node_ObjectsRealty.AppendChild(Node_ObjectRealty);
            }
            // ObjectsRealty is attached when either list added something, so a plot with neither
            // source leaves no empty element.
            if (old_numers | inner_numers)
            {
                Node.AppendChild(Node_ObjectsRealty);
            }

            // площадь
            System.Xml.XmlNode Node_Area = Doc.CreateElement("Area");
            System.Xml.XmlNode Node_Area1 = Doc.CreateElement("Area");
            // The adjusted area is rounded to a whole number by the "0" format, for example 1234.6
            // gives "1235".
            Node_Area1.InnerText = obj.zuAdjustSquare.ToString("0");
            System.Xml.XmlNode Node_Unit = Doc.CreateElement("Unit");
            Node_Unit.InnerText = "055";
            System.Xml.XmlNode Node_Inaccuracy = Doc.CreateElement("Inaccuracy");
            // Commas in the error text become dots, for example "12,5" gives "12.5". Inaccuracy is
            // dropped when the text is empty, while Unit and Formula are always appended, Formula
            // even when its text is empty.
            Node_Inaccuracy.InnerText = obj.zuErrorSquareStr.Replace(',', '.');
            System.Xml.XmlNode Node_Formula = Doc.CreateElement("Formula");
            Node_Formula.InnerText = obj.zuFormula;
            if (Node_Area1.InnerText != string.Empty) Node_Area.AppendChild(Node_Area1);
            Node_Area.AppendChild(Node_Unit);
            if (Node_Inaccuracy.InnerText != string.Empty) Node_Area.AppendChild(Node_Inaccuracy);
            Node_Area.AppendChild(Node_Formula);
            Node.AppendChild(Node_Area);
            // адрес
            System.Xml.XmlNode Node_Address = Doc.CreateElement("Address");
            // zuOrient true gives AddressOrLocation "0" and false gives "1". Other, which is
            // written further down, also depends on zuOrient.
            AddAttribute(Doc, Node_Address, "AddressOrLocation", obj.zuOrient ? "0" : "1", true);
            // FIAS
            var fias = kiCommonType.refKLADR.XMLFIAS(obj.zuAddress);
            AddNode(Doc, Node_Address, "FIAS", fias, false);
            // индекс
            var adr_index = kiCommonType.refKLADR.XMLIndex(obj.zuAddress);
            AddNode(Doc, Node_Address, "PostalCode", adr_index, false);
            // код региона
            var regcode = kiCommonType.refKLADR.XMLRegionCodeMP9(obj.zuAddress, obj.zuVellenixlNumber);
            AddNode(Doc, Node_Address, "Region", regcode, true);
            // код1
            var lev1 = kiCommonType.refKLADR.XMLDistrict(obj.zuAddress);
            // Every level element is added only when its lookup has a name. The levels from
            // District to Street carry Name and Type attributes, and Level1 to Apartment carry
            // Value and Type instead.
            if (!lev1.isEmptyName)
            {
                var Node_District = Doc.CreateElement("District"); AddAttribute(Doc, Node_District, "Name", lev1.NameLevel, false); AddAttribute(Doc, Node_District, "Type", lev1.TypeLevel, false);
                Node_Address.AppendChild(Node_District);
            }
            // код2
            var lev2 = kiCommonType.refKLADR.XMLCity(obj.zuAddress);
            if (!lev2.isEmptyName)
            {
                var Node_City = Doc.CreateElement("City"); AddAttribute(Doc, Node_City, "Name", lev2.NameLevel, false); AddAttribute(Doc, Node_City, "Type", lev2.TypeLevel, false);
                Node_Address.AppendChild(Node_City);
            }
            // код3
            var lev3 = kiCommonType.refKLADR.XMLUrbanDistrict(obj.zuAddress);
            if (!lev3.isEmptyName)
            {
                var Node_UrbanDistrict = Doc.CreateElement("UrbanDistrict"); AddAttribute(Doc, Node_UrbanDistrict, "Name", lev3.NameLevel, false); AddAttribute(Doc, Node_UrbanDistrict, "Type", lev3.TypeLevel, false);
                Node_Address.AppendChild(Node_UrbanDistrict);
            }
            // код4
            var lev4 = kiCommonType.refKLADR.XMLSoviet(obj.zuAddress);
            if (!lev4.isEmptyName)
            {
                var Node_SovietVillage = Doc.CreateElement("SovietVillage"); AddAttribute(Doc, Node_SovietVillage, "Name", lev4.NameLevel, false); AddAttribute(Doc, Node_SovietVillage, "Type", lev4.TypeLevel, false);
                Node_Address.AppendChild(Node_SovietVillage);
            }
            // код5
            var lev5 = kiCommonType.refKLADR.XMLLocation(obj.zuAddress);
            if (!lev5.isEmptyName)
            {
                var Node_Locality = Doc.CreateElement("Locality"); AddAttribute(Doc, Node_Locality, "Name", lev5.NameLevel, false); AddAttribute(Doc, Node_Locality, "Type", lev5.TypeLevel, false);
                Node_Address.AppendChild(Node_Locality);
            }
            // код99
            var lev6 = kiCommonType.refKLADR.XMLStreet(obj.zuAddress);
            if (!lev6.isEmptyName)
            {
                var Node_Street = Doc.CreateElement("Street"); AddAttribute(Doc, Node_Street, "Name", lev6.NameLevel, false); AddAttribute(Doc, Node_Street, "Type", lev6.TypeLevel, false);
                Node_Address.AppendChild(Node_Street);
            }
            // код7
            var lev7 = kiCommonType.refKLADR.XMLLevel1(obj.zuAddress);
            if (!lev7.isEmptyName)
            {
                var Node_Level1 = Doc.CreateElement("Level1"); AddAttribute(Doc, Node_Level1, "Value", lev7.NameLevel, false); AddAttribute(Doc, Node_Level1, "Type", lev7.TypeLevel, false);
                Node_Address.AppendChild(Node_Level1);
            }
            // код8
            var lev8 = kiCommonType.refKLADR.XMLLevel2(obj.zuAddress);
            if (!lev8.isEmptyName)
            {
                var Node_Level2 = Doc.CreateElement("Level2"); AddAttribute(Doc, Node_Level2, "Value", lev8.NameLevel, false); AddAttribute(Doc, Node_Level2, "Type", lev8.TypeLevel, false);
                Node_Address.AppendChild(Node_Level2);
            }
            // код9
            var lev9 = kiCommonType.refKLADR.XMLLevel3(obj.zuAddress);
            if (!lev9.isEmptyName)
            {
                var Node_Level3 = Doc.CreateElement("Level3"); AddAttribute(Doc, Node_Level3, "Value", lev9.NameLevel, false); AddAttribute(Doc, Node_Level3, "Type", lev9.TypeLevel, false);
                Node_Address.AppendChild(Node_Level3);
            }
            // код10
            var lev10 = kiCommonType.refKLADR.XMLApartment(obj.zuAddress);
            if (!lev10.isEmptyName)
            {
                var Node_Apartment = Doc.CreateElement("Apartment"); AddAttribute(Doc, Node_Apartment, "Value", lev10.NameLevel, false); AddAttribute(Doc, Node_Apartment, "Type", lev10.TypeLevel, false);
                Node_Address.AppendChild(Node_Apartment);
            }
            // код03
            var lev_03 = kiCommonType.refKLADR.XMLOtherRF(obj.zuAddress, obj.zuOrient);
            AddNode(Doc, Node_Address, "Other", lev_03, false);
            // код02
            var lev_02 = kiCommonType.refKLADR.XMLNote(obj.zuAddress);
            AddNode(Doc, Node_Address, "Note", lev_02, false);
            // адрес док
            var docid = obj.zuAddressDocId;
            if (docid != int.MinValue)
            {
                var iDoc = kiCommonType.ALLDocInfoItem.GetDoc(obj.FileParent, docid);
                if (iDoc != null)
                {
                    var formulir = iDoc.doDocName; if (formulir == string.Empty || formulir == null) formulir = "б/н";
                    var series = iDoc.doDocSeries; if (series == string.Empty || series == null) series = "б/н";
                    var num = iDoc.doDocNum; if (num == string.Empty || num == null) num = "б/н";
                    var org_name = iDoc.doIssueOrgName; if (org_name == string.Empty || org_name == null) org_name = "н/н";
                    var doc_date = string.Empty; if (iDoc.doDocDate != DateTime.MinValue) doc_date = iDoc.doDocDate.ToString("yyyy-MM-dd");
                    var startdate = string.Empty; if (iDoc.GetStartDate() != DateTime.MinValue) startdate = iDoc.GetStartDate().ToString("yyyy-MM-dd");
                    var operdate = string.Empty; if (iDoc.doDateCreate != DateTime.MinValue) operdate = iDoc.doDateCreate.ToString("yyyy-MM-dd");
                    var modidate = string.Empty; if (iDoc.doDateUpdate != DateTime.MinValue) modidate = iDoc.doDateUpdate.ToString("yyyy-MM-dd");
                    var scale = iDoc.doScaleDoc;
                    if (scale == string.Empty || scale == null) scale = string.Empty;

                    foreach (var i1 in frmRub.SelectListDoc)
                    {
                        if (i1.Doc != null)
                            if (i1.SelectUse & i1.Doc.Id == iDoc.Id)
                            { AddDocument(doc, Node_Address, "Document", i1.SelectItem.Code, formulir, series, num, doc_date, startdate, org_name, "558403170000", i1.SelectCountPages.ToString(), i1.SelectLink, dest, scale, operdate, modidate, i1.Doc.Id, i1.Doc); }

                    }
                }
            }
            // Address is always appended, even when every lookup came back empty, because
            // AddressOrLocation is set on it unconditionally.
            Node.AppendChild(Node_Address);
            // категория
            System.Xml.XmlNode Node_Category = Doc.CreateElement("Category");
            // Category is always appended with the category code. A ticked category document is
            // written inside it with the tag "DocCategory", following the same id, resolve and
            // tick steps as the address document.
            AddAttribute(Doc, Node_Category, "Category", obj.zuCategoryCode, false);
            var docidc = obj.zuCategoryDocId;
            if (docidc != int.MinValue)
            {
                var iDoc = kiCommonType.ALLDocInfoItem.GetDoc(obj.FileParent, docidc);
                if (iDoc != null)
                {
                    var formulir = iDoc.doDocName; if (formulir == string.Empty || formulir == null) formulir = "б/н";
                    var series = iDoc.doDocSeries; if (series == string.Empty || series == null) series = "б/н";
                    var num = iDoc.doDocNum; if (num == string.Empty || num == null) num = "б/н";
                    var org_name = iDoc.doIssueOrgName; if (org_name == string.Empty || org_name == null) org_name = "н/н";
                    var doc_date = string.Empty; if (iDoc.doDocDate != DateTime.MinValue) doc_date = iDoc.doDocDate.ToString("yyyy-MM-dd");
                    var startdate = string.Empty; if (iDoc.GetStartDate() != DateTime.MinValue) startdate = iDoc.GetStartDate().ToString("yyyy-MM-dd");
                    var operdate = string.Empty; if (iDoc.doDateCreate != DateTime.MinValue) operdate = iDoc.doDateCreate.ToString("yyyy-MM-dd");
                    var modidate = string.Empty; if (iDoc.doDateUpdate != DateTime.MinValue) modidate = iDoc.doDateUpdate.ToString("yyyy-MM-dd");
                    var scale = iDoc.doScaleDoc;
                    if (scale == string.Empty || scale == null) scale = string.Empty;

                    foreach (var i1 in frmRub.SelectListDoc)
                    {
                        if (i1.Doc != null)
                            if (i1.SelectUse & i1.Doc.Id == iDoc.Id)
                            { AddDocument(doc, Node_Category, "DocCategory", i1.SelectItem.Code, formulir, series, num, doc_date, startdate, org_name, "558403170000", i1.SelectCountPages.ToString(), i1.SelectLink, dest, scale, operdate, modidate, i1.Doc.Id, i1.Doc); }

                    }
                }
            }
            Node.AppendChild(Node_Category);
            //лес
            System.Xml.XmlNode Node_NaturalObject = Doc.CreateElement("NaturalObject");
            System.Xml.XmlNode Node_Kind = Doc.CreateElement("Kind"); Node_Kind.InnerText = obj.zuForest_Kind; Node_NaturalObject.AppendChild(Node_Kind);
            System.Xml.XmlNode Node_ForestUse = Doc.CreateElement("ForestUse"); Node_ForestUse.InnerText = obj.zuForest_Use;
            if (obj.zuForest_Use != string.Empty) Node_NaturalObject.AppendChild(Node_ForestUse);
            System.Xml.XmlNode Node_ProtectiveForest = Doc.CreateElement("ProtectiveForest"); Node_ProtectiveForest.InnerText = obj.zuForest_Protective;
            if (obj.zuForest_Protective != string.Empty) Node_NaturalObject.AppendChild(Node_ProtectiveForest);
            // NaturalObject is built every time but attached only when the forest kind is
            // non-empty and the category code is exactly "003005000000". Kind is always its child,
            // while ForestUse and ProtectiveForest appear only when non-empty.
            if (obj.zuForest_Kind != string.Empty & obj.zuCategoryCode == "003005000000") Node.AppendChild(Node_NaturalObject);
            // вид использования
            System.Xml.XmlNode Node_PermittedUsesLand = Doc.CreateElement("PermittedUsesLand");
            // design is true when zuUtilizationByDoc is null or empty. In that case the element is
            // PermittedUsesOther, with PermittedUseText and LandUse attributes and an optional
            // DocLandUse document. Otherwise it is PermittedUseEstablished with only a ByDocument
            // attribute.
            bool design = false; design = string.IsNullOrEmpty(obj.zuUtilizationByDoc); string tAg = "DocLandUse";
            // утверждено
            string New_Tag = "PermittedUseEstablished";
            if (design) New_Tag = "PermittedUsesOther"; // проектируемое
            System.Xml.XmlNode Node_PermittedUse = Doc.CreateElement(New_Tag);
            if (design)
            {
                AddAttributeIfNotEmpty(Doc, Node_PermittedUse, "PermittedUseText", obj.zuPermisUse);
                AddAttributeIfNotEmpty(Doc, Node_PermittedUse, "LandUse", obj.zuUtilizationCode);
                var docidu = obj.zuUtilizationDocId;
                // The utilization document goes through the same steps as the address and category
                // documents: int.MinValue means none, GetDoc resolves the id, and only ticked
                // entries in frmRub are written.
                if (docidu != int.MinValue)
                {
                    var iDoc = kiCommonType.ALLDocInfoItem.GetDoc(obj.FileParent, docidu);
                    if (iDoc != null)
                    {
                        var formulir = iDoc.doDocName; if (formulir == string.Empty || formulir == null) formulir = "б/н";
                        var series = iDoc.doDocSeries; if (series == string.Empty || series == null) series = "б/н";
                        var num = iDoc.doDocNum; if (num == string.Empty || num == null) num = "б/н";
                        var org_name = iDoc.doIssueOrgName; if (org_name == string.Empty || org_name == null) org_name = "н/н";
                        var doc_date = string.Empty; if (iDoc.doDocDate != DateTime.MinValue) doc_date = iDoc.doDocDate.ToString("yyyy-MM-dd");
                        var startdate = string.Empty; if (iDoc.GetStartDate() != DateTime.MinValue) startdate = iDoc.GetStartDate().ToString("yyyy-MM-dd");
                        var operdate = string.Empty; if (iDoc.doDateCreate != DateTime.MinValue) operdate = iDoc.doDateCreate.ToString("yyyy-MM-dd");
                        var modidate = string.Empty; if (iDoc.doDateUpdate != DateTime.MinValue) modidate = iDoc.doDateUpdate.ToString("yyyy-MM-dd");
                        var scale = iDoc.doScaleDoc;
                        if (scale == string.Empty || scale == null) scale = string.Empty;

                        foreach (var i1 in frmRub.SelectListDoc)
                        {
                            if (i1.Doc != null)
                                if (i1.SelectUse & i1.Doc.Id == iDoc.Id)
                                { AddDocument(doc, Node_PermittedUse, tAg, i1.SelectItem.Code, formulir, series, num, doc_date, startdate, org_name, "558403170000", i1.SelectCountPages.ToString(), i1.SelectLink, dest, scale, operdate, modidate, i1.Doc.Id, i1.Doc); }

                        }
                    }
                }

            }
            else
            {

                AddAttributeIfNotEmpty(Doc, Node_PermittedUse, "ByDocument", obj.zuUtilizationByDoc);

            }
            // PermittedUsesLand always holds exactly one child, whichever of the two tag names was
            // chosen.
            Node_PermittedUsesLand.AppendChild(Node_PermittedUse);

            Node.AppendChild(Node_PermittedUsesLand);
            // конкуры либо слои
            var Node_SubParcels = new eNewSubParcel6(Doc, Node, new kiCommonType.ALLObjectInfoItem[] { obj }, CoordSys_GUID, changeXY, frmRub, dest, false);
            var contS = obj.zuName == kiCommonType.ALLZUName.IncludeINaccuracy ? kiCommonType.geomContourItem.GetContourList(obj.Id, kiCommonType.geomContourTypeObject.ZU, obj.zuVellenixlNumber) : kiCommonType.geomContourItem.GetContourList(obj.Id, kiCommonType.geomContourTypeObject.ZU, obj.zuVellenixlNumber);
            // With two or more contours, eContours6 writes them as "NewContour" elements. With one
            // contour or none, eEntity_Spatial6 writes the plot's geometry as a single entity.
            if (contS.Length > 1)
                new eContours6(Doc, Node, contS, CoordSys_GUID, changeXY, true, true, "NewContour", "Definition", false, true, obj, obj, frmRub, dest);
            else
                new eEntity_Spatial6(Doc, Node, obj, null, CoordSys_GUID, changeXY, true, true, true);
            System.Xml.XmlNode Node_MinArea = Doc.CreateElement("MinArea");
            System.Xml.XmlNode Node_MinArea1 = Doc.CreateElement("Area");
            Node_MinArea1.InnerText = obj.zuMinSize.ToString("0");
            System.Xml.XmlNode Node_MinArea2 = Doc.CreateElement("Unit");
            Node_MinArea2.InnerText = "055";
            Node_MinArea.AppendChild(Node_MinArea1);
            Node_MinArea.AppendChild(Node_MinArea2);
            // double.MinValue marks an unset size, and MinArea and MaxArea are each attached only
            // when set. Their values are rounded to whole numbers, for example 600.4 gives "600".
            if (obj.zuMinSize != double.MinValue) Node.AppendChild(Node_MinArea);
            System.Xml.XmlNode Node_MaxArea = Doc.CreateElement("MaxArea");
            System.Xml.XmlNode Node_MaxArea1 = Doc.CreateElement("Area");
            Node_MaxArea1.InnerText = obj.zuMaxSize.ToString("0");
            System.Xml.XmlNode Node_MaxArea2 = Doc.CreateElement("Unit");
            Node_MaxArea2.InnerText = "055";
            Node_MaxArea.AppendChild(Node_MaxArea1);
            Node_MaxArea.AppendChild(Node_MaxArea2);
            if (obj.zuMaxSize != double.MinValue) Node.AppendChild(Node_MaxArea);
            string spO = "";
            string spO2 = "";
            string spO3 = "";
            string spO4 = "";
            // Old numbers fetched with the Object file type are sorted by their type code into
            // four slots. If a code repeats, the last matching item wins.
            var OOD = kiCommonType.AllOldNumber.GetOldNumber(obj.Id, kiCommonType.ALLICFileType.Object);
            foreach (var item in OOD)
            {
                if (item.Type_Number == "51") spO = item.Number;
                if (item.Type_Number == "52") spO2 = item.Number;
                if (item.Type_Number == "53") spO3 = item.Number;
                if (item.Type_Number == "54") spO4 = item.Number;
            }
            System.Xml.XmlNode Node_SurveyingProject = Doc.CreateElement("SurveyingProject");
            System.Xml.XmlNode Node_SurveyingProject1 = Doc.CreateElement("NominalNumber");
            System.Xml.XmlNode Node_SurveyingProject2 = Doc.CreateElement("SurveyProjectNum");
            Node_SurveyingProject1.InnerText = spO;
            Node_SurveyingProject2.InnerText = spO2;
            if (spO != string.Empty) Node_SurveyingProject.AppendChild(Node_SurveyingProject1);
            if (spO2 != string.Empty) Node_SurveyingProject.AppendChild(Node_SurveyingProject2);
            // SurveyingProject is attached when either of its two values is present, and holds
            // only the children that are non-empty.
            if (spO != string.Empty || spO2 != string.Empty) Node.AppendChild(Node_SurveyingProject);
            System.Xml.XmlNode Node_ZonesAndTerritories = Doc.CreateElement("ZonesAndTerritories");
            System.Xml.XmlNode Node_RegNumbBorder = Doc.CreateElement("RegNumbBorder");
            System.Xml.XmlNode Node_TerritorialZone = Doc.CreateElement("TerritorialZone");
            Node_RegNumbBorder.InnerText = spO3;
            Node_TerritorialZone.InnerText = spO4;
            // ZonesAndTerritories holds at most one child. A non-empty RegNumbBorder value wins,
            // and TerritorialZone is written only when RegNumbBorder is empty, so when both are
            // set only RegNumbBorder appears.
            if (spO3 != string.Empty)
            {
                Node_ZonesAndTerritories.AppendChild(Node_RegNumbBorder);
                Node.AppendChild(Node_ZonesAndTerritories);
            }
            else if (spO4 != string.Empty)
            {
                Node_ZonesAndTerritories.AppendChild(Node_TerritorialZone);
                Node.AppendChild(Node_ZonesAndTerritories);
            }
            System.Xml.XmlNode Node_AdditionalFormation = Doc.CreateElement("AdditionalFormation"); // дополнительн сведения
            var additionalInfo = obj.zuNoteDop;
            Node_AdditionalFormation.InnerText = additionalInfo;
            // AdditionalFormation and Note are the last children of Node, and each is appended
            // only when its text is not an empty string.
            if (additionalInfo != string.Empty) Node.AppendChild(Node_AdditionalFormation);
            System.Xml.XmlNode Node_Note = Doc.CreateElement("Note"); // примечание
            var note = obj.zuNoteTXT;
            Node_Note.InnerText = note;
            if (note != string.Empty) Node.AppendChild(Node_Note);
        }

    }
}
