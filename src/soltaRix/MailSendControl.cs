/*
 * Sends e-mail to SRO members and SMS through clsBase. Send picks the sender mailbox, the
 * recipient address and the server settings, then calls SendMailBase. The plan and proverka
 * wrappers and both bulk mailings go through it, each with its own mailbox setting key. The bulk
 * mailings build a plain-text body, make the HTML body by turning line breaks into <br/>, count
 * the sends that report success and show that count in a message box. SMSControl sends through
 * SendSMS with credentials from settings.
 */
using System;
using System.Collections.Generic;

namespace soltaRix
{
    /// <summary>
    /// Рассылки членам СРО. Почтовый сервер, порт и ящики - настройки mailserver, mailport,
    /// mailplan, mailproverka, mailvznos и пароли к ним (…pass).
    /// </summary>
    public static class MailSendControl
    {
        /// <summary>
        /// Returns false without sending when the member has no usable address. Otherwise it
        /// returns whatever SendMailBase reports.
        /// </summary>
        static bool Send(string box, objSUBJECT subj, string caption, string plain, string html, string[] files, bool notification)
        {
            // box is a setting key, and the same key with "pass" appended names that mailbox's
            // password. The mailbox address is both the sender and the login.
            string from = clsBase.GetSetupValue(box, "info@sro.example");
            string to = objSUBJECT_CONT.GetContBySub(subj.ID).GetEmail(SubjectEnums.EmailSRO);
            // The SRO address comes first. The personal address is used only when the SRO address
            // is empty.
            if (to == string.Empty) to = objSUBJECT_CONT.GetContBySub(subj.ID).GetEmail(SubjectEnums.EmailPERSONAL);
            if (to == string.Empty) return false;
            string error;
            // The error text from SendMailBase is dropped, so callers see only true or false. If
            // mailport is not numeric, Convert.ToInt32 throws before anything is sent.
            return clsBase.SendMailBase(clsBase.GetSetupValue("mailserver", "127.0.0.1"), from, from,
                clsBase.GetSetupValue(box + "pass", string.Empty), Convert.ToInt32(clsBase.GetSetupValue("mailport", "25")),
                to, caption, plain, html, notification, out error, files);
        }

        /// <summary>Письмо члену СРО от ящика плановых проверок</summary>
        public static bool SendMailFromPlan(objSUBJECT subj, string caption, string plain, string html, string[] files, bool notification)
        {
            return Send("mailplan", subj, caption, plain, html, files, notification);
        }

        /// <summary>Письмо члену СРО от ящика внеплановых проверок</summary>
        public static bool SendMailFromProverka(objSUBJECT subj, string caption, string plain, string html, string[] files, bool notification)
        {
            return Send("mailproverka", subj, caption, plain, html, files, notification);
        }

        /// <summary>
        /// Напоминание членам СРО о плановых проверках, назначенных на день date
        /// </summary>
        public static void SendMailCheck(DateTime date)
        {
            int count = 0;
            foreach (objSUBJECT_CHECK ch in objSUBJECT_CHECK.GetDoc(date))
            {
                // Only checks with TYPE_CHECK 1 and a loaded subject get a reminder. Any other
                // check is skipped and not counted.
                if (ch.TYPE_CHECK != 1 || ch.Subject == null) continue;
                string body = "Добрый день!" + Environment.NewLine + "Напоминаем, что на " + NullConvertor.DTtoSTR(ch.DATE_IN) +
                    " назначена плановая проверка Вашей деятельности." + Environment.NewLine;
                // count grows only when the send reports success. Members with no address are left
                // out of the total.
                if (SendMailFromPlan(ch.Subject, "Плановая проверка", body, body.Replace(Environment.NewLine, "<br/>"), null, false)) count++;
            }
            System.Windows.Forms.MessageBox.Show("Отправлено писем: " + count, "Рассылка");
        }

        /// <summary>
        /// Уведомление о переплате взносов всем действующим членам СРО, у которых на дату date
        /// оплачено больше начисленного
        /// </summary>
        public static void SendMailAny(DateTime date)
        {
            int count = 0;
            // date is used only in the letter's text. The payments are not filtered by it.
            foreach (objSUBJECT subj in objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true))
            {
                List<string> lines = new List<string>();
                foreach (objSUBJECT_VZNOS vz in objSUBJECT_VZNOS.GetVznos(subj.ID))
                    if (vz.REAL_PP > vz.SUM_PP)
                        lines.Add(vz.OSNOVANIE + " " + vz.YEAR + ": переплата " + (vz.REAL_PP - vz.SUM_PP).ToString("0.00") + " руб.");
                // Members without any overpaid record get no letter.
                if (lines.Count == 0) continue;
                string body = "Добрый день!" + Environment.NewLine + "По состоянию на " + NullConvertor.DTtoSTR(date) +
                    " по Вашим взносам имеется переплата:" + Environment.NewLine + string.Join(Environment.NewLine, lines.ToArray()) + Environment.NewLine;
                if (Send("mailvznos", subj, "Переплата взносов", body, body.Replace(Environment.NewLine, "<br/>"), null, false)) count++;
            }
            System.Windows.Forms.MessageBox.Show("Отправлено писем: " + count, "Рассылка");
        }
    }

    /// <summary>
    /// СМС членам СРО через шлюз clsBase.SendSMS; учетная запись - настройки smsuser, smspass, smssender
    /// </summary>
    public static class SMSControl
    {
        public static void Send(string number, string text)
        {
            // The fifth argument is the current tick count as a string. The sender name defaults
            // to "SRO".
            clsBase.SendSMS(number, text, clsBase.GetSetupValue("smsuser", string.Empty), clsBase.GetSetupValue("smspass", string.Empty),
                DateTime.Now.Ticks.ToString(), clsBase.GetSetupValue("smssender", "SRO"));
        }
    }
}
