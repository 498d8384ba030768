/*
 * Holds the menu and toolbar handlers of the main user control, plus its Dispose override. Most
 * handlers open a list or report form, or call a static report routine. The invoice handlers share
 * one path: pick a fee period, pick subjects, then call AddNewOrExistVznos for each subject to
 * create or update its fee invoice. The results are then batched into printable PDFs, stored as
 * signed subject documents, or mailed as attachments. The mail body includes parameter 3's text,
 * which toolStripMenuItem40_Click_1 lets the user edit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using alvaVel;
using xmlControl;
using System.IO;

namespace soltaRix
{
    public partial class ucMain : UserControl
    {
        #region - обработчики событий контекстного меню каждой вкладки  -

        private void toolStripMenuItem3_Click_1(object sender, EventArgs e)
        {
            // Both dialogs must return OK before any invoice is touched. The period form's
            // VZ_ID_OSNOVANIE and VZ_ID_PERIOD feed both the subject picker and every
            // AddNewOrExistVznos call.
            frmSelectVznosPeriod frmSelectPeriod = new frmSelectVznosPeriod(false, true, false, true);
            frmSelectPeriod.InitData();
            if (frmSelectPeriod.ShowDialog() == DialogResult.OK)
            {
                frmSelectVznosSubject frmSelSubj = new frmSelectVznosSubject(frmSelectPeriod.VZ_ID_OSNOVANIE, frmSelectPeriod.VZ_ID_PERIOD, frmSelectPeriod.VZ_PAPER, frmSelectPeriod.VZ_DIGITAL);
                if (frmSelSubj.ShowDialog() == DialogResult.OK)
                {
                    // формирование списка счетов для печати
                    StreamWriter LOGFILE = null;
                    string strLOG = Application.StartupPath + "\\TMP\\MailСчет.log";
                    // The log is written in code page 1251 and overwritten on each run, since
                    // append is false.
                    LOGFILE = new StreamWriter(strLOG, false, Encoding.GetEncoding(1251));
                    List<objSUBJECT> lSel = frmSelSubj.GetNewSubjects();
                    alvaVel.frmWait frmWait = new alvaVel.frmWait();
                    frmWait.ShowText("Обработка данных", lSel.Count, 0);
                    int i = 0;
                    List<objPdfSchetItem> lSchet = new List<objPdfSchetItem>();
                    foreach (objSUBJECT sub in lSel)
                    {
                        // The counter is shown before it is incremented, so the bar runs from 0 to
                        // Count-1 over this first pass.
                        frmWait.ShowText("Формирование счетов для печати", lSel.Count, i);
                        i++;
                        // формирование счета на оплату и сохранение в БД 
                        string strPeriod = string.Empty;
                        objCOMPANY cmp = null;
                        // добавление или обновление счета по взносам
                        objSUBJECT_VZNOS subv = AddNewOrExistVznos(sub, frmSelectPeriod.VZ_ID_OSNOVANIE, frmSelectPeriod.VZ_ID_PERIOD, out strPeriod, out cmp);
                        if (subv != null)
                        {
                            lSchet.Add(new objPdfSchetItem(subv, sub, strPeriod, cmp));
                        }
                    }
                    // The first item is used as the comparer. The count check is needed because
                    // lSchet[0] would throw on an empty list.
                    if (lSchet.Count > 0) lSchet.Sort(lSchet[0]);
                    i = 0;
                    // numNachPeriod becomes the file-name suffix ("_1", "_2", …), and numInFile
                    // counts invoices in the current PDF.
                    int numNachPeriod = 1;
                    int numInFile = 0;
                    clsPDF PDF = new clsPDF();
                    string strtmpfile = PDF.InitPdf("Счета для печати " + DateTime.Now.ToString("dd_MM_yyyy"), "_" + numNachPeriod.ToString());
                    foreach (objPdfSchetItem item in lSchet)
                    {
                        frmWait.ShowText("Формирование счетов для печати", lSchet.Count, i);
                        i++;
                        numInFile++;
                        // Формируем счет
                        PDF.OPENPDFMultiSchet(i, item.vznos, item.subject, item.compname, item.comp, true);
                        // Each PDF holds at most 50 invoices. For example, with 120 invoices the
                        // 50th and 100th close files "_1" and "_2", and the remaining 20 go into
                        // "_3", which is closed after the loop.
                        if (numInFile == 50)
                        {
                            PDF.ClosePdf();
                            numNachPeriod++;
                            PDF = new clsPDF();
                            // strtmpfile is overwritten each time, so only the path of the last
                            // file started is kept for opening.
                            strtmpfile = PDF.InitPdf("Счета для печати " + DateTime.Now.ToString("dd_MM_yyyy"), "_" + numNachPeriod.ToString());
                            numInFile = 0;
                        }
                    }
                    PDF.ClosePdf();
                    // Показать сформированные счета для печати
                    System.Diagnostics.Process.Start(strtmpfile);
                    frmWait.HideText();
                    LOGFILE.Close();
                }
            }
        }
        private void toolStripMenuItem11_Click_1(object sender, EventArgs e)
        {
            // The report runs entirely inside clsReestrOtchet; this handler passes nothing to it.
            clsReestrOtchet.InformationDataLgot();
        }
        private void toolStripMenuItem58_Click_2(object sender, EventArgs e)
        {
            clsReestrOtchet.InformationCheckPay();
        }
        private void toolStripMenuItem69_Click_1(object sender, EventArgs e)
        {
            frmListSubjectReg frmList = new frmListSubjectReg();
            // The same InitData(-1, false, true) argument pattern is used for the tag list in
            // toolStripMenuItem107_Click.
            frmList.InitData(-1, false, true);
            frmList.ShowDialog();
        }
        private void toolStripMenuItem74_Click_1(object sender, EventArgs e)
        {
            clsReestrOtchet.GoogleInformationData();
        }

        private void toolStripMenuItem105_Click(object sender, EventArgs e)
        {
            frmListReestrDoc frmList = new frmListReestrDoc();
            frmList.InitData(false);
            frmList.ShowDialog();
        }

        private void toolStripMenuItem106_Click(object sender, EventArgs e)
        {
            clsReestrOtchet.SendMonitoringData();
        }

        private void toolStripMenuItem107_Click(object sender, EventArgs e)
        {
            frmListTag frmList = new frmListTag();
            frmList.InitData(-1, false, true);
            frmList.ShowDialog();
        }
        #endregion
        #region - перемещение мышью элементов панели -
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        #endregion
        #region - методы,обрабатывающие события контекстных меню -

        private void toolStripMenuItem108_Click(object sender, EventArgs e)
        {
            frmListSro frmList = new frmListSro();
            frmList.InitData(-1, false);
            frmList.ShowDialog();
        }

        private void toolStripMenuItem109_Click(object sender, EventArgs e)
        {
            frmListSroUser frmList = new frmListSroUser();
            frmList.InitData(-1, false);
            frmList.ShowDialog();
        }

        private void toolStripMenuItem110_Click(object sender, EventArgs e)
        {
            // CreateDirectory does nothing if the Web folder already exists, so the export can run
            // repeatedly into the same folder.
            Directory.CreateDirectory(Application.StartupPath + "\\Web");
            objSUBJECT.SaveXmlForWeb(
                Application.StartupPath + "\\Web");
        }

        private void toolStripMenuItem111_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // The file chosen by the user is passed to LoadXmlForWeb as is; if the dialog is
                // cancelled, nothing is loaded.
                webSUBJECT.LoadXmlForWeb(ofd.FileName);
            }
        }

        private void toolStripButton1_Click_1(object sender, EventArgs e)
        {
            frmEditAttribut3 frmEditA = new frmEditAttribut3();
            // The phone field starts from the current subject's stored SMS number, and the message
            // field from a fixed default text. Both can be edited before sending.
            frmEditA.InitData(euDataType.dtTelefon, CurrentSubject.SMS.SMS, "Телефон", euDataType.dtText, "СРО не может до вас дозвониться. Свяжитесь с нами, +7 800 000 00 00", "Сообщение");
            if (frmEditA.ShowDialog() == DialogResult.OK)
            {
                // Only "+", "(" and ")" are removed from the number, so "+1(23)45" becomes
                // "12345", while spaces and dashes are left in place.
                SMSControl.Send(
                    frmEditA.ucData1.ucTextValue.Replace("+", "").Replace("(", "").Replace(")", ""),
                    frmEditA.ucData2.ucTextValue);
            }
        }

        private void toolStripMenuItem112_Click(object sender, EventArgs e)
        {
            frmSelectVznosPeriod frmSelectPeriod = new frmSelectVznosPeriod();
            frmSelectPeriod.InitData();
            if (frmSelectPeriod.ShowDialog() == DialogResult.OK)
            {
                clsSigner lSigner = new clsSigner();
                // Nothing is generated unless GetSigner succeeds. The same signer object is then
                // passed to every AddFile call below.
                if (lSigner.GetSigner())
                {
                    // список КИ, которые подлежат исключению
                    List<objSUBJECT> LSUB = GetSubjectListVznosExit(frmSelectPeriod.VZ_ID_OSNOVANIE, frmSelectPeriod.VZ_ID_PERIOD);
                    alvaVel.frmWait frmWait = new alvaVel.frmWait();
                    int i = 0;
                    foreach (objSUBJECT sub in LSUB)
                    {
                        // The caption shows how many subjects have been processed so far, e.g. "(0
                        // из 40)" for the first of 40.
                        frmWait.ShowText("Формирование счетов (" + i.ToString() + " из " + LSUB.Count.ToString() + ")", LSUB.Count, i);
                        i++;
                        // проверка признака участник/не участник
                        Boolean bY = true;
                        // A subject is skipped when its ID_FILIAL is 1 and VZ_NOT_CHECHEN is set,
                        // or when it is 2 and VZ_NOT_PITER is set. The non-short-circuit & gives
                        // the same result as && here, because both operands are plain flags.
                        if ((sub.ID_FILIAL == 1) & (frmSelectPeriod.VZ_NOT_CHECHEN)) bY = false;
                        if ((sub.ID_FILIAL == 2) & (frmSelectPeriod.VZ_NOT_PITER)) bY = false;
                        if (bY)
                        {
                            // формирование счета на оплату и сохранение в БД 
                            string strPeriod = string.Empty;
                            objCOMPANY cmp;
                            objSUBJECT_VZNOS subv = AddNewOrExistVznos(sub, frmSelectPeriod.VZ_ID_OSNOVANIE, frmSelectPeriod.VZ_ID_PERIOD, out strPeriod, out cmp);
                            if (subv != null)
                            {
                                // Формируем PDF
                                clsPDF PDF = new clsPDF();
                                string strDocFileName = string.Empty;
                                // The PDF is written under the "TMP" folder. The returned path is
                                // used for storing the document and is then removed.
                                string fileName = PDF.OPENPDFSchet(subv, sub, "TMP", "", strPeriod, out strDocFileName);
                                // добавление в документы КИ
                                objFILE.DeleteDoc(subv.ID + 14000000);
                                objFILE.AddFile(subv.ID + 14000000, fileName, lSigner);
                                // The temporary PDF is deleted only after AddFile has taken it.
                                // The existence check avoids an exception if the file is already
                                // gone.
                                if (File.Exists(fileName)) File.Delete(fileName);
                            }
                        }
                    }
                    frmWait.HideText();
                }
            }
        }

        private void toolStripMenuItem3_Click_2(object sender, EventArgs e)
        {
            frmSelectDocSubject frmSelSubj = new frmSelectDocSubject();
            frmSelSubj.InitData(true);
            if (frmSelSubj.ShowDialog() == DialogResult.OK)
            {
                List<objSUBJECT> lSel = frmSelSubj.GetNewSubjects();
                // The check dialog is shown once, and its values are applied to every selected
                // subject.
                frmEditCheckNew frmedit = new frmEditCheckNew();
                frmedit.InitData(3, 2);
                if (frmedit.ShowDialog() == DialogResult.OK)
                {
                    foreach (objSUBJECT sub in lSel)
                    {
                        // Создаем справку
                        objSUBJECT_CHECK.Add(
                               sub.ID,
                               int.MinValue, // Нет листа регистрации
                               frmedit.DOC_TYPE_USE,
                               frmedit.DOC_TYPE_CHECK, // проверка члена СРО
                               0, // не рассмотрено
                               frmedit.DOC_NAME,
                               frmedit.DOC_REC_IN,
                               frmedit.DOC_DATE_IN,
                               frmedit.DOC_DATE_BEGIN,
                               frmedit.DOC_DATE_DOC,
                               frmedit.DOC_DESC,
                               "");
                    }
                }
            }
        }

        private void toolStripMenuItem31_Click_1(object sender, EventArgs e)
        {
            frmSelectVznosPeriod frmSelectPeriod = new frmSelectVznosPeriod(true, true, true, true);
            frmSelectPeriod.InitData();
            if (frmSelectPeriod.ShowDialog() == DialogResult.OK)
            {
                // This constructor overload takes a leading true flag plus the period IDs, unlike
                // the four-argument one in toolStripMenuItem3_Click_1.
                frmSelectVznosSubject frmSelSubj = new frmSelectVznosSubject(true, frmSelectPeriod.VZ_ID_OSNOVANIE, frmSelectPeriod.VZ_ID_PERIOD);
                if (frmSelSubj.ShowDialog() == DialogResult.OK)
                {

                    // формирование списка счетов для печати
                    StreamWriter LOGFILE = null;
                    // A timestamp down to seconds is added to the log name, so each mailing run
                    // keeps its own log.
                    string strLOG = Application.StartupPath + "\\TMP\\MailСчет" + DateTime.Now.ToString("dd_MM_yyyy_HH_mm_ss") + ".log";
                    LOGFILE = new StreamWriter(strLOG, false, Encoding.GetEncoding(1251));
                    List<objSUBJECT> lSel = frmSelSubj.GetNewSubjects();
                    alvaVel.frmWait frmWait = new alvaVel.frmWait();
                    frmWait.ShowText("Обработка данных", lSel.Count, 0);
                    int i = 0;
                    foreach (objSUBJECT sub in lSel)
                    {
                        // формирование счета на оплату и сохранение в БД 
                        string strPeriod = string.Empty;
                        objCOMPANY cmp = null;
                        // добавление или обновление счета по взносам
                        objSUBJECT_VZNOS subv = AddNewOrExistVznos(sub, frmSelectPeriod.VZ_ID_OSNOVANIE, frmSelectPeriod.VZ_ID_PERIOD, out strPeriod, out cmp);
                        if (subv != null)
                        {
                            // Формируем счет
                            clsPDF PDF = new clsPDF();
                            string strtmpname = string.Empty;
                            // strtmpname receives the invoice's document name, which is reused in
                            // the greeting text and the mail subject. strfilename is the
                            // attachment path.
                            string strfilename = PDF.OPENPDFSchet(subv, sub, "TMP", "", strPeriod, out strtmpname);

                            // The plain-text body is built from fixed lines plus the stored text
                            // of parameter 3, which toolStripMenuItem40_Click_1 edits.
                            string ssubj = "Уважаемый кадастровый инженер." + Environment.NewLine +
                                "Направляем Вам на оплату счет " + strtmpname + Environment.NewLine +
                                Environment.NewLine +
                                objParam.GetParam(3).TXT + Environment.NewLine +
                                Environment.NewLine +
                                "С уважением, " + Environment.NewLine +
                                "СРО         mailto:info@sro.example";

                            // An HTML variant of the same text is made by turning each line break
                            // into <br/>. Both variants are passed to SendMail.
                            string tbody = ssubj.Replace(Environment.NewLine, "<br/>");
                            // i advances only for invoices actually produced, so the bar may stop
                            // short of lSel.Count when some subjects yield no invoice.
                            i++;
                            frmWait.ShowText("Обработка данных", lSel.Count, i);
                            objSUBJECT_CONT cnt = objSUBJECT_CONT.GetContBySub(sub.ID);
                            // отправка письма по email
                            string email;
                            // Two contact addresses are tried independently. An empty one is
                            // skipped, and each send gets its own OK or error line in the log.
                            email = cnt.CONT_EMAIL_O;
                            if (!string.IsNullOrEmpty(email))
                            {
                                string err = string.Empty;
                                // Server, sender, credentials and port are read from application
                                // keys on every call, not cached.
                                var y = SendMail(objSUBJECT.GetAppKeyStr("mailserver"),
                                    objSUBJECT.GetAppKeyStr("mailsender"),
                                    objSUBJECT.GetAppKeyStr("mailuser"),
                                    objSUBJECT.GetAppKeyStr("mailpass"),
                                    objSUBJECT.GetAppKeyInt("mailport"), email, "Оплата счета " + strtmpname, ssubj, tbody, out err, new string[] { strfilename });
                                // A failed send is only logged; the loop continues with the next
                                // address and subject.
                                if (!y) LOGFILE.WriteLine("Ошибка - " + sub.ToString(false) + " " + email + " " + err);
                                else LOGFILE.WriteLine(sub.ToString(false) + " " + email + " - OK");
                            }
                            string email1;
                            email1 = cnt.CONT_EMAIL_D1;
                            if (!string.IsNullOrEmpty(email1))
                            {
                                string err1 = string.Empty;
                                var y1 = SendMail(objSUBJECT.GetAppKeyStr("mailserver"),
                                    objSUBJECT.GetAppKeyStr("mailsender"),
                                    objSUBJECT.GetAppKeyStr("mailuser"),
                                    objSUBJECT.GetAppKeyStr("mailpass"),
                                    objSUBJECT.GetAppKeyInt("mailport"), email1, "Оплата счета " + strtmpname, ssubj, tbody, out err1, new string[] { strfilename });
                                if (!y1) LOGFILE.WriteLine("Ошибка - " + sub.ToString(false) + " " + email1 + " " + err1);
                                else LOGFILE.WriteLine(sub.ToString(false) + " " + email1 + " - OK");
                            }
                        }
                    }
                    frmWait.HideText();
                    LOGFILE.Close();
                }
            }
        }

        private void toolStripMenuItem40_Click_1(object sender, EventArgs e)
        {
            frmEditMemo frmMemo = new frmEditMemo();
            frmMemo.InitData(objParam.GetParam(3).TXT);
            if (frmMemo.ShowDialog() == DialogResult.OK)
            {
                // The edited memo is written back to parameter 3, so later mailings include the
                // new text.
                objParam.GetParam(3).Update(frmMemo.MEMO);
            }
        }
        #endregion

        private void toolStripMenuItem48_Click(object sender, EventArgs e)
        {
            frmListNews frmList = new frmListNews();
            frmList.InitData(-1);
            frmList.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            // This follows the standard designer pattern: owned components are released only on an
            // explicit Dispose, not during finalization, and the base class is always called.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
