using System;
using System.Xml;
using System.Windows.Forms;
using xmlTP7;
using kiCommonType;
using xmlType;

namespace xmlTP7
{
	/// <summary>
	/// Формирование xml для требования из КПТ (Форматы 6.4.10 и выше)
	/// </summary>
	public class eRequest4 : BaseXML
	{
        /// <summary>
        /// Одна неосновная услуга для GKUOKS
        /// </summary>
        /// <param name="doc">Документ Xml</param>
        /// <param name="parent">Узел в который добавятся записи</param>
        /// <param name="Code">Код документа из классификатора документов</param>
        /// <param name="Name">Наименование документа из классификатора документов</param>
        /// <param name="Series">Серия документа</param>
        /// <param name="Number">Номер документа</param>
        /// <param name="Date">Дата документа</param>
        /// <param name="StartDate">Срок действия документа</param>
        /// <param name="IssueOrgan">Орган-эмитент</param>
        /// <param name="Kind">Вид представляемого документа</param>
        /// <param name="Original_Sheet">Количество оригиналов на которых изложен документ</param>
        /// <param name="bAppliedFile">Выводить блок для вложения?</param>
        /// <param name="AppliedFile">Имя файла вложения</param>
        /// <param name="link">Вложенный файл</param>
        /// <param name="dest">Путь, куда копировать файл вложения</param>
        public void AddAppliedDoc(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number, string Date, string StartDate, string IssueOrgan, string Kind, string Original_Sheet, bool bAppliedFile, string AppliedFile, string link, string dest, int docid)
        {
            XmlNode root = doc.CreateElement("Applied_Document");

            // Код документа из классификатора документов
            XmlNode Code_Document = doc.CreateElement("Code_Document");
            Code_Document.InnerText = Code;
            
            // Наименование документа из классификатора документов.
            XmlNode Name1 = doc.CreateElement("Name");
            Name1.InnerText = Name;
            
            // Серия документа
            XmlNode Series1 = doc.CreateElement("Series");
            Series1.InnerText = Series;
            
            // Номер документа
            XmlNode Number1 = doc.CreateElement("Number");
            Number1.InnerText = Number;
            
            //Дата документа
            XmlNode Date1 = doc.CreateElement("Date");
            // An empty date falls back to today's date in yyyy-MM-dd form. A null Date is not
            // empty, so it is passed through as is.
            Date1.InnerText = Date != string.Empty ? Date : System.DateTime.Now.ToString("yyyy-MM-dd");
            
            // Орган-эмитент
            XmlNode IssueOrgan1 = doc.CreateElement("IssueOrgan");
            IssueOrgan1.InnerText = IssueOrgan;
            
            // Срок действия документа
            XmlNode Duration = doc.CreateElement("Duration");
            XmlNode Started = doc.CreateElement("Started");
            Started.InnerText = StartDate;
            Duration.AppendChild(Started);
            
            // Сканированная копия платежного документа (если есть)
            XmlNode Images = doc.CreateElement("Images");
            XmlNode Image = doc.CreateElement("Image");

            // MENT-4374
            if (link != string.Empty)
            {
                // A missing file is only reported in a message box and nothing is thrown, so the
                // request is still built; the Images element then stays empty but is still
                // appended below, because that append checks only that link is non-empty.
                if (System.IO.File.Exists(link))
                {
                    // The copy is renamed to "pfile" + docid + the source extension, so each call
                    // needs a distinct docid or a later copy overwrites an earlier one (File.Copy
                    // is called with overwrite true). For example, docid 1 and link
                    // "C:\scan\pay.pdf" give "pfile1.pdf".
                    string[] s = link.Split('\\');
                    // The extension is the text after the last dot. A file name with no dot yields
                    // the whole name as the "extension", so "scan" becomes "pfile1.scan".
                    string[] s1 = s[s.Length - 1].Split('.');
                    string newfilename = "pfile" + docid.ToString() + "." + s1[s1.Length - 1];

                    System.IO.File.Copy(link, dest + "\\" + newfilename, true);

                    // The Name attribute uses the fixed folder prefix "Requests_GZK_Realty\" and
                    // not dest, so the files copied into dest must end up under that relative
                    // folder in the package.
                    AddAttribute(doc, Image, "Name", "Requests_GZK_Realty\\" + newfilename, false);

                    Images.AppendChild(Image);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Файл " + link + " не найден", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }            
            
            // Вид представляемого документа.
            // Code_Document =558211010000  Технический план xml
            // Code_Document =558100000000  Заявление
            // Code_Document =558202000000  Письмо
            XmlNode Kind1 = doc.CreateElement("Kind");
            Kind1.InnerText = Kind;
            
            /*
             * Количесто оригиналов на которых изложен документ
             * <Quantity Original="1" Original_Sheet="" Original_Page="" Copy_Sheet="" Copy_Page=""/>
             * */
            XmlNode Quantity = doc.CreateElement("Quantity");
            AddAttribute(doc, Quantity, "Original", "1", false);
            AddAttribute(doc, Quantity, "Original_Sheet", Original_Sheet, false);

            //Описание вложений
            XmlNode AppliedFiles = doc.CreateElement("AppliedFiles");
            XmlNode AppliedFile1 = doc.CreateElement("AppliedFile");
            // Every attachment entry is written with the fixed type "05". Only the file name
            // varies between calls.
            AddAttribute(doc, AppliedFile1, "type", "05", false);
            AddAttribute(doc, AppliedFile1, "name", AppliedFile, false);

            AppliedFiles.AppendChild(AppliedFile1);

            // Children are appended in a fixed order: Code_Document, Name, Series, Number, Date,
            // IssueOrgan, then the optional Duration and Images, then Quantity and the optional
            // AppliedFiles. Keep this order when adding elements, since sequence-based schemas
            // check it.
            root.AppendChild(Code_Document);
            root.AppendChild(Name1);
            root.AppendChild(Series1);
            root.AppendChild(Number1);
            root.AppendChild(Date1);
            root.AppendChild(IssueOrgan1);
            // Duration is added only when StartDate is non-empty, so no empty Started element is
            // written.
            if (StartDate != string.Empty) root.AppendChild(Duration);
            if (link != string.Empty) root.AppendChild(Images);
            root.AppendChild(Quantity);

            // bAppliedFile controls only the AppliedFiles block. The Images block depends on link
            // instead.
            if(bAppliedFile) root.AppendChild(AppliedFiles);

            parent.AppendChild(root); 
        }

        private System.DateTime GetDateFromParam(string _param, System.DateTime _default)
        {
             // Both null and empty fall back to the default. Any other text is parsed with
             // Convert.ToDateTime, which uses the current culture and throws FormatException on
             // text it cannot parse.
             if (_param != string.Empty && _param != null) return System.Convert.ToDateTime(_param);
             else return _default;
        }

		/// <summary>
		/// Builds the whole Request_GZK_Realty tree in doc. When prKI is true the applicant is
		/// written as a person; when it is false, as an organization whose agent is the same ki
		/// person. GUID names the technical plan archive, and dest receives copied attachments.
		/// </summary>
		public eRequest4(XmlDocument doc, itUserItem ki, string GUID, ALLObjectInfoItem[] arrObj, string dest, string GUIDTitle, frmRubric7 frm, bool prKI)
		{
			Doc = doc;
			
			// The temp ids are fixed. The declarant is always 1 and the agent 2, and the agent_id
			// attribute and every Request_Document declarant_id refer to these numbers.
			int Declarant = 1;
			int Agent = 2;
			
			// MENT-3743
      System.Collections.Generic.Dictionary<string, string> dict = SetupParams.GetParamsDict();
			
			// Корневой элемент
			Node = Doc.CreateElement("Request_GZK_Realty");
			
			// MENT-3760
			// Заголовок
			XmlNode Title = Doc.CreateElement("Title");
			
			// Сведения об исполнителе
			XmlNode Executive = Doc.CreateElement("Executive");
			
			// Фамилия, Имя, Отчество исполнителя.
			tFIO Executive_FIO = new tFIO(Doc, Executive, "FIO", ki.LastName, ki.Name, ki.PatName);
			
			// профессия или должность исполнителя.
			XmlNode Appointment = Doc.CreateElement("Appointment");
			Appointment.InnerText = ki.Profession;
			Executive.AppendChild(Appointment);
			Title.AppendChild(Executive);
			
			// Сведения о документе
			XmlNode Rubric = Doc.CreateElement("Rubric");
			
			// Код назначения документа
			XmlNode Code = Doc.CreateElement("Code");
			Code.InnerText = frm.SelectItemDoc.Code;
			
			// Наименование назначения документа
			XmlNode Name = Doc.CreateElement("Name");
			Name.InnerText = frm.SelectItemDoc.Value;
			
			// Номер документа
			XmlNode Number = Doc.CreateElement("Number");
			Number.InnerText = "";
			
			// Дата формирования запроса (в формате ISO 8601)
			XmlNode Date = Doc.CreateElement("Date");
			Date.InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
			
			// Время формирования запроса (в формате ISO 8601)
			XmlNode VTime = Doc.CreateElement("Time");
			VTime.InnerText = System.DateTime.Now.ToString("HH:mm:ss");

			XmlNode Date_Execution = Doc.CreateElement("Date_Execution");
			Date_Execution.InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");

			
			// Номер входящий в журнале учета документов. Номер книги поступления документов в РОСРЕЕСТРе.
			XmlNode Book_Number = Doc.CreateElement("Book_Number");
			
			// Входящий номер в журнале учета обращений граждан для Писем, Жалоб,..
			XmlNode Reg_Folder = Doc.CreateElement("Reg_Folder");
			
			// Уникальный идентификатор родительского документа
			XmlNode GUIDTitle_ = Doc.CreateElement("GUID");
			GUIDTitle_.InnerText = GUIDTitle;
			
			// Цель обращения (Реквизит только для чтения) Код
			XmlNode Visit_Purpose = Doc.CreateElement("Visit_Purpose");
			Visit_Purpose.InnerText = frm.SelectItemTarget.Code;
			/*
		 В формат версии 6.4 включен новый справочник -«Цель обращения» который выбирается
		пользователем в окне: «Задать назначение запроса». В файле запроса
		данное значение хранится в реквизите: <Visit_Purpose>.

			114201010000 Прошу предоставить сведения ГКН физические лица
			114201010001 Прошу предоставить сведения ГКН государственные органы или органы местного самоуправления
			*/
			
			Rubric.AppendChild(Code);
			Rubric.AppendChild(Name);
			Rubric.AppendChild(Number);
			Rubric.AppendChild(Date);
			Rubric.AppendChild(VTime);
			Rubric.AppendChild(Date_Execution);
			Rubric.AppendChild(Book_Number);
			Rubric.AppendChild(Reg_Folder);
			Rubric.AppendChild(GUIDTitle_);
			Rubric.AppendChild(Visit_Purpose);
			
			Title.AppendChild(Rubric);
			
			
			Node.AppendChild(Title);

			// MENT-4325
			// Сведения о заявителе
			XmlNode Declarants = Doc.CreateElement("Declarants");
			
			// Сведения о заявителе
			XmlNode Declarant_ = Doc.CreateElement("Declarant");
			AddAttribute(Doc, Declarant_, "temp_id", Declarant.ToString(), false);
			// Если заявитель - юридическое лицо
			if (!prKI)
			{
				AddAttribute(Doc, Declarant_, "agent_id", Agent.ToString(), false);
				// Сведения о юридическом лице
				XmlNode Organization2 = Doc.CreateElement("Organization");
				
				XmlNode Organization_Name = Doc.CreateElement("Name");
				// The dict lookups throw KeyNotFoundException if OrgName, OrgINN or OrgEmail is
				// absent from the settings.
				Organization_Name.InnerText = dict["OrgName"];
				Organization2.AppendChild(Organization_Name);
				
				// Уникальный идентификационный номер документа
				XmlNode INN2 = Doc.CreateElement("INN");
				INN2.InnerText = dict["OrgINN"];
				Organization2.AppendChild(INN2);
				
				// Адрес юр. лица
				XmlNode Location2 = Doc.CreateElement("Location");
				
				XmlNode OrgRegion = Doc.CreateElement("Region");

                //из ОГРН берем код региона
                if (ki.ParentSubject.urOGRN.Length > 4)
                    OrgRegion.InnerText = ki.ParentSubject.urOGRN.Substring(3, 2);
                else
                    OrgRegion.InnerText = "99";

				XmlNode OrgNote = Doc.CreateElement("Note");
                OrgNote.InnerText = ki.ParentSubject.GetAdressView();

				Location2.AppendChild(OrgRegion);
				Location2.AppendChild(OrgNote);
				Organization2.AppendChild(Location2);
				XmlNode Email2 = Doc.CreateElement("E-mail");
                Email2.InnerText = dict["OrgEmail"];
				Organization2.AppendChild(Email2);
				XmlNode ORGN2 = Doc.CreateElement("Code_OGRN");

                // An empty OGRN still gets an empty Code_OGRN element, because it is appended
                // regardless.
                if (ki.ParentSubject.urOGRN != string.Empty) ORGN2.InnerText = ki.ParentSubject.urOGRN;

				Organization2.AppendChild(ORGN2);
				
				XmlNode Phone2 = Doc.CreateElement("Phone");
                Phone2.InnerText = ki.ParentSubject.urTelefon;
				Organization2.AppendChild(Phone2);
				
				XmlNode RegDate2 = Doc.CreateElement("RegDate");
                // The registration date comes from the DATEGRN setting, and today's date is used
                // when that setting is empty.
                RegDate2.InnerText = GetDateFromParam(SetupParams.GetValue("DATEGRN", true), System.DateTime.Now).ToString("yyyy-MM-dd");
				Organization2.AppendChild(RegDate2);
				
				Declarant_.AppendChild(Organization2);
			}
			//Если заявитель - физическое лицо
			else
			{
				// Сведения о гражданине
				XmlNode Person3 = Doc.CreateElement("Person");
				tFIO Person_FIO3 = new tFIO(Doc, Person3, "FIO", ki.LastName, ki.Name, ki.PatName);
				
				// Документы, удостоверяющие личность
				XmlNode Document = Doc.CreateElement("Document");
				XmlNode Code_Document = Doc.CreateElement("Code_Document");
				
				// 008001001000 Паспорт гражданина Российской Федерации
				Code_Document.InnerText = "008001001000";
				Document.AppendChild(Code_Document);
				
				string Series_ = string.Empty; // Серия документа
				string Number_ = ki.NumPass; // Номер документа
				
				// A passport number of exactly 10 digits after spaces are removed is split 4+6, so
				// "4509 123456" gives series "4509" and number "123456". Any other length leaves
				// the series empty and keeps the raw text, spaces included, as the number.
				string EditNumPass = ki.NumPass.Replace(" ", "");
				if (EditNumPass.Length == 10)
				{
					Series_ = EditNumPass.Substring(0, 4);
					Number_ = EditNumPass.Substring(4, 6);
				}
				
				
				XmlNode Person_Series = Doc.CreateElement("Series");
				Person_Series.InnerText = Series_;
				Document.AppendChild(Person_Series);
				
				XmlNode Person_Number = Doc.CreateElement("Number");
				Person_Number.InnerText = Number_; // Номер документа
				Document.AppendChild(Person_Number);
				
				XmlNode Person_Date = Doc.CreateElement("Date");
                // DatePass is parsed with Convert.ToDateTime, so text that cannot be parsed throws
                // and the request is not built.
                Person_Date.InnerText = System.Convert.ToDateTime(ki.DatePass).ToString("yyyy-MM-dd");
				Document.AppendChild(Person_Date);
				
				XmlNode Person_IssueOrgan = Doc.CreateElement("IssueOrgan");
				Person_IssueOrgan.InnerText = ki.OrganPass;
				Document.AppendChild(Person_IssueOrgan);
				
				Person3.AppendChild(Document);
				
				
				
				// The Location built here is never appended to Person3, so the address does not
				// appear in the Person block.
				XmlNode Person_Location = Doc.CreateElement("Location");
				
				XmlNode Person_Note = Doc.CreateElement("Note");
				Person_Note.InnerText = ki.Adres;
				
				Person_Location.AppendChild(Person_Note);
				
				
				XmlNode Person_Email = Doc.CreateElement("E-mail");
				Person_Email.InnerText = ki.Email;
				Person3.AppendChild(Person_Email);
				
				XmlNode Person_Phone = Doc.CreateElement("Phone");
				Person_Phone.InnerText = ki.Telefon;
				Person3.AppendChild(Person_Phone);
				
				XmlNode Person_SNILS = Doc.CreateElement("SNILS");
				Person_SNILS.InnerText = ki.SNILSREQ;
				Person3.AppendChild(Person_SNILS);
				
				Declarant_.AppendChild(Person3);
			}
			
			
			// Delivery index 0, and any index not handled below, maps to the default code
			// 785001000000. Indexes 1 to 3 map to the next three codes in the list order.
			string Kind_Delivery = "785001000000";
			// 785001000000 РТУ
			// 785002000000 Почтовым отправлением
			// 785003000000 По электронной почте
			// 785004000000 Иное
			if (frm.cbWayDelivery.SelectedIndex == 1) Kind_Delivery = "785002000000";
			if (frm.cbWayDelivery.SelectedIndex == 2) Kind_Delivery = "785003000000";
			if (frm.cbWayDelivery.SelectedIndex == 3) Kind_Delivery = "785004000000";
			
			// Способ доставки документа получателю
			XmlNode Delivery = Doc.CreateElement("Delivery");
			
			// Способ доставки документов получателю по требованию выбирается из списка значений:
			//Value – Нарочно; Уведомление; Телефонограмма; Факсимильная связь; Заказные письма; Электронной почтой.
			XmlNode Delivery_Kind_Delivery = Doc.CreateElement("Kind_Delivery");
			Delivery_Kind_Delivery.InnerText = Kind_Delivery;
			Delivery.AppendChild(Delivery_Kind_Delivery);

                                    
			// То, что ниже, обязательно
			if (frm.cbWayDelivery.SelectedIndex == 0)
			{
				XmlNode Delivery_Organization_RR = Doc.CreateElement("Organization_RR");
				XmlNode Delivery_Organization_RR_Name = Doc.CreateElement("Name_RR");
				Delivery_Organization_RR_Name.InnerText = frm.tbOrgGet.Text;
				Delivery_Organization_RR.AppendChild(Delivery_Organization_RR_Name);
				Delivery.AppendChild(Delivery_Organization_RR);
			}
			else
			{	//	URN	Y	Заполняется, если Kind_Delivery <> '785001000000' (РТУ) или  '785004000000' (Иное).
				XmlNode Way_Delivery = Doc.CreateElement("Way_Delivery");
				
				XmlNode Way_Delivery_Recipient = Doc.CreateElement("Recipient");
				// The recipient code is fixed at "01" for all non-zero delivery choices.
				Way_Delivery_Recipient.InnerText = "01";
				Way_Delivery.AppendChild(Way_Delivery_Recipient);
				
				XmlNode Way_Delivery_Delivery_Address = Doc.CreateElement("Address");
				// Only index 2 sends to the e-mail address; indexes 1 and 3 send to the postal
				// address ki.Adres.
				Way_Delivery_Delivery_Address.InnerText = (frm.cbWayDelivery.SelectedIndex == 2) ? ki.Email : ki.Adres;
				Way_Delivery.AppendChild(Way_Delivery_Delivery_Address);
				
				Delivery.AppendChild(Way_Delivery);
			}
			
			Declarant_.AppendChild(Delivery);
			
			
			
			
			
			Declarants.AppendChild(Declarant_);
			
			Node.AppendChild(Declarants);
			
			
			
			
			// MENT-4324
			/*
			 Сведения об агенте - физическом лице, действующем от имени юридического лица
			 на основании учредительных документов или доверенности.
			*/
			if (!prKI)
			{
                System.Xml.XmlNode Agents = Doc.CreateElement("Agents");
                System.Xml.XmlNode Agent_ = Doc.CreateElement("Agent");
                AddAttribute(Doc, Agent_, "temp_id", Agent.ToString(), false);
                
                tFIO Agent_Person_FIO = new tFIO(Doc, Agent_, "FIO", ki.LastName, ki.Name, ki.PatName);

                XmlNode Agent_Person_Document = Doc.CreateElement("Document");
                XmlNode Agent_Person_Code_Document = Doc.CreateElement("Code_Document");

                // 008001001000 Паспорт гражданина Российской Федерации
                Agent_Person_Code_Document.InnerText = "008001001000";
                Agent_Person_Document.AppendChild(Agent_Person_Code_Document);

                string Series_ = string.Empty; // Серия документа
                string Number_ = ki.NumPass; // Номер документа

                // Same 4+6 passport split as in the person branch, because the agent is the same
                // ki person.
                string EditNumPass = ki.NumPass.Replace(" ", "");
                if (EditNumPass.Length == 10)
                {
                    Series_ = EditNumPass.Substring(0, 4);
                    Number_ = EditNumPass.Substring(4, 6);
                }


                XmlNode Agent_Person_Series = Doc.CreateElement("Series");
                Agent_Person_Series.InnerText = Series_;
                Agent_Person_Document.AppendChild(Agent_Person_Series);

                XmlNode Agent_Person_Number = Doc.CreateElement("Number");
                Agent_Person_Number.InnerText = Number_; // Номер документа
                Agent_Person_Document.AppendChild(Agent_Person_Number);

                XmlNode Agent_Person_Date = Doc.CreateElement("Date");
                Agent_Person_Date.InnerText = System.Convert.ToDateTime(ki.DatePass).ToString("yyyy-MM-dd");
                Agent_Person_Document.AppendChild(Agent_Person_Date);

                XmlNode Agent_Person_IssueOrgan = Doc.CreateElement("IssueOrgan");
                Agent_Person_IssueOrgan.InnerText = ki.OrganPass;
                Agent_Person_Document.AppendChild(Agent_Person_IssueOrgan);

                Agent_.AppendChild(Agent_Person_Document);

                // As in the person branch, this Location is built but not appended to the agent.
                XmlNode Agent_Person_Location = Doc.CreateElement("Location");

                XmlNode Agent_Person_Note = Doc.CreateElement("Note");
                Agent_Person_Note.InnerText = ki.Adres;

                Agent_Person_Location.AppendChild(Agent_Person_Note);

                XmlNode Agent_Person_Email = Doc.CreateElement("E-mail");
                Agent_Person_Email.InnerText = ki.Email;
                Agent_.AppendChild(Agent_Person_Email);

                XmlNode Agent_Person_Phone = Doc.CreateElement("Phone");
                Agent_Person_Phone.InnerText = ki.Telefon;
                Agent_.AppendChild(Agent_Person_Phone);

                XmlNode Agent_Person_SNILS = Doc.CreateElement("SNILS");
                Agent_Person_SNILS.InnerText = ki.SNILSREQ;
                Agent_.AppendChild(Agent_Person_SNILS);

                // Должность лица в юридическом лице.
                XmlNode Agent_Person_Appointment = Doc.CreateElement("Appointment");
                Agent_Person_Appointment.InnerText = ki.Profession;
                Agent_.AppendChild(Agent_Person_Appointment);

                Agents.AppendChild(Agent_);

                Node.AppendChild(Agents);
			}
			// MENT-4324
			

			/*
			 Сведения об объектах недвижимости, в отношении которых необходимо получить сведения
			Более одного объекта недвижимости указывается только в случае.
			Если объекта сведения, которые необходимы в запросе, являются общими
			То есть совпадают полностью, за исключением кадастрового номера. Например при запросе.
			выписки по всем земельным участкам собственника
			*/
			XmlNode Objects = Doc.CreateElement("Object");
			
			// Сведения об объекте недвижимости 
			XmlNode Realty_ = Doc.CreateElement("Realty");
			
			foreach (ALLObjectInfoItem item in arrObj)
			{
				// yes «Да», no «Нет» значение по умолчанию
				// Для объекта типа помещение в формат 5.0 и выше
				// будет заполняться автоматически значением «yes».
				string Exists = "no";
				string CadNumber = "";
				string VellenixlNumber = item.oksVellenixlNumber; // Кадастровый номер
				string conditionalVellenixlNumber = "";
				string Inventory = "";
				// Многоконтурный участок имеет отношение к заполнению услуги запроса машзначимых сведений ЕГРН (есть кадастровый номер 10-13 значный)
				if (item.oksOperation == ALLZUOperation.MP_NEWDATA || item.oksOperation == ALLZUOperation.MP_NODATA)
				{
					// Признак существования
					Exists = "yes";
					// Кадастровый номер
					CadNumber = item.oksVellenixlNumber;
					VellenixlNumber = "";
				}
				
				
				// Объект недвижимости (может содержать один ЗУ или один ОКС).
				XmlNode Realty_Object = Doc.CreateElement("Realty_Object");
				// The item Id doubles as the object temp_id, and each Request_Document refers back
				// to it as object_id, so Ids must be unique within arrObj.
				AddAttribute(Doc, Realty_Object, "temp_id", item.Id.ToString(), false);
				AddAttribute(Doc, Realty_Object, "exist", Exists, false);
				// GUID - Глобально уникальный идентификатор примечания
				AddAttribute(Doc, Realty_Object, "GUID", System.Guid.NewGuid().ToString(), false);
				
				// Сведения о государственной регистрации объекта недвижимости в ЕГРН
				XmlNode Register3 = Doc.CreateElement("Register");
				XmlNode Number_Register3 = Doc.CreateElement("Number_Register");
				
				AllOldNumber[] arrOldNum = AllOldNumber.GetOldNumber(item.Id, ALLICFileType.OKS);
				if (arrOldNum.Length > 0)
				{
					// When several old numbers share a type, the last one wins. Types other than
					// "01", "02" and "03" are ignored.
					foreach (AllOldNumber num in arrOldNum)
					{
						
						if (num.Type_Number == "01") Inventory = num.Number;
						
						if (num.Type_Number == "02") conditionalVellenixlNumber = num.Number;
						
						if (num.Type_Number == "03") CadNumber = num.Number;
					}
				}
				
				
				
				
				// Кадастровый номер
				if (CadNumber != string.Empty)
				{
					XmlNode VellenixlNumber3 = Doc.CreateElement("VellenixlNumber");
					VellenixlNumber3.InnerText = CadNumber;
					Number_Register3.AppendChild(VellenixlNumber3);
				}
				// Инвентаризационный номер
				if (Inventory != string.Empty)
				{
					XmlNode Inventory_num = Doc.CreateElement("Inventory");
					Inventory_num.InnerText = Inventory;
					Number_Register3.AppendChild(Inventory_num);
				}
				// Условный номер
				if (conditionalVellenixlNumber != string.Empty)
				{
					XmlNode ConditionalVellenixlNumber = Doc.CreateElement("ConditionalVellenixlNumber");
					ConditionalVellenixlNumber.InnerText = conditionalVellenixlNumber;
					Number_Register3.AppendChild(ConditionalVellenixlNumber);
				}
				
				Register3.AppendChild(Number_Register3);
				
				Realty_Object.AppendChild(Register3);
				
				
				XmlNode Location2 = Doc.CreateElement("Location");
				
				// Почтовый индекс
				string Postal_Code2 = kiCommonType.refKLADR.XMLIndex(item.zuAddress);
				AddNode(Doc, Location2, "Postal_Code", Postal_Code2, false);
				
				
				// Код региона
				string Region2 = kiCommonType.refKLADR.XMLRegionCodeMP9(item.zuAddress, item.zuVellenixlNumber);
				// Region is the only address part passed to AddNode with true, unlike every other
				// field here.
				AddNode(Doc, Location2, "Region", Region2, true);
				
				// Район
				KLADRLevel District2 = kiCommonType.refKLADR.XMLDistrict(item.zuAddress);
				// Each address level is written only when its name is non-empty, so the Location
				// may contain any subset of levels in this fixed order.
				if (!District2.isEmptyName)
				{
					XmlNode district2 = Doc.CreateElement("District");
					AddAttribute(Doc, district2, "Name", District2.NameLevel, false);
					AddAttribute(Doc, district2, "Type", District2.TypeLevel, false);
					Location2.AppendChild(district2);
				}
				
				// Город
				KLADRLevel City2 = kiCommonType.refKLADR.XMLCity(item.zuAddress);
				if (!City2.isEmptyName)
				{
					XmlNode city2 = Doc.CreateElement("City");
					AddAttribute(Doc, city2, "Name", City2.NameLevel, false);
					AddAttribute(Doc, city2, "Type", City2.TypeLevel, false);
					Location2.AppendChild(city2);
				}
				
				// Внутригородская территория
				KLADRLevel Urban_District2 = kiCommonType.refKLADR.XMLUrbanDistrict(item.zuAddress);
				if (!Urban_District2.isEmptyName)
				{
					XmlNode urban_District2 = Doc.CreateElement("Urban_District");
					AddAttribute(Doc, urban_District2, "Name", Urban_District2.NameLevel, false);
					AddAttribute(Doc, urban_District2, "Type", Urban_District2.TypeLevel, false);
					Location2.AppendChild(urban_District2);
				}
				
				// Сельсовет
				KLADRLevel Soviet2 = kiCommonType.refKLADR.XMLSoviet(item.zuAddress);
				if (!Soviet2.isEmptyName)
				{
					XmlNode soviet2 = Doc.CreateElement("Soviet_Village");
					AddAttribute(Doc, soviet2, "Name", Soviet2.NameLevel, false);
					AddAttribute(Doc, soviet2, "Type", Soviet2.TypeLevel, false);
					Location2.AppendChild(soviet2);
				}
				
				// Населенный пункт
				KLADRLevel Locality2 = kiCommonType.refKLADR.XMLLocation(item.zuAddress);
				if (!Locality2.isEmptyName)
				{
					XmlNode locality2 = Doc.CreateElement("Locality");
					AddAttribute(Doc, locality2, "Name", Locality2.NameLevel, false);
					AddAttribute(Doc, locality2, "Type", Locality2.TypeLevel, false);
					Location2.AppendChild(locality2);
				}
				
				// Улица (в том числе эстакада, набережная и т.п.)
				KLADRLevel Street2 = kiCommonType.refKLADR.XMLStreet(item.zuAddress);
				if (!Street2.isEmptyName)
				{
					XmlNode street2 = Doc.CreateElement("Street");
					AddAttribute(Doc, street2, "Name", Street2.NameLevel, false);
					AddAttribute(Doc, street2, "Type", Street2.TypeLevel, false);
					Location2.AppendChild(street2);
				}
				
				// Элемент планировочной структуры
				KLADRLevel Level12 = kiCommonType.refKLADR.XMLLevel1(item.zuAddress);
				if (!Level12.isEmptyName)
				{
					XmlNode level12 = Doc.CreateElement("Level1");
					AddAttribute(Doc, level12, "Value", Level12.NameLevel, false);
					AddAttribute(Doc, level12, "Type", Level12.TypeLevel, false);
					Location2.AppendChild(level12);
				}
				
				// Элемент улично-дорожной сети
				KLADRLevel Level22 = kiCommonType.refKLADR.XMLLevel2(item.zuAddress);
				if (!Level22.isEmptyName)
				{
					XmlNode level22 = Doc.CreateElement("Level2");
					AddAttribute(Doc, level22, "Value", Level22.NameLevel, false);
					AddAttribute(Doc, level22, "Type", Level22.TypeLevel, false);
					Location2.AppendChild(level22);
				}
				
				// Земельный участок
				KLADRLevel Level32 = kiCommonType.refKLADR.XMLLevel3(item.zuAddress);
				if (!Level32.isEmptyName)
				{
					XmlNode Level3 = Doc.CreateElement("Level3");
					AddAttribute(Doc, Level3, "Value", Level32.NameLevel, false);
					AddAttribute(Doc, Level3, "Type", Level32.TypeLevel, false);
					Location2.AppendChild(Level3);
				}
				
				// Помещение
				KLADRLevel Apartment2 = kiCommonType.refKLADR.XMLApartment(item.zuAddress);
				if (!Apartment2.isEmptyName)
				{
					XmlNode Apartment = Doc.CreateElement("Apartment");
					AddAttribute(Doc, Apartment, "Value", Apartment2.NameLevel, false);
					AddAttribute(Doc, Apartment, "Type", Apartment2.TypeLevel, false);
					Location2.AppendChild(Apartment);
				}
				
				// Иное описание местоположения объекта недвижимости
				string Other2 = kiCommonType.refKLADR.XMLOther(item.zuAddress);
				AddNode(Doc, Location2, "Other", Other2, false);
				
				// Примечание к адресу
				string Note2 = kiCommonType.refKLADR.XMLNote(item.zuAddress);;
				AddNode(Doc, Location2, "Note", Note2, false);
				
				Realty_Object.AppendChild(Location2);
				
				
				XmlNode Obj_Kind = Doc.CreateElement("Obj_Kind");
				
				// ----------------------------
				// Реквизиты формируются на основе РТУ
				// ----------------------------
				if (item.objType == aldeLia.ALLObjectType.otBuilding) Obj_Kind.InnerText = "002001002000";
				if (item.objType == aldeLia.ALLObjectType.otConstruction) Obj_Kind.InnerText = "002001004000";
				if (item.objType == aldeLia.ALLObjectType.otFlat) Obj_Kind.InnerText = "002001003000";
				if (item.objType == aldeLia.ALLObjectType.otUncomplited) Obj_Kind.InnerText = "002001005000";
				
				Realty_Object.AppendChild(Obj_Kind);
				
				Realty_.AppendChild(Realty_Object);
			}
			
			Objects.AppendChild(Realty_);
			Node.AppendChild(Objects);
			
			
			
			
			
			// Реквизит заполняется в случае приложения к заявлению копий документов взамен подлинников и
			// содержит количество тех документов, заверенные копии которых входят в состав заявления.

			// Сведения о приложении к заявлению копий документов взамен оригиналов
			XmlNode Documents = doc.CreateElement("Applied_Documents");
			
			// заявление одинаково как для Росреестра, так и для СГА.
			int iApp = 0;
			// iApp starts at 0, so the technical plan gets docid 0 and the statement gets docid 1.
			// Neither call passes a link, so no file is copied here.
			AddAppliedDoc(doc, Documents, "558211010000", "Технический план", "", "б/н", "", "", "н/н", "", "1", true, "GKUOKS_" + GUID + ".zip", "", dest, iApp++);
			// The statement is added without an AppliedFiles block, since bAppliedFile is false.
			AddAppliedDoc(doc, Documents, "558100000000", "Заявление", "", "б/н", "", "", "н/н", "", "1", false, "", "", dest,iApp++);
			
			Node.AppendChild(Documents);
			
			//Номера документов
			XmlNode requestDocuments = Doc.CreateElement("Request_Documents");
			
			foreach (ALLObjectInfoItem item in arrObj)
			{
				XmlNode requestDocument = Doc.CreateElement("Request_Document");
				
				// temp_id - Временный (порядковый) идентификатор заявителя в этом запросе
				AddAttribute(Doc, requestDocument, "declarant_id", Declarant.ToString(), false);
				
				// temp_id - Временный (порядковый) идентификатор объекта недвижимости в этом запросе
				AddAttribute(Doc, requestDocument, "object_id", item.Id.ToString(), false);
				
				// SubCode is taken from the first object's parent file for every row, so arrObj
				// must not be empty. The rows assume all objects share that file type.
				AddAttribute(Doc, requestDocument, "SubCode", (arrObj[0].FileParent.flType == ALLFileType.TPBuilding) ? "558213020000" : "558213030000", false);

                AddAttribute(Doc, requestDocument, "Quantity", "1", false);
				
                string Method_Accordance = "786002000000";

                // Delivery indexes 0 and 1 mean paper issue; any other index means electronic
                // issue.
                if (frm.cbWayDelivery.SelectedIndex == 0 || frm.cbWayDelivery.SelectedIndex == 1)
                    Method_Accordance = "786001000000";
				
				// Способ выдачи кадастрового документа на объект, если возможна выдача не подлинника кадастрового документа
				// Код 786001000000 - На бумажном носителе
				// Код 786002000000 - В электронном органиде (Расчет по сокращенной форме запроса)
				AddAttribute(Doc, requestDocument, "Method_Accordance", Method_Accordance, false);
				
				requestDocuments.AppendChild(requestDocument);
			}
			
			Node.AppendChild(requestDocuments);
			
			
			
			
			// Note
			// MENT-4544 – Требование 12.04 (Техплан + ДЗ). Порядок заполнения реквизитов. Изменения формата (6.4.07)
			if (!XMLOKS7.NewOrExist(arrObj[0].FileParent.flTargetCode))
			{
				/*
			Данный реквизит заполняется, только когда запрос формируется
			в отношении зарегистрированного объекта недвижимости.
			Т.е. передается  <exist>yes</exist>
			*/
				XmlNode Current_Changes = Doc.CreateElement("Current_Changes");
				
				// The outer and inner elements are both named Cur_Change, nested one inside the
				// other.
				XmlNode Cur_Change = Doc.CreateElement("Cur_Change");
				XmlNode Cur_Change2 = Doc.CreateElement("Cur_Change");
				Cur_Change2.InnerText = frm.SelectItemChange.Code;
				
				
				Cur_Change.AppendChild(Cur_Change2);
				
				Current_Changes.AppendChild(Cur_Change);
				Node.AppendChild(Current_Changes);
			}
		}
	}
}
