/*
 * Shows one subject's personal data, registry numbers and dates, document checklist, photo and
 * contact fields as read-only labels, and routes its buttons and menus to edit dialogs, PDF
 * builders and file operations. InitData must run first: it stores the subject and the contact
 * panel that later handlers use, fills every label, and decodes a per-position flag string into
 * the boolean fields. Those fields are then sent back in full with each Update call from the two
 * checkbox handlers. The photo is kept as a file record keyed by the subject ID plus 8000000, and
 * InitPhoto reloads it after every add or delete.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using xmlControl;
using System.Diagnostics;

namespace soltaRix
{
    public partial class ucAppraiserInfoLK : UserControl
    {
        /// <summary>
        /// Contact panel passed to InitData; toolStripButton1_Click refreshes it after the edit
        /// dialog closes.
        /// </summary>
        private ucContactPersonLK contact;
        private objSUBJECT _current = null;
        /// <summary>
        /// Each flag holds one position of the subject's flag string. Both checkbox handlers pass
        /// the whole set back to Update, so a value parsed in InitData is written again unchanged.
        /// </summary>
        private bool passport = false;
        private bool snils = false;
        private bool attestat = false;
        private bool zayavin = false;
        private bool zayavnot = false;
        private bool spravkasud = false;
        private bool spravkadisk = false;
        private bool diplom = false;
        private bool print = false;
        private bool post = false;
        private bool udo = false;
        private bool dopdog = false;
        private bool printvznos = false;
        private bool usephoto = false;


        public ucAppraiserInfoLK()
        {
            InitializeComponent();
        }

        public void SetEnable(bool bEnable)
        {
        }

        /// <summary>
        /// Stores both arguments before anything else, because InitPhoto and the checkbox handlers
        /// triggered from here read _current.
        /// </summary>
        public void InitData(objSUBJECT current, ucContactPersonLK contactPerson)
        {
            contact = contactPerson;
            _current = current;

            if (current != null)
            {
                // Runs after _current is assigned at the line above, since InitPhoto reads the
                // field, not the parameter.
                InitPhoto();

                ucF.ucTextValue = current.F_Subject;
                ucO.ucTextValue = current.O_Subject;
                ucI.ucTextValue = current.I_Subject;
                // When no filial matches ID_FILIAL, the label is blanked rather than left showing
                // the previous subject's value.
                objFILIAL f = objFILIAL.GetFilial(current.ID_FILIAL);
                if (f != null) ucFilial.ucTextValue = f.Name_filial;
                else ucFilial.ucTextValue = string.Empty;
                ucNumSpravka.ucTextValue = current.Num_spravka;
                ucDateSpravka.ucTextValue = NullConvertor.DTtoSTR(current.Date_spravka);
                ucNumReestr.ucTextValue = current.Num_reestr;
                ucNumProtokol.ucTextValue = current.Num_protokol;
                ucDateReestr.ucTextValue = NullConvertor.DTtoSTR(current.Date_reestr);
                ucDateProtokol.ucTextValue = NullConvertor.DTtoSTR(current.Date_protokol);

                ucDateInput.ucTextValue = NullConvertor.DTtoSTR(current.Date_input);
                ucExz.ucTextValue = NullConvertor.DTtoSTR(current.Date_output);

                ucSMSTel.ucTextValue = current.SMS.SMS;
                ucLabel1.ucTextValue = current.SMS.INSTAGRAM;
                ucGosNomer.ucTextValue = current.Num_Ros;
                // Password_Subject is read as a string of characters, where only '1' means set.
                // For example, "10100000001" has length 11, which sets passport, attestat and
                // printvznos. It leaves usephoto, udo and dopdog false, because index 11 and later
                // do not exist.
                string chk = current.Password_Subject;
                // All flags are cleared first so that a short string leaves the missing positions
                // false instead of carrying over from a previously shown subject.
                passport = false;
                snils = false;
                attestat = false;
                zayavin = false;
                zayavnot = false;
                spravkasud = false;
                spravkadisk = false;
                diplom = false;
                print = false;
                udo = false;
                dopdog = false;
                post = false;
                printvznos = false;
                usephoto = false;
                // Each position is read only when the string is long enough, so an empty string
                // yields all false without an index error.
                if (chk.Length > 0)
                    passport = chk[0] == '1';
                if (chk.Length > 1)
                    snils = chk[1] == '1';
                if (chk.Length > 2)
                    attestat = chk[2] == '1';
                if (chk.Length > 3)
                    zayavin = chk[3] == '1';
                if (chk.Length > 4)
                    zayavnot = chk[4] == '1';
                if (chk.Length > 5)
                    spravkasud = chk[5] == '1';
                if (chk.Length > 6)
                    spravkadisk = chk[6] == '1';
                if (chk.Length > 7)
                    diplom = chk[7] == '1';
                if (chk.Length > 8)
                    print = chk[8] == '1';
                if (chk.Length > 9)
                    post = chk[9] == '1';
                if (chk.Length > 10)
                    printvznos = chk[10] == '1';
                if (chk.Length > 11)
                    usephoto = chk[11] == '1';
                if (chk.Length > 12)
                    udo = chk[12] == '1';
                if (chk.Length > 13)
                    dopdog = chk[13] == '1';
                // The flags are parsed before the checkboxes are set. Setting cbPrintVznos and
                // cbUsePhoto can raise their CheckedChanged handlers, which call Update with these
                // fields.
                cbpassport.ucCheck = passport;
                cbsnils.ucCheck = snils;
                cbattestat.ucCheck = attestat;
                cbzayavin.ucCheck = zayavin;
                cbzayavnot.ucCheck = zayavnot;
                cbspravkasud.ucCheck = spravkasud;
                cbspravkadisk.ucCheck = spravkadisk;
                cbdiplom.ucCheck = diplom;
                cbPrintVznos.Checked = printvznos;
                cbUsePhoto.Checked = usephoto;
            }
            else
            {
                // With no subject, every label is cleared and each date shows the DTtoSTR text for
                // DateTime.MinValue.
                pictureBox1.Image = null;
                ucF.ucTextValue = string.Empty;
                ucO.ucTextValue = string.Empty;
                ucI.ucTextValue = string.Empty;
                ucNumReestr.ucTextValue = string.Empty;
                ucNumProtokol.ucTextValue = string.Empty;
                ucDateReestr.ucTextValue = NullConvertor.DTtoSTR(DateTime.MinValue);
                ucDateProtokol.ucTextValue = NullConvertor.DTtoSTR(DateTime.MinValue);
                ucDateInput.ucTextValue = NullConvertor.DTtoSTR(DateTime.MinValue);
                ucDateSpravka.ucTextValue = NullConvertor.DTtoSTR(DateTime.MinValue);
                ucExz.ucTextValue = NullConvertor.DTtoSTR(DateTime.MinValue);
                ucNumSpravka.ucTextValue = string.Empty;
                ucFilial.ucTextValue = string.Empty;

                // Any CheckedChanged raised by this assignment returns at once, because _current
                // is null in this branch.
                cbpassport.ucCheck = cbsnils.ucCheck = cbattestat.ucCheck = cbzayavin.ucCheck = cbzayavnot.ucCheck = cbspravkasud.ucCheck = cbspravkadisk.ucCheck = cbdiplom.ucCheck = cbUsePhoto.Checked = cbPrintVznos.Checked = false;
                ucSMSTel.ucTextValue = string.Empty;
                ucLabel1.ucTextValue = string.Empty;
                ucGosNomer.ucTextValue = string.Empty;
            }
        }

        #region Обработка файлов
        private void btnSelect_Click(object sender, EventArgs e)
        {
        }

        private void cbpassport_CheckedChanged(object sender, EventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// Builds and opens the certificate PDF for the current subject.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            clsPDF pdf = new clsPDF();
            pdf.OPENPDFSV(_current);
        }

        /// <summary>
        /// Edits the subject in a modal dialog, then reloads only the contact panel. The labels in
        /// this control keep their old text until InitData runs again.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            frmEditLK fPers = new frmEditLK(_current, false);
            fPers.ShowDialog();
            contact.InitData(_current);
        }

        /// <summary>
        /// Shows the menu at the mouse position, letting the user pick the normal or extended
        /// statement.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            contextMenuStrip2.Show(Cursor.Position);
        }

        /// <summary>
        /// Creates and opens an invoice for the chosen basis and period, unless the subject already
        /// has a contribution with the same pair.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            frmSelectVznosPeriod frmSelect = new frmSelectVznosPeriod(true, false, true, true);
            frmSelect.InitData();
            if (frmSelect.ShowDialog() == DialogResult.OK)
            {
                objSUBJECT subj = _current;
                string num = string.Empty;
                objSUBJECT_VZNOS[] arrVz = objSUBJECT_VZNOS.GetVznos(_current.ID);
                bool check = false;
                foreach (objSUBJECT_VZNOS vz in arrVz)
                {
                    // A match on both VZ_ID_OSNOVANIE and VZ_ID_PERIOD counts as already invoiced.
                    // A match on only one of them does not.
                    if (vz.ID_OSNOVANIE == frmSelect.VZ_ID_OSNOVANIE & vz.ID_PERIOD == frmSelect.VZ_ID_PERIOD)
                        check = true;
                }
                if (!check)
                {
                    // AddNewVznos returns the new record and its number through num. The PDF title
                    // is built from the record's basis and year, and the returned path is opened.
                    objSUBJECT_VZNOS curVznosSchet = ucMain.AddNewVznos(subj, frmSelect.VZ_ID_OSNOVANIE, frmSelect.VZ_ID_PERIOD, out num);
                    clsPDF pdf = new clsPDF();
                    string file = string.Empty;
                    string path = pdf.OPENPDFSchet(curVznosSchet, subj, "Отчеты", " " + curVznosSchet.OSNOVANIE + " " + curVznosSchet.YEAR, num, out file);
                    Process.Start(path);
                }
                else
                {
                    MessageBox.Show("Счет за указанный период уже выставлен!");
                }
            }
        }

        /// <summary>
        /// Opens the reports folder under the application start path, creating it first if it does
        /// not exist.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            string file = System.Windows.Forms.Application.StartupPath + "\\Отчеты";
            if (!Directory.Exists(file))
                Directory.CreateDirectory(file);
            Process.Start(file);
        }

        /// <summary>
        /// Saves the paper-invoice choice as 1 when checked and 2 when unchecked. The other flags
        /// are passed as InitData parsed them.
        /// </summary>
        private void cbPrintVznos_CheckedChanged(object sender, EventArgs e)
        {
            if (_current == null)
                return;
            _current.Update(passport, snils, attestat, zayavin, zayavnot, spravkasud, spravkadisk, diplom, print, post, cbPrintVznos.Checked ? 1 : 2, cbUsePhoto.Checked, udo, dopdog);
        }

        /// <summary>
        /// Deletes every file stored under the photo key, then reloads the picture box, which ends
        /// up empty when nothing is left.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (_current != null)
            {
                objFILE[] arrFILE = objFILE.GetFileDOC(_current.ID + 8000000);
                foreach (objFILE vF in arrFILE)
                {
                    objFILE.DeleteFile(vF.ID_FILE, vF.ID_DOC);
                }
                InitPhoto();
            }
        }

        /// <summary>
        /// The add call is given the same photo key, then InitPhoto shows the result.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (_current != null)
            {
                objFILE.AddFileAndDelOld(_current.ID + 8000000);
                InitPhoto();
            }
        }

        /// <summary>
        /// Clears the image first, so a subject with no photo file shows an empty box. Each stored
        /// file is then handed to the picture box in turn.
        /// </summary>
        private void InitPhoto()
        {
            if (_current != null)
            {
                pictureBox1.Image = null;
                objFILE[] arrFILE = objFILE.GetFileDOC(_current.ID + 8000000);
                foreach (var item in arrFILE)
                {
                    item.OpenFileToBitmap(pictureBox1);
                }
            }
        }

        /// <summary>
        /// Shows one save dialog per stored photo file, with the stored name as the default. A
        /// cancelled dialog skips only that file.
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            if (_current != null)
            {
                objFILE[] arrFILE = objFILE.GetFileDOC(_current.ID + 8000000);
                foreach (objFILE vF in arrFILE)
                {
                    saveFileDialog1.FileName = vF.FILE_DOC;
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        vF.SaveFileAs(saveFileDialog1.FileName);
                    }
                }
            }
        }

        /// <summary>
        /// Edits the SMS/Telegram contact. OLD is captured before Update so the notification can
        /// show the previous and new values.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            frmEditAttribut f = new frmEditAttribut();
            f.InitData(euDataType.dtText, _current.SMS.SMS, "Номер телефона для СМС");
            if (f.ShowDialog() == DialogResult.OK)
            {
                objSUBJECT_SMS objSms = _current.SMS;
                string OLD = objSms.SMS;
                // The comparison ignores letter case, so changing only the case still saves the
                // value but sends no notification.
                bool changed = objSms.SMS.ToUpper() != f.ucData.ucTextValue.ToUpper();
                objSms.Update(f.ucData.ucTextValue, objSms.INSTAGRAM, objSms.LGOT_DATE, objSms.UD_DESC);
                ucSMSTel.ucTextValue = _current.SMS.SMS;
                // Sends a notification with the registry number and subject name as the subject
                // line. The body is given as plain text and as HTML, each listing the changed
                // field and its old and new values.
                if (changed)
                {
                    string E;
                    clsBase.SendMailBase(clsBase.GetSetupValue("mailserver", "smtp.timeweb.ru"), "notify@mail.example", "notify@mail.example", "SMTP_PASSWORD", 2525, "notify@mail.example", _current.Num_reestr + " - " + _current.ToString(false), "Изменены следующие поля:" + Environment.NewLine + "СМС рассылка/Telegram: " + OLD + " -> " + _current.SMS.SMS, "Изменены следующие поля:<br/>СМС рассылка/Telegram: " + OLD + " -> " + _current.SMS.SMS, false, out E, null);
                }
            }
        }

        /// <summary>
        /// Ticking the box is allowed only when GetCheckDOC finds a photo under the subject's key.
        /// </summary>
        private void cbUsePhoto_CheckedChanged(object sender, EventArgs e)
        {
            if (_current == null)
                return;
            if (cbUsePhoto.Checked)
            {
                bool check = objFILE.GetCheckDOC(_current.ID + 8000000);
                // Unticking here raises CheckedChanged again, and that inner call saves false. The
                // outer call then saves false once more.
                if (!check)
                    cbUsePhoto.Checked = false;
            }
            // Saves the photo choice together with the stored flags and the paper-invoice state
            // coded as 1 or 2.
            _current.Update(passport, snils, attestat, zayavin, zayavnot, spravkasud, spravkadisk, diplom, print, post, cbPrintVznos.Checked ? 1 : 2, cbUsePhoto.Checked, udo, dopdog);
        }

        /// <summary>
        /// Asks twice for a masked, non-empty password and stores it only when both entries are
        /// identical.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            frmEditPassword f = new frmEditPassword();
            f.InitData(string.Empty, "Пароль", string.Empty, "Повторите пароль");
            f.ucData1.ucNullable = false;
            f.ucData1.ucPassMask = true;
            f.ucData2.ucNullable = false;
            f.ucData2.ucPassMask = true;
            if (f.ShowDialog() == DialogResult.OK)
            {
                // The comparison is exact and case-sensitive. On a mismatch an error is shown and
                // the stored password is not touched.
                if (f.ucData1.ucTextValue == f.ucData2.ucTextValue)
                {
                    objSUBJECT_PASSWORD p = objSUBJECT_PASSWORD.GetPasswordBySub(_current.ID);
                    p.Update(f.ucData1.ucTextValue);
                    MessageBox.Show("Пароль успешно изменен", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Пароли не совпадают", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Same flow as the SMS handler but for the Instagram field. The SMS value is passed back
        /// unchanged.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            frmEditAttribut f = new frmEditAttribut();
            f.InitData(euDataType.dtText, _current.SMS.INSTAGRAM, "Instagram");
            if (f.ShowDialog() == DialogResult.OK)
            {
                objSUBJECT_SMS objSms = _current.SMS;
                string OLD = objSms.INSTAGRAM;
                bool changed = objSms.INSTAGRAM.ToUpper() != f.ucData.ucTextValue.ToUpper();
                objSms.Update(objSms.SMS, f.ucData.ucTextValue, objSms.LGOT_DATE, objSms.UD_DESC);
                ucLabel1.ucTextValue = _current.SMS.INSTAGRAM;
                if (changed)
                {
                    string E;
                    clsBase.SendMailBase(clsBase.GetSetupValue("mailserver", "smtp.timeweb.ru"), "notify@mail.example", "notify@mail.example", "SMTP_PASSWORD", 2525, "notify@mail.example", _current.Num_reestr + " - " + _current.ToString(false), "Изменены следующие поля:" + Environment.NewLine + "Instagram: " + OLD + " -> " + _current.SMS.INSTAGRAM, "Изменены следующие поля:<br/>Instagram: " + OLD + " -> " + _current.SMS.INSTAGRAM, false, out E, null);
                }
            }
        }

        /// <summary>
        /// Extended statement PDF, chosen from the second context menu.
        /// </summary>
        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            clsPDF pdf = new clsPDF();
            pdf.OPENPDFV2(_current, false);
        }

        /// <summary>
        /// Normal statement PDF, chosen from the same menu.
        /// </summary>
        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            clsPDF p = new clsPDF();
            p.OPENPDFVP(_current, false);
        }
    }
}
