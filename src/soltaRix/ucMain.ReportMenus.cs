/*
 * Runs the main control's detail tabs, toolbar buttons and menu items. Each handler does one of
 * three things: it loads the selected tab's user control for CurrentSubject, it opens a dictionary
 * or edit dialog, or it builds a report through clsReestrOtchet or clsPDF. Bulk handlers fetch
 * every real subject with objSUBJECT.GetSUBJECTList and step through them behind a frmWait
 * progress window, calling a per-subject report or update. Handlers that change subjects end by
 * calling InitDataFilter with the text filter value and an ID to keep selected, so the list shows
 * the edits. SendMail is a static helper used by the mailing handler, which logs every send to a
 * timestamped file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net.Mail;
using System.Security;
using System.Text;
using System.Windows.Forms;
using System.IO;
using alvaVel;
using xmlControl;


namespace soltaRix
{

	public partial class ucMain : UserControl
	{

#region Методы

		/// <summary>
		/// Loads only the control on the newly selected tab, and reloads it every time that tab is
		/// shown. Switching back to a tab therefore always shows CurrentSubject's current data, and
		/// hidden tabs cost nothing.
		/// </summary>
		private void tcDetails_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Вкладка" Контактная информация"
			if (tcDetails.SelectedTab == tpContact)
			{
				ucContactPerson1.InitData(CurrentSubject);
				// The work list is asked for as of the current moment, so it is rebuilt from
				// DateTime.Now on every visit to the tab.
				ucWorkActual.InitData(CurrentSubject, DateTime.Now, 0);
                ucMobilization1.InitData(CurrentSubject);
			}

			// Вкладка "Образование"
			if (tcDetails.SelectedTab == tpEducate)
			{
				ucEducate1.InitData(CurrentSubject);
				ucEducateOut1.InitData(CurrentSubject);
			}
			// Вкладка "Исключение"
			if (tcDetails.SelectedTab == tpExclude)
			{
				ucExclude1.InitData(CurrentSubject);
			}
			// Вкладка "Описание"
			if (tcDetails.SelectedTab == tpDesc)
			{
				ucDesc1.InitData(CurrentSubject);
			}
			// Вкладка "Взносы"
			if (tcDetails.SelectedTab == tpVznos)
			{
				ucVznos1.InitData(CurrentSubject);
			}
			// Вкладка "Взносы 2015"
			if (tcDetails.SelectedTab == tpVZ)
			{
				ucVZ1.InitData(CurrentSubject);
			}

			// Вкладка "Документы"
			if (tcDetails.SelectedTab == tpDoc)
			{
				ucDoc1.InitData(CurrentSubject);
			}
			// Вкладка "Проверки"
			if (tcDetails.SelectedTab == tpCheck)
			{
				ucCheck1.InitData(CurrentSubject);
			}
			// Вкладка "Стажировка КИ"
			if (tcDetails.SelectedTab == tpStag)
			{
				ucStag1.InitData(CurrentSubject);
			}
			// Вкладка "Жалобы"
			if (tcDetails.SelectedTab == tpJaloba)
			{
				ucJaloba1.InitData(CurrentSubject);
			}
			// Вкладка "Справки"
			if (tcDetails.SelectedTab == tpSprav)
			{
				ucSprav1.InitData(CurrentSubject);
			}
			// Вкладка "Голосования СД"
			if (tcDetails.SelectedTab == tpGolos)
			{
				ucOtvet1.InitData(CurrentSubject);
			}
            // Unlike the tabs above, these three carry default-style names (tbExzam, tabPage3,
            // tabPage4), so the comments inside are the only hint of what they hold.
            if (tcDetails.SelectedTab == tbExzam)
            {
                ucDocExzam1.InitData(CurrentSubject);
            }
            if (tcDetails.SelectedTab == tabPage3)
            {
                // Контроль
                ucMonitor1.InitData(CurrentSubject);
            }

            if (tcDetails.SelectedTab == tabPage4)
            {
                // Рейтинг
                ucRating1.InitData(CurrentSubject);
            }
		}

		private void toolStripMenuItem4_Click(object sender, EventArgs e)
		{
			// InitData(-1) is the same call used for the other list dialogs opened from the menu,
			// such as the bases list and the filials list.
			var M = new frmListCompany();
			M.InitData(-1);
			M.ShowDialog();
		}

		private void toolStripButton1_Click(object sender, EventArgs e)
		{
			// The dialog is filled from CurrentSubject. Only the values it returns (M.F,
			// M.NUM_REESTR and the like) are written back; login, password and Hour_Seminar are
			// carried over from CurrentSubject unchanged.
			frmEditSubject M = new frmEditSubject();
			// Создание нового объекта
			M.InitData(CurrentSubject.ID, CurrentSubject.TypeSubject, CurrentSubject.F_Subject,
								  CurrentSubject.I_Subject, CurrentSubject.O_Subject, 
								  CurrentSubject.Num_reestr, CurrentSubject.Date_reestr, 
								  CurrentSubject.Num_protokol, CurrentSubject.Date_protokol, 
								  CurrentSubject.Date_input, CurrentSubject.Date_output, false, 
								  CurrentSubject.Login_Subject, CurrentSubject.Password_Subject, 
								  CurrentSubject.Num_spravka, CurrentSubject.Date_spravka, CurrentSubject.ID_FILIAL, CurrentSubject.Num_Ros, CurrentSubject.Sex);
			// Nothing is saved unless the dialog closes with OK.
			if (M.ShowDialog() == DialogResult.OK)
			{
                CurrentSubject.Update(CurrentSubject.TypeSubject, M.F, M.I, M.O, 
                    CurrentSubject.Login_Subject, CurrentSubject.Password_Subject, 
                    M.NUM_REESTR, M.DATE_REESTR, M.NUM_PROTOKOL, M.DATE_PROTOKOL,M.DATE_Input, M.DATE_Exz,
                    M.NUM_ATTESTAT, M.DATE_ATTESTAT, M.ID_FILIAL, CurrentSubject.Hour_Seminar, M.NUM_ROS, M.SEX);
				// Rebuilds the list with the current filter text and keeps the edited subject
				// selected by its ID.
				InitDataFilter(ucTextFilter.ucTextValue, CurrentSubject.ID,false);
			}
		}

		private void toolStripMenuItem1_Click(object sender, EventArgs e)
		{
			var M = new frmListOsnovanie();
			M.InitData(-1);
			M.ShowDialog();
		}

		private void tsPassportData_Click(object sender, EventArgs e)
		{
		}

		private void tsPrint_Click(object sender, EventArgs e)
		{
			// Prints the certificate for the subject selected in the list.
			clsReestrOtchet.Svidetelstvo(CurrentSubject);
		}

		private void tsSubjectRF_Click(object sender, EventArgs e)
		{
			clsReestrOtchet.SubjectStat();
		}

		private void tsInformation_Click(object sender, EventArgs e)
		{
			clsReestrOtchet.InformationData();
		}

		private void tsRegionSubject_Click(object sender, EventArgs e)
		{
		}

		private void toolStripMenuItem2_Click(object sender, EventArgs e)
		{
			var dictReg = new frmSprGrid();
			dictReg.ucFilter.Visible = true;
			// The region dictionary is shown with two columns whose headers map to the name1 and
			// name2 fields, and the text filter is switched on so the user can search it.
			dictReg.InitData(new dictSubjectRFName(), -1, new string[] { "Округ", "Субъект" }, new string[] { "name1", "name2" });
			if (dictReg.ShowDialog() == DialogResult.OK)
			{
				// A date period is asked for only after a region has been picked. Cancelling
				// either dialog builds no report.
				var S = new frmSelectDatePeriod();
				if (S.ShowDialog() == DialogResult.OK)
				{

					// dictReg.Current is the row chosen in the grid; its Id and the period bounds
					// are passed to the region report.
					clsReestrOtchet.RegionInformationData(dictReg.Current.Id, S.DateStart, S.DateStop);
				}
			}
		}

		#region Новые данные для сайта

		/// <summary>
		/// автоматическая выгрузка данных
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripMenuItem5_Click(object sender, EventArgs e)
		{
			// Cancelling the period dialog skips both passes, so neither contacts nor exports are
			// touched.
			var D = new frmSelectDatePeriod();
			if (D.ShowDialog() == DialogResult.OK)
			{
				var dictReg = new dictSubjectRFName();
				var W = new frmWait();
				int k = 0;
				// The same array of real subjects feeds both passes. Contacts are refreshed on
				// these objects first, so every region export in the second loop sees the
				// refreshed data.
				var subject = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);
				foreach (var jalmetixSubject in subject)
				{
					// k is raised before ShowText, so the bar runs from 1 to subject.Length. It is
					// reset to 0 before the second pass.
					k++;
					W.ShowText("Получение данных", subject.Length, k);
					jalmetixSubject.RefreshContact();
				}
				k = 0;
				foreach (var R in dictReg.Records)
				{
					k++;
					W.ShowText("Выгрузка данных", dictReg.Records.Count, k);
					// Each region gets its own export built from the whole subject array. The run
					// date goes in as a day_month_year string with underscores, and the chosen
					// period goes in beside it.
					clsReestrOtchet.RegionInformationDataAuto(subject, R.Id, DateTime.Now.ToString("dd_MM_yyyy"), D.DateStart, D.DateStop);
				}
				W.HideText();
			}
		}

		private void toolStripMenuItem6_Click(object sender, EventArgs e)
		{
			clsReestrOtchet.InformationDataSmall();
		}


		#endregion


		#region Списки

		private void toolStripMenuItem7_Click(object sender, EventArgs e)
		{

		}
		#endregion

		private void toolStripMenuItem8_Click(object sender, EventArgs e)
		{
			clsReestrOtchet.InformationCheckDolg();
		}

		private void toolStripMenuItem9_Click(object sender, EventArgs e)
		{
			var D = new frmSelectDatePeriod();
			if (D.ShowDialog() == DialogResult.OK)
			{
				// Runs the contributions report for the chosen period only when the dialog closes
				// with OK.
				clsReestrOtchet.InformationCheckVznos(D.DateStart, D.DateStop);
			}
		}

		private void toolStripMenuItem10_Click(object sender, EventArgs e)
		{
			var S = new frmSelectProtokol();
			if (S.ShowDialog() == DialogResult.OK)
			{
				// Builds one separate report for each protocol the user ticked. An empty selection
				// builds nothing.
				var Protokols = S.GetProtokols();
				foreach (objProtokol Protokol in Protokols)
				{
					clsReestrOtchet.InformationProtokol(Protokol);
				}
			}
		}
		#region Фильтр

		
		private void ucTextFilter_KeyDown(object sender, KeyEventArgs e)
		{

		}

		private void ucTextFilter_TextEnterEvent(object sender, bool chahged, bool ok)
		{
			// Uses -1 as the ID to keep selected when no subject is current, so the refiltered
			// list has nothing to reselect.
			var S = -1L;
			if (CurrentSubject != null) S = CurrentSubject.ID;
			InitDataFilter(ucTextFilter.ucTextValue, S,false);
			
		}

		/// <summary>
		/// Builds one PDF table row per subject of the given kind. The columns are the name, the
		/// latest exclusion date, the registry number, the registry date and the certificate
		/// number.
		/// </summary>
		private void ReestrPDF(tpSubject val)
		{
			// получение данных субъекта
			var subject = objSUBJECT.GetSUBJECTList(val, true);
			var lis = new recArray();
			for (int i = 0; i < subject.Length; i++)
			{
				// Starts at DateTime.MinValue so any real exclusion date replaces it. A subject
				// with no exclusions keeps MinValue, and that value is handed to DTtoSTRPDF.
				var D = DateTime.MinValue;
				var excls = objSUBJECT_EXCLUDE.GetList(subject[i].ID);
				foreach (objSUBJECT_EXCLUDE excl in excls)
				{
					// Keeps the largest DATE_EX. For example, exclusions on two dates keep the
					// later one whatever order GetList returns them in.
					if (excl.DATE_EX > D) D = excl.DATE_EX;
				}
				var mas = new List<string>();
				mas.Add(NullConvertor.ValuetoSTRPDF(subject[i].ToString(false)));
				mas.Add(NullConvertor.DTtoSTRPDF(D));
				mas.Add(NullConvertor.ValuetoSTRPDF(subject[i].Num_reestr));
				mas.Add(NullConvertor.DTtoSTRPDF(subject[i].Date_reestr));
				mas.Add(NullConvertor.ValuetoSTRPDF(subject[i].Num_spravka));
				// Subjects whose Num_reestr is empty never reach the table, even though their row
				// was already built.
				if (subject[i].Num_reestr != string.Empty) lis.Add(-1, mas.ToArray(), null, Color.White);
			}
            var P = new clsPDF();
            P.OPENPDF(DateTime.Now, lis);
		}


        /// <summary>
        /// Works like ReestrPDF but adds a sixth column naming the basis of the latest exclusion.
        /// It also keeps only subjects whose latest exclusion falls on or after the given date.
        /// </summary>
        private void ReestrPDFDel(tpSubject val, DateTime date)
		{
			// получение данных субъекта
			var subject = objSUBJECT.GetSUBJECTList(val, true);
			var lis = new recArray();
			var w = new frmWait();
			for (int i = 0; i < subject.Length; i++)
			{
				// Shows i before processing, so the bar runs from 0 to subject.Length - 1.
				w.ShowText("Формирование данных", subject.Length, i);
				var D = DateTime.MinValue;
				string Ex = string.Empty;
				var excls = objSUBJECT_EXCLUDE.GetList(subject[i].ID);
				foreach (objSUBJECT_EXCLUDE excl in excls)
				{
					if (excl.DATE_EX > D)
					{
						D = excl.DATE_EX;
						// The basis text is replaced together with the date, so Ex always
						// describes the exclusion whose date D holds. It reads the second value of
						// the matching exclusion-kind dictionary record.
						Ex = "На основании " + AllDictionary.GetDictionary().dictVidExcludeFull.GetRecById(excl.VID_EXCLUDE).Value[1];
					}
						
				}
				var mas = new List<string>();
				mas.Add(NullConvertor.ValuetoSTRPDF(subject[i].ToString(false)));
				mas.Add(NullConvertor.DTtoSTRPDF(D));
				mas.Add(NullConvertor.ValuetoSTRPDF(subject[i].Num_reestr));
				mas.Add(NullConvertor.DTtoSTRPDF(subject[i].Date_reestr));
				mas.Add(NullConvertor.ValuetoSTRPDF(subject[i].Num_spravka));
				mas.Add(NullConvertor.ValuetoSTRPDF(Ex));
				// Both conditions are evaluated (the operator is &, not &&). A subject with no
				// exclusions has D = MinValue, so it passes only when date is MinValue too.
				if (subject[i].Num_reestr != string.Empty & D >= date)
					lis.Add(-1, mas.ToArray(), null, Color.White);

			}
			w.Hide();
            var P = new clsPDF();
			P.OPENPDFDel(DateTime.Now, lis);

		}

		private void tsReestrPDF_Click(object sender, EventArgs e)
		{
			// The three PDF menu items differ only in the subject kind they pass: all, real or
			// deleted.
			ReestrPDF(soltaRix.tpSubject.tsAll);
		}

		private void tsReestrPDFReal_Click(object sender, EventArgs e)
		{
			ReestrPDF(soltaRix.tpSubject.tsReal);
		}

		private void tsReestrPDFDel_Click(object sender, EventArgs e)
		{
			ReestrPDF(soltaRix.tpSubject.tsDel);
		}

		private void toolStripMenuItem12_Click(object sender, EventArgs e)
		{
			var S = new frmSelectNewSubject();
			S.InitData();
			if (S.ShowDialog() == DialogResult.OK)
			{
				// Numbering continues from the last registry number the dialog reports. For
				// example, with vLastNum = 41 the first selected subject becomes НП000042 and the
				// next becomes НП000043.
				int num = S.vLastNum;
			    objSUBJECT[] subjects = S.GetNewSubjects().ToArray();
				foreach (objSUBJECT subject in subjects)
				{
					num++;
					// PadLeft makes the number at least six digits. Numbers above 999999 grow
					// longer and are never cut.
					string N = "НП" + num.ToString().PadLeft(6, '0');
					// Only the registry number, certificate date and protocol number and date are
					// taken from the dialog; every other field is written back as it already
					// stands on the subject.
					subject.Update(subject.TypeSubject, subject.F_Subject, subject.I_Subject, subject.O_Subject, subject.Login_Subject, subject.Password_Subject,
						N, S.vDateSvidetelstvo, S.vNumProtokol, S.vDateProtokol,
						subject.Date_input,subject.Date_output, subject.Num_spravka, subject.Date_spravka, subject.ID_FILIAL, subject.Hour_Seminar, subject.Num_Ros, subject.Sex);
				}
				var L = -1L;
				if (CurrentSubject != null) L = CurrentSubject.ID;
				// Refreshes once, after all subjects are numbered, not after each update.
				InitDataFilter(ucTextFilter.ucTextValue, L,true);
			}
		}

		/// <summary>
		/// Отправка почты
		/// </summary>
		/// <param name="smtpServer"></param>
		/// <param name="from"></param>
		/// <param name="user"></param>
		/// <param name="password"></param>
		/// <param name="port"></param>
		/// <param name="mailto"></param>
		/// <param name="caption"></param>
		/// <param name="plain"></param>
		/// <param name="html"></param>
		/// <param name="error"></param>
		/// <param name="attachFiles"></param>
		/// <returns></returns>
		public static bool SendMail(string smtpServer, string from, string user, 
			string password, int port, string mailto, string caption, 
			string plain, string html, out string error, string[] attachFiles = null)
		{
			// error is set before anything else, so it is empty whenever the method returns true.
			error = "";
			try
			{
				MailMessage mailMessage = new MailMessage();
				mailMessage.From = new MailAddress(from);
				mailMessage.To.Add(new MailAddress(mailto));
				mailMessage.Subject = caption;
				mailMessage.SubjectEncoding = Encoding.UTF8;
				mailMessage.BodyEncoding = Encoding.UTF8;
				// The body is carried by the two alternate views below. The HTML one is built from
				// html and the plain one from plain, both in UTF-8.
				mailMessage.IsBodyHtml = true;
				mailMessage.AlternateViews.Add(AlternateView.CreateAlternateViewFromString(html, Encoding.UTF8, "text/html"));
				mailMessage.AlternateViews.Add(AlternateView.CreateAlternateViewFromString(plain, Encoding.UTF8, "text/plain"));
				// A null attachFiles, and any null or empty path inside it, is skipped. Any other
				// path must be a readable file, or the Attachment constructor throws.
				if (attachFiles != null)
				{
					foreach (string file in attachFiles)
					{
						if (!String.IsNullOrEmpty(file))
						{
							mailMessage.Attachments.Add(new Attachment(file));
						}
					}
				}
				// All connection settings come from the parameters, so each call opens its own
				// client with the given host, port and credentials.
				SmtpClient client = new SmtpClient();
				client.Host = smtpServer; //Адрес smtp-сервера, например, smtp.yandex.ru
				client.Port = port; //порт, например, 25
				client.EnableSsl = false; //использование защищённого подключения, например, false
				client.Credentials = new System.Net.NetworkCredential(user, password); //пара логин-пароль
				client.DeliveryMethod = SmtpDeliveryMethod.Network; //Отсылка путём подключения к smtp-серверу
				client.Send(mailMessage);				
				mailMessage.Dispose();
				// true is returned only after Send finishes without throwing.
				return true;
			}
			catch (Exception exc)
			{
				// Any failure, whether a malformed address, an unreadable attachment or a refused
				// send, ends up here. The message is handed back through error instead of being
				// thrown.
				error = exc.Message;
				return false;
			}
			
			
		}

		private void toolStripMenuItem13_Click(object sender, EventArgs e)
		{
			var S = new frmSelectProtokol();
            if (S.ShowDialog() == DialogResult.OK)
            {
                // Создаем временный каталог
                Directory.CreateDirectory(Application.StartupPath + @"\TMP");

                // сохраняем файл  
                string PathUved = Application.StartupPath + @"\TMP\форма уведомления об изменении сведений.doc";
                // The embedded uved resource is written to the TMP folder. FileMode.Create
                // overwrites any copy left from an earlier run.
                byte[] buffer = Properties.Resources.uved;

                using (var sw = new BinaryWriter(new FileStream(PathUved, FileMode.Create, FileAccess.Write, FileShare.None)))
                {
                    sw.Write(buffer);
                }
                StreamWriter f = null;
                string S1 = Application.StartupPath + @"\TMP\Mail" + DateTime.Now.ToString("dd_MM_yyyy_HH_mm_ss") + ".log";
                // Results go to a new log named by the run's timestamp, down to the second,
                // written in code page 1251.
                f = new System.IO.StreamWriter(S1, false, Encoding.GetEncoding(1251));
                var Prot = S.GetProtokols();
                foreach (var P in Prot)
                {
                    var W = new frmWait();
                    // The real-subject list is loaded again for each selected protocol, and each
                    // subject is checked against that protocol.
                    var sub = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);
                    W.ShowText("Обработка данных", sub.Length, 0);
                    int k = 0;
                    foreach (var s in sub)
                    {
                        string Mess1 = string.Empty;
                        string Mess = string.Empty;
                        // The text is built with Environment.NewLine, which is CRLF on Windows.
                        // That is what lets the Replace below turn every line break into a <br/>
                        // for the HTML view.
                        Mess1 = @"Здравствуйте." + Environment.NewLine +
                                   "Саморегулируемая организация Ассоциация «Некоммерческое партнерство «Образцовая гильдия» информирует Вас о том, что на собрании Президиума Вы были приняты в члены СРО Протоколом №" +
                                   P.NUM + " от " + P.DATE.ToString("dd.MM.yyyy") + @"г. Сокращенное наимено­вание саморегулируемо­й организации – СРО «Образцовая гильдия»." + Environment.NewLine +
                                   @"Номер саморегулируе­мой организации в рее­стре саморегулируемых­ организаций  кадастровых инженеров – 006." + Environment.NewLine +
                                   @"Сообщаем, что в соответствии с ч. 1 ст. 30.2. Федерального закона от 24.07.2007 № 221-ФЗ «О государственном кадастре недвижимости»  СРО «Образцовая гильдия» осуществляет ведение реестра членов саморегулируемой организации кадастровых инженеров." +
                                   Environment.NewLine + @"В соответствии с ч. 7 ст. 7.1. Федерального закона от 01.12.2007 № 315-ФЗ «О саморегулируемых организациях» (далее – Федеральный закон № 315-ФЗ) члены саморегулируемой организации обязаны уведомлять саморегулируемую организацию в течение трех рабочих дней со дня, следующего за днем наступления событий, влекущих за собой изменение информации, содержащейся в реестре членов саморегулируемой организации." +
                                   Environment.NewLine + @"Кроме того, кадастровые инженеры,  обязаны предоставлять сведения о юридическом лице, с которым кадастровый инженер заключил трудовой договор, а также информацию о любых изменениях этих сведений в течение десяти рабочих дней с даты заключения трудового договора и (или) внесения изменений в трудовой договор." +
                                  Environment.NewLine + @"Направлять вышеуказанную информацию в Федеральную службу государственной регистрации, кадастра и картографии с 1 июля 2016 года не требуется." + Environment.NewLine + Environment.NewLine + 
                                  "Просим прислать подтверждение о прочтении данного сообщения." + Environment.NewLine + Environment.NewLine + "С уважением, " + Environment.NewLine + "СРО         mailto:info@guild.example";
                        Mess = Mess1.Replace("\r\n", "<br/>");
                        k++;
                        W.ShowText("Обработка данных", sub.Length, k);
                        // Only subjects admitted under this exact protocol are mailed, meaning
                        // both the number and the date must match.
                        if (s.Num_protokol == P.NUM & s.DT_protokol == P.DATE)
                        {
                            var cont = objSUBJECT_CONT.GetContBySub(s.ID);
                            var mail = cont.CONT_EMAIL_O;
                            if (!String.IsNullOrEmpty(mail))
                            {
                                var E = string.Empty;
                                // The SMTP settings are read from the application keys mailserver,
                                // mailsender, mailuser, mailpass and mailport on every send.
                                var L = SendMail(objSUBJECT.GetAppKeyStr("mailserver"), objSUBJECT.GetAppKeyStr("mailsender"),
                                    objSUBJECT.GetAppKeyStr("mailuser"), objSUBJECT.GetAppKeyStr("mailpass"), objSUBJECT.GetAppKeyInt("mailport"),
                                    mail, "Вступление в СРО Образцовая гильдия", Mess1, Mess, out E, null);
                                // Each address gets its own log line, either with the error text
                                // or with OK, so a failed send never stops the run.
                                if (!L) 
									f.WriteLine("Ошибка - " + s.ToString(false) + " " + mail + " " + E);
								else 
									f.WriteLine(s.ToString(false) + " " + mail + " - OK");
                            }

                            // The second address field is handled the same way, so a subject with
                            // both filled in gets two letters and two log lines.
                            var mail1 = cont.CONT_EMAIL_D1;
                            if (!String.IsNullOrEmpty(mail1))
                            {
                                var E = string.Empty;
                                var L = SendMail(objSUBJECT.GetAppKeyStr("mailserver"), objSUBJECT.GetAppKeyStr("mailsender"),
                                    objSUBJECT.GetAppKeyStr("mailuser"), objSUBJECT.GetAppKeyStr("mailpass"), objSUBJECT.GetAppKeyInt("mailport"),
                                    mail1, "Вступление в СРО Образцовая гильдия", Mess1, Mess, out E, null);
                                if (!L)
                                    f.WriteLine("Ошибка - " + s.ToString(false) + " " + mail1 + " " + E);
                                else
									f.WriteLine(s.ToString(false) + " " + mail1 + " - OK");
                            }
                        }

                    }
                    W.HideText();
                }
				f.Close();
            }
		}

		private void toolStripMenuItem14_Click(object sender, EventArgs e)
		{
			clsReestrOtchet.PassportDataAll();
		}

		private void toolStripMenuItem15_Click(object sender, EventArgs e)
		{
			frmSelectProtokol S = new frmSelectProtokol();
			if (S.ShowDialog() == DialogResult.OK)
			{
				List<objProtokol> prot = S.GetProtokols();
				// Builds the passport data report for all the selected protocols in one call, not
				// one report per protocol.
				clsReestrOtchet.PassportDataProtokol(prot);
			}
		}

		private void toolStripMenuItem16_Click(object sender, EventArgs e)
		{
			var S = new frmSelectProtokol();
			if (S.ShowDialog() == DialogResult.OK)
			{
				List<objProtokol> prot = S.GetProtokols();
				// The update dialog is given the selected protocols, and the user picks from it
				// which subjects to move onto the new protocol.
				var S1 = new frmSelectUpdateSubject(prot);
				if (S1.ShowDialog() == DialogResult.OK)
				{
					objSUBJECT[] subjects = S1.GetNewSubjects().ToArray();
					foreach (objSUBJECT subject in subjects)
					{
						var D = subject.Date_reestr;
						// The certificate date is replaced only when the dialog's date converts to
						// a non-empty string. Otherwise the subject keeps its current Date_reestr.
						if (NullConvertor.DTtoSTR(S1.vDateSvidetelstvo) != string.Empty) D = S1.vDateSvidetelstvo;
						subject.Update(subject.TypeSubject, subject.F_Subject, subject.I_Subject, subject.O_Subject,
							subject.Login_Subject, subject.Password_Subject,
						subject.Num_reestr, D, S1.vNumProtokol, S1.vDateProtokol,
							subject.Date_input, subject.Date_output, subject.Num_spravka, subject.Date_spravka, subject.ID_FILIAL, subject.Hour_Seminar, subject.Num_Ros, subject.Sex);

					}
					var L = -1L;
					if (CurrentSubject != null) L = CurrentSubject.ID;
					InitDataFilter(ucTextFilter.ucTextValue, L,true);
				}
			}
		}

		private void toolStripMenuItem17_Click(object sender, EventArgs e)
		{
			var D = new frmSelectDatePeriod();
			if (D.ShowDialog() == DialogResult.OK)
			{
				clsReestrOtchet.InformationKI(D.DateStart, D.DateStop);
			}
		}

		private void toolStripMenuItem18_Click(object sender, EventArgs e)
		{
			var w = new frmWait();
			var subject = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);
			w.ShowText("Обработка данных", subject.Length, 0);
			int k = 0;
			foreach (var S in subject)
			{
				k++;
				w.ShowText("Обработка данных", subject.Length, k);
				// The fourth character of Password_Subject acts as a flag: when it is '1', the
				// subject is skipped. Strings of three characters or fewer count as not flagged.
				string str = S.Password_Subject;
				bool p4 = false;
				if (str.Length > 3) p4 = str[3] == '1';

				// The true argument marks bulk mode, unlike the single-subject toolbar button,
				// which passes false.
				if (!p4)
				clsReestrOtchet.Zayav(S,true);
			}
			w.HideText();
		}

		private void toolStripButton2_Click(object sender, EventArgs e)
		{
			clsReestrOtchet.Zayav(CurrentSubject,false);
		}

		private void toolStripButton3_Click(object sender, EventArgs e)
		{
			clsReestrOtchet.Ogranich(CurrentSubject,false);
		}

		private void toolStripMenuItem19_Click(object sender, EventArgs e)
		{
			var w = new frmWait();
			var subject = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);
			w.ShowText("Обработка данных", subject.Length, 0);
			int k = 0;
			foreach (var S in subject)
			{
				k++;
				w.ShowText("Обработка данных", subject.Length, k);
				string str = S.Password_Subject;
				bool o5 = false;
				// Same scheme as the application run above, but here the fifth character is tested
				// and Ogranich is called.
				if (str.Length > 4) o5 = str[4] == '1';

				if (!o5)
					clsReestrOtchet.Ogranich(S,true);
			}
			w.HideText();
		}

		private void toolStripMenuItem20_Click(object sender, EventArgs e)
		{
			if (CurrentSubject != null)
			{
				var S = CurrentSubject;
				// The copy is always created as a real subject with empty registry and protocol
				// numbers, MinValue for all four of those dates and zero seminar hours. Name,
				// login, password, certificate, filial, Num_Ros and sex are copied from the
				// source.
				var sNew = objSUBJECT.Add(tpSubject.tsReal, S.F_Subject,S.I_Subject, S.O_Subject,S.Login_Subject, S.Password_Subject,
					string.Empty, DateTime.MinValue, string.Empty, DateTime.MinValue, DateTime.MinValue,
					DateTime.MinValue,S.Num_spravka, S.Date_spravka, S.ID_FILIAL, 0, S.Num_Ros, S.Sex);
				// паспорт
				sNew.PassportReal.Update(sNew.ID, S.PassportReal.NUM_PASS, S.PassportReal.DATE_PASS, S.PassportReal.ORG_PASS,
					S.PassportReal.CODE_PASS, S.PassportReal.BIRD_DAY, S.PassportReal.ADRES_BIRD, S.PassportReal.ADRES);

				// контактные данные
				var C1 = objSUBJECT_CONT.GetContBySub(sNew.ID);
				// The new subject's contact record is fetched first and then overwritten with the
				// source's values under the new ID.
				var Cont = objSUBJECT_CONT.GetContBySub(S.ID);
				C1.Update(sNew.ID, Cont.CONT_FO, Cont.CONT_SB, Cont.CONT_ADRHOME, Cont.CONT_ADRKORP, Cont.CONT_INN, Cont.CONT_STR,
					Cont.CONT_EMAIL, Cont.CONT_TEL, Cont.CONT_OPEN);
				// Место работы
				var work = objSUBJECT_WORK.GetWorkList(S.ID, DateTime.Now, 0);
				// Work places are those GetWorkList returns for the source as of now. Each one is
				// re-added under the new ID.
				foreach (var W in work)
						objSUBJECT_WORK.Add(sNew.ID, W.ID_COMPANY, W.NAME_COMPANY, W.DOLGNOST, W.DOGOVOR, W.DATE_START, W.DATE_END, W.ADRES, W.TELEFON,
							W.FAKS, W.EMAIL, W.TYPE_WORK, W.DESC, W.DATE_STOP_KI);
				// образование
				var eds = objSUBJECT_EDUCATE.GetList(S.ID);
				foreach (var ed in eds)
					objSUBJECT_EDUCATE.Add(sNew.ID, ed.NAME_UZ, ed.SPEC, ed.NUM_SPEC, ed.NUM_NEW_SPEC, ed.KVAL, ed.STATUS_EDUCATION, ed.DIPLOM, ed.DATE_DIPLOM,
						ed.TYPE_EDUCATION, ed.USE_PP, ed.REG, ed.SER, ed.VOLUMEHOUR, ed.PROGRAMM_PK);

				// Refreshes the list with the new copy selected.
				InitDataFilter(ucTextFilter.ucTextValue, sNew.ID,true);
			}
		}

		private void toolStripMenuItem21_Click(object sender, EventArgs e)
		{
			var M = new frmListFilial();
			M.InitData(-1);
			M.ShowDialog();
		}
		#endregion

#endregion

	}
}
