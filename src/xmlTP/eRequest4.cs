/*
 * Builds one XML request tree under the inherited Node element, using the XmlDocument passed to
 * the constructor. The constructor fills the sections in a fixed order: Title, Declarants, Agents
 * (only when prKI is false), Object with one Realty_Object per item of arrObj, Applied_Documents,
 * Request_Documents and, for some target codes, Current_Changes. It takes its values from the
 * fields of ki, from the setup parameter dictionary, from selections on the frm form, from each
 * object item, from its stored old numbers and from refKLADR address lookups. AddAppliedDoc builds
 * each applied document entry and can copy an image file into dest. GetDateFromParam turns an
 * optional setup value into the organization's registration date.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using kiCommonType;
using System.Windows.Forms;

namespace xmlTP
{
    /// <summary>
    /// Every element is created from the document held in Doc and is attached to the tree with
    /// AddAttribute, AddNode and AppendChild, which come from BaseXML.
    /// </summary>
    public class eRequest4 : BaseXML 
    {


         /// <summary>
         /// Appends one Applied_Document element to parent. Its children are always added in this
         /// order: Code_Document, Name, Series, Number, Date, IssueOrgan, an optional Duration, an
         /// optional Images, Quantity and an optional AppliedFiles. Children are built first and
         /// attached at the end, so a skipped optional child never shifts the others. Strings are
         /// written as given, so an empty argument gives an empty element.
         /// </summary>
         public void AddAppliedDoc(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number, string Date, string StartDate, string IssueOrgan, string Kind, string  Original_Sheet, bool bAppliedFile, string AppliedFile, string link, string dest, int docid)
         {
           

             XmlNode Applied_Document = doc.CreateElement("Applied_Document");

             XmlNode Code_Document = doc.CreateElement("Code_Document");
             Code_Document.InnerText = Code;

             XmlNode Name_Document = doc.CreateElement("Name");
             Name_Document.InnerText = Name;

             XmlNode Series_Document = doc.CreateElement("Series");
             Series_Document.InnerText = Series;


             XmlNode Number_Document = doc.CreateElement("Number");
             Number_Document.InnerText = Number;


             XmlNode Date_Document = doc.CreateElement("Date");
             // An empty Date falls back to today's local date in yyyy-MM-dd form, so the Date
             // element never stays empty. A null Date is not equal to string.Empty, so it is
             // assigned unchanged.
             Date_Document.InnerText = (Date != string.Empty)?Date:DateTime.Now.ToString("yyyy-MM-dd");

             XmlNode IssueOrgan_Document = doc.CreateElement("IssueOrgan");
             IssueOrgan_Document.InnerText = IssueOrgan;

             XmlNode Duration_Document = doc.CreateElement("Duration");
             XmlNode Started_Document = doc.CreateElement("Started");
             Started_Document.InnerText = StartDate;
             Duration_Document.AppendChild(Started_Document);

             // Image and Images are always built, but they reach the output only through the check
             // on link further down.
             XmlNode Images = doc.CreateElement("Images");
             XmlNode Image = doc.CreateElement("Image");
             if (link != string.Empty)
             {
                 // The copy happens only when the path exists. Otherwise a modal error box is
                 // shown and no exception is raised.
                 if (System.IO.File.Exists(link))
                 {
                     // Takes the extension from the part after the last backslash and then the
                     // last dot. For example, "C:\scan\plan.v2.pdf" gives "pdf", and with docid 3
                     // the target name is "pfile3.pdf". A name with no dot, such as "scan", gives
                     // "pfile3.scan".
                     string[] r = link.Split('\\');
                     string[] r1 = r[r.Length-1].Split('.');

                     string filename = "pfile"+docid.ToString()+"."+r1[r1.Length-1];
                     // The third argument, true, overwrites a file of the same name in dest.
                     // Distinct docid values keep the copies of one request apart.
                     System.IO.File.Copy(link, dest+"\\"+filename,true);
                     // The stored name is a relative path under Requests_GZK_Realty, not the full
                     // dest path.
                     AddAttribute(doc, Image, "Name", @"Requests_GZK_Realty\"+filename, false);
                     Images.AppendChild(Image);
                 }
                 else MessageBox.Show("Файл " + link + "не найден","Ошибка",MessageBoxButtons.OK,MessageBoxIcon.Error);
             }

             XmlNode Kind_Document = doc.CreateElement("Kind");
             Kind_Document.InnerText = Kind;

             XmlNode Quantity_Document = doc.CreateElement("Quantity");
             // Original is always "1". Only the sheet count comes from the caller.
             AddAttribute(doc, Quantity_Document, "Original","1",false);
             AddAttribute(doc, Quantity_Document, "Original_Sheet", Original_Sheet, false);

             XmlNode AppliedFiles_Document = doc.CreateElement("AppliedFiles");
             XmlNode AppliedFile_Document = doc.CreateElement("AppliedFile");
             // Type "05" is fixed. The file name comes from the caller, and the node is added only
             // when bAppliedFile is true.
             AddAttribute(doc, AppliedFile_Document, "type", "05", false);
             AddAttribute(doc, AppliedFile_Document, "name", AppliedFile, false);

             AppliedFiles_Document.AppendChild(AppliedFile_Document);


             Applied_Document.AppendChild(Code_Document);
             Applied_Document.AppendChild(Name_Document);
             Applied_Document.AppendChild(Series_Document);
             Applied_Document.AppendChild(Number_Document);
             Applied_Document.AppendChild(Date_Document);
             Applied_Document.AppendChild(IssueOrgan_Document);
             // Duration, which holds Started, is written only when a start date is given.
             if (StartDate != string.Empty) Applied_Document.AppendChild(Duration_Document);
             
             // This checks link, not whether the copy succeeded. When the file was missing, an
             // empty Images element is still appended.
             if (link != string.Empty) Applied_Document.AppendChild(Images);

             Applied_Document.AppendChild(Quantity_Document);
             if (bAppliedFile) Applied_Document.AppendChild(AppliedFiles_Document);
             parent.AppendChild(Applied_Document);

         }

         /// <summary>
         /// Returns _default for null or empty input. Otherwise it parses with Convert.ToDateTime
         /// under the current culture, which throws FormatException on text it cannot read.
         /// </summary>
         private DateTime GetDateFromParam(string _param, System.DateTime _default)
         {
             if (_param != string.Empty && _param != null)
                 return System.Convert.ToDateTime(_param);
             else return _default;
         }

        /// <summary>
        /// Builds the request tree into Node, section by section, in document order. arrObj must
        /// contain at least one item, because the code near the end reads arrObj[0] outside the
        /// loops. WayDelivery is set in the Declarants section and is read again later for
        /// Method_Accordance, so the order of the sections matters.
        /// </summary>
        public eRequest4(XmlDocument doc, itUserItem ki, string GUID, ALLObjectInfoItem[] arrObj,string dest, string GUIDTitle, xmlTP7.frmRubric7 frm, bool prKI)
        {
            // Doc must be assigned before any element is created, because every CreateElement call
            // below goes through it.
            Doc = doc;

            // These two ids link the sections. The Declarant gets temp_id 1 and, for an
            // organization, agent_id 2, which matches the Agent temp_id. Each Request_Document
            // refers back through declarant_id 1.
            int idDeclarant = 1; //temp_id из Declarant
            int idDeclarantAgent = 2;  //temp_id из Declarant

            // Setup values are read with the dictionary indexer, so a missing key such as OrgName
            // throws KeyNotFoundException.
            System.Collections.Generic.Dictionary<string, string> Setup = SetupParams.GetParamsDict();
                

            //Корневой уздел 
            Node = Doc.CreateElement("Request_GZK_Realty");
            //Узел Title 
                XmlNode Title = Doc.CreateElement("Title");
                    XmlNode Executive = Doc.CreateElement("Executive");
                        // tFIO is given Executive as its parent and the FIO tag name along with
                        // three name fields from ki.
                        tFIO Executive_FIO = new tFIO(Doc,Executive,"FIO",ki.LastName,ki.Name,ki.PatName);

                        XmlNode Appointment = Doc.CreateElement("Appointment");
                        Appointment.InnerText = ki.Profession;
                    //Добавление тегов FIO и Appointment
                    Executive.AppendChild(Appointment);

                    // Rubric gets its code and name from the document item selected on frm, and
                    // Visit_Purpose from the selected target item. Number, Book_Number and
                    // Reg_Folder are written empty.
                    XmlNode Rubric = Doc.CreateElement("Rubric");
                        XmlNode Code_Rubric = Doc.CreateElement("Code");
                        Code_Rubric.InnerText = frm.SelectItemDoc.Code;

                        XmlNode Name_Rubric =Doc.CreateElement("Name");
                        Name_Rubric.InnerText = frm.SelectItemDoc.Value;

                        XmlNode Number_Rubric = Doc.CreateElement("Number");
                        Number_Rubric.InnerText = "";

                        XmlNode Date =  Doc.CreateElement("Date");
                        // Date, Time and Date_Execution each call DateTime.Now separately, so a
                        // request built across midnight can get mixed values.
                        Date.InnerText = DateTime.Now.ToString("yyyy-MM-dd");

                        XmlNode Time =  Doc.CreateElement("Time");
                        Time.InnerText = DateTime.Now.ToString("HH:mm:ss");

                        XmlNode Date_Execution = Doc.CreateElement("Date_Execution");
                        Date_Execution.InnerText = DateTime.Now.ToString("yyyy-MM-dd");

                        XmlNode Book_Number = Doc.CreateElement("Book_Number");

                        XmlNode Reg_Folder = Doc.CreateElement("Reg_Folder");

                        XmlNode GUIDTitle_Rubric = Doc.CreateElement("GUID");
                        GUIDTitle_Rubric.InnerText = GUIDTitle;

                        XmlNode Visit_Purpose = Doc.CreateElement("Visit_Purpose");
                        Visit_Purpose.InnerText = frm.SelectItemTarget.Code;

                    Rubric.AppendChild(Code_Rubric);
                    Rubric.AppendChild(Name_Rubric);
                    Rubric.AppendChild(Number_Rubric);
                    Rubric.AppendChild(Date);
                    Rubric.AppendChild(Time);
                    Rubric.AppendChild(Date_Execution);
                    Rubric.AppendChild(Book_Number);
                    Rubric.AppendChild(Reg_Folder);
                    Rubric.AppendChild(GUIDTitle_Rubric);
                    Rubric.AppendChild(Visit_Purpose);

                Title.AppendChild(Executive); 
                Title.AppendChild(Rubric);
            Node.AppendChild(Title);

            //Узел Declarants
                XmlNode Declarants = Doc.CreateElement("Declarants");
                  XmlNode Declarant = Doc.CreateElement("Declarant");
                    // temp_id is always set. agent_id is added only in the organization branch
                    // below.
                    AddAttribute(Doc, Declarant, "temp_id", idDeclarant.ToString(), false);
                   
                    //Организация
                    if (!prKI)
                    {
                        // The organization branch runs when prKI is false. The same flag later
                        // decides whether Agents is written, so the agent_id always has a matching
                        // Agent.
                        AddAttribute(Doc, Declarant, "agent_id", idDeclarantAgent.ToString(), false);
                        //Тег Declarant -> Organization 
                        XmlNode Organization = Doc.CreateElement("Organization");

                        XmlNode Name_Org = Doc.CreateElement("Name");
                        Name_Org.InnerText = Setup["OrgName"];
                            
                        XmlNode INN_Org =   Doc.CreateElement("INN");
                        INN_Org.InnerText = Setup["OrgINN"];


                        XmlNode Location = Doc.CreateElement("Location");
                        XmlNode Region = Doc.CreateElement("Region");
                                // Region takes the two characters at positions 3 and 4 of urOGRN.
                                // For example, "1234567890123" gives "45". Values of length 4 or
                                // less give "99".
                                if (ki.ParentSubject.urOGRN.Length > 4) Region.InnerText = ki.ParentSubject.urOGRN.Substring(3,2);
                                else Region.InnerText = "99";

                        XmlNode Note = Doc.CreateElement("Note");
                        Note.InnerText = ki.ParentSubject.GetAdressView();
                        
                        Location.AppendChild(Region);
                        Location.AppendChild(Note);

                        XmlNode Email = Doc.CreateElement("E-mail");
                        Email.InnerText = Setup["OrgEmail"];

                        XmlNode CodeOGRN_Org =  Doc.CreateElement("Code_OGRN");
                        // Code_OGRN is always appended, and it stays empty when urOGRN is empty.
                        if (ki.ParentSubject.urOGRN != string.Empty) CodeOGRN_Org.InnerText = ki.ParentSubject.urOGRN;

                        XmlNode Phone = Doc.CreateElement("Phone");
                        Phone.InnerText = ki.ParentSubject.urTelefon;

                        XmlNode RegDateOGRN_Org = Doc.CreateElement("RegDate");
                        // DATEGRN comes from SetupParams. When it is missing or empty, today's
                        // date is used.
                        RegDateOGRN_Org.InnerText = GetDateFromParam(SetupParams.GetValue("DATEGRN", true), System.DateTime.Now).ToString("yyyy-MM-dd");

                        Organization.AppendChild(Name_Org);
                        Organization.AppendChild(INN_Org);
                        Organization.AppendChild(Location);
                        Organization.AppendChild(Email);
                        Organization.AppendChild(CodeOGRN_Org);
                        Organization.AppendChild(Phone);
                        Organization.AppendChild(RegDateOGRN_Org);

                        Declarant.AppendChild(Organization);

                    }
                    else
                    {
                    //Физ лицо
                         XmlNode Person = Doc.CreateElement("Person");
                        // The person branch uses the same ki name fields as the executive and the
                        // agent. Its Code_Document is fixed to "008001001000".
                        tFIO Person_FIO = new tFIO(Doc, Person, "FIO", ki.LastName, ki.Name, ki.PatName);

                        XmlNode Document =  Doc.CreateElement("Document");
                            XmlNode Code_Document = Doc.CreateElement("Code_Document");
                            Code_Document.InnerText = "008001001000";

                            string ser = string.Empty;
                            string num = ki.NumPass;
                            
                            // Spaces are removed before the split. For example, "45 06 123456"
                            // becomes "4506123456", which gives series "4506" and number "123456".
                            // A value of any other length leaves the series empty and the number
                            // as the original NumPass, with its spaces kept.
                            string numpass = ki.NumPass.Replace(" ","");
                            if (numpass.Length == 10)
                            {
                                ser = numpass.Substring(0, 4);
                                num = numpass.Substring(4, 6);
                            }

                            XmlNode Series_Document = Doc.CreateElement("Series");
                            Series_Document.InnerText = ser;


                            XmlNode Number_Document = Doc.CreateElement("Number");
                            Number_Document.InnerText = num;


                            XmlNode Date_Document = Doc.CreateElement("Date");
                            // Convert.ToDateTime is applied to DatePass directly, and the result
                            // is written as yyyy-MM-dd.
                            Date_Document.InnerText = Convert.ToDateTime(ki.DatePass).ToString("yyyy-MM-dd");

                            XmlNode IssueOrgan_Document = Doc.CreateElement("IssueOrgan");
                            IssueOrgan_Document.InnerText = ki.OrganPass;

                        Document.AppendChild(Code_Document);
                        Document.AppendChild(Series_Document);
                        Document.AppendChild(Number_Document);
                        Document.AppendChild(Date_Document);
                        Document.AppendChild(IssueOrgan_Document);

                    Person.AppendChild(Document);

                    // In this branch Location is built from ki.Adres, but only Email, Phone and
                    // SNILS are appended to Person after Document.
                    XmlNode Location = Doc.CreateElement("Location");
                        XmlNode Note = Doc.CreateElement("Note");
                        Note.InnerText = ki.Adres;

                        Location.AppendChild(Note);

                    XmlNode Email = Doc.CreateElement("E-mail");
                    Email.InnerText = ki.Email;

                    XmlNode Phone = Doc.CreateElement("Phone");
                    Phone.InnerText = ki.Telefon;

                    XmlNode Snils = Doc.CreateElement("SNILS");
                    Snils.InnerText = ki.SNILSREQ;


                    Person.AppendChild(Email);
                    Person.AppendChild(Phone);
                    Person.AppendChild(Snils);

                    Declarant.AppendChild(Person);
                    }
                    
                    XmlNode Delivery = Doc.CreateElement("Delivery");
                        // The combo index chooses the Kind_Delivery code. Index 0 and any index
                        // outside 1 to 3, including -1 when nothing is selected, keep
                        // "785001000000".
                        int WayDelivery = frm.cbWayDelivery.SelectedIndex;
                        string WayDel = "785001000000";
                        if (WayDelivery == 1)  WayDel = "785002000000";
                        if (WayDelivery == 2)  WayDel = "785003000000";
                        if (WayDelivery == 3)  WayDel = "785004000000";

                        XmlNode Kind_Delivery =  Doc.CreateElement("Kind_Delivery");
                        Kind_Delivery.InnerText = WayDel;

                        Delivery.AppendChild(Kind_Delivery);
                        // Only index 0 writes Organization_RR with the text from tbOrgGet. Every
                        // other index, including -1, takes the Way_Delivery branch.
                        if (WayDelivery == 0)
                        {
                            XmlNode Organization_RR =  Doc.CreateElement("Organization_RR");
                                XmlNode Name_RR = Doc.CreateElement("Name_RR");
                                Name_RR.InnerText = frm.tbOrgGet.Text;

                            Organization_RR.AppendChild(Name_RR);

                            Delivery.AppendChild(Organization_RR);

                        }
                        else
                        {
                            XmlNode Way_Delivery = Doc.CreateElement("Way_Delivery");
                            //Recipient: 1 - заявитель, 2 - представитель, 3 - третье лицо
                            XmlNode Recipient = Doc.CreateElement("Recipient");
                            // Recipient is always "01", whatever the delivery index.
                            Recipient.InnerText = "01";

                            XmlNode Address = Doc.CreateElement("Address");
                            // Index 2 sends to ki.Email. Every other index in this branch uses the
                            // postal address ki.Adres.
                            Address.InnerText = WayDelivery == 2 ? ki.Email : ki.Adres;

                            
                            Way_Delivery.AppendChild(Recipient);
                            Way_Delivery.AppendChild(Address);

                            Delivery.AppendChild(Way_Delivery);
                        }

                    Declarant.AppendChild(Delivery);
                Declarants.AppendChild(Declarant);
                Node.AppendChild(Declarants);

                // Agents is written only for the organization case. The agent repeats the name,
                // passport, contact and SNILS fields of ki, and it adds Appointment from
                // ki.Profession.
                if (!prKI)
                {
                    XmlNode Agents = Doc.CreateElement("Agents");
                      XmlNode Agent = Doc.CreateElement("Agent");
                        // temp_id 2 is the value that the Declarant's agent_id refers to.
                        AddAttribute(Doc, Agent, "temp_id", idDeclarantAgent.ToString(), false);
                    
                        tFIO Agent_FIO = new tFIO(Doc,Agent,"FIO",ki.LastName,ki.Name,ki.PatName);

                    XmlNode Agent_Document = Doc.CreateElement("Document");
                            XmlNode Code_Document = Doc.CreateElement("Code_Document");
                            Code_Document.InnerText = "008001001000";

                            string ser = string.Empty;
                            string num = ki.NumPass;

                            // The same passport split as in the person branch. Ten digits after
                            // space removal give a 4-digit series and a 6-digit number.
                            string numpass = ki.NumPass.Replace(" ", "");
                            if (numpass.Length == 10)
                            {
                                ser = numpass.Substring(0, 4);
                                num = numpass.Substring(4, 6);
                            }

                            XmlNode Series_Document = Doc.CreateElement("Series");
                            Series_Document.InnerText = ser;


                            XmlNode Number_Document = Doc.CreateElement("Number");
                            Number_Document.InnerText = num;


                            XmlNode Date_Document = Doc.CreateElement("Date");
                            Date_Document.InnerText = Convert.ToDateTime(ki.DatePass).ToString("yyyy-MM-dd");

                            XmlNode IssueOrgan_Document = Doc.CreateElement("IssueOrgan");
                            IssueOrgan_Document.InnerText = ki.OrganPass;

                        Agent_Document.AppendChild(Code_Document);
                        Agent_Document.AppendChild(Series_Document);
                        Agent_Document.AppendChild(Number_Document);
                        Agent_Document.AppendChild(Date_Document);
                        Agent_Document.AppendChild(IssueOrgan_Document);

                    Agent.AppendChild(Agent_Document);


                    XmlNode Location = Doc.CreateElement("Location");
                        XmlNode Note = Doc.CreateElement("Note");
                        Note.InnerText = ki.Adres;

                        Location.AppendChild(Note);


                        XmlNode Email = Doc.CreateElement("E-mail");
                        Email.InnerText = ki.Email;

                        XmlNode Phone = Doc.CreateElement("Phone");
                        Phone.InnerText = ki.Telefon;

                        XmlNode Snils = Doc.CreateElement("SNILS");
                        Snils.InnerText = ki.SNILSREQ;

                        XmlNode Appointment1 = Doc.CreateElement("Appointment");
                        Appointment1.InnerText = ki.Profession;


                        Agent.AppendChild(Email);
                        Agent.AppendChild(Phone);
                        Agent.AppendChild(Snils);

                        Agent.AppendChild(Appointment1);

                        Agents.AppendChild(Agent);
                        Node.AppendChild(Agents);
                }
            
            //Узел Object
                //Тег Object
                XmlNode Object = Doc.CreateElement("Object");

                //Тег Object -> Realty
                XmlNode Realty = Doc.CreateElement("Realty");

                // Each item gives one Realty_Object. Its exist flag, its numbers, its address and
                // its kind are worked out separately for every item.
                foreach (ALLObjectInfoItem ai in arrObj)
                {
                    string Exist = "no";
                    string NewCadastrNumber = "";
                    // For a new object the vellenixl number goes only to CadastrNumber_IN, and
                    // NewCadastrNumber starts empty.
                    string CadastrNumber_IN = ai.oksVellenixlNumber;
                        
                        string Number_Conditional = "";
                        string Number_Inventory = "";

                      
                    
                    // Old and IN2 objects count as existing. Their vellenixl number moves into
                    // NewCadastrNumber so that it is written under Register.
                    if (ai.oksOperation == ALLZUOperation.Old || ai.oksOperation == ALLZUOperation.IN2)
                        {
                            Exist = "yes";
                            NewCadastrNumber = ai.oksVellenixlNumber;
                            CadastrNumber_IN = "";
                        }

                    //Корневой тег Realty_Object для одного объекта недвижимости
                    XmlNode Realty_Object = Doc.CreateElement("Realty_Object");
                    // ai.Id is the temp_id that each Request_Document later uses as its object_id.
                    AddAttribute(Doc, Realty_Object, "temp_id", ai.Id.ToString(), false);
                    AddAttribute(Doc, Realty_Object, "exist", Exist, false);
                    // A fresh GUID is made on every build, so the same object gets a different
                    // GUID each time the request is generated.
                    AddAttribute(Doc, Realty_Object, "GUID", System.Guid.NewGuid().ToString(), false);

                    //Добавить тег Realty_Object -> Register
                    XmlNode Register = Doc.CreateElement("Register");
                        // Number_Register is always appended, even when none of the three numbers
                        // below is set, in which case it stays empty.
                        XmlNode Number_Register =Doc.CreateElement("Number_Register");

                        // Stored old numbers override the values above. Type "01" is inventory,
                        // "02" is conditional and "03" replaces the vellenixl number, even for an
                        // existing object. When a type repeats, the last entry wins.
                        AllOldNumber[] arrCond = AllOldNumber.GetOldNumber(ai.Id, ALLICFileType.CTP_IN10);

                        if (arrCond.Length != 0)
                        {
                            foreach (AllOldNumber ao in arrCond)
                            {
                                if (ao.Type_Number == "01") Number_Inventory = ao.Number;
                                if (ao.Type_Number == "02") Number_Conditional = ao.Number;
                                if (ao.Type_Number == "03") NewCadastrNumber = ao.Number;
                                    
                            }
                        }

                        // Each number child is written only when it is non-empty. Their order is
                        // VellenixlNumber, Inventory and then ConditionalVellenixlNumber.
                        if (NewCadastrNumber != string.Empty)
                        {
                          XmlNode VellenixlNumber =  Doc.CreateElement("VellenixlNumber");
                            VellenixlNumber.InnerText = NewCadastrNumber;

                            Number_Register.AppendChild(VellenixlNumber);
                        }

                        if (Number_Inventory != string.Empty)
                        {
                           XmlNode Inventory =  Doc.CreateElement("Inventory");
                            Inventory.InnerText = Number_Inventory;
                            Number_Register.AppendChild(Inventory);
                        }


                        if (Number_Conditional != string.Empty)
                        {
                           XmlNode ConditionalVellenixlNumber =  Doc.CreateElement("ConditionalVellenixlNumber");
                            ConditionalVellenixlNumber.InnerText = Number_Conditional;
                            Number_Register.AppendChild(ConditionalVellenixlNumber);
                        }

                    Register.AppendChild(Number_Register);


                    Realty_Object.AppendChild(Register);

                    //Добавить тег Realty_Object -> Location
                    XmlNode Location = Doc.CreateElement("Location");

                    //Код ОКАТО
                    string Code_OKATO = refKLADR.XMLOKATO(ai.zuAddress);
                    // Every Location value is derived from ai.zuAddress through refKLADR. The
                    // fixed calls come first, then each named level, then Other and Note.
                    AddNode(Doc, Location, "Code_OKATO", Code_OKATO,false);
                    
                    //Код КЛАДР
                    string Code_Kladr = refKLADR.XMLKLADR(ai.zuAddress);
                    AddNode(Doc, Location, "Code_KLADR", Code_Kladr, true); //Формировать автоматический на основании введённого адреса

                    string Code_Postal = refKLADR.XMLIndex(ai.zuAddress);
                    AddNode(Doc, Location, "Postal_Code", Code_Postal, false);
                    
                    //Регион
                    string Region = refKLADR.XMLRegionCode(ai.zuAddress,ai.zuVellenixlNumber);
                    // The region is worked out from the address together with the land plot's
                    // vellenixl number.
                    AddNode(Doc, Location, "Region", Region, true);
                    
                    //Район
                    KLADRLevel District = refKLADR.XMLDistrict(ai.zuAddress);
                    // Each address level below is added only when its lookup returns a non-empty
                    // name. Its name and type go into attributes, in the fixed order District,
                    // City, Urban_District, Soviet_Village, Locality and Street.
                    if (!District.isEmptyName)
                    {
                        XmlNode tr_District = Doc.CreateElement("District");
                        AddAttribute(Doc, tr_District, "Name", District.NameLevel, false);
                        AddAttribute(Doc, tr_District, "Type", District.TypeLevel, false);
                        Location.AppendChild(tr_District);
                    }
                    
                    //Город
                    KLADRLevel City = refKLADR.XMLCity(ai.zuAddress);
                    if (!City.isEmptyName)
                    {
                        XmlNode tr_City = Doc.CreateElement("City");
                        AddAttribute(Doc, tr_City, "Name", City.NameLevel, false);
                        AddAttribute(Doc, tr_City, "Type", City.TypeLevel, false);
                        Location.AppendChild(tr_City);
                    }
                    
                    //Внутригородской район
                    KLADRLevel UrbanDistrict = refKLADR.XMLUrbanDistrict(ai.zuAddress);
                    if (!UrbanDistrict.isEmptyName)
                    {
                        XmlNode tr_Urban_District = Doc.CreateElement("Urban_District");
                        AddAttribute(Doc, tr_Urban_District, "Name", UrbanDistrict.NameLevel, false);
                        AddAttribute(Doc, tr_Urban_District, "Type", UrbanDistrict.TypeLevel, false);
                        Location.AppendChild(tr_Urban_District);
                    }
                    
                    //Сельсовет Сельсовет С\с
                    KLADRLevel Soviet = refKLADR.XMLSoviet(ai.zuAddress);
                    if (!Soviet.isEmptyName)
                    {
                        XmlNode tr_Soviet_Village = Doc.CreateElement("Soviet_Village");
                        AddAttribute(Doc, tr_Soviet_Village, "Name", Soviet.NameLevel, false);
                        AddAttribute(Doc, tr_Soviet_Village, "Type", Soviet.TypeLevel, false);
                        Location.AppendChild(tr_Soviet_Village);
                    }
                    
                    //Населенный пункт
                    KLADRLevel Locality = refKLADR.XMLLocation(ai.zuAddress);
                    if (!Locality.isEmptyName)
                    {
                        XmlNode tr_Locality = Doc.CreateElement("Locality");
                        AddAttribute(Doc, tr_Locality, "Name", Locality.NameLevel, false);
                        AddAttribute(Doc, tr_Locality, "Type", Locality.TypeLevel, false);
                        Location.AppendChild(tr_Locality);
                    }
                    
                    //Улица
                    KLADRLevel Street = refKLADR.XMLStreet(ai.zuAddress);
                    if (!Street.isEmptyName)
                    {
                        XmlNode tr_Street = Doc.CreateElement("Street");
                        AddAttribute(Doc, tr_Street, "Name", Street.NameLevel, false);
                        AddAttribute(Doc, tr_Street, "Type", Street.TypeLevel, false);
                        Location.AppendChild(tr_Street);
                    }
                    
                    //Иные адресообразующие элементы ? уровень 1
                    KLADRLevel L1 = refKLADR.XMLLevel1(ai.zuAddress);
                    // Level1 to Level3 and Apartment put the level name into a Value attribute
                    // instead of Name.
                    if (!L1.isEmptyName)
                    {
                        XmlNode tr_Level1 = Doc.CreateElement("Level1");
                        AddAttribute(Doc, tr_Level1, "Value", L1.NameLevel, false);
                        AddAttribute(Doc, tr_Level1, "Type", L1.TypeLevel, false);
                        Location.AppendChild(tr_Level1);
                    }
                    
                    //Иные адресообразующие элементы ? уровень 2
                    KLADRLevel L2 = refKLADR.XMLLevel2(ai.zuAddress);
                    if (!L2.isEmptyName)
                    {
                        XmlNode tr_Level2 = Doc.CreateElement("Level2");
                        AddAttribute(Doc, tr_Level2, "Value", L2.NameLevel, false);
                        AddAttribute(Doc, tr_Level2, "Type", L2.TypeLevel, false);
                        Location.AppendChild(tr_Level2);
                    }
                    
                    //Иные адресообразующие элементы ? уровень 3
                    KLADRLevel L3 = refKLADR.XMLLevel3(ai.zuAddress);
                    if (!L3.isEmptyName)
                    {
                        XmlNode tr_Level3 = Doc.CreateElement("Level3");
                        AddAttribute(Doc, tr_Level3, "Value", L3.NameLevel, false);
                        AddAttribute(Doc, tr_Level3, "Type", L3.TypeLevel, false);
                        Location.AppendChild(tr_Level3);
                    }
                    
                    //Квартира
                    KLADRLevel apart = refKLADR.XMLApartment(ai.zuAddress);
                    if (!apart.isEmptyName)
                    {
                        XmlNode tr_Apartment = Doc.CreateElement("Apartment");
                        AddAttribute(Doc, tr_Apartment, "Value", apart.NameLevel, false);
                        AddAttribute(Doc, tr_Apartment, "Type", apart.TypeLevel, false);
                        Location.AppendChild(tr_Apartment);
                    }
                    
                    //Иной адрес
                    string Other = refKLADR.XMLOther(ai.zuAddress);
                    // Other and Note are written through AddNode with the last argument false, the
                    // same as Code_OKATO and Postal_Code.
                    AddNode(Doc, Location, "Other", Other, false);
                    
                    //Описание местоположения
                    string Notes = refKLADR.XMLNote(ai.zuAddress);
                    AddNode(Doc, Location, "Note", Notes, false);

                    Realty_Object.AppendChild(Location);

                    // Добавить тег Realty_Object -> Obj_Kind
                    XmlNode Obj_Kind = Doc.CreateElement("Obj_Kind");
                    // Four object types map to fixed codes. Any other objType leaves Obj_Kind
                    // empty, but the element is still appended.
                    if (ai.objType == aldeLia.ALLObjectType.otBuilding) Obj_Kind.InnerText = "002001002000";
                    if (ai.objType == aldeLia.ALLObjectType.otConstruction) Obj_Kind.InnerText = "002001004000";
                    if (ai.objType == aldeLia.ALLObjectType.otFlat) Obj_Kind.InnerText = "002001003000";
                    if (ai.objType == aldeLia.ALLObjectType.otUncomplited) Obj_Kind.InnerText = "002001005000";
                    Realty_Object.AppendChild(Obj_Kind);

                    //Добавляем в основную часть Realty для каждого объекта
                    Realty.AppendChild(Realty_Object);
                }
                //Добавляем в основную часть Object
                Object.AppendChild(Realty);

            //Добавляем в основную часть Request_GZK_Realty
            Node.AppendChild(Object);

            // Two applied documents are always added, with docid 0 and 1. Both pass an empty link,
            // so neither gets an Images element or a file copy.
            XmlNode Applied_Documents = doc.CreateElement("Applied_Documents");

            // Only this entry sets bAppliedFile, so only it writes AppliedFiles, naming the
            // archive as "GKUOKS_" followed by GUID and ".zip".
            AddAppliedDoc(doc, Applied_Documents, "558211010000", "Технический план", "", "б/н", "", "", "н/н", "", "1", true, "GKUOKS_" + GUID + ".zip", "", dest, 0);
            AddAppliedDoc(doc, Applied_Documents, "558100000000", "Заявление", "", "б/н", "", "", "н/н", "", "1", false, "","", dest, 1);
            
            Node.AppendChild(Applied_Documents);

            XmlNode Request_Documents = Doc.CreateElement("Request_Documents");
            // Writes one Request_Document per object, in the same order as the Realty loop.
            // SubCode is chosen from the file type of arrObj[0] for every object, not from each
            // object's own file.
            foreach (ALLObjectInfoItem ai in arrObj)
            {
                XmlNode Request_Document = Doc.CreateElement("Request_Document");
                AddAttribute(Doc, Request_Document, "declarant_id", idDeclarant.ToString(), false);
                AddAttribute(Doc, Request_Document, "object_id", ai.Id.ToString(), false);
                /*                                            
                                                              558213020000 - Постановка на учет - Регистрация прав. Документ-основание о возникновении предоставления, перехода права на объект недвижимости.                        Регистрация по заявлению одного заявителя
                                                              558213030000 - Постановка на учет - Перевод помещения в нежилое и наоборот
                                                              558213040000 - Постановка на учет - Прочие действия в соответствии с законодательными актами
                
                                                              Прочие действия в соответствии с законодательными актами
                                */
                AddAttribute(Doc, Request_Document, "SubCode", (arrObj[0].FileParent.flType == ALLFileType.CTP_OKS)?"558213020000":"558213030000", false);
                // Quantity is fixed at "1" for each object.
                AddAttribute(Doc, Request_Document, "Quantity", "1", false);
                string comethis = "786002000000";
                // Delivery indexes 0 and 1 give "786001000000". Every other index, including -1,
                // keeps "786002000000".
                if (WayDelivery == 0 || WayDelivery == 1) comethis = "786001000000";
                AddAttribute(Doc, Request_Document, "Method_Accordance",comethis , false);
                Request_Documents.AppendChild(Request_Document);
            }
            Node.AppendChild(Request_Documents);

            // Current_Changes is written only when NewOrExist returns false for the target code of
            // the first object's file. The change code comes from the item selected on frm.
            if (!XMLOKS3.NewOrExist(arrObj[0].FileParent.flTargetCode))
            {
                XmlNode tr_Current_Changes = Doc.CreateElement("Current_Changes");
                XmlNode tr_Current_Change = Doc.CreateElement("Cur_Change");
                XmlNode Cur_Change = Doc.CreateElement("Cur_Change");
                Cur_Change.InnerText = frm.SelectItemChange.Code;

                tr_Current_Change.AppendChild(Cur_Change);
                tr_Current_Changes.AppendChild(tr_Current_Change);

                Node.AppendChild(tr_Current_Changes);
            }
        }
    }
}
