/*
 * Menu handlers for the main control's invoice, report and list menus. Most open a selection
 * dialog and, on OK, pass the chosen id to a clsReestrOtchet report or a list form. The invoice
 * handlers run in stages. A period dialog yields basis and period ids, and a subject dialog or one
 * of the GetSubjectListVznos methods picks the subjects. AddNewVznos or AddNewOrExistVznos then
 * yields a fee record and file name, and clsPDF renders the invoice. The PDF is either stored as a
 * document keyed by fee id plus 14000000, or signed and mailed with a timestamped log.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using alvaVel;
using xmlControl;
using System.Net.Mail;
using System.Text;

namespace soltaRix
{
  public partial class ucMain : UserControl
  {
    /// <summary>
    /// Collects every subject whose current temporary work list holds an entry with ADRES equal to
    /// "N", then opens frmEditUpdateWork with only those subjects.
    /// </summary>
    private void toolStripMenuItem49_Click(object sender, EventArgs e)
    {
      // tsAll is used here, so the scan is not limited to the tsReal subjects that the fee queries
      // below use.
      objSUBJECT[] ret = objSUBJECT.GetSUBJECTList(tpSubject.tsAll, true);
      List<objSUBJECT> subject = new List<objSUBJECT>();
      frmWait ProgressForm = new frmWait();
      ProgressForm.ShowText("Обработка данных", ret.Length, 0);
      int idx = 0;
      foreach(objSUBJECT sub in ret)
      {
        // Work is fetched per subject as of DateTime.Now, so the number of calls grows with the
        // subject count; the progress form is advanced once per subject to match.
        objSUBJECT_WORK[] work = objSUBJECT_WORK.GetWorkListTmp(sub.ID, DateTime.Now, 0);
        bool err = false;
        // The loop does not break on a match; one "N" entry is enough to flag the subject, and
        // later entries cannot clear it.
        foreach (objSUBJECT_WORK wrk in work)
          if (wrk.ADRES == "N")
            err = true;
        if (err)
          subject.Add(sub);
        idx++;
        ProgressForm.ShowText("Обработка данных", ret.Length, idx);
      }
      // The wait form is hidden before the modal editor opens, so it does not sit over the dialog.
      ProgressForm.Hide();
      frmEditUpdateWork frm = new frmEditUpdateWork();
      frm.InitData(subject);
      frm.ShowDialog();
    }

    private void toolStripMenuItem50_Click(object sender, EventArgs e)
    {
      frmListGolos frm = new frmListGolos();
      frm.InitData(-1, false, true);
      frm.ShowDialog();
    }

    /// <summary>
    /// Opens the vote list in a selection mode and runs InformationOtvet only when the user
    /// confirms a row.
    /// </summary>
    private void toolStripMenuItem51_Click(object sender, EventArgs e)
    {
      frmListGolos frm = new frmListGolos();
      frm.InitData(-1, true, false);
      if (frm.ShowDialog() == DialogResult.OK)
      {
        // Current is read only after DialogResult.OK, so a row has been chosen at this point.
        Int64 is_other_base = frm.Current.Id;
        clsReestrOtchet.InformationOtvet(is_other_base);
      }
    }

    private void toolStripMenuItem53_Click(object sender, EventArgs e)
    {
      // Passes -1, whereas toolStripMenuItem52_Click passes the id of a row picked from the region
      // dictionary to the same report.
      clsReestrOtchet.InformationCheckDiplom(-1);
    }

    private void toolStripMenuItem52_Click(object sender, EventArgs e)
    {
      // Shows the region dictionary in a grid with its filter panel visible. The two column
      // headers map to the name1 and name2 fields, and the chosen row's Id feeds
      // InformationCheckDiplom.
      frmSprGrid DFS_SUBJECT = new frmSprGrid();
      DFS_SUBJECT.ucFilter.Visible = true;
      
      DFS_SUBJECT.InitData(new dictSubjectRFName(), -1, new string[] { "Округ", "Субъект"}, new string[] { "name1", "name2"});
      if (DFS_SUBJECT.ShowDialog() == DialogResult.OK)
      {
        Int64 is_other_base = DFS_SUBJECT.Current.Id;
        clsReestrOtchet.InformationCheckDiplom(is_other_base);
      }
    }

    /// <summary>
    /// Applies one HS value from frmSelectHourSem to every subject the dialog returns, then reloads
    /// the main list.
    /// </summary>
    private void tsmiHourSem_Click(object sender, EventArgs e)
    {
      frmSelectHourSem frm = new frmSelectHourSem();
      frm.InitData();
      if (frm.ShowDialog() == DialogResult.OK)
      {
        List<objSUBJECT> subjects = frm.GetListSubjects();
        frmWait ProgressForm = new frmWait();
        ProgressForm.ShowText("Обработка данных", subjects.Count, 0);
        int idx = 0;
        foreach (objSUBJECT sub in subjects)
        {
          idx++;
          if (idx == 487)
            frm.Text = "hhh";
          // The value is read from the dialog's control after it has closed, so every subject in
          // the list receives the same number.
          sub.UpdateHS(frm.ucHS.ucIntValue);
          ProgressForm.ShowText("Обработка данных", subjects.Count, idx);
        }
        // The subject list is reloaded with the current text filter and the counter is recomputed
        // after all updates, so the grid reflects the new values.
        ProgressForm.HideText();
        InitDataFilter(ucTextFilter.ucTextValue, -1, true);
        SetCountSubject();
      }
    }

    private void toolStripMenuItem54_Click(object sender, EventArgs e)
    {
      frmListNPA frm = new frmListNPA();
      frm.InitData(true);
      frm.ShowDialog();
    }

    private void toolStripMenuItem55_Click(object sender, EventArgs e)
    {
      clsReestrOtchet.InformationDataNumRos();
    }

    private void toolStripMenuItem56_Click(object sender, EventArgs e)
    {
      frmDictionary2 frm = new frmDictionary2(true);
      // Opens the measure-type dictionary with a single name column bound to Name1.
      frm.InitData(AllDictionary.GetDictionary().dictTypeMera, -1, new string[] { "Наименование" }, new string[] { "Name1" },false);
      frm.ShowDialog();
    }

    private void toolStripMenuItem57_Click(object sender, EventArgs e)
    {
      clsReestrOtchet.InformationDataDov(3736);
    }

    private void toolStripMenuItem58_Click(object sender, EventArgs e)
    {
      // Starts the bulk mailing with the current time as its reference moment.
      MailSendControl.SendMailAny(DateTime.Now);
    }

    /// <summary>
    /// Creates a new fee and invoice for each subject picked in frmSelectVznosSubject. Each invoice
    /// is signed and mailed to up to two contact addresses, with every attempt recorded in a log.
    /// The flow stops silently if either dialog is cancelled or no signer is chosen.
    /// </summary>
    private void toolStripMenuItem59_Click(object sender, EventArgs e)
    {
      frmSelectVznosPeriod VZ_FRM = new frmSelectVznosPeriod();
      VZ_FRM.InitData();
      if (VZ_FRM.ShowDialog() == DialogResult.OK)
      {
        frmSelectVznosSubject frm = new frmSelectVznosSubject(VZ_FRM.VZ_ID_OSNOVANIE, VZ_FRM.VZ_ID_PERIOD, true);
        if (frm.ShowDialog() == DialogResult.OK)
        {
          // The signer is chosen once before the loop and reused for every invoice. If GetSigner
          // returns false, nothing is created, sent or logged.
          clsSigner sign = new clsSigner();
          if (sign.GetSigner())
          {
            StreamWriter writer = null;
            // The log name carries the time down to seconds, so separate runs write separate
            // files. The TMP folder under the startup path has to exist, or the StreamWriter
            // constructor throws.
            string repfile = Application.StartupPath + "\\TMP\\MailСчет" + DateTime.Now.ToString("dd_MM_yyyy_HH_mm_ss") + ".log";
            // Windows code page 1251 is used so that Cyrillic log text is written in that
            // encoding; false truncates any existing file of the same name.
            writer = new StreamWriter(repfile, false, System.Text.Encoding.GetEncoding(1251));

            List<objSUBJECT> subjects = frm.GetNewSubjects();
            frmWait ProgressForm = new frmWait();
            ProgressForm.ShowText("Обработка данных", subjects.Count, 0);
            int idx = 0;
            foreach (objSUBJECT sub in subjects)
            {
              bool add = true;
              // Subjects with ID_FILIAL 1 or 2 are skipped when the matching flag from the period
              // dialog is set; other filial values are always processed.
              if ((sub.ID_FILIAL == 1) && VZ_FRM.VZ_NOT_CHECHEN) add = false;
              if ((sub.ID_FILIAL == 2) && VZ_FRM.VZ_NOT_PITER) add = false;
              if (add)
              {
                string filename = String.Empty;
                // AddNewVznos takes the dialog's start date and returns, through filename, the
                // name used for the PDF.
                objSUBJECT_VZNOS USER_VZ = AddNewVznos(sub, VZ_FRM.VZ_ID_OSNOVANIE, VZ_FRM.VZ_ID_PERIOD, VZ_FRM.VZ_STARTDATE, out filename);
                clsPDF PDF = new clsPDF();
                string ischet = string.Empty;
                // The invoice is rendered into the TMP folder. The returned value is the full PDF
                // path, and ischet receives the invoice number used in the subject line and body.
                string bigfilename = PDF.OPENPDFSchet(USER_VZ, sub, "TMP", "", filename, out ischet);
                // SetSign signs the PDF with the chosen signer. The detached signature is then
                // expected beside it under the same path with ".sig" added, and both files are
                // attached to each message.
                sign.SetSign(new string[] { bigfilename }, sign.Signer);
                string sigfile = bigfilename + ".sig";
                string mest = String.Empty;
                string href = String.Empty;
                // The plain-text body is built with Environment.NewLine. The HTML body is derived
                // from it by replacing each line break with <br/>, so the two versions stay
                // identical in content.
                mest = "Уважаемый кадастровый инженер." + Environment.NewLine + "Направляем Вам на оплату счет " + ischet + Environment.NewLine + Environment.NewLine + "С уважением, " + Environment.NewLine + "СРО         mailto:info@sro.example";
                href = mest.Replace(Environment.NewLine, "<br/>");
                // The counter advances only for subjects that pass the filial filter, so the
                // progress bar can stop short of the total when subjects are skipped.
                idx++;
                ProgressForm.ShowText("Обработка данных", subjects.Count, idx);
                // Two contact fields are tried in turn. Each non-empty address gets its own send
                // and its own log line, and an empty or null field is skipped without a log entry.
                objSUBJECT_CONT cont = objSUBJECT_CONT.GetContBySub(sub.ID);
                string email = cont.CONT_EMAIL_O;
                if (!String.IsNullOrEmpty(email))
                {
                  string error = string.Empty;
                  // SMTP server, sender, credentials and port are read from application keys on
                  // every send. A failure is reported through the return value and the error text
                  // rather than stopping the loop.
                  bool sendok = SendMail(objSUBJECT.GetAppKeyStr("mailserver"), objSUBJECT.GetAppKeyStr("mailsender"), objSUBJECT.GetAppKeyStr("mailuser"), objSUBJECT.GetAppKeyStr("mailpass"), objSUBJECT.GetAppKeyInt("mailport"), email, "Оплата счета " + ischet, mest, href, out error, new string[] { bigfilename, sigfile });

                  if (!sendok)
                    writer.WriteLine("Ошибка - " + sub.ToString(false) + " " + email + " " + error);
                  else
                    writer.WriteLine(sub.ToString(false) + " " + email + " - OK");
                }

                string email1 = cont.CONT_EMAIL_D1;
                if (!String.IsNullOrEmpty(email1))
                {
                  string error = string.Empty;
                  bool sendok = SendMail(objSUBJECT.GetAppKeyStr("mailserver"), objSUBJECT.GetAppKeyStr("mailsender"), objSUBJECT.GetAppKeyStr("mailuser"), objSUBJECT.GetAppKeyStr("mailpass"), objSUBJECT.GetAppKeyInt("mailport"), email1, "Оплата счета " + ischet, mest, href, out error, new string[] { bigfilename, sigfile });
                  if (!sendok)
                    writer.WriteLine("Ошибка - " + sub.ToString(false) + " " + email1 + " " + error);
                  else
                    writer.WriteLine(sub.ToString(false) + " " + email1 + " - OK");
                }
              }
            }
            ProgressForm.HideText();
            // The log is closed only after the whole loop, so its contents reach the file here.
            writer.Close();
          }
        }
      }
    }

    /// <summary>
    /// Signs every file picked in the openFileECP dialog in one SetSign call.
    /// </summary>
    private void toolStripMenuItem52_Click_1(object sender, EventArgs e)
    {
      if (openFileECP.ShowDialog() == DialogResult.OK)
      {
        clsSigner sign = new clsSigner();
        sign.SetSign(openFileECP.FileNames);
      }
    }

    /// <summary>
    /// Works like toolStripMenuItem59_Click but takes an existing fee where there is one, applies
    /// no filial filter, and adds the text of parameter 2 to the message body.
    /// </summary>
    private void toolStripMenuItem53_Click_1(object sender, EventArgs e)
    {
      frmSelectVznosPeriod VZ_FRM = new frmSelectVznosPeriod(true, true, true, true);
      VZ_FRM.InitData();
      if (VZ_FRM.ShowDialog() == DialogResult.OK)
      {
        frmSelectVznosSubject frm = new frmSelectVznosSubject(VZ_FRM.VZ_ID_OSNOVANIE, VZ_FRM.VZ_ID_PERIOD, false);
        if (frm.ShowDialog() == DialogResult.OK)
        {
          clsSigner sign = new clsSigner();
          if (sign.GetSigner())
          {
            StreamWriter writer = null;
            string repfile = Application.StartupPath + "\\TMP\\MailСчет" + DateTime.Now.ToString("dd_MM_yyyy_HH_mm_ss") + ".log";
            writer = new StreamWriter(repfile, false, System.Text.Encoding.GetEncoding(1251));

            List<objSUBJECT> subjects = frm.GetNewSubjects();
            frmWait ProgressForm = new frmWait();
            ProgressForm.ShowText("Обработка данных", subjects.Count, 0);
            int idx = 0;
            foreach (objSUBJECT sub in subjects)
            {
              string filename = String.Empty;
              objCOMPANY comChange = null;
              // comChange is returned by AddNewOrExistVznos but is not used on this path.
              objSUBJECT_VZNOS USER_VZ = AddNewOrExistVznos(sub, VZ_FRM.VZ_ID_OSNOVANIE, VZ_FRM.VZ_ID_PERIOD, out filename, out comChange);
              // A null fee skips the subject entirely, with no PDF, mail, log line or progress
              // step.
              if (USER_VZ != null)
              {
                clsPDF PDF = new clsPDF();
                string ischet = string.Empty;
                string bigfilename = PDF.OPENPDFSchet(USER_VZ, sub, "TMP", "", filename, out ischet);
                sign.SetSign(new string[] { bigfilename }, sign.Signer);
                string sigfile = bigfilename + ".sig";
                string mest = String.Empty;
                string href = String.Empty;
                // The text of parameter 2 is placed between the invoice line and the closing; the
                // HTML body below is derived from this string, so it carries the same text.
                mest = "Уважаемый кадастровый инженер." + Environment.NewLine + "Направляем Вам на оплату счет " + ischet + Environment.NewLine + Environment.NewLine + objParam.GetParam(2).TXT + Environment.NewLine + Environment.NewLine + "С уважением, " + Environment.NewLine + "СРО         mailto:info@sro.example";
                href = mest.Replace(Environment.NewLine, "<br/>");
                idx++;
                ProgressForm.ShowText("Обработка данных", subjects.Count, idx);
                objSUBJECT_CONT cont = objSUBJECT_CONT.GetContBySub(sub.ID);
                string email = cont.CONT_EMAIL_O;
                if (!String.IsNullOrEmpty(email))
                {
                  string error = string.Empty;
                  bool sendok = SendMail(objSUBJECT.GetAppKeyStr("mailserver"), objSUBJECT.GetAppKeyStr("mailsender"), objSUBJECT.GetAppKeyStr("mailuser"), objSUBJECT.GetAppKeyStr("mailpass"), objSUBJECT.GetAppKeyInt("mailport"), email, "Оплата счета " + ischet, mest, href, out error, new string[] { bigfilename, sigfile });

                  if (!sendok)
                    writer.WriteLine("Ошибка - " + sub.ToString(false) + " " + email + " " + error);
                  else
                    writer.WriteLine(sub.ToString(false) + " " + email + " - OK");
                }

                string email1 = cont.CONT_EMAIL_D1;
                if (!String.IsNullOrEmpty(email1))
                {
                  string error = string.Empty;
                  bool sendok = SendMail(objSUBJECT.GetAppKeyStr("mailserver"), objSUBJECT.GetAppKeyStr("mailsender"), objSUBJECT.GetAppKeyStr("mailuser"), objSUBJECT.GetAppKeyStr("mailpass"), objSUBJECT.GetAppKeyInt("mailport"), email1, "Оплата счета " + ischet, mest, href, out error, new string[] { bigfilename, sigfile });
                  if (!sendok)
                    writer.WriteLine("Ошибка - " + sub.ToString(false) + " " + email1 + " " + error);
                  else
                    writer.WriteLine(sub.ToString(false) + " " + email1 + " - OK");
                }
              }
            }
            ProgressForm.HideText();
            writer.Close();
          }
        }
      }
    }

    private void toolStripMenuItem65_Click(object sender, EventArgs e)
    {
      clsPDF PDF = new clsPDF();
      // Renders the VP document for the currently selected subject.
      PDF.OPENPDFVP(CurrentSubject, true);
    }

    private void toolStripMenuItem66_Click(object sender, EventArgs e)
    {
      clsReestrOtchet.InformationPaperSchet();
    }

    private void toolStripMenuItem67_Click(object sender, EventArgs e)
    {
      clsReestrOtchet.ExcludeKItoRosreestr();
    }

    /// <summary>
    /// Returns tsReal subjects that have a registry number, filtered by their fee records for the
    /// given basis and period. With newschet true, it keeps subjects with no matching fee; when
    /// idosnovanie is 12, fees under bases 13, 7, 8 or 5 for the same period also count as
    /// matching. For example, with basis 12 and period 40, a fee (7, 40) excludes the subject, but
    /// a fee (7, 41) does not. With newschet false, it keeps subjects that have an unpaid fee for
    /// exactly that pair.
    /// </summary>
    public List<objSUBJECT> GetSubjectListVznos(long idosnovanie, long idperiod, bool newschet)
    {
      List<objSUBJECT> ret = new List<objSUBJECT>();
      objSUBJECT[] subjects = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);
      foreach (objSUBJECT sub in subjects)
      {
        // A null Num_reestr is not equal to String.Empty, so only an empty string excludes the
        // subject here.
        if (sub.Num_reestr != String.Empty)
        {
          objSUBJECT_VZNOS[] vzn = objSUBJECT_VZNOS.GetVznos(sub.ID);
          bool exit = false;
          if (newschet)
          {
            // The inner loop never breaks and never resets the flag, so any one matching fee
            // decides the outcome.
            foreach (objSUBJECT_VZNOS v in vzn)
            {
              if (v.ID_OSNOVANIE == idosnovanie && v.ID_PERIOD == idperiod)
                exit = true;
              if (idosnovanie == 12)
              {
                if (v.ID_OSNOVANIE == 13 && v.ID_PERIOD == idperiod)
                  exit = true;
                if (v.ID_OSNOVANIE == 7 && v.ID_PERIOD == idperiod)
                  exit = true;
                if (v.ID_OSNOVANIE == 8 && v.ID_PERIOD == idperiod)
                  exit = true;
                if (v.ID_OSNOVANIE == 5 && v.ID_PERIOD == idperiod)
                  exit = true;
              }
            }
            if (!exit)
              ret.Add(sub);
          }
          else
          {
            foreach (objSUBJECT_VZNOS v in vzn)
              if (v.ID_OSNOVANIE == idosnovanie && v.ID_PERIOD == idperiod && v.PR_PAY == false)
                exit = true;
            if (exit)
              ret.Add(sub);
          }
        }
      }
      return ret;
    }

    /// <summary>
    /// Keeps subjects with an unpaid fee for the pair that has no stored document. The document key
    /// is the fee id plus 14000000, so fee 250 is looked up as 14000250.
    /// </summary>
    public List<objSUBJECT> GetSubjectListVznosExitNotFile(long idosnovanie, long idperiod)
    {
      List<objSUBJECT> ret = new List<objSUBJECT>();
      objSUBJECT[] subjects = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);
      foreach (objSUBJECT sub in subjects)
      {
        if (sub.Num_reestr != String.Empty)
        {
          objSUBJECT_VZNOS[] vzn = objSUBJECT_VZNOS.GetVznos(sub.ID);
          bool exit = false;
          foreach (objSUBJECT_VZNOS v in vzn)
            if (v.ID_OSNOVANIE == idosnovanie && v.ID_PERIOD == idperiod && v.PR_PAY == false)
            {
              // The same offset is used when FormSchet_Click and FormSchetAddFile_Click store the
              // PDF, which is what lets this lookup find it.
              objFILE[] fl = objFILE.GetFileDOC(v.ID + 14000000);
              if (fl.Length == 0)
                exit = true;
            }
          if (exit)
            ret.Add(sub);
        }
      }
      return ret;
    }

    /// <summary>
    /// Gives the same result as GetSubjectListVznos with newschet false: subjects holding an unpaid
    /// fee for the basis and period.
    /// </summary>
    public List<objSUBJECT> GetSubjectListVznosExit(long idosnovanie, long idperiod)
    {
      List<objSUBJECT> ret = new List<objSUBJECT>();
      objSUBJECT[] subjects = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);
      foreach (objSUBJECT sub in subjects)
      {
        if (sub.Num_reestr != String.Empty)
        {
          objSUBJECT_VZNOS[] vzn = objSUBJECT_VZNOS.GetVznos(sub.ID);
          bool exit = false;
          foreach (objSUBJECT_VZNOS v in vzn)
            if (v.ID_OSNOVANIE == idosnovanie && v.ID_PERIOD == idperiod && v.PR_PAY == false)
            {
              exit = true;              
            }
          if (exit)
            ret.Add(sub);
        }
      }
      return ret;
    }

    /// <summary>
    /// Creates fees and signed invoice PDFs for subjects that have no fee for the chosen basis and
    /// period. Each PDF is stored as a document keyed by the fee id plus 14000000, and no mail is
    /// sent.
    /// </summary>
    private void FormSchet_Click(object sender, EventArgs e)
    {
      frmSelectVznosPeriod VZ_FRM = new frmSelectVznosPeriod();
      VZ_FRM.InitData();
      if (VZ_FRM.ShowDialog() == DialogResult.OK)
      {
        clsSigner sign = new clsSigner();
        if (sign.GetSigner())
        {
          // newschet is true, so only subjects without a fee for this pair, including the extra
          // bases when the basis is 12, are processed.
          List<objSUBJECT> subjects = GetSubjectListVznos(VZ_FRM.VZ_ID_OSNOVANIE, VZ_FRM.VZ_ID_PERIOD, true);
          frmWait ProgressForm = new frmWait();
          int idx = 0;
          foreach (objSUBJECT sub in subjects)
          {
            // Progress is shown before the increment, so the first step reads "0 of N" and the
            // last reads "N-1 of N".
            ProgressForm.ShowText("Формирование счетов (" + idx.ToString() + " из " + subjects.Count.ToString() + ")", subjects.Count, idx);
            idx++;
            bool add = true;
            if ((sub.ID_FILIAL == 1) && VZ_FRM.VZ_NOT_CHECHEN) add = false;
            if ((sub.ID_FILIAL == 2) && VZ_FRM.VZ_NOT_PITER) add = false;
            if (add)
            {
              string filename = String.Empty;
              objSUBJECT_VZNOS USER_VZ = AddNewVznos(sub, VZ_FRM.VZ_ID_OSNOVANIE, VZ_FRM.VZ_ID_PERIOD, VZ_FRM.VZ_STARTDATE, out filename);
              if (USER_VZ != null)
              {
                clsPDF PDF = new clsPDF();
                string ischet = string.Empty;
                string bigfilename = PDF.OPENPDFSchet(USER_VZ, sub, "TMP", "", filename, out ischet);
                // The existing document under the key is deleted before adding, so a rerun
                // replaces the stored invoice rather than adding a second one.
                objFILE.DeleteDoc(USER_VZ.ID + 14000000);
                // The signer is passed to AddFile, which receives the PDF path and the signer
                // together.
                objFILE.AddFile(USER_VZ.ID + 14000000, bigfilename, sign);
                // The local PDF is removed once it is stored, so the TMP folder does not
                // accumulate invoices.
                if (File.Exists(bigfilename))
                  File.Delete(bigfilename);
              }
            }
          }
          ProgressForm.HideText();
        }
      }
    }

    /// <summary>
    /// Regenerates and stores invoice PDFs for subjects whose unpaid fee for the pair has no stored
    /// document, reusing the existing fee where AddNewOrExistVznos finds one.
    /// </summary>
    private void FormSchetAddFile_Click(object sender, EventArgs e)
    {
      frmSelectVznosPeriod VZ_FRM = new frmSelectVznosPeriod();
      VZ_FRM.InitData();
      if (VZ_FRM.ShowDialog() == DialogResult.OK)
      {
        clsSigner sign = new clsSigner();
        if (sign.GetSigner())
        {
          // Unlike FormSchet_Click, this selection requires an existing unpaid fee and excludes
          // any whose document is already stored.
          List<objSUBJECT> subjects = GetSubjectListVznosExitNotFile(VZ_FRM.VZ_ID_OSNOVANIE, VZ_FRM.VZ_ID_PERIOD);
          frmWait ProgressForm = new frmWait();
          int idx = 0;
          foreach (objSUBJECT sub in subjects)
          {
            ProgressForm.ShowText("Формирование счетов (" + idx.ToString() + " из " + subjects.Count.ToString() + ")", subjects.Count, idx);
            idx++;
            bool add = true;
            if ((sub.ID_FILIAL == 1) && VZ_FRM.VZ_NOT_CHECHEN) add = false;
            if ((sub.ID_FILIAL == 2) && VZ_FRM.VZ_NOT_PITER) add = false;
            if (add)
            {
              string filename = String.Empty;
              objCOMPANY comChange;    
              objSUBJECT_VZNOS USER_VZ = AddNewOrExistVznos(sub, VZ_FRM.VZ_ID_OSNOVANIE, VZ_FRM.VZ_ID_PERIOD, out filename, out comChange);        
              if (USER_VZ != null)
              {
                clsPDF PDF = new clsPDF();
                string ischet = string.Empty;
                string bigfilename = PDF.OPENPDFSchet(USER_VZ, sub, "TMP", "", filename, out ischet);
                objFILE.DeleteDoc(USER_VZ.ID + 14000000);
                objFILE.AddFile(USER_VZ.ID + 14000000, bigfilename, sign);
                if (File.Exists(bigfilename))
                  File.Delete(bigfilename);
              }
            }
          }
          ProgressForm.HideText();
        }
      }
    }

    /// <summary>
    /// Mails signed invoices like toolStripMenuItem53_Click_1. The subject dialog also receives the
    /// paper and digital choices from the period dialog, so its list depends on those two options.
    /// </summary>
    private void SendSchet_Click(object sender, EventArgs e)
    {
      // The four constructor flags differ from those of PrintSchet_Click, so the two handlers show
      // the period dialog with different options.
      frmSelectVznosPeriod VZ_FRM = new frmSelectVznosPeriod(false, true, true, false);
      VZ_FRM.InitData();
      if (VZ_FRM.ShowDialog() == DialogResult.OK)
      {
        frmSelectVznosSubject frm = new frmSelectVznosSubject(VZ_FRM.VZ_ID_OSNOVANIE, VZ_FRM.VZ_ID_PERIOD, VZ_FRM.VZ_PAPER, VZ_FRM.VZ_DIGITAL );
        if (frm.ShowDialog() == DialogResult.OK)
        {
          clsSigner sign = new clsSigner();
          if (sign.GetSigner())
          {
            StreamWriter writer = null;
            string repfile = Application.StartupPath + "\\TMP\\MailСчет" + DateTime.Now.ToString("dd_MM_yyyy_HH_mm_ss") + ".log";
            writer = new StreamWriter(repfile, false, System.Text.Encoding.GetEncoding(1251));

            List<objSUBJECT> subjects = frm.GetNewSubjects();
            frmWait ProgressForm = new frmWait();
            ProgressForm.ShowText("Обработка данных", subjects.Count, 0);
            int idx = 0;
            foreach (objSUBJECT sub in subjects)
            {
              string filename = String.Empty;
              objCOMPANY comChange = null;
              // The existing fee is reused when present, so resending does not necessarily create
              // a new fee record.
              objSUBJECT_VZNOS USER_VZ = AddNewOrExistVznos(sub, VZ_FRM.VZ_ID_OSNOVANIE, VZ_FRM.VZ_ID_PERIOD, out filename, out comChange);
              if (USER_VZ != null)
              {
                clsPDF PDF = new clsPDF();
                string ischet = string.Empty;
                string bigfilename = PDF.OPENPDFSchet(USER_VZ, sub, "TMP", "", filename, out ischet);
                sign.SetSign(new string[] { bigfilename }, sign.Signer);
                string sigfile = bigfilename + ".sig";
                string mest = String.Empty;
                string href = String.Empty;
                mest = "Уважаемый кадастровый инженер." + Environment.NewLine + "Направляем Вам на оплату счет " + ischet + Environment.NewLine +Environment.NewLine + objParam.GetParam(2).TXT + Environment.NewLine + Environment.NewLine + "С уважением, " + Environment.NewLine + "СРО         mailto:info@sro.example";
                href = mest.Replace(Environment.NewLine, "<br/>");
                idx++;
                ProgressForm.ShowText("Обработка данных", subjects.Count, idx);
                objSUBJECT_CONT cont = objSUBJECT_CONT.GetContBySub(sub.ID);
                string email = cont.CONT_EMAIL_O;
                if (!String.IsNullOrEmpty(email))
                {
                  string error = string.Empty;
                  bool sendok = SendMail(objSUBJECT.GetAppKeyStr("mailserver"), objSUBJECT.GetAppKeyStr("mailsender"), objSUBJECT.GetAppKeyStr("mailuser"), objSUBJECT.GetAppKeyStr("mailpass"), objSUBJECT.GetAppKeyInt("mailport"), email, "Оплата счета " + ischet, mest, href, out error, new string[] { bigfilename, sigfile });

                  if (!sendok)
                    writer.WriteLine("Ошибка - " + sub.ToString(false) + " " + email + " " + error);
                  else
                    writer.WriteLine(sub.ToString(false) + " " + email + " - OK");
                }

                string email1 = cont.CONT_EMAIL_D1;
                if (!String.IsNullOrEmpty(email1))
                {
                  string error = string.Empty;
                  bool sendok = SendMail(objSUBJECT.GetAppKeyStr("mailserver"), objSUBJECT.GetAppKeyStr("mailsender"), objSUBJECT.GetAppKeyStr("mailuser"), objSUBJECT.GetAppKeyStr("mailpass"), objSUBJECT.GetAppKeyInt("mailport"), email1, "Оплата счета " + ischet, mest, href, out error, new string[] { bigfilename, sigfile });
                  if (!sendok)
                    writer.WriteLine("Ошибка - " + sub.ToString(false) + " " + email1 + " " + error);
                  else
                    writer.WriteLine(sub.ToString(false) + " " + email1 + " - OK");
                }
              }
            }
            ProgressForm.HideText();
            writer.Close();
          }
        }
      }
    }

    /// <summary>
    /// Renders invoices for printing with no signing and no mail. It passes the company change from
    /// AddNewOrExistVznos and a true flag to OPENPDFSchet, writing into a folder named with today's
    /// date.
    /// </summary>
    private void PrintSchet_Click(object sender, EventArgs e)
    {
      frmSelectVznosPeriod VZ_FRM = new frmSelectVznosPeriod(false, true, false, true);
      VZ_FRM.InitData();
      if (VZ_FRM.ShowDialog() == DialogResult.OK)
      {
        frmSelectVznosSubject frm = new frmSelectVznosSubject(VZ_FRM.VZ_ID_OSNOVANIE, VZ_FRM.VZ_ID_PERIOD, VZ_FRM.VZ_PAPER, VZ_FRM.VZ_DIGITAL);
        if (frm.ShowDialog() == DialogResult.OK)
        {
          StreamWriter writer = null;
          // The log name has no timestamp, and the writer truncates the file, so each run starts
          // this file empty.
          string repfile = Application.StartupPath + "\\TMP\\MailСчет.log";
          writer = new StreamWriter(repfile, false, System.Text.Encoding.GetEncoding(1251));

          List<objSUBJECT> subjects = frm.GetNewSubjects();
          frmWait ProgressForm = new frmWait();
          ProgressForm.ShowText("Обработка данных", subjects.Count, 0);
          int idx = 0;
          foreach (objSUBJECT sub in subjects)
          {
            // The progress text is shown before the increment, so the bar reports subjects already
            // finished rather than the current one.
            ProgressForm.ShowText("Формирование счетов для печати", subjects.Count, idx);
            idx++;
            string filename = String.Empty;
            objCOMPANY comChange = null;
            objSUBJECT_VZNOS USER_VZ = AddNewOrExistVznos(sub, VZ_FRM.VZ_ID_OSNOVANIE, VZ_FRM.VZ_ID_PERIOD, out filename, out comChange);
            if (USER_VZ != null)
            {
              clsPDF PDF = new clsPDF();
              string ischet = string.Empty;
              // The output folder name uses the date only, so runs on the same day pass the same
              // folder name.
              string bigfilename = PDF.OPENPDFSchet(USER_VZ, sub, "Счета для печати " + DateTime.Now.ToString("dd_MM_yyyy"), "", filename, out ischet, comChange, true);
            }
          }
          ProgressForm.HideText();
          writer.Close();
        }
      }
    }

    private void tsmiUsers_Click(object sender, EventArgs e)
    {
      // The current user's prViewUsers flag is passed into the user list form.
      frmListUser frm = new frmListUser(CurrentUser.prViewUsers);
      frm.InitData(false);
      frm.ShowDialog();
    }

    private void tsPassportData_Click_1(object sender, EventArgs e)
    {
    }

    private void tsInfoVz_Click(object sender, EventArgs e)
    {
      clsReestrOtchet.InformationVZ();
    }

    /// <summary>
    /// The consolidated fee report runs only when a date range is confirmed, using its start and
    /// end dates.
    /// </summary>
    private void toolStripMenuItem3_Click(object sender, EventArgs e)
    {
      frmSelectDatePeriod frm = new frmSelectDatePeriod();
      if (frm.ShowDialog() == DialogResult.OK)
        clsReestrOtchet.InformationVZSvod(frm.DateStart, frm.DateStop);
    }

    private void toolStripMenuItem11_Click(object sender, EventArgs e)
    {
      frmSelectDatePeriod frm = new frmSelectDatePeriod();
      if (frm.ShowDialog() == DialogResult.OK)
        clsReestrOtchet.InformationCheckSvod(frm.DateStart, frm.DateStop);
    }

    private void toolStripMenuItem69_Click(object sender, EventArgs e)
    {
      frmSelectDatePeriod frm = new frmSelectDatePeriod();
      if (frm.ShowDialog() == DialogResult.OK)
        clsReestrOtchet.InformationJalobSvod(frm.DateStart, frm.DateStop);
    }

    private void toolStripMenuItem58_Click_1(object sender, EventArgs e)
    {
      // frmStag opens non-modally with the current user, so the main control stays usable while it
      // is open.
      frmStag frm = new frmStag();
      frm.InitData(CurrentUser, true);
      frm.Show();
    }

    private void toolStripMenuItem70_Click(object sender, EventArgs e)
    {
    }

    private void toolStripMenuItem71_Click(object sender, EventArgs e)
    {
      frmEditUpdate frm = new frmEditUpdate();
      frm.InitData(-1);
      frm.ShowDialog();
    }

    private void toolStripMenuItem73_Click(object sender, EventArgs e)
    {
      clsPDF PDF = new clsPDF();
      PDF.OPENPDFV2(CurrentSubject, true);
    }

    private void toolStripMenuItem74_Click(object sender, EventArgs e)
    {
      clsReestrOtchet.InformationJalobPeriod();
    }

    private void toolStripMenuItem75_Click(object sender, EventArgs e)
    {
      clsReestrOtchet.InformationEducateSootvetstvie();
    }

    private void toolStripMenuItem76_Click(object sender, EventArgs e)
    {
      frmListGolosOnline frm = new frmListGolosOnline();
      frm.InitData(-1, false, true);
      frm.ShowDialog();
    }

    private void toolStripMenuItem77_Click(object sender, EventArgs e)
    {
      clsReestrOtchet.ExcludeKItoCheck();
    }

    private void toolStripMenuItem60_Click(object sender, EventArgs e)
    {
    }

    private void toolStripMenuItem78_Click(object sender, EventArgs e)
    {
      frmListSubjectSmallDov frm = new frmListSubjectSmallDov();
      frm.InitData(-1, false, true);
      frm.ShowDialog();
    }

    private void toolStripMenuItem79_Click(object sender, EventArgs e)
    {
      clsReestrOtchet.InformationNotPK();
    }

    private void toolStripMenuItem80_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Lets the user edit the stored password of the selected subject. Nothing happens when no
    /// subject is selected or no password record exists, and the record is updated only on OK.
    /// </summary>
    private void toolStripMenuItem81_Click(object sender, EventArgs e)
    {
      if (CurrentSubject != null)
      {
        objSUBJECT_PASSWORD PASP = objSUBJECT_PASSWORD.GetPasswordBySub(CurrentSubject.ID);
        if (PASP != null)
        {
          frmEditAttribut frm = new frmEditAttribut();
          // The text editor is prefilled with the current password and labelled with the field
          // caption.
          frm.InitData(euDataType.dtText, PASP.PASSWORD, "Пароль", false);

          if (frm.ShowDialog() == DialogResult.OK)
          {
            PASP.Update(frm.ucData.ucTextValue);
          }
        }
      }
    }

    private void toolStripMenuItem82_Click(object sender, EventArgs e)
    {
    }

    private void tsQRcode_Click(object sender, EventArgs e)
    {
      // Returns early without a selected subject, because the encoded address needs its ID.
      if (CurrentSubject == null)
        return;
      frmQR frm = new frmQR();
      // The QR payload is a fixed address with the subject ID appended as the userId query value.
      frm.InitData("http://reestr.sro.example/GetData.aspx?userId=" + CurrentSubject.ID.ToString());
      frm.ShowDialog();
    }

    private void toolStripMenuItem83_Click(object sender, EventArgs e)
    {
      // Same region picker as toolStripMenuItem52_Click, feeding the chosen Id to InformationUdo
      // instead.
      frmSprGrid DFS_SUBJECT = new frmSprGrid();
      DFS_SUBJECT.ucFilter.Visible = true;
      
      DFS_SUBJECT.InitData(new dictSubjectRFName(), -1, new string[] { "Округ", "Субъект"}, new string[] { "name1", "name2"});
      if (DFS_SUBJECT.ShowDialog() == DialogResult.OK)
      {
        Int64 is_other_base = DFS_SUBJECT.Current.Id;
        clsReestrOtchet.InformationUdo(is_other_base);
      }
    }

    private void toolStripMenuItem84_Click(object sender, EventArgs e)
    {
      // Calls InformationUdo with -1, where toolStripMenuItem83_Click passes a chosen region row
      // id.
      clsReestrOtchet.InformationUdo(-1);
    }

    private void toolStripMenuItem85_Click(object sender, EventArgs e)
    {
      frmListLogPhoto frm = new frmListLogPhoto();
      // The photo log list receives lstSUBJECT and opens non-modally.
      frm.InitData(-1, true, false, lstSUBJECT);
      frm.Show();
    }

    private void toolStripMenuItem86_Click(object sender, EventArgs e)
    {
      // Calls ChangeData with all three flags set.
      ChangeData(true, true, true);
    }
  }
}
