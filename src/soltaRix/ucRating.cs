/*
 * Shows the reviews of one subject in a grid and the selected review's details in read-only fields
 * below it, and lets an editor change a review's status from a context menu. InitData loads the
 * reviews for the given subject, fills and sorts the grid, and remembers the subject for later
 * status changes. Each change of grid selection copies that review into the detail fields. A
 * status change writes the review, stores the recalculated subject rating, redraws the row, and
 * for two statuses e-mails the subject's contacts. SetEnable decides whether the context menu can
 * open, and InitData must run with a subject before a status change can use it.
 */
using alvaVel;
using xmlControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace soltaRix
{
    public partial class ucRating : UserControl
    {
        /// <summary>
        /// Subject whose reviews are shown; set by InitData and read again when a status changes.
        /// </summary>
        objSUBJECT curSUBJECT;
        /// <summary>
        /// Reviews loaded for curSUBJECT, or null after InitData is called with null.
        /// </summary>
        List<objSUBJECT_RATING> curStraxArr = null;
        /// <summary>
        /// Set only by SetEnable; the context menu opens only while this is true.
        /// </summary>
        bool bEdit = false;
        public ucRating()
        {
            InitializeComponent();
            lstStrax.btnSave.Visible = false;
            lstStrax.btnUndo.Visible = false;
            lstStrax.btnEdit.Visible = true;
            lstStrax.btnView.Visible = false;
            lstStrax.btnSort.Visible = false;
            lstStrax.btnRefresh.Visible = false;
            lstStrax.btnDel.Visible = false;
            lstStrax.btnAdd.Visible = false;

            lstStrax.ucDockMenu = System.Windows.Forms.DockStyle.Right;
            lstStrax.ucViewMenu = true;

            // Creates the seven empty columns; the names in the second array carry the dtDate and
            // dtDouble parts that lstStrax_SprSortedEvent tests to pick date or numeric
            // comparison.
            lstStrax.FillDataSort(new recArray(), -1, 
                new string[] { "Дата отзыва", "Оценка", "Статус", "Номер договора", "Дата договора", "КН", "Адрес" }
                , new string[] { "dtDate2", "dtDouble", "name5", "name1", "dtDate1", "name6", "name2" });

            // Widths are set for columns 0 to 5 only, so the address column at index 6 keeps the
            // grid's own width.
            lstStrax.SetWidth(110, 0);
            lstStrax.SetWidth(90, 1);
            lstStrax.SetWidth(90, 2);
            lstStrax.SetWidth(120, 3);
            lstStrax.SetWidth(120, 4);
            lstStrax.SetWidth(120, 5);
        }
        /// <summary>
        /// Установка режима редактирования
        /// </summary>
        /// <param name="bEnable"></param>
        public void SetEnable(bool bEnable)
        {
            // Shows or hides the grid's menu button and records the mode checked in
            // lstStrax_SprActionEvent.
            lstStrax.ucViewMenuButton = bEnable;
            bEdit = bEnable;
        }
        /// <summary>
        /// Инициализация данных об отзывах
        /// </summary>
        /// <param name="obj"></param>
        public void InitData(objSUBJECT obj)
        {
            curSUBJECT = obj;
            if (obj != null)
            {
                // Formats the rating with one decimal, so a rating of 4 shows as "4.0".
                lbRating.Text = curSUBJECT.Rating.ToString("0.0");
                curStraxArr = objSUBJECT_RATING.GetDoc(obj.ID);
                recArray lst = new recArray();
                foreach (var item in curStraxArr)
                {
                    // Each row is keyed by the review ID and holds the review object as its tag,
                    // so the selection and menu handlers can get it back; cells follow the header
                    // order set in the constructor.
                    lst.Add(item.ID,
                        new string[]{
                            NullConvertor.DTtoSTR(item.Date_Rating),
                            item.Value_Rating.ToString(),
                            item.Status_Rating.ToString(),
                            item.Num_Dog,
                            NullConvertor.DTtoSTR(item.Date_Dog),
                            item.Kn_Obj,
                            item.Adr_Obj
                        }, item);
                }
                lstStrax.FillData(lst, -1);
                // Column 0 is the review date; because its name contains dtDate, sorting goes
                // through the date comparison in lstStrax_SprSortedEvent.
                lstStrax.dataGrid.Sort(lstStrax.dataGrid.Columns[0], ListSortDirection.Descending);
                lstStrax.ucViewMenu = true;
            }
            else
            {
                // With no subject the grid is emptied, the menu hidden and the rating reset to
                // "0", which has no decimal unlike the "0.0" format above.
                curStraxArr = null;
                lstStrax.FillData(new recArray(), -1);
                lstStrax.ucViewMenu = false;
                lbRating.Text = "0";

            }
        }
        /// <summary>
        /// Событие вызова контекстного меню
        /// </summary>
        /// <param name="action"></param>
        private void lstStrax_SprActionEvent(euActionType action)
        {
            if (action == euActionType.ToolMenu)
            {
                // The menu needs a selected row because toolStripMenuItem1_Click reads
                // lstStrax.Current.Tag without a check.
                if (lstStrax.Current != null && bEdit)
                {
                    contextMenuStrip1.Show(System.Windows.Forms.Cursor.Position);
                }
            }
        }
        /// <summary>
        /// Событие изменения текущей записи
        /// </summary>
        /// <param name="current"></param>
        private void lstStrax_SprChangedEvent(recRecord current)
        {
            bool bSet = false;
            if (current != null)
            {
                // Details are filled only when a row with a tag is selected; otherwise every field
                // is cleared.
                if (current.Tag != null) bSet = true;
            }
            if (bSet)
            {
                objSUBJECT_RATING obj = current.Tag as objSUBJECT_RATING;
                ucKn.ucTextValue = obj.Kn_Obj;
                ucRekIn.ucTextValue = obj.Num_Dog;
                ucDateIN.ucTextValue = NullConvertor.DTtoSTR(obj.Date_Dog);
                ucDateOUT.ucTextValue = obj.Value_Rating.ToString();
                ucDescription.ucTextValue = obj.Desc_Rating;
                ucAdres.ucTextValue = obj.Adr_Obj;
                ucReg.ucTextValue = obj.Status_Rating.ToString();
                ucSender.ucTextValue = obj.Sender;
                // The file control is given the review ID here and -1 when nothing is selected.
                ucFileRes.SetFileRating(obj.ID);
                ucDateRating.ucTextValue = NullConvertor.DTtoSTR(obj.Date_Rating);

            }
            else
            {
                ucKn.ucTextValue = string.Empty;
                ucRekIn.ucTextValue = string.Empty;
                ucDateIN.ucTextValue = string.Empty;
                ucDateOUT.ucTextValue = string.Empty;
                ucDescription.ucTextValue = string.Empty;
                ucAdres.ucTextValue = string.Empty;
                ucReg.ucTextValue = string.Empty;
                ucSender.ucTextValue = string.Empty;
                ucDateRating.ucTextValue = string.Empty;
                ucFileRes.SetFileRating(-1);
            }
        }

        /// <summary>
        /// Изменение статуса отзыва
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // All four menu items share this handler; the item's Tag text "0" to "3" is turned
            // into an int and then into a Status_Rating, so the item tagged "2" gives status value
            // 2.
            Status_Rating st = (Status_Rating)Convert.ToInt32((sender as ToolStripMenuItem).Tag);
            objSUBJECT_RATING obj = lstStrax.Current.Tag as objSUBJECT_RATING;
            // Update returns the subject's new overall rating, which is kept on the subject, saved
            // through curSUBJECT.Update and shown in lbRating.
            var rat = obj.Update(st);
            curSUBJECT.Rating = rat;
            curSUBJECT.Update(rat);
            lbRating.Text = curSUBJECT.Rating.ToString("0.0");
            // Replaces the grid row with the same cell layout used in InitData, so the new status
            // shows without reloading the list.
            lstStrax.EditData(new recRecord(obj.ID
                       , new string[]{
                            NullConvertor.DTtoSTR(obj.Date_Rating),
                            obj.Value_Rating.ToString(),
                            obj.Status_Rating.ToString(),
                            obj.Num_Dog,
                            NullConvertor.DTtoSTR(obj.Date_Dog),
                            obj.Kn_Obj,
                            obj.Adr_Obj
                       }
                       , obj));

            // Only the statuses Отклонен and Учтен send a notice; other statuses change the record
            // without mail.
            if (obj.Status_Rating == Status_Rating.Отклонен || obj.Status_Rating == Status_Rating.Учтен)
            {
                // Up to three contact addresses are collected, skipping blank ones.
                List<string> lstEmailObj = new List<string>();
                if (!string.IsNullOrWhiteSpace(curSUBJECT.Contact.CONT_EMAIL_O)) lstEmailObj.Add(curSUBJECT.Contact.CONT_EMAIL_O);
                if (!string.IsNullOrWhiteSpace(curSUBJECT.Contact.CONT_EMAIL_D1)) lstEmailObj.Add(curSUBJECT.Contact.CONT_EMAIL_D1);
                if (!string.IsNullOrWhiteSpace(curSUBJECT.Contact.CONT_EMAIL_D2)) lstEmailObj.Add(curSUBJECT.Contact.CONT_EMAIL_D2);

                string html = "Добрый день, " + curSUBJECT.I_Subject + " " + curSUBJECT.O_Subject + "!" +
                    "<br><br>Уведомляем Вас, что на сайте Ассоциации появился отзыв о выполненных Вами кадастровых работах. " +
                    "Ознакомиться с ним можно на вкладке «Отзывы» следующими способами:" +
                    "<br>- в десктоп-версии Личных кабинетов АПГ (установить ПО можно по ссылке: http://assoc.example/office );" +
                    "<br>- в интернет-версии Личных кабинетов АПГ: http://lk.assoc.example/ ." +
                    "<br><br>Данное письмо сформировано автоматически, по всем вопросам обращаться по адресу: it@assoc.example ." +
                    "<br><br>--<br>С уважением,<br>Центр информационных технологий<br>Ассоциация «Примерные геодезисты»<br><br>Контакты:<br>http://assoc.example<br>+7 000 000 00 00 (доб. 000)";
                // Builds the plain-text body by turning each line-break tag into a newline.
                string textMessage = html.Replace("<br>", Environment.NewLine).Replace("<br>", "");
                // Mail server, password and port come from setup values with the given fallbacks,
                // the port text converted to int; the mail subject is built from
                // curSUBJECT.ToString2(true).
                bool bSend = clsBase.SendMailBaseHtml(clsBase.GetSetupValue("mailserver", "127.0.0.1"), "noreply@assoc.example", "noreply@assoc.example", clsBase.GetSetupValue("mailpass", string.Empty), Convert.ToInt32(clsBase.GetSetupValue("mailport", "25")),
                    lstEmailObj, new List<string>(), "Отзыв по КИ " + curSUBJECT.ToString2(true), textMessage, html, false, out string txtError, null);

            }
        }
        /// <summary>
        /// Пользовательская сортировка
        /// </summary>
        /// <param name="e"></param>
        private void lstStrax_SprSortedEvent(DataGridViewSortCompareEventArgs e)
        {
            // Rating cells compare as numbers through GetSortDouble, so "10" sorts after "9"
            // instead of before it as text would; setting Handled makes the grid use SortResult.
            if (e.Column.Name.Contains("dtDouble"))
            {
                if (clsBase.GetSortDouble(e.CellValue1.ToString()) > clsBase.GetSortDouble(e.CellValue2.ToString())) e.SortResult = 1;
                if (clsBase.GetSortDouble(e.CellValue1.ToString()) < clsBase.GetSortDouble(e.CellValue2.ToString())) e.SortResult = -1;
                if (clsBase.GetSortDouble(e.CellValue1.ToString()) == clsBase.GetSortDouble(e.CellValue2.ToString())) e.SortResult = 0;
                e.Handled = true;
            }
            // Date columns compare through GetSortDate; columns matching neither test are left to
            // the grid's default comparison.
            if (e.Column.Name.Contains("dtDate"))
            {
                if (clsBase.GetSortDate(e.CellValue1.ToString()) > clsBase.GetSortDate(e.CellValue2.ToString())) e.SortResult = 1;
                if (clsBase.GetSortDate(e.CellValue1.ToString()) < clsBase.GetSortDate(e.CellValue2.ToString())) e.SortResult = -1;
                if (clsBase.GetSortDate(e.CellValue1.ToString()) == clsBase.GetSortDate(e.CellValue2.ToString())) e.SortResult = 0;
                e.Handled = true;
            }
        }
    }
}
