/*
 * Builds one Request_GZK_Realty element on a shared XmlDocument from the user item, the selected
 * objects and choices read from the rubric form. The constructor builds the parts in a fixed order
 * and appends each to base.Node as it goes: Title, Declarants, Agents when present, Object,
 * Applied_Documents, Request_Documents, and Current_Changes when present. The numeric ids 1 and 2
 * and each object's Id tie a declarant to its agent and to each requested object. AddAppliedDoc
 * adds one attached-document entry and may copy an image file into the dest folder. The finished
 * root stays in base.Node and is not attached to the document here.
 */
namespace xmlTP6
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.Schema;

    /// <summary>
    /// Uses the Doc and Node members inherited from BaseXML: Doc creates every element and Node
    /// holds the request root. It also uses the inherited AddAttribute and AddNode helpers.
    /// </summary>
    public class eRequest4 : BaseXML
    {
        /// <summary>
        /// Appends one Applied_Document under parent in this child order: Code_Document, Name,
        /// Series, Number, Date, IssueOrgan, then Duration if StartDate is set, Images if link is
        /// set, Quantity, and AppliedFiles if bAppliedFile is true. docid is used only to name a
        /// copied image file.
        /// </summary>
        public void AddAppliedDoc(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number, string Date, string StartDate, string IssueOrgan, string Kind, string Original_Sheet, bool bAppliedFile, string AppliedFile, string link, string dest, int docid)
        {
            XmlNode newChild = doc.CreateElement("Applied_Document");
            XmlNode node = doc.CreateElement("Code_Document");
            node.InnerText = Code;
            XmlNode node3 = doc.CreateElement("Name");
            node3.InnerText = Name;
            XmlNode node5 = doc.CreateElement("Series");
            node5.InnerText = Series;
            XmlNode node7 = doc.CreateElement("Number");
            node7.InnerText = Number;
            XmlNode node9 = doc.CreateElement("Date");
            // An empty Date is replaced by the local current date in yyyy-MM-dd form, so every
            // entry gets a Date value.
            node9.InnerText = (Date != string.Empty) ? Date : DateTime.Now.ToString("yyyy-MM-dd");
            XmlNode node11 = doc.CreateElement("IssueOrgan");
            node11.InnerText = IssueOrgan;
            XmlNode node13 = doc.CreateElement("Duration");
            XmlNode node14 = doc.CreateElement("Started");
            node14.InnerText = StartDate;
            node13.AppendChild(node14);
            XmlNode images = doc.CreateElement("Images");
            XmlNode image = doc.CreateElement("Image");
            // The image is handled only when a link is given; with an empty link no file is
            // touched and no Images element is appended.
            if (link != string.Empty)
            {
                if (File.Exists(link))
                {
                    // Takes the file extension from the last path segment. For link
                    // "C:\scan\doc.v1.pdf" and docid 3, the segment is "doc.v1.pdf", the last dot
                    // part is "pdf" and the new name is "pfile3.pdf". A name with no dot uses the
                    // whole segment as the extension: "scan" becomes "pfile3.scan".
                    string[] strArray = link.Split(new char[] { '\\' });
                    string[] strArray2 = strArray[strArray.Length - 1].Split(new char[] { '.' });
                    string str = "pfile" + docid.ToString() + "." + strArray2[strArray2.Length - 1];
                    // Overwrites any file of the same name already in dest, so two calls with the
                    // same docid leave only the later copy.
                    File.Copy(link, dest + @"\" + str, true);
                    // The recorded name always uses the fixed Requests_GZK_Realty folder prefix,
                    // whatever dest holds.
                    AddAttribute(doc, image, "Name", @"Requests_GZK_Realty\" + str, false);
                    images.AppendChild(image);
                }
                else
                {
                    // Shows a modal error box and goes on. Because link is not empty, the Images
                    // element is still appended at the later step, but without an Image child.
                    MessageBox.Show("Файл " + link + " не найден", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            XmlNode node17 = doc.CreateElement("Kind");
            node17.InnerText = Kind;
            XmlNode node19 = doc.CreateElement("Quantity");
            // Original is always "1". Original_Sheet takes the caller's text as given.
            AddAttribute(doc, node19, "Original", "1", false);
            AddAttribute(doc, node19, "Original_Sheet", Original_Sheet, false);
            XmlNode node20 = doc.CreateElement("AppliedFiles");
            XmlNode node21 = doc.CreateElement("AppliedFile");
            // Every AppliedFile gets the fixed type "05"; its name comes from the AppliedFile
            // argument.
            AddAttribute(doc, node21, "type", "05", false);
            AddAttribute(doc, node21, "name", AppliedFile, false);
            node20.AppendChild(node21);
            newChild.AppendChild(node);
            newChild.AppendChild(node3);
            newChild.AppendChild(node5);
            newChild.AppendChild(node7);
            newChild.AppendChild(node9);
            newChild.AppendChild(node11);
            // Duration with its Started child is written only when a start date is given;
            // otherwise the node is built but dropped.
            if (StartDate != string.Empty)
            {
                newChild.AppendChild(node13);
            }
            if (link != string.Empty)
            {
                newChild.AppendChild(images);
            }
            newChild.AppendChild(node19);
            // Only entries called with bAppliedFile true get the AppliedFiles block.
            if (bAppliedFile)
            {
                newChild.AppendChild(node20);
            }
            parent.AppendChild(newChild);
        }

        /// <summary>
        /// Returns _default for null or empty text; any other text goes through Convert.ToDateTime,
        /// which throws on text it cannot parse. Because the empty check comes first and a null
        /// string is not equal to string.Empty, null fails the second check and also gets the
        /// default.
        /// </summary>
        private DateTime GetDateFromParam(string _param, DateTime _default)
        {
            return ((_param != string.Empty) && (_param != null)) ? Convert.ToDateTime(_param) : _default;
        }

        /// <summary>
        /// Needs arrObj to hold at least one item, since arrObj[0] is read after the object loop.
        /// GUID names the attached zip file, GUIDTitle fills the Title GUID, dest receives copied
        /// images, and prKI chooses a person declarant (true) or an organization declarant with an
        /// agent (false).
        /// </summary>
        public eRequest4(XmlDocument doc, kiCommonType.itUserItem ki, string GUID, kiCommonType.ALLObjectInfoItem[] arrObj, string dest, string GUIDTitle, xmlTP7.frmRubric7 frm, bool prKI)
        {
            base.Doc = doc;
            // num is the declarant's temp_id and num2 the agent's temp_id. Each Request_Document's
            // declarant_id repeats num, and in the organization case the Declarant's agent_id
            // repeats num2, which must match the Agent temp_id written later.
            int num = 1;
            int num2 = 2;
            // The OrgName, OrgINN and OrgEmail keys are read with the indexer, so a missing key
            // throws KeyNotFoundException in the organization case.
            Dictionary<string, string> paramsDict = kiCommonType.SetupParams.GetParamsDict();
            base.Node = base.Doc.CreateElement("Request_GZK_Realty");
            XmlNode newChild = base.Doc.CreateElement("Title");
            XmlNode node5 = base.Doc.CreateElement("Executive");
            // tFIO is given the Executive node and the three name parts from ki.
            new tFIO(base.Doc, node5, "FIO", ki.LastName, ki.Name, ki.PatName);
            XmlNode node6 = base.Doc.CreateElement("Appointment");
            node6.InnerText = ki.Profession;
            node5.AppendChild(node6);
            newChild.AppendChild(node5);
            XmlNode node7 = base.Doc.CreateElement("Rubric");
            XmlNode node8 = base.Doc.CreateElement("Code");
            // Rubric Code and Name come from the item selected on the form, and Visit_Purpose from
            // the selected target.
            node8.InnerText = frm.SelectItemDoc.Code;
            XmlNode node10 = base.Doc.CreateElement("Name");
            node10.InnerText = frm.SelectItemDoc.Value;
            XmlNode node12 = base.Doc.CreateElement("Number");
            // Number is left empty on purpose; Book_Number and Reg_Folder below are also written
            // as empty elements.
            node12.InnerText = "";
            XmlNode node14 = base.Doc.CreateElement("Date");
            // Date, Date_Execution and Time are each read from the local clock.
            node14.InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            XmlNode node15 = base.Doc.CreateElement("Time");
            node15.InnerText = DateTime.Now.ToString("HH:mm:ss");
            XmlNode node16 = base.Doc.CreateElement("Date_Execution");
            node16.InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            XmlNode node17 = base.Doc.CreateElement("Book_Number");
            XmlNode node18 = base.Doc.CreateElement("Reg_Folder");
            XmlNode node19 = base.Doc.CreateElement("GUID");
            node19.InnerText = GUIDTitle;
            XmlNode node20 = base.Doc.CreateElement("Visit_Purpose");
            node20.InnerText = frm.SelectItemTarget.Code;
            node7.AppendChild(node8);
            node7.AppendChild(node10);
            node7.AppendChild(node12);
            node7.AppendChild(node14);
            node7.AppendChild(node15);
            node7.AppendChild(node16);
            node7.AppendChild(node17);
            node7.AppendChild(node18);
            node7.AppendChild(node19);
            node7.AppendChild(node20);
            newChild.AppendChild(node7);
            base.Node.AppendChild(newChild);
            XmlNode node21 = base.Doc.CreateElement("Declarants");
            XmlNode node22 = base.Doc.CreateElement("Declarant");
            AddAttribute(base.Doc, node22, "temp_id", num.ToString(), false);
            // Organization declarant: agent_id links it to the Agent element that the later !prKI
            // block adds.
            if (!prKI)
            {
                AddAttribute(base.Doc, node22, "agent_id", num2.ToString(), false);
                XmlNode node23 = base.Doc.CreateElement("Organization");
                XmlNode node24 = base.Doc.CreateElement("Name");
                node24.InnerText = paramsDict["OrgName"];
                node23.AppendChild(node24);
                XmlNode node25 = base.Doc.CreateElement("INN");
                node25.InnerText = paramsDict["OrgINN"];
                node23.AppendChild(node25);
                XmlNode node26 = base.Doc.CreateElement("Location");
                XmlNode node27 = base.Doc.CreateElement("Region");
                // Region is two characters starting at index 3 of urOGRN. For "1234567890123" that
                // gives "45". A value of four characters or fewer gives "99".
                if (ki.ParentSubject.urOGRN.Length > 4)
                {
                    node27.InnerText = ki.ParentSubject.urOGRN.Substring(3, 2);
                }
                else
                {
                    node27.InnerText = "99";
                }
                XmlNode node28 = base.Doc.CreateElement("Note");
                node28.InnerText = ki.ParentSubject.GetAdressView();
                node26.AppendChild(node27);
                node26.AppendChild(node28);
                node23.AppendChild(node26);
                XmlNode node29 = base.Doc.CreateElement("E-mail");
                node29.InnerText = paramsDict["OrgEmail"];
                node23.AppendChild(node29);
                XmlNode node30 = base.Doc.CreateElement("Code_OGRN");
                // For an empty urOGRN the Code_OGRN element is still appended, with no text.
                if (ki.ParentSubject.urOGRN != string.Empty)
                {
                    node30.InnerText = ki.ParentSubject.urOGRN;
                }
                node23.AppendChild(node30);
                XmlNode node31 = base.Doc.CreateElement("Phone");
                node31.InnerText = ki.ParentSubject.urTelefon;
                node23.AppendChild(node31);
                XmlNode node32 = base.Doc.CreateElement("RegDate");
                // RegDate comes from the DATEGRN setup value and falls back to today when that
                // value is empty.
                node32.InnerText = this.GetDateFromParam(kiCommonType.SetupParams.GetValue("DATEGRN", true), DateTime.Now).ToString("yyyy-MM-dd");
                node23.AppendChild(node32);
                node22.AppendChild(node23);
            }
            else
            {
                // Person declarant: the same user data fills FIO, document, contacts and SNILS,
                // and no Agents block is produced.
                XmlNode node33 = base.Doc.CreateElement("Person");
                new tFIO(base.Doc, node33, "FIO", ki.LastName, ki.Name, ki.PatName);
                XmlNode node34 = base.Doc.CreateElement("Document");
                XmlNode node35 = base.Doc.CreateElement("Code_Document");
                node35.InnerText = "008001001000";
                node34.AppendChild(node35);
                string passportSeries = string.Empty;
                string passportNumber = ki.NumPass;
                // Spaces are removed before the length check. "12 34 567890" becomes "1234567890",
                // giving Series "1234" and Number "567890". Any other length leaves Series empty
                // and keeps the original NumPass, spaces included, as Number.
                string passportDigits = ki.NumPass.Replace(" ", "");
                if (passportDigits.Length == 10)
                {
                    passportSeries = passportDigits.Substring(0, 4);
                    passportNumber = passportDigits.Substring(4, 6);
                }
                XmlNode node36 = base.Doc.CreateElement("Series");
                node36.InnerText = passportSeries;
                node34.AppendChild(node36);
                XmlNode node37 = base.Doc.CreateElement("Number");
                node37.InnerText = passportNumber;
                node34.AppendChild(node37);
                XmlNode node38 = base.Doc.CreateElement("Date");
                // The issue date is parsed through Convert.ToDateTime and written as yyyy-MM-dd.
                node38.InnerText = Convert.ToDateTime(ki.DatePass).ToString("yyyy-MM-dd");
                node34.AppendChild(node38);
                XmlNode node39 = base.Doc.CreateElement("IssueOrgan");
                node39.InnerText = ki.OrganPass;
                node34.AppendChild(node39);
                node33.AppendChild(node34);
                XmlNode node40 = base.Doc.CreateElement("Location");
                XmlNode node41 = base.Doc.CreateElement("Note");
                node41.InnerText = ki.Adres;
                node40.AppendChild(node41);
                XmlNode node42 = base.Doc.CreateElement("E-mail");
                node42.InnerText = ki.Email;
                node33.AppendChild(node42);
                XmlNode node43 = base.Doc.CreateElement("Phone");
                node43.InnerText = ki.Telefon;
                node33.AppendChild(node43);
                XmlNode node44 = base.Doc.CreateElement("SNILS");
                node44.InnerText = ki.SNILSREQ;
                node33.AppendChild(node44);
                node22.AppendChild(node33);
            }
            // Delivery-way index 0 keeps the default code, and indexes 1, 2 and 3 each pick their
            // own code. Any other value, including -1 for no selection, also keeps the default.
            int selectedIndex = frm.cbWayDelivery.SelectedIndex;
            string deliveryKind = "785001000000";
            if (selectedIndex == 1)
            {
                deliveryKind = "785002000000";
            }
            if (selectedIndex == 2)
            {
                deliveryKind = "785003000000";
            }
            if (selectedIndex == 3)
            {
                deliveryKind = "785004000000";
            }
            XmlNode node45 = base.Doc.CreateElement("Delivery");
            XmlNode node46 = base.Doc.CreateElement("Kind_Delivery");
            node46.InnerText = deliveryKind;
            node45.AppendChild(node46);
            // Index 0 writes Organization_RR with the text of tbOrgGet. Every other index writes
            // Way_Delivery with Recipient "01" and an Address that is the user's e-mail for index
            // 2 and the postal address otherwise.
            if (selectedIndex == 0)
            {
                XmlNode node47 = base.Doc.CreateElement("Organization_RR");
                XmlNode node48 = base.Doc.CreateElement("Name_RR");
                node48.InnerText = frm.tbOrgGet.Text;
                node47.AppendChild(node48);
                node45.AppendChild(node47);
            }
            else
            {
                XmlNode node49 = base.Doc.CreateElement("Way_Delivery");
                XmlNode node50 = base.Doc.CreateElement("Recipient");
                node50.InnerText = "01";
                node49.AppendChild(node50);
                XmlNode node51 = base.Doc.CreateElement("Address");
                node51.InnerText = (selectedIndex == 2) ? ki.Email : ki.Adres;
                node49.AppendChild(node51);
                node45.AppendChild(node49);
            }
            // Delivery becomes the last child of the Declarant, after the Organization or Person
            // block.
            node22.AppendChild(node45);
            node21.AppendChild(node22);
            base.Node.AppendChild(node21);
            // The Agent repeats the user's identity data with temp_id num2 and ends with
            // Appointment. Its passport split follows the same rule as the person branch.
            if (!prKI)
            {
                XmlNode node52 = base.Doc.CreateElement("Agents");
                XmlNode node53 = base.Doc.CreateElement("Agent");
                AddAttribute(base.Doc, node53, "temp_id", num2.ToString(), false);
                new tFIO(base.Doc, node53, "FIO", ki.LastName, ki.Name, ki.PatName);
                XmlNode node54 = base.Doc.CreateElement("Document");
                XmlNode node55 = base.Doc.CreateElement("Code_Document");
                node55.InnerText = "008001001000";
                node54.AppendChild(node55);
                string passportSeries = string.Empty;
                string passportNumber = ki.NumPass;
                string passportDigits = ki.NumPass.Replace(" ", "");
                if (passportDigits.Length == 10)
                {
                    passportSeries = passportDigits.Substring(0, 4);
                    passportNumber = passportDigits.Substring(4, 6);
                }
                XmlNode node56 = base.Doc.CreateElement("Series");
                node56.InnerText = passportSeries;
                node54.AppendChild(node56);
                XmlNode node57 = base.Doc.CreateElement("Number");
                node57.InnerText = passportNumber;
                node54.AppendChild(node57);
                XmlNode node58 = base.Doc.CreateElement("Date");
                node58.InnerText = Convert.ToDateTime(ki.DatePass).ToString("yyyy-MM-dd");
                node54.AppendChild(node58);
                XmlNode node59 = base.Doc.CreateElement("IssueOrgan");
                node59.InnerText = ki.OrganPass;
                node54.AppendChild(node59);
                node53.AppendChild(node54);
                XmlNode node60 = base.Doc.CreateElement("Location");
                XmlNode node61 = base.Doc.CreateElement("Note");
                node61.InnerText = ki.Adres;
                node60.AppendChild(node61);
                XmlNode node62 = base.Doc.CreateElement("E-mail");
                node62.InnerText = ki.Email;
                node53.AppendChild(node62);
                XmlNode node63 = base.Doc.CreateElement("Phone");
                node63.InnerText = ki.Telefon;
                node53.AppendChild(node63);
                XmlNode node64 = base.Doc.CreateElement("SNILS");
                node64.InnerText = ki.SNILSREQ;
                node53.AppendChild(node64);
                XmlNode node65 = base.Doc.CreateElement("Appointment");
                node65.InnerText = ki.Profession;
                node53.AppendChild(node65);
                node52.AppendChild(node53);
                base.Node.AppendChild(node52);
            }
            XmlNode node66 = base.Doc.CreateElement("Object");
            XmlNode node67 = base.Doc.CreateElement("Realty");
            // Adds one Realty_Object per item. Its temp_id is item.Id, which the Request_Document
            // for that item later repeats as object_id.
            foreach (kiCommonType.ALLObjectInfoItem item in arrObj)
            {
                string exist = "no";
                string vellenixlNumber = "";
                string oksVellenixlNumber = item.oksVellenixlNumber;
                string conditionalNumber = "";
                string inventoryNumber = "";
                // A split or merge marks the object as existing. Its vellenixl number then moves
                // from the plain number into VellenixlNumber.
                if ((item.oksOperation == kiCommonType.ALLZUOperation.zuOpSplit) || (item.oksOperation == kiCommonType.ALLZUOperation.zuOpMerge))
                {
                    exist = "yes";
                    vellenixlNumber = item.oksVellenixlNumber;
                    oksVellenixlNumber = "";
                }
                XmlNode node68 = base.Doc.CreateElement("Realty_Object");
                AddAttribute(base.Doc, node68, "temp_id", item.Id.ToString(), false);
                AddAttribute(base.Doc, node68, "exist", exist, false);
                // A new random GUID is made on each run, so building the same request twice gives
                // different GUID values.
                AddAttribute(base.Doc, node68, "GUID", Guid.NewGuid().ToString(), false);
                XmlNode node69 = base.Doc.CreateElement("Register");
                XmlNode node70 = base.Doc.CreateElement("Number_Register");
                // Old numbers override earlier values by type: 01 sets the inventory number, 02
                // the conditional vellenixl number, 03 the vellenixl number. When several entries
                // share a type, the last one wins.
                kiCommonType.AllOldNumber[] oldNumber = kiCommonType.AllOldNumber.GetOldNumber(item.Id, kiCommonType.ALLICFileType.FileEgrn);
                if (oldNumber.Length != 0)
                {
                    foreach (kiCommonType.AllOldNumber number5 in oldNumber)
                    {
                        if (number5.Type_Number == "01")
                        {
                            inventoryNumber = number5.Number;
                        }
                        if (number5.Type_Number == "02")
                        {
                            conditionalNumber = number5.Number;
                        }
                        if (number5.Type_Number == "03")
                        {
                            vellenixlNumber = number5.Number;
                        }
                    }
                }
                // Each number element is written only when non-empty, always in the order
                // VellenixlNumber, Inventory, ConditionalVellenixlNumber, whatever order the old
                // numbers came in.
                if (vellenixlNumber != string.Empty)
                {
                    XmlNode node71 = base.Doc.CreateElement("VellenixlNumber");
                    node71.InnerText = vellenixlNumber;
                    node70.AppendChild(node71);
                }
                if (inventoryNumber != string.Empty)
                {
                    XmlNode node72 = base.Doc.CreateElement("Inventory");
                    node72.InnerText = inventoryNumber;
                    node70.AppendChild(node72);
                }
                if (conditionalNumber != string.Empty)
                {
                    XmlNode node73 = base.Doc.CreateElement("ConditionalVellenixlNumber");
                    node73.InnerText = conditionalNumber;
                    node70.AppendChild(node73);
                }
                node69.AppendChild(node70);
                node68.AppendChild(node69);
                XmlNode node74 = base.Doc.CreateElement("Location");
                // The Location codes all come from refKLADR lookups on item.zuAddress; Region also
                // uses the object's zuVellenixlNumber.
                string okato = kiCommonType.refKLADR.XMLOKATO(item.zuAddress);
                AddNode(base.Doc, node74, "Code_OKATO", okato, false);
                string kladr = kiCommonType.refKLADR.XMLKLADR(item.zuAddress);
                AddNode(base.Doc, node74, "Code_KLADR", kladr, true);
                string postalCode = kiCommonType.refKLADR.XMLIndex(item.zuAddress);
                AddNode(base.Doc, node74, "Postal_Code", postalCode, false);
                string region = kiCommonType.refKLADR.XMLRegionCode(item.zuAddress, item.zuVellenixlNumber);
                AddNode(base.Doc, node74, "Region", region, true);
                // Each address level is appended only when its name is not empty. District through
                // Street carry Name and Type attributes, while Level1 through Apartment carry
                // Value and Type.
                kiCommonType.KLADRLevel level = kiCommonType.refKLADR.XMLDistrict(item.zuAddress);
                if (!level.isEmptyName)
                {
                    XmlNode node76 = base.Doc.CreateElement("District");
                    AddAttribute(base.Doc, node76, "Name", level.NameLevel, false);
                    AddAttribute(base.Doc, node76, "Type", level.TypeLevel, false);
                    node74.AppendChild(node76);
                }
                kiCommonType.KLADRLevel level2 = kiCommonType.refKLADR.XMLCity(item.zuAddress);
                if (!level2.isEmptyName)
                {
                    XmlNode node77 = base.Doc.CreateElement("City");
                    AddAttribute(base.Doc, node77, "Name", level2.NameLevel, false);
                    AddAttribute(base.Doc, node77, "Type", level2.TypeLevel, false);
                    node74.AppendChild(node77);
                }
                kiCommonType.KLADRLevel level3 = kiCommonType.refKLADR.XMLUrbanDistrict(item.zuAddress);
                if (!level3.isEmptyName)
                {
                    XmlNode node78 = base.Doc.CreateElement("Urban_District");
                    AddAttribute(base.Doc, node78, "Name", level3.NameLevel, false);
                    AddAttribute(base.Doc, node78, "Type", level3.TypeLevel, false);
                    node74.AppendChild(node78);
                }
                kiCommonType.KLADRLevel level4 = kiCommonType.refKLADR.XMLSoviet(item.zuAddress);
                if (!level4.isEmptyName)
                {
                    XmlNode node79 = base.Doc.CreateElement("Soviet_Village");
                    AddAttribute(base.Doc, node79, "Name", level4.NameLevel, false);
                    AddAttribute(base.Doc, node79, "Type", level4.TypeLevel, false);
                    node74.AppendChild(node79);
                }
                kiCommonType.KLADRLevel level5 = kiCommonType.refKLADR.XMLLocation(item.zuAddress);
                if (!level5.isEmptyName)
                {
                    XmlNode node80 = base.Doc.CreateElement("Locality");
                    AddAttribute(base.Doc, node80, "Name", level5.NameLevel, false);
                    AddAttribute(base.Doc, node80, "Type", level5.TypeLevel, false);
                    node74.AppendChild(node80);
                }
                kiCommonType.KLADRLevel level6 = kiCommonType.refKLADR.XMLStreet(item.zuAddress);
                if (!level6.isEmptyName)
                {
                    XmlNode node81 = base.Doc.CreateElement("Street");
                    AddAttribute(base.Doc, node81, "Name", level6.NameLevel, false);
                    AddAttribute(base.Doc, node81, "Type", level6.TypeLevel, false);
                    node74.AppendChild(node81);
                }
                kiCommonType.KLADRLevel level7 = kiCommonType.refKLADR.XMLLevel1(item.zuAddress);
                if (!level7.isEmptyName)
                {
                    XmlNode node82 = base.Doc.CreateElement("Level1");
                    AddAttribute(base.Doc, node82, "Value", level7.NameLevel, false);
                    AddAttribute(base.Doc, node82, "Type", level7.TypeLevel, false);
                    node74.AppendChild(node82);
                }
                kiCommonType.KLADRLevel level8 = kiCommonType.refKLADR.XMLLevel2(item.zuAddress);
                if (!level8.isEmptyName)
                {
                    XmlNode node83 = base.Doc.CreateElement("Level2");
                    AddAttribute(base.Doc, node83, "Value", level8.NameLevel, false);
                    AddAttribute(base.Doc, node83, "Type", level8.TypeLevel, false);
                    node74.AppendChild(node83);
                }
                kiCommonType.KLADRLevel level9 = kiCommonType.refKLADR.XMLLevel3(item.zuAddress);
                if (!level9.isEmptyName)
                {
                    XmlNode node84 = base.Doc.CreateElement("Level3");
                    AddAttribute(base.Doc, node84, "Value", level9.NameLevel, false);
                    AddAttribute(base.Doc, node84, "Type", level9.TypeLevel, false);
                    node74.AppendChild(node84);
                }
                kiCommonType.KLADRLevel level10 = kiCommonType.refKLADR.XMLApartment(item.zuAddress);
                if (!level10.isEmptyName)
                {
                    XmlNode node85 = base.Doc.CreateElement("Apartment");
                    AddAttribute(base.Doc, node85, "Value", level10.NameLevel, false);
                    AddAttribute(base.Doc, node85, "Type", level10.TypeLevel, false);
                    node74.AppendChild(node85);
                }
                // Other and Note close the Location element after every address level.
                string other = kiCommonType.refKLADR.XMLOther(item.zuAddress);
                AddNode(base.Doc, node74, "Other", other, false);
                string note = kiCommonType.refKLADR.XMLNote(item.zuAddress);
                AddNode(base.Doc, node74, "Note", note, false);
                node68.AppendChild(node74);
                // Each of the four listed object types maps to a fixed kind code. Any other type
                // leaves Obj_Kind empty, but it is still appended.
                XmlNode node86 = base.Doc.CreateElement("Obj_Kind");
                if (item.objType == aldeLia.ALLObjectType.otBuilding)
                {
                    node86.InnerText = "002001002000";
                }
                if (item.objType == aldeLia.ALLObjectType.otConstruction)
                {
                    node86.InnerText = "002001004000";
                }
                if (item.objType == aldeLia.ALLObjectType.otFlat)
                {
                    node86.InnerText = "002001003000";
                }
                if (item.objType == aldeLia.ALLObjectType.otUncomplited)
                {
                    node86.InnerText = "002001005000";
                }
                node68.AppendChild(node86);
                node67.AppendChild(node68);
            }
            node66.AppendChild(node67);
            base.Node.AppendChild(node66);
            XmlNode node87 = doc.CreateElement("Applied_Documents");
            // The first entry attaches the object package named "GKUOKS_" plus GUID plus ".zip"
            // and uses docid 0. The second has no attached file. Both pass an empty link, so no
            // image is copied here.
            this.AddAppliedDoc(doc, node87, "558211010000", "Технический план", "", "б/н", "", "", "н/н", "", "1", true, "GKUOKS_" + GUID + ".zip", "", dest, 0);
            this.AddAppliedDoc(doc, node87, "558100000000", "Заявление", "", "б/н", "", "", "н/н", "", "1", false, "", "", dest, 1);
            base.Node.AppendChild(node87);
            XmlNode node88 = base.Doc.CreateElement("Request_Documents");
            // Adds one Request_Document per object, linked by declarant_id num and object_id item
            // Id.
            foreach (kiCommonType.ALLObjectInfoItem item2 in arrObj)
            {
                XmlNode node89 = base.Doc.CreateElement("Request_Document");
                AddAttribute(base.Doc, node89, "declarant_id", num.ToString(), false);
                AddAttribute(base.Doc, node89, "object_id", item2.Id.ToString(), false);
                // SubCode is chosen from the first object's file type and applied to every
                // object's request.
                AddAttribute(base.Doc, node89, "SubCode", (arrObj[0].FileParent.flType == kiCommonType.ALLFileType.FilePP6) ? "558213020000" : "558213030000", false);
                AddAttribute(base.Doc, node89, "Quantity", "1", false);
                string accordanceMethod = "786002000000";
                // Delivery-way indexes 0 and 1 select the first accordance code; every other
                // index, including -1, keeps the other one.
                if ((selectedIndex == 0) || (selectedIndex == 1))
                {
                    accordanceMethod = "786001000000";
                }
                AddAttribute(base.Doc, node89, "Method_Accordance", accordanceMethod, false);
                node88.AppendChild(node89);
            }
            base.Node.AppendChild(node88);
            // Current_Changes is added only when XMLOKS6.NewOrExist returns false for the first
            // object's target code. Its value comes from the change item selected on the form.
            if (!XMLOKS6.NewOrExist(arrObj[0].FileParent.flTargetCode))
            {
                XmlNode node90 = base.Doc.CreateElement("Current_Changes");
                XmlNode node91 = base.Doc.CreateElement("Cur_Change");
                XmlNode node92 = base.Doc.CreateElement("Cur_Change");
                node92.InnerText = frm.SelectItemChange.Code;
                node91.AppendChild(node92);
                node90.AppendChild(node91);
                base.Node.AppendChild(node90);
            }
        }
    }
}
