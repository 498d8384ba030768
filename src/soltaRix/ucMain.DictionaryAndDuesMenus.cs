/*
 * Runs the main control's menu and toolbar actions: a mass e-mail about missing membership
 * documents, PDF and list viewers, editors for reference dictionaries and stored texts, reports,
 * and the batch flows for membership dues (vznos). The dues flows share one path.
 * frmSelectVznosPeriod picks a basis and a period, and frmSelectVznosSubject picks the subjects. A
 * dues record is then either created by AddNewVznos or looked up by AddNewOrExistVznos, clsPDF
 * renders the invoice from that record, and the invoice is mailed or listed. The record must exist
 * before the PDF step, because the invoice number and sum come from it. Each mailing flow writes
 * one result line per address to a log file opened in Windows-1251.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using alvaVel;
using xmlControl;
using welsaNia;


namespace soltaRix
{
    public partial class ucMain : UserControl
    {
        //Начало. Логика меню

        private void toolStripMenuItem22_Click(object sender, EventArgs e)
        {
            // Mails each selected subject a list of the documents it still has to submit, one
            // message per non-empty contact address.
            frmSelectDocSubject frm = new frmSelectDocSubject();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The log name carries the time to the second, and append is false, so an existing
                // file with the same name is replaced.
                StreamWriter swLog = null;
                string file_name = Application.StartupPath+"\\TMP\\Mail" + 
                    DateTime.Now.ToString("dd_MM_yyyy_HH_mm_ss") + ".log";
                swLog = new StreamWriter(file_name, false, Encoding.GetEncoding(1251));
                List<objSUBJECT> subjs = frm.GetNewSubjects();
                frmWait fm = new frmWait();
                // Progress starts at zero of subjs.Count and advances once per subject below,
                // whether or not any address receives mail.
                fm.ShowText("Обработка данных", subjs.Count, 0);
                int i = 0;
                foreach (objSUBJECT subj in subjs)
                {
                    // Password_Subject is read as a flag string: position k holds '1' when
                    // document k+1 is on file. For "11010000", doc1, doc2 and doc4 are true and
                    // the list names documents 3, 5, 6, 7 and 8. Positions past the end of a short
                    // string stay false, so an empty string lists all eight documents.
                    string pass_subject = subj.Password_Subject;
                    bool doc1 = false;
                    bool doc2 = false;
                    bool doc3 = false;
                    bool doc4 = false;
                    bool doc5 = false;
                    bool doc6 = false;
                    bool doc7 = false;
                    bool doc8 = false;
                    if (pass_subject.Length > 0) doc1 = (pass_subject[0] == '1');
                    if (pass_subject.Length > 1) doc2 = (pass_subject[1] == '1');
                    if (pass_subject.Length > 2) doc3 = (pass_subject[2] == '1');
                    if (pass_subject.Length > 3) doc4 = (pass_subject[3] == '1');
                    if (pass_subject.Length > 4) doc5 = (pass_subject[4] == '1');
                    if (pass_subject.Length > 5) doc6 = (pass_subject[5] == '1');
                    if (pass_subject.Length > 6) doc7 = (pass_subject[6] == '1');
                    if (pass_subject.Length > 7) doc8 = (pass_subject[7] == '1');
                    // The missing items are joined in fixed order, one per line, each followed by
                    // a newline.
                    string list = string.Empty;
                    if (!doc1) list = list + "- Копии паспорта (ФИО, сведения о выдаче, последнее место регистрации)" + Environment.NewLine;
                    if (!doc2) list = list + "- Копии СНИЛС гражданина РФ" + Environment.NewLine;
                    if (!doc3) list = list + "- Копии квалификационного аттестата кадастрового инженера" + Environment.NewLine;
                    if (!doc4) list = list + "- Заявления о вступлении в члены СРО" + Environment.NewLine;
                    if (!doc5) list = list + "- Заявления об отсутствии ограничений" + Environment.NewLine;
                    if (!doc6) list = list + "- Справки о наличии/отсутствии судимости (из МВД)" + Environment.NewLine;
                    if (!doc7) list = list + "- Справки о присутствии/отсутствии в реестре дисквалифицированных лиц (из ФНС)" + Environment.NewLine;
                    if (!doc8) list = list + "- Документа об образовании (высшем или среднем профессиональном)" + Environment.NewLine;
                    string message = string.Empty;
                    string messagefb = string.Empty;
                    message = "Уважаемый кадастровый инженер." + Environment.NewLine +
                                "В предоставленных Вами документах в СРО не хватает:" + Environment.NewLine +
                                list + Environment.NewLine + Environment.NewLine +
                                "Настоятельно просим в ближайшее время представить недостающие документы по электронной почте info@sro-office.example в виде сканированного образа в формате PDF, а также направить оригиналы (заявлений, справок), копии (СНИЛС, аттестат КИ, документ об образовании) почтой России по адресу 000000, г. Примерный, ул. Образцовая, д.1, оф.1" + Environment.NewLine + Environment.NewLine +
                                "С уважением, " + Environment.NewLine +
                                "СРО         mailto:info@sro-office.example";
                    // SendMail receives both bodies: the plain text and an HTML variant in which
                    // every newline becomes a <br/>.
                    messagefb = message.Replace(Environment.NewLine, "<br/>");
                    ++i;
                    fm.ShowText("Обработка данных", subjs.Count, i);
                    // The contact record holds two addresses, CONT_EMAIL_O and CONT_EMAIL_D1. Each
                    // non-empty one gets its own copy of the message, so a subject can receive two
                    // mails or none.
                    objSUBJECT_CONT cont = objSUBJECT_CONT.GetContBySub(subj.ID);
                    string emailO = cont.CONT_EMAIL_O;
                    if (!string.IsNullOrEmpty(emailO))
                    {
                        string errsend = string.Empty;
                        // The server settings are read from the application keys again on every
                        // send. The final null means this letter has no attachments.
                        bool isSendo = SendMail(
                            objSUBJECT.GetAppKeyStr("mailserver"),
                            objSUBJECT.GetAppKeyStr("mailsender"),
                            objSUBJECT.GetAppKeyStr("mailuser"),
                            objSUBJECT.GetAppKeyStr("mailpass"),
                            objSUBJECT.GetAppKeyInt("mailport"),
                            emailO,
                            "О недостающих документах",
                            message,
                            messagefb,
                            out errsend,
                            null
                            );
                        // A failure is logged with SendMail's error text, and a success is logged
                        // as "- OK", so the log shows the outcome of each address separately.
                        if (!isSendo) swLog.WriteLine("Ошибка - " + subj.ToString(false) + " " + emailO + " " + errsend); else swLog.WriteLine(subj.ToString(false) + " " + emailO + " - OK");
                    }
                    string emailD = cont.CONT_EMAIL_D1;
                    if (!string.IsNullOrEmpty(emailD))
                    {
                        string errsend = string.Empty;
                        bool isSendd = SendMail(
                            objSUBJECT.GetAppKeyStr("mailserver"),
                            objSUBJECT.GetAppKeyStr("mailsender"),
                            objSUBJECT.GetAppKeyStr("mailuser"),
                            objSUBJECT.GetAppKeyStr("mailpass"),
                            objSUBJECT.GetAppKeyInt("mailport"),
                            emailD,
                            "О недостающих документах",
                            message,
                            messagefb,
                            out errsend,
                            null
                            );
                        if (!isSendd) swLog.WriteLine("Ошибка - " + subj.ToString(false) + " " + emailD + " " + errsend); else swLog.WriteLine(subj.ToString(false) + " " + emailD + " - OK");
                    }
                }
                // The progress window is hidden and the log is flushed and closed only after the
                // whole loop has finished.
                fm.HideText();
                swLog.Close();
            }
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            // Opens a PDF for the subject currently selected in the control.
            clsPDF pdf = new clsPDF();
            pdf.OPENPDFSV(CurrentSubject);
        }

        private void midictTypeWork_Click(object sender, EventArgs e)
        {
            // Every dictionary editor follows this pattern. It takes a dictionary from the shared
            // AllDictionary instance, and the caption array and the field-name array are paired by
            // index: "Наименование" is shown for Name1.
            frmDictionary2 frmYL = new frmDictionary2(true);
            frmYL.InitData(AllDictionary.GetDictionary().dictTypeWork, -1, new string[] { "Наименование" }, new string[] { "Name1" }, false);
            frmYL.ShowDialog();
        }

        private void midictTypeEducation_Click(object sender, EventArgs e)
        {
            frmDictionary2 frmYL = new frmDictionary2(true);
            frmYL.InitData(AllDictionary.GetDictionary().dictTypeEducation, -1, new string[] { "Наименование" }, new string[] { "Name1" }, false);
            frmYL.ShowDialog();
        }

        private void midictDocName_Click(object sender, EventArgs e)
        {
            frmDictionary2 frmYL = new frmDictionary2(true);
            frmYL.InitData(AllDictionary.GetDictionary().dictDocName, -1, new string[] { "Наименование" }, new string[] { "Name1" }, false);
            frmYL.ShowDialog();
        }

        private void midictVidExclude_Click(object sender, EventArgs e)
        {
            frmDictionary2 frmYL = new frmDictionary2(true);
            // This dictionary has two columns: the description goes in Name1 and the print text
            // goes in Name2.
            frmYL.InitData(AllDictionary.GetDictionary().dictVidExcludeFull, -1, new string[] { "Описание", "Печать" }, new string[] { "Name1", "Name2" }, false);
            frmYL.ShowDialog();
        }

        private void midictDocCheck_Click(object sender, EventArgs e)
        {
            frmDictionary2 frmYL = new frmDictionary2(true);
            frmYL.InitData(AllDictionary.GetDictionary().dictDocCheck, -1, new string[] { "Наименование" }, new string[] { "Name1" }, false);
            frmYL.ShowDialog();
        }

        private void midictDocUse_Click(object sender, EventArgs e)
        {
            frmDictionary2 frmYL = new frmDictionary2(true);
            frmYL.InitData(AllDictionary.GetDictionary().dictDocUse, -1, new string[] { "Наименование" }, new string[] { "Name1" }, false);
            frmYL.ShowDialog();
        }

        private void toolStripMenuItem23_Click(object sender, EventArgs e)
        {

        }

        private void toolStripMenuItem24_Click(object sender, EventArgs e)
        {
            // The user picks a region from a filterable grid. Only an OK result runs the
            // document-check report for the chosen record's Id.
            frmSprGrid frmSprList = new frmSprGrid();
            frmSprList.ucFilter.Visible = true;
            frmSprList.InitData(new dictSubjectRFName(), -1, new string[] { "Округ", "Субъект" }, new string[] { "name1", "name2" });
            if (frmSprList.ShowDialog() == DialogResult.OK)
            {
                clsReestrOtchet.InformationCheckDoc(frmSprList.Current.Id);
            }

        }
        private void toolStripMenuItem25_Click(object sender, EventArgs e)
        {
            // The same report is called with -1 instead of a region Id taken from the picker.
            clsReestrOtchet.InformationCheckDoc(-1);
        }

        private void toolStripMenuItem26_Click(object sender, EventArgs e)
        {
            clsReestrOtchet.InformationCheckEducate();
        }

        private void toolStripMenuItem27_Click(object sender, EventArgs e)
        {
            frmDictionary2 frmYL = new frmDictionary2(true);
            frmYL.InitData(AllDictionary.GetDictionary().dictTypeNPA, -1, new string[] { "Наименование" }, new string[] { "Name1" }, false);
            frmYL.ShowDialog();
        }

        private void toolStripMenuItem28_Click(object sender, EventArgs e)
        {
            // Opens the list of normative acts (NPA), with InitData(false).
            frmListNPA frmYL = new frmListNPA();
            frmYL.InitData(false);
            frmYL.ShowDialog();
        }

        private void toolStripMenuItem29_Click(object sender, EventArgs e)
        {
            frmDictionary2 frmYL = new frmDictionary2(true);
            frmYL.InitData(AllDictionary.GetDictionary().dictStatusNPA, -1, new string[] { "Наименование" }, new string[] { "Name1" }, false);
            frmYL.ShowDialog();

        }

        private void toolStripMenuItem30_Click(object sender, EventArgs e)
        {
            // Passes subjects of type tsDel and a fixed cut-off date to ReestrPDFDel.
            ReestrPDFDel(tpSubject.tsDel, new DateTime(2016, 7, 1));
        }

        /// <summary>
        /// Works out the dues amount for one subject and stores a new dues record dated now. It
        /// returns the record and sets companyname to the paying company's name, or to an empty
        /// string.
        /// </summary>
        public static objSUBJECT_VZNOS AddNewVznos(objSUBJECT curSUBJECT, long id_osnovanie, long id_period, out string companyname)
        {
            companyname = "";
            double pr = 0;
            string comp = string.Empty;
            long id_comppp = -1;
            long id_compbase = -1;
            // The paying company is the last work record whose DOGOVOR is "pay" and whose ADRES is
            // "Y". The loop does not stop at the first match.
            objSUBJECT_WORK[] wcArray = objSUBJECT_WORK.GetWorkList(curSUBJECT.ID, DateTime.Now, 0);
            foreach (objSUBJECT_WORK swo in wcArray)
            {
                // The non-short-circuit & on two bools gives the same result as &&. Both
                // comparisons are simply always evaluated.
                if ((swo.DOGOVOR == "pay") & (swo.ADRES == "Y"))
                {
                    id_comppp = swo.ID_COMPANY;
                }
            }
            // The base company is the subject's main employer. When there is no work record marked
            // "pay", the base company also becomes the payer. With no main employer at all, both
            // ids stay at -1.
            objCOMPANY compo = objCOMPANY.GetMainWorker(curSUBJECT.ID);
            if (compo != null)
            {
                id_compbase = compo.ID;
                if (id_comppp < 0) id_comppp = id_compbase;
            }
            // The periods are loaded into a recArray only so that the period's display name can be
            // looked up by id.
            recArray rss = new recArray();
            objPERIOD[] ods = objPERIOD.GetPeriod();
            foreach (objPERIOD od in ods)
            {
                rss.Add(od.ID_PERIOD, new string[] { od.PERIOD }, od);
            }
            string id_periodname = rss.GetNameById(id_period);
            long id_periodnumber = id_period;
            // The discount depends on how many workers are counted at the base company: 3 to 5
            // gives 0.1, 6 to 10 gives 0.25, more than 10 gives 0.5, and fewer than 3 gives none.
            int registr_worker = objCOMPANY.GetCountWorker(id_compbase, curSUBJECT.ID); 
            if ((registr_worker >= 3) & (registr_worker <= 5)) pr = 0.1;
            if ((registr_worker > 5) & (registr_worker <= 10)) pr = 0.25;
            if (registr_worker > 10) pr = 0.5;
            objOSNOVANIE osno = objOSNOVANIE.GetList(id_osnovanie);
            string osn = osno.OSNOVANIE;
            long vznososnid = osno.ID;
            string osnsum = osno.SUM.ToString();
            double summa = 0;
            // Only the SUM_SKIDKA part of the sum is discounted. The rest is added at full price.
            // Example: SUM 10000, SUM_SKIDKA 6000 and 7 workers give 6000*0.75 + 4000 = 8500.
            if (osno.USE_DISCOUNT)
            {
                double sk = osno.SUM - osno.SUM_SKIDKA;
                summa = Math.Round(osno.SUM_SKIDKA * (1 - pr) + sk, 2);
            }
            else
            {
                summa = Math.Round(osno.SUM, 2);
            }
            // The invoice number is derived from the period id and the basis id.
            string schet = objSUBJECT_VZNOS.GetNumSchet(id_periodnumber, vznososnid);
            DateTime dt = DateTime.Now;
            string numnewsvid = string.Empty;
            objCOMPANY oco = objCOMPANY.GetCOMPANYByID(id_comppp);
            if (oco != null) comp = oco.NAME; else comp = string.Empty;
            companyname = comp;
            objSUBJECT_SMS sms = objSUBJECT_SMS.GetSMS(curSUBJECT.ID);
            // While the subject's LGOT_DATE is still in the future, the computed sum is replaced
            // by the fixed LgotSum. Once that date has passed, it is reset to DateTime.MinValue. A
            // date that is already MinValue also counts as passed, so the update runs again each
            // time.
            if (sms.LGOT_DATE < DateTime.Now)
            {
                sms.Update(sms.SMS, sms.INSTAGRAM, DateTime.MinValue, sms.UD_DESC);
            }
            else
            {
                summa = objSUBJECT_VZNOS.LgotSum;
            }
            // The record stores both company ids: the payer in id_comppp and the main employer in
            // id_compbase.
            objSUBJECT_VZNOS nowvz = objSUBJECT_VZNOS.Add(curSUBJECT.ID, id_period, osn, id_periodname, schet, dt, summa, id_osnovanie, id_comppp, id_compbase, DateTime.MinValue, true, 0);
            return nowvz;
        }

        /// <summary>
        /// Does the same as the overload above, except that the record is dated vznos_date instead
        /// of now. Any change to the payer, discount or LgotSum rules has to be made in both
        /// methods.
        /// </summary>
        public static objSUBJECT_VZNOS AddNewVznos(objSUBJECT curSUBJECT, long id_osnovanie, long id_period, DateTime vznos_date, out string companyname)
        {
            companyname = "";
            int registr_worker = 0;
            double pr = 0;
            string comp = string.Empty;
            long id_comppp = -1;
            long id_compbase = -1;
            objSUBJECT_WORK[] wcArray = objSUBJECT_WORK.GetWorkList(curSUBJECT.ID, DateTime.Now, 0);
            foreach (objSUBJECT_WORK swo in wcArray)
            {
                if ((swo.DOGOVOR == "pay") & (swo.ADRES == "Y"))
                {
                    id_comppp = swo.ID_COMPANY;
                }
            }
            objCOMPANY compo = objCOMPANY.GetMainWorker(curSUBJECT.ID);
            if (compo != null)
            {
                id_compbase = compo.ID;
                if (id_comppp < 0) id_comppp = id_compbase;
            }
            recArray rss = new recArray();
            objPERIOD[] ods = objPERIOD.GetPeriod();
            foreach (objPERIOD od in ods)
            {
                rss.Add(od.ID_PERIOD, new string[] { od.PERIOD }, od);
            }
            string id_periodname = rss.GetNameById(id_period);
            long id_periodnumber = id_period;
            registr_worker = objCOMPANY.GetCountWorker(id_compbase, curSUBJECT.ID);
            if ((registr_worker >= 3) & (registr_worker <= 5)) pr = 0.1;
            if ((registr_worker > 5) & (registr_worker <= 10)) pr = 0.25;
            if (registr_worker > 10) pr = 0.5;
            objOSNOVANIE osno = objOSNOVANIE.GetList(id_osnovanie);
            string osn = osno.OSNOVANIE;
            long vznososnid = osno.ID;
            string osnsum = osno.SUM.ToString();
            double summa = 0;
            if (osno.USE_DISCOUNT)
            {
                double sk = osno.SUM - osno.SUM_SKIDKA;
                summa = Math.Round(osno.SUM_SKIDKA * (1 - pr) + sk, 2);
            }
            else
            {
                summa = Math.Round(osno.SUM, 2);
            }
            string schet = objSUBJECT_VZNOS.GetNumSchet(id_periodnumber, vznososnid);
            // This date comes from the caller. In the invoice flow it is the start date chosen in
            // the period dialog.
            DateTime dt = vznos_date;
            string numnewsvid = string.Empty;
            objCOMPANY oco = objCOMPANY.GetCOMPANYByID(id_comppp);
            if (oco != null) comp = oco.NAME; else comp = string.Empty;
            companyname = comp;
            objSUBJECT_SMS sms = objSUBJECT_SMS.GetSMS(curSUBJECT.ID);
            if (sms.LGOT_DATE < DateTime.Now)
            {
                sms.Update(sms.SMS, sms.INSTAGRAM, DateTime.MinValue, sms.UD_DESC);
            }
            else
            {
                summa = objSUBJECT_VZNOS.LgotSum;
            }
            objSUBJECT_VZNOS nowvz = objSUBJECT_VZNOS.Add(curSUBJECT.ID, id_period, osn, id_periodname, schet, dt, summa, id_osnovanie, id_comppp, id_compbase, DateTime.MinValue, true, 0);
            return nowvz;
        }

        /// <summary>
        /// Creates nothing. It returns the subject's existing dues record for the given basis and
        /// period, or null when there is none. If several records match, the last one in the list
        /// wins.
        /// </summary>
        public static objSUBJECT_VZNOS AddNewOrExistVznos(objSUBJECT curSUBJECT, long id_osnovanie, long id_period, out string companyname, out objCOMPANY compvz)
        {
            companyname = "";
            objSUBJECT_VZNOS newvz = null;
            long id_cmaincomp = -1;
            objSUBJECT_VZNOS[] vzs = objSUBJECT_VZNOS.GetVznos(curSUBJECT.ID);
            foreach (objSUBJECT_VZNOS vz in vzs)
            {
                // Both the basis and the period have to match. The payer company comes from the
                // record itself, not from the current work records.
                if (vz.ID_OSNOVANIE == id_osnovanie & vz.ID_PERIOD == id_period)
                {
                    newvz = vz;
                    id_cmaincomp = vz.ID_COMPANY;
                }
            }
            // When nothing matched, the lookup is made with -1. companyname is set only when a
            // company is returned, so a non-empty name implies that compvz is not null.
            objCOMPANY oco = objCOMPANY.GetCOMPANYByID(id_cmaincomp);
            if (oco != null) companyname = oco.NAME;
            compvz = oco;
            return newvz;
        }

        private void toolStripMenuItem31_Click(object sender, EventArgs e)
        {
            // Issues new invoices. It creates a fresh dues record for each selected subject,
            // renders the invoice PDF and mails it as an attachment.
            frmSelectVznosPeriod frm = new frmSelectVznosPeriod();
            frm.InitData();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                frmSelectVznosSubject frmVznos = new frmSelectVznosSubject(frm.VZ_ID_OSNOVANIE, frm.VZ_ID_PERIOD, true);
                if (frmVznos.ShowDialog() == DialogResult.OK)
                {
                    StreamWriter swLog = null;
                    string file_name = Application.StartupPath+"\\TMP\\MailСчет" +
                        DateTime.Now.ToString("dd_MM_yyyy_HH_mm_ss") + ".log";
                    swLog = new StreamWriter(file_name, false, Encoding.GetEncoding(1251));
                    List<objSUBJECT> subjs = frmVznos.GetNewSubjects();
                    frmWait fm = new frmWait();
                    fm.ShowText("Обработка данных", subjs.Count, 0);
                    int i = 0;
                    foreach (objSUBJECT subj in subjs)
                    {
                        bool useSubject = true;
                        // Branch 1 is skipped when VZ_NOT_CHECHEN is set, and branch 2 is skipped
                        // when VZ_NOT_PITER is set. Skipped subjects do not advance the progress
                        // counter, so the count can finish below the total.
                        if (subj.ID_FILIAL == 1 & frm.VZ_NOT_CHECHEN) useSubject = false;
                        if (subj.ID_FILIAL == 2 & frm.VZ_NOT_PITER) useSubject = false;
                        if (useSubject)
                        {
                            string comp = string.Empty;
                            // The record is dated with the start date chosen in the dialog. This
                            // happens before the PDF is made, because the PDF reads its number and
                            // sum from the record.
                            objSUBJECT_VZNOS newvz = AddNewVznos(subj, frm.VZ_ID_OSNOVANIE, frm.VZ_ID_PERIOD, frm.VZ_STARTDATE, out comp);
                            clsPDF pdf = new clsPDF();
                            string sch = string.Empty;
                            // The PDF is written under TMP. Its path is attached to the mail, and
                            // sch returns the invoice number used in the subject line and the
                            // body.
                            string pathfilepdf = pdf.OPENPDFSchet(newvz, subj, "TMP", "", comp, out sch);
                            string message = string.Empty;
                            string messagefb = string.Empty;
                            // The middle of the body is stored parameter 2, which the user can
                            // edit through toolStripMenuItem47.
                            message = "Уважаемый кадастровый инженер." + Environment.NewLine + "Направляем Вам на оплату счет " + sch + Environment.NewLine + Environment.NewLine + objParam.GetParam(2).TXT + Environment.NewLine + Environment.NewLine +
                          "С уважением, " + Environment.NewLine +
                          "СРО         mailto:info@sro-office.example";
                            messagefb = message.Replace(Environment.NewLine, "<br/>");
                            ++i;
                            fm.ShowText("Обработка данных", subjs.Count, i);
                            objSUBJECT_CONT cont = objSUBJECT_CONT.GetContBySub(subj.ID);
                            string emailO = cont.CONT_EMAIL_O;
                            if (!string.IsNullOrEmpty(emailO))
                            {
                                string errsend = string.Empty;
                                bool isSendo = SendMail(
                                    objSUBJECT.GetAppKeyStr("mailserver"),
                                    objSUBJECT.GetAppKeyStr("mailsender"),
                                    objSUBJECT.GetAppKeyStr("mailuser"),
                                    objSUBJECT.GetAppKeyStr("mailpass"),
                                    objSUBJECT.GetAppKeyInt("mailport"),
                                    emailO,
                                    "Оплата счета " + sch,
                                    message,
                                    messagefb,
                                    out errsend,
                                    new string[] { pathfilepdf }
                                    );
                                // Each address is logged separately, as in the missing-documents
                                // mailing.
                                if (!isSendo) swLog.WriteLine("Ошибка - " + subj.ToString(false) + " " + emailO + " " + errsend); else swLog.WriteLine(subj.ToString(false) + " " + emailO + " - OK");
                            }
                            string emailD = cont.CONT_EMAIL_D1;
                            if (!string.IsNullOrEmpty(emailD))
                            {
                                string errsend = string.Empty;
                                bool isSendd = SendMail(
                                    objSUBJECT.GetAppKeyStr("mailserver"),
                                    objSUBJECT.GetAppKeyStr("mailsender"),
                                    objSUBJECT.GetAppKeyStr("mailuser"),
                                    objSUBJECT.GetAppKeyStr("mailpass"),
                                    objSUBJECT.GetAppKeyInt("mailport"),
                                    emailD,
                                    "Оплата счета " + sch,
                                    message,
                                    messagefb,
                                    out errsend,
                                    new string[] { pathfilepdf }
                                    );
                                if (!isSendd) swLog.WriteLine("Ошибка - " + subj.ToString(false) + " " + emailD + " " + errsend); else swLog.WriteLine(subj.ToString(false) + " " + emailD + " - OK");
                            }

                        }
                    }
                    fm.HideText();
                    swLog.Close();
                }
            }

        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            clsPDF pdf = new clsPDF();
            pdf.OPENPDFVP(CurrentSubject, false);
        }

        private void tsCurrentHistory_Click(object sender, EventArgs e)
        {
            frmEditLK frm = new frmEditLK(CurrentSubject);
            frm.ShowDialog();
            if (!frm.exit) InitDataFilter(ucTextFilter.ucTextValue, CurrentSubject.ID, false);
        }

        private void toolStripButton2_Click_1(object sender, EventArgs e)
        {
            frmListHistory frm = new frmListHistory();
            frm.InitData(CurrentSubject);
            frm.ShowDialog();
        }

        private void toolStripMenuItem37_Click(object sender, EventArgs e)
        {
            clsReestrOtchet.InformationCheckHomePay();
        }

        private void toolStripMenuItem38_Click(object sender, EventArgs e)
        {
            frmEditUpdate frm = new frmEditUpdate();
            frm.InitData(1);
            frm.ShowDialog();
        }

        private void toolStripMenuItem39_Click(object sender, EventArgs e)
        {
            frmListDocUpdate frm = new frmListDocUpdate();
            frm.InitData(CurrentSubject);
            frm.ShowDialog();
        }

        private void toolStripMenuItem40_Click(object sender, EventArgs e)
        {
            // Resends invoices that already exist. It looks up the stored record instead of
            // creating one, so repeating this action adds no dues records.
            frmSelectVznosPeriod frm = new frmSelectVznosPeriod(true,true,true,true);
            frm.InitData();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                frmSelectVznosSubject frmVznos = new frmSelectVznosSubject(frm.VZ_ID_OSNOVANIE, frm.VZ_ID_PERIOD, false);
                if (frmVznos.ShowDialog() == DialogResult.OK)
                {
                    StreamWriter swLog = null;
                    string file_name = Application.StartupPath+"\\TMP\\MailСчет" +
                        DateTime.Now.ToString("dd_MM_yyyy_HH_mm_ss") + ".log";
                    swLog = new StreamWriter(file_name, false, Encoding.GetEncoding(1251));
                    List<objSUBJECT> subjs = frmVznos.GetNewSubjects();
                    frmWait fm = new frmWait();
                    fm.ShowText("Обработка данных", subjs.Count, 0);
                    int i = 0;
                    foreach (objSUBJECT subj in subjs)
                    {
                        string comp = string.Empty;
                        objCOMPANY comppp=null;
                        // Subjects with no record for the chosen basis and period are skipped
                        // without a log line and without advancing the progress counter.
                        objSUBJECT_VZNOS newvz = AddNewOrExistVznos(subj, frm.VZ_ID_OSNOVANIE, frm.VZ_ID_PERIOD, out comp, out comppp);
                        if (newvz != null)
                        {
                            clsPDF pdf = new clsPDF();
                            string sch = string.Empty;
                            // The PDF is built from the stored record, so its number, date and sum
                            // are the ones saved when the record was created.
                            string pathfilepdf = pdf.OPENPDFSchet(newvz, subj, "TMP", "", comp, out sch);
                            string message = string.Empty;
                            string messagefb = string.Empty;
                            message = "Уважаемый кадастровый инженер." + Environment.NewLine + "Направляем Вам на оплату счет " + sch + Environment.NewLine + Environment.NewLine + objParam.GetParam(2).TXT + Environment.NewLine + Environment.NewLine +
                          "С уважением, " + Environment.NewLine +
                          "СРО         mailto:info@sro-office.example";
                            messagefb = message.Replace(Environment.NewLine, "<br/>");
                            ++i;
                            fm.ShowText("Обработка данных", subjs.Count, i);
                            objSUBJECT_CONT cont = objSUBJECT_CONT.GetContBySub(subj.ID);
                            string emailO = cont.CONT_EMAIL_O;
                            if (!string.IsNullOrEmpty(emailO))
                            {
                                string errsend = string.Empty;
                                bool isSendo = SendMail(
                                    objSUBJECT.GetAppKeyStr("mailserver"),
                                    objSUBJECT.GetAppKeyStr("mailsender"),
                                    objSUBJECT.GetAppKeyStr("mailuser"),
                                    objSUBJECT.GetAppKeyStr("mailpass"),
                                    objSUBJECT.GetAppKeyInt("mailport"),
                                    emailO,
                                    "Оплата счета " + sch,
                                    message,
                                    messagefb,
                                    out errsend,
                                    new string[] { pathfilepdf }
                                    );
                                if (!isSendo) swLog.WriteLine("Ошибка - " + subj.ToString(false) + " " + emailO + " " + errsend); else swLog.WriteLine(subj.ToString(false) + " " + emailO + " - OK");
                            }
                            string emailD = cont.CONT_EMAIL_D1;
                            if (!string.IsNullOrEmpty(emailD))
                            {
                                string errsend = string.Empty;
                                bool isSendd = SendMail(
                                    objSUBJECT.GetAppKeyStr("mailserver"),
                                    objSUBJECT.GetAppKeyStr("mailsender"),
                                    objSUBJECT.GetAppKeyStr("mailuser"),
                                    objSUBJECT.GetAppKeyStr("mailpass"),
                                    objSUBJECT.GetAppKeyInt("mailport"),
                                    emailD,
                                    "Оплата счета " + sch,
                                    message,
                                    messagefb,
                                    out errsend,
                                    new string[] { pathfilepdf }
                                    );
                                if (!isSendd) swLog.WriteLine("Ошибка - " + subj.ToString(false) + " " + emailD + " " + errsend); else swLog.WriteLine(subj.ToString(false) + " " + emailD + " - OK");
                            }
                        }
                    }
                    fm.HideText();
                    swLog.Close();
                }
            }
        }

        private void toolStripMenuItem41_Click(object sender, EventArgs e)
        {
            frmListSpravUpdate frm = new frmListSpravUpdate();
            frm.InitData(CurrentSubject);
            frm.ShowDialog();
        }

        private void toolStripMenuItem42_Click(object sender, EventArgs e)
        {
            frmListEducateUpdate frm = new frmListEducateUpdate();
            frm.InitData(CurrentSubject);
            frm.ShowDialog();
        }

        private void toolStripMenuItem43_Click(object sender, EventArgs e)
        {

        }

        private void toolStripMenuItem44_Click(object sender, EventArgs e)
        {
            // Runs the selected update steps one after another, in a fixed order: personal
            // accounts, then documents, education and certificates. Each checkbox is independent
            // of the others.
            frmSelectUpdate frm = new frmSelectUpdate();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                if (frm.cbLK.Checked)
                {
                    frmWait fw = new frmWait();
                    // Only the personal-account step walks the subjects one by one, so it is the
                    // only step with a real progress count. The other steps show 0 of 0 while a
                    // single bulk call runs.
                    objSUBJECT[] subjs = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);
                    fw.ShowText("Обработка данных", subjs.Length, 0);
                    int i = 0;
                    foreach (objSUBJECT so in subjs)
                    {
                        ++i;
                        fw.ShowText("Обработка данных", subjs.Length, i);
                        frmEditLK.SetUpdateLK(so);
                    }
                    fw.HideText();
                }
                if (frm.cbLKDoc.Checked)
                {
                    frmWait fw = new frmWait();
                    fw.ShowText("Обработка данных. Документы", 0, 0);
                    objSUBJECT.UpdateLKDoc();
                    fw.HideText();
                }
                if (frm.cbLKEdu.Checked)
                {
                    frmWait fw = new frmWait();
                    fw.ShowText("Обработка данных. Образование", 0, 0);
                    objSUBJECT.UpdateLKEdu();
                    fw.HideText();
                }
                if (frm.cbLKSprav.Checked)
                {
                    frmWait fw = new frmWait();
                    fw.ShowText("Обработка данных. Справки", 0, 0);
                    objSUBJECT.UpdateLKSprav();
                    fw.HideText();
                }
            }
        }

        private void toolStripMenuItem45_Click(object sender, EventArgs e)
        {
            // Runs the passport-data change report for the start and stop dates chosen in the
            // dialog.
            frmSelectDatePeriod frm = new frmSelectDatePeriod(true);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                clsReestrOtchet.PassportDataChange(frm.DateStart, frm.DateStop);
            }
        }

        private void toolStripMenuItem46_Click(object sender, EventArgs e)
        {
            // Edits stored text parameter 1 in a memo box. The value is saved only when the dialog
            // returns OK.
            frmEditMemo frm = new frmEditMemo();
            frm.InitData(objParam.GetParam(1).TXT);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                objParam.GetParam(1).Update(frm.MEMO);
            }

        }

        private void toolStripMenuItem47_Click(object sender, EventArgs e)
        {
            // Edits stored text parameter 2, which the invoice e-mails insert between the greeting
            // and the signature.
            frmEditMemo frm = new frmEditMemo();
            frm.InitData(objParam.GetParam(2).TXT);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                objParam.GetParam(2).Update(frm.MEMO);
            }
        }

        private void CreateURVznos(object sender, EventArgs e)
        {
            // Builds invoice PDFs and an Excel list for existing dues records under the VznosUR
            // folder. No mail is sent in this flow.
            frmSelectVznosPeriod frm = new frmSelectVznosPeriod(false, true, false, true);
            frm.InitData();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                frmSelectVznosSubject frmVznos = new frmSelectVznosSubject(frm.VZ_ID_OSNOVANIE, frm.VZ_ID_PERIOD);
                if (frmVznos.ShowDialog() == DialogResult.OK)
                {
                    StreamWriter swLog = null;
                    // The folder is created first, because the log and the workbook are both
                    // opened inside it.
                    if (!Directory.Exists(Application.StartupPath + "\\VznosUR")) Directory.CreateDirectory(Application.StartupPath + "\\VznosUR");
                    string file_name = Application.StartupPath + "\\VznosUR\\MailСчет.log";
                    swLog = new StreamWriter(file_name, false, Encoding.GetEncoding(1251));
                    List<objSUBJECT> subjs = frmVznos.GetNewSubjects();
                    frmWait fm = new frmWait();
                    fm.ShowText("Обработка данных", subjs.Count, 0);
                    int i = 0;
                    //Создание файла Excel со списком
                    string file_nameex = Application.StartupPath+"\\VznosUR\\Список_на_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".xls";
                    MSExcel excel = new MSExcel(file_nameex, true, false);
                    int strinx = 1;
                    int strinn = 1;
                    // The first argument steps through the nine headings while the second argument
                    // stays at 1. Each data line below repeats the same nine offsets.
                    excel.SetValue(strinx, strinn, "Организация");
                    excel.SetValue(strinx+1, strinn, "Адрес организации");
                    excel.SetValue(strinx+2, strinn, "Адрес КИ");
                    excel.SetValue(strinx+3, strinn, "ФИО КИ");
                    excel.SetValue(strinx+4, strinn, "Номер в реестре");
                    excel.SetValue(strinx + 5, strinn, "Номер счета");
                    excel.SetValue(strinx + 6, strinn, "Дата счета");
                    excel.SetValue(strinx + 7, strinn, "Сумма счета");
                    excel.SetValue(strinx+8, strinn, "Дата оплаты");
                    // Only existing records are used. A subject with no record for the basis and
                    // period gets no entry.
                    foreach (objSUBJECT subj in subjs)
                    {
                        string comp = string.Empty;
                        objCOMPANY comppp = null;
                        objSUBJECT_VZNOS newvz = AddNewOrExistVznos(subj, frm.VZ_ID_OSNOVANIE, frm.VZ_ID_PERIOD, out comp, out comppp);
                        if (newvz != null)
                        {
                            ++i;
                            // A subject is listed only when its payer company has a name. By the
                            // rule in AddNewOrExistVznos this also means comppp is not null, so
                            // reading comppp.NAME and comppp.ADRES depends on this check.
                            if (comp != string.Empty)
                            {
                                // The second argument moves on by one for each included subject,
                                // so entries stay contiguous after the heading even when subjects
                                // are skipped.
                                strinn++;
                                objSUBJECT_CONT cont = objSUBJECT_CONT.GetContBySub(subj.ID);
                                excel.SetValue(strinx, strinn, comppp.NAME);
                                excel.SetValue(strinx + 1, strinn, comppp.ADRES);
                                excel.SetValue(strinx + 2, strinn, cont.CONT_ADRKORP);
                                excel.SetValue(strinx + 3, strinn, subj.ToString(false));
                                excel.SetValue(strinx + 4, strinn, subj.Num_reestr);
                                excel.SetValue(strinx + 5, strinn, newvz.NUM_PP);
                                // Dates go through NullConvertor.DTtoSTR, and the sum is written
                                // with two decimals.
                                excel.SetValue(strinx + 6, strinn, NullConvertor.DTtoSTR(newvz.DATE_PP));
                                excel.SetValue(strinx + 7, strinn, newvz.SUM_PP.ToString("0.00"));
                                excel.SetValue(strinx + 8, strinn, NullConvertor.DTtoSTR(newvz.DATE_PAY));
                                clsPDF pdf = new clsPDF();
                                string sch = string.Empty;
                                // The invoice PDF is written into VznosUR next to the list,
                                // through the OPENPDFSchetUR variant.
                                string pathfilepdf = pdf.OPENPDFSchetUR(newvz, subj, "VznosUR", "", comp, out sch);
                                fm.ShowText("Обработка данных", subjs.Count, i);


                            }
                            

                        }
                    }
                    // The workbook is saved first and then made visible, so the user sees the
                    // saved file.
                    excel.Save(file_nameex);
                    excel.Visible = true;
                    fm.HideText();
                    swLog.Close();
                }
            }

        }
        // Конец. Логика меню
    }
}
