/*
 * Shows one subject's complaint records in a grid, with the selected record's fields and attached
 * file in a panel below. SetEnable(bool, bool) stores the edit rights. SetEnable(objSUBJECT) and
 * the edit handler then combine those rights with the subject's state. InitData loads a subject's
 * records into the grid. The grid's action events add, edit or delete records and keep the grid
 * rows in step, while a selection change refills the detail labels. Adding a file to the selected
 * complaint can send an inspection mail for the subject.
 */
using System;
using System.Windows.Forms;

namespace soltaRix
{
    public partial class ucJaloba : UserControl
    {
        public ucJaloba()
        {
            InitializeComponent();
            // Single selection matches FileAddEvent, which attaches only the one filepath it
            // receives to the mail.
            ucFile1.MultiSelect = false;

            // Only the Edit, Delete and Add buttons stay visible, and they are the three actions
            // lstStrax_SprActionEvent handles.
            lstStrax.btnSave.Visible = false;
            lstStrax.btnUndo.Visible = false;
            lstStrax.btnEdit.Visible = true;
            lstStrax.btnView.Visible = false;
            lstStrax.btnSort.Visible = false;
            lstStrax.btnRefresh.Visible = false;
            lstStrax.btnDel.Visible = true;
            lstStrax.btnAdd.Visible = true;
            lstStrax.ucDockMenu = DockStyle.Right;
            lstStrax.ucViewMenu = true;

            // Column headers and field names are set once here. Later FillData, AddData and
            // EditData calls pass each row's four strings in this same order: number, date,
            // sender, result.
            lstStrax.FillData(new xmlControl.recArray(), -1, new string[] { "Номер", "Дата", "От кого", "Результат" }, new string[] { "name1", "dtDate1", "dtname2", "dtname3" });
            lstStrax.SetWidth(100, 1);
            lstStrax.SetWidth(100, 2);
        }

        /// <summary>
        /// The subject last given to InitData. The add handler reads its ID, and the mail in
        /// ucFile1_FileAddEvent is sent for it.
        /// </summary>
        objSUBJECT curSUBJECT = null;
        objSUBJECT_JALOB[] curStraxArr = null;

        /// <summary>
        /// Only SetEnable(bool, bool) sets these, and they start false, so edit rights stay off
        /// until it is called.
        /// </summary>
        bool bEdit = false;
        bool bEditDel = false;
        /// <summary>
        /// Stores the rights for later checks. The menu buttons and file editing follow bEnable
        /// alone, and bEnableDel is only kept for the subject-state rule.
        /// </summary>
        public void SetEnable(bool bEnable, bool bEnableDel)
        {
            lstStrax.ucViewMenuButton = bEnable;
            bEdit = bEnable;
            bEditDel = bEnableDel;
            ucFile1.ucEdit = bEnable;
        }
        /// <summary>
        /// Editing is allowed only if bEdit is set and either the subject is not tsDel or bEditDel
        /// is set. A null subject counts as tsDel. For example, bEdit true, bEditDel false and a
        /// tsDel subject gives false.
        /// </summary>
        public void SetEnable(objSUBJECT obj)
        {
            tpSubject tp = (obj == null) ? tpSubject.tsDel : obj.TypeSubject;
            lstStrax.ucViewMenuButton = (bEdit && (tp != tpSubject.tsDel || bEditDel));
            ucFile1.ucEdit = (bEdit && (tp != tpSubject.tsDel || bEditDel));
        }

        /// <summary>
        /// Rights are applied before curSUBJECT changes, so the grid and file control match the new
        /// subject. A null subject empties the grid and hides its menu.
        /// </summary>
        public void InitData(objSUBJECT obj)
        {
            SetEnable(obj);
            
            curSUBJECT = obj;

            if (obj != null)
            {
                curStraxArr = objSUBJECT_JALOB.GetList(obj.ID);
                xmlControl.recArray data = new xmlControl.recArray();
                foreach (objSUBJECT_JALOB rec in curStraxArr)
                {
                    // Each row is keyed by the record ID and carries the record itself as Tag. The
                    // handlers below read the record back through that Tag.
                    data.Add(rec.ID, new string[] { rec.NUM_IN, NullConvertor.DTtoSTR(rec.DATE_IN), rec.OWNER_IN, rec.REZ_STR }, rec);
                }
                lstStrax.FillData(data, -1);
                lstStrax.ucViewMenu = true;
            }
            else
            {
                curStraxArr = null;
                lstStrax.FillData(new xmlControl.recArray(), -1);
                lstStrax.ucViewMenu = false;
            }
        }

        private void lstStrax_SprActionEvent(xmlControl.euActionType action)
        {
            if (action == xmlControl.euActionType.atEdit)
            {
                // Repeats the rule from SetEnable(objSUBJECT) for the current subject, and also
                // needs a selected row.
                tpSubject tp = (curSUBJECT == null) ? tpSubject.tsDel : curSUBJECT.TypeSubject;
                if (lstStrax.Current != null && (bEdit && (tp != tpSubject.tsDel || bEditDel)))
                {
                    objSUBJECT_JALOB rec = (lstStrax.Current.Tag as objSUBJECT_JALOB);

                    frmEditJalob frm = new frmEditJalob();
                    frm.InitData(rec.NUM_IN, rec.DATE_IN, rec.NUM_OUT, rec.DATE_OUT, rec.OWNER_IN, rec.DESC_IN, rec.DATE_END, rec.REZ_STR, rec.REZ_TYPE, rec.PR_TYPE, rec.PR_MAIL);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // REZ_TYPE is written back unchanged and every other field comes from the
                        // dialog. The grid row is then replaced with the record's refreshed
                        // strings.
                        rec.Update(rec.ID_SUBJECT, frm.NAME_IN, frm.DATE_IN, frm.NUM_OUT, frm.DATE_OUT, frm.OWNER_IN, frm.DESC_IN, frm.DATE_END, frm.REZ, rec.REZ_TYPE, frm.PR_TYPE, frm.PR_MAIL);
                        lstStrax.EditData(new alvaVel.recRecord(rec.ID, new string[] { rec.NUM_IN, NullConvertor.DTtoSTR(rec.DATE_IN), rec.OWNER_IN, rec.REZ_STR }, rec));
                    }
                }
            }

            if (action == xmlControl.euActionType.atAdd)
            {
                frmEditJalob frm = new frmEditJalob();
                // Empty dates are passed as DateTime.MinValue and the outgoing number defaults to
                // "б/н". The last three values are REZ_TYPE 0, PR_TYPE 1 and PR_MAIL 1, so a new
                // complaint has mail enabled and is of the complaint type.
                frm.InitData("", DateTime.MinValue, "б/н", DateTime.MinValue, "", "", DateTime.MinValue, "", 0, 1, 1);
                
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Creates the record under the current subject with REZ_TYPE 0, then appends
                    // its row to the grid.
                    objSUBJECT_JALOB rec = objSUBJECT_JALOB.Add(curSUBJECT.ID, frm.NAME_IN, frm.DATE_IN, frm.NUM_OUT, frm.DATE_OUT, frm.OWNER_IN, frm.DESC_IN, frm.DATE_END, frm.REZ, 0, frm.PR_TYPE, frm.PR_MAIL);
                    lstStrax.AddData(new alvaVel.recRecord(rec.ID, new string[] { rec.NUM_IN, NullConvertor.DTtoSTR(rec.DATE_IN), rec.OWNER_IN, rec.REZ_STR }, rec));

                    // The subject gets an SMS only when its SMS_SEND value is not empty.
                    objSUBJECT_SMS sms_rec = objSUBJECT_SMS.GetSMS(curSUBJECT.ID);
                    if (sms_rec.SMS_SEND != String.Empty)
                        SMSControl.Send(sms_rec.SMS_SEND, "На Вас поступила жалоба. Подробности в личном кабинете.");
                }
            }

            if (action == xmlControl.euActionType.atDel)
            {
                // Needs a selected row and a Yes answer. The stored record is deleted before its
                // row is removed by ID.
                if (lstStrax.Current != null)
                {
                    objSUBJECT_JALOB rec = (lstStrax.Current.Tag as objSUBJECT_JALOB);
                    if (MessageBox.Show("Вы действительно хотите удалить запись?", "Внимание", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        rec.Delete();
                        lstStrax.DeleteData(rec.ID);
                    }
                }
            }
        }

        private void lstStrax_SprSelectEvent(alvaVel.recRecord current)
        {

        }

        /// <summary>
        /// A row with a Tag fills every detail label from its record. No row, or a row without a
        /// Tag, clears every label and passes -1 to SetFile.
        /// </summary>
        private void lstStrax_SprChangedEvent(alvaVel.recRecord current)
        {
            bool blActive = false;

            if (current != null)
                if (current.Tag != null)
                    blActive = true;


            if (blActive)
            {
                objSUBJECT_JALOB rec = (current.Tag as objSUBJECT_JALOB);

                ucDateEnd.ucTextValue = NullConvertor.DTtoSTR(rec.DATE_END);
                ucDateIn.ucTextValue = NullConvertor.DTtoSTR(rec.DATE_IN);
                ucDescIn.ucTextValue = rec.DESC_IN;
                ucNumIn.ucTextValue = rec.NUM_IN;
                ucOwnerIn.ucTextValue = rec.OWNER_IN;
                ucRez.ucTextValue = rec.REZ_STR;

                // The file key is the record ID plus 5000000, so record 42 uses key 5000042.
                ucFile1.SetFile(rec.ID + 5000000);
            }
            else
            {
                ucDateEnd.ucTextValue = string.Empty;
                ucDateIn.ucTextValue = string.Empty;
                ucDescIn.ucTextValue = string.Empty;
                ucNumIn.ucTextValue = string.Empty;
                ucOwnerIn.ucTextValue = string.Empty;
                ucRez.ucTextValue = string.Empty;

                ucFile1.SetFile(-1);
            }
        }

        /// <summary>
        /// Mail goes out only when the file name is not empty, a complaint row is selected, and
        /// both PR_MAIL and PR_TYPE are 1. A check document must also exist for that subject and
        /// complaint. A missing check shows a message, and every other case does nothing.
        /// </summary>
        private void ucFile1_FileAddEvent(object sender, string filename, string filepath)
        {
            if (!string.IsNullOrEmpty(filename))
            {
                objSUBJECT_JALOB curJaloba = null;
                if (lstStrax.Current != null)
                    if (lstStrax.Current.Tag != null)
                        curJaloba = lstStrax.Current.Tag as objSUBJECT_JALOB;
                if (curJaloba != null)
                {
                    if (curJaloba.PR_MAIL == 1)
                    {
                        if (curJaloba.PR_TYPE == 1)
                        {
                            objSUBJECT_CHECK curCheck = objSUBJECT_CHECK.GetDoc(curJaloba.ID_SUBJECT, curJaloba.ID);
                            if (curCheck != null)
                            {
                                // DateTime.MinValue means the check has no date, so the deadline
                                // then comes from GetNextWorkDay(5). It is printed as dd.MM.yyyy
                                // in the text.
                                DateTime dt_end = curCheck.DATE_DOC;
                                if (dt_end == DateTime.MinValue)
                                    dt_end = objHoliday.GetNextWorkDay(5);

                                string sText = "В СРО «Северное содружество» поступила информация о нарушениях, допущенных кадастровым инженером при подготовке межевых, технических планов или актов обследования." + Environment.NewLine + Environment.NewLine;
                                sText += "В рамках проведения внеплановой проверки деятельности кадастровых инженеров по фактам, изложенным в обращении, Вам необходимо в срок до 12-00 " + dt_end.ToString("dd.MM.yyyy") + "г. предоставить в Дисциплинарную комиссию ответным письмом свои объяснения по каждому объекту в виде скан-образа документа в формате PDF, а также межевой план, технический план или акт обследования (в зависимости от информации, содержащейся в обращении) в электронном виде (zip-архив)." + Environment.NewLine + Environment.NewLine;
                                sText += "В СЛУЧАЕ, ЕСЛИ НАРУШЕНИЯ УКАЗАННЫЕ В ОБРАЩЕНИИ, УСТРАНЕНЫ ОБЯЗАТЕЛЬНО ОТРАЗИТЕ ЭТОТ ФАКТ В СВОИХ ПОЯСНЕНИЯХ. ДАННОЕ ОБСТОЯТЕЛЬСТВО ЯВЛЯЕТСЯ ОСНОВАНИЕМ ДЛЯ ПРЕКРАЩЕНИЯ ДИСЦИПЛИНАРНОГО ПРОИЗВОДСТВА." + Environment.NewLine + Environment.NewLine;
                                sText += "Обращаем Ваше внимание, что в соответствии с внутренними положениями, непредставление информации по запросу Ассоциации в срок, установленный органом, направившим такой запрос, влечет за собой применение мер дисциплинарного воздействия в отношении кадастрового инженера." + Environment.NewLine + Environment.NewLine;
                                sText += "По вопросам проверки Вы можете обратиться по телефону 8 800 000 00 00. (доб. 100).";

                                // The HTML body is the same text with each line break turned into
                                // <br/>. Both bodies and the single added file go to
                                // SendMailFromProverka for curSUBJECT.
                                string sHtml = sText.Replace(Environment.NewLine, "<br/>");

                                MailSendControl.SendMailFromProverka(curSUBJECT, "Внеплановая проверка", sText, sHtml, new string[] { filepath }, true);
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show("Отсутствует назначенная проверка. Письмо не будет отправлено.");
                            }
                        }
                    }
                }
            }
        }
    }
}
