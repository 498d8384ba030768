/*
 * Reviews a subject's documents that are still awaiting acceptance: InitData lists only records
 * whose REZ_STR is "N", and the attachment control below shows the file of the selected row. Save
 * accepts the current row by storing REZ_STR "Y", removes it from the grid and mails an acceptance
 * notice. Delete mails a rejection notice and then deletes the record. Edit changes the type and
 * dates while keeping "N", and runs only after SetEnable(true).
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using alvaVel;
using xmlControl;
using System.Security.Cryptography;
using Microsoft.Win32;

namespace soltaRix
{
    public partial class ucSpravUpdate : UserControl
    {
        private objSUBJECT curSUBJECT = null;
        private objSUBJECT_SPRAV[] curStraxArr = null;

        /// <summary>
        /// Set by SetEnable and checked only by the edit branch.
        /// </summary>
        private bool bEdit = false;

        public ucSpravUpdate()
        {

            InitializeComponent();

            // Save is shown and serves as the accept action, while add is hidden.
            lstStrax.btnSave.Visible = true;
            lstStrax.btnUndo.Visible = false;
            lstStrax.btnEdit.Visible = true;
            lstStrax.btnView.Visible = false;
            lstStrax.btnSort.Visible = false;
            lstStrax.btnRefresh.Visible = false;
            lstStrax.btnDel.Visible = true;
            lstStrax.btnAdd.Visible = false;
            lstStrax.ucDockMenu = DockStyle.Right;

            lstStrax.ucViewMenu = true;

            lstStrax.FillData(new recArray(), -1, new string[] { "Справка", "Дата начала", "Дата окончания" }, new string[] { "name1", "dtDate1", "dtDate2" });
            lstStrax.SetWidth(120, 1);
            lstStrax.SetWidth(120, 2);
        }

        public void SetEnable(bool bEnable)
        {
            lstStrax.ucViewMenuButton = bEnable;
            bEdit = bEnable;
        }

        
        /// <summary>
        /// A null subject empties the grid and hides the menu. Save and delete read
        /// curSUBJECT.Contact, so they rely on a loaded subject.
        /// </summary>
        public void InitData(objSUBJECT obj)
        {
            curSUBJECT = obj;
            if (obj != null)
            {
                
                curStraxArr = objSUBJECT_SPRAV.GetList(obj.ID);

                recArray list = new recArray();
                foreach (objSUBJECT_SPRAV one in curStraxArr)
                {
                    // Accepted "Y" rows and any other REZ_STR values are left out.
                    if (one.REZ_STR == "N")
                        list.Add(one.ID, new string[] { objSUBJECT_SPRAV.GetSpravType(one.SPRAV_TYPE), NullConvertor.DTtoSTR(one.DATE_START), NullConvertor.DTtoSTR(one.DATE_END) }, one);
                }

                lstStrax.FillData(list, -1);
                lstStrax.ucViewMenu = true;
            }
            else
            {

                curStraxArr = null;

                lstStrax.FillData(new recArray(), -1);
                lstStrax.ucViewMenu = false;
            }

        }

        private void lstStrax_SprActionEvent(euActionType action)
        {
            if (action == euActionType.atEdit)
            {
                if (lstStrax.Current != null & bEdit)
                {
                    objSUBJECT_SPRAV obj = lstStrax.Current.Tag as objSUBJECT_SPRAV;

                    frmEditSprav form = new frmEditSprav();
                    form.InitData(obj.SPRAV_TYPE, obj.DATE_START, obj.DATE_END);
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        // REZ_STR stays "N", so the edited row remains pending and listed.
                        obj.Update(obj.ID_SUBJECT, form.SPRAV_TYPE, "", form.DATE_START, form.DATE_END, "N");
                        lstStrax.EditData(new recRecord(obj.ID, new string[] { objSUBJECT_SPRAV.GetSpravType(obj.SPRAV_TYPE), NullConvertor.DTtoSTR(obj.DATE_START), NullConvertor.DTtoSTR(obj.DATE_END) }, obj));
                    }
                }
            }

            if (action == euActionType.atSave)
            {
                if (lstStrax.Current != null)
                {
                    objSUBJECT_SPRAV obj = lstStrax.Current.Tag as objSUBJECT_SPRAV;

                    // Rewrites the same values with REZ_STR "Y". The row is then removed because
                    // this list shows only "N" records.
                    obj.Update(obj.ID_SUBJECT, obj.SPRAV_TYPE, "", obj.DATE_START, obj.DATE_END, "Y");
                    lstStrax.DeleteData(obj.ID);

                    // Recipients are the subject's three contact addresses, with blank ones
                    // skipped; if all are blank, the list passed as the recipients is empty.
                    List<string> to = new List<string>();
                    if (!string.IsNullOrWhiteSpace(curSUBJECT.Contact.CONT_EMAIL_O))
                        to.Add(curSUBJECT.Contact.CONT_EMAIL_O);

                    if (!string.IsNullOrWhiteSpace(curSUBJECT.Contact.CONT_EMAIL_D1))
                        to.Add(curSUBJECT.Contact.CONT_EMAIL_D1);

                    if (!string.IsNullOrWhiteSpace(curSUBJECT.Contact.CONT_EMAIL_D2))
                        to.Add(curSUBJECT.Contact.CONT_EMAIL_D2);

                    // The body uses <br> breaks for the HTML part, and the plain-text part is the
                    // same text with each <br> turned into a line break.
                    string text = "Добрый день, " + curSUBJECT.ToString(false) + "<br><br>Подгруженный вами в Личный кабинет объединения «Образец» документ \"" + objSUBJECT_SPRAV.GetSpravType(obj.SPRAV_TYPE) + "\" принят.<br>Благодарим за загрузку.<br><br>--<br>С уважением,<br>Объединение «Образец»<br><br>Контакты:<br>http://org.example<br>+7 800 000 00 00 (доб. 100)";
                    
                    string errtxt;
                    // Sends both the plain and HTML versions through clsBase.SendMailBaseHtml with
                    // fixed sender settings and a fixed second address list. Any error text comes
                    // back in errtxt.
                    bool res = clsBase.SendMailBaseHtml("smtp.timeweb.ru", "noreply@org.example", "noreply@org.example", "<SMTP_PASSWORD>", 2525, to, new List<string>() { "it@org.example" }, "Уведомление", text.Replace("<br>", Environment.NewLine), text, false, out errtxt);
                }
            }

            if (action == euActionType.atDel)
            {
                if (lstStrax.Current != null)
                {
                    objSUBJECT_SPRAV obj = lstStrax.Current.Tag as objSUBJECT_SPRAV;
                    if (MessageBox.Show("Вы действительно хотите удалить запись?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The rejection notice uses the record's document type name and is built
                        // and sent before the record is deleted.
                        List<string> to = new List<string>();
                        if (!string.IsNullOrWhiteSpace(curSUBJECT.Contact.CONT_EMAIL_O))
                            to.Add(curSUBJECT.Contact.CONT_EMAIL_O);

                        if (!string.IsNullOrWhiteSpace(curSUBJECT.Contact.CONT_EMAIL_D1))
                            to.Add(curSUBJECT.Contact.CONT_EMAIL_D1);

                        if (!string.IsNullOrWhiteSpace(curSUBJECT.Contact.CONT_EMAIL_D2))
                            to.Add(curSUBJECT.Contact.CONT_EMAIL_D2);

                        string text = "Добрый день, " + curSUBJECT.ToString(false) + "<br><br>Подгруженный вами в Личный кабинет объединения «Образец» документ \"" + objSUBJECT_SPRAV.GetSpravType(obj.SPRAV_TYPE) + "\" НЕ принят.<br>Свяжитесь, пожалуйста, со специалистами объединения, отвечающими за ведение реестра:<br> - Телефон: +7 800 000 00 00 (доб. 100)<br> - Почта: info@org.example<br><br>--<br>С уважением,<br>Объединение «Образец»<br><br>Контакты:<br>http://org.example<br>+7 800 000 00 00 (доб. 100)";
                        string errtxt;
                        bool res = clsBase.SendMailBaseHtml("smtp.timeweb.ru", "noreply@org.example", "noreply@org.example", "<SMTP_PASSWORD>", 2525, to, new List<string>() { "it@org.example" }, "Уведомление", text.Replace("<br>", Environment.NewLine), text, false, out errtxt );

                        // The record is deleted from storage and from the grid only after the
                        // notice has been sent.
                        obj.Delete();
                        lstStrax.DeleteData(obj.ID);
                    }
                }
            }
        }

        private void lstStrax_SprSelectEvent(recRecord current)
        {

        }

        /// <summary>
        /// Binds the attachment control to 2000000 plus the record ID, or to -1 when there is no
        /// row. Unlike ucSpravLK, it changes no button states.
        /// </summary>
        private void lstStrax_SprChangedEvent(recRecord current)
        {
            bool bDOC = false;
            if (current != null)
            {
                if (current.Tag != null)
                {
                    bDOC = true;
                }
            }

            if (bDOC)
            {
                objSUBJECT_SPRAV s = current.Tag as objSUBJECT_SPRAV;

                ucFile1.SetFile(2000000+s.ID);

            }
            else
            {
                ucFile1.SetFile(-1);
            }
            
        }
    }
}
