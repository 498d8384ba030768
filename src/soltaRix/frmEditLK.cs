using System;
using System.Windows.Forms;

namespace soltaRix
{
    /// <summary>
    /// Изменение сведений члена СРО (ФИО, номер в реестре Росреестра). Прежние значения
    /// сохраняются в истории (objSUBJECT_TMP): STATUS_PRAV 0 - изменено в личном кабинете,
    /// 1 - изменено сотрудником СРО, 2 - копия сведений реестра для личного кабинета.
    /// </summary>
    public class frmEditLK : frmEditBase
    {
        private alvaVel.ucText ucF;
        private alvaVel.ucText ucI;
        private alvaVel.ucText ucO;
        private alvaVel.ucText ucNumRos;
        private objSUBJECT curSubject = null;
        private long status = 1;

        /// <summary>Форма закрыта без сохранения</summary>
        public bool exit = true;

        private frmEditLK()
        {
            ucF = AddText("Фамилия");
            ucI = AddText("Имя");
            ucO = AddText("Отчество");
            ucNumRos = AddText("Номер в реестре Росреестра");
            ucNumRos.ucNullable = true;
            Text = "Изменение сведений";
            btnOK.DialogResult = DialogResult.None;
            btnOK.Click += btnOK_Click;
        }

        /// <summary>Изменение сотрудником СРО</summary>
        public frmEditLK(objSUBJECT subject)
            : this(subject, true)
        {
        }

        /// <param name="staff">false - изменение в личном кабинете</param>
        public frmEditLK(objSUBJECT subject, bool staff)
            : this()
        {
            curSubject = subject;
            status = staff ? 1 : 0;
            ucF.ucTextValue = subject.F_Subject;
            ucI.ucTextValue = subject.I_Subject;
            ucO.ucTextValue = subject.O_Subject;
            ucNumRos.ucTextValue = subject.Num_Ros;
        }

        /// <summary>Просмотр записи истории</summary>
        public frmEditLK(objSUBJECT_TMP tmp)
            : this()
        {
            ucF.ucTextValue = tmp.F_Subject;
            ucI.ucTextValue = tmp.I_Subject;
            ucO.ucTextValue = tmp.O_Subject;
            ucNumRos.ucTextValue = tmp.Num_Ros;
            Text = "Сведения на " + NullConvertor.DTtoSTRTime(tmp.DATE_PRAV);
            btnOK.Enabled = false;
        }

        // key (LOGIN_SUBJECT of the history) joins the records of one change, as ucHistory reads them
        private static void History(objSUBJECT s, long status, string key)
        {
            objSUBJECT_TMP.Add(DateTime.Now, status, s.ID, s.TypeSubject, s.F_Subject, s.I_Subject, s.O_Subject, key,
                s.Password_Subject, s.Num_reestr, s.Date_reestr, s.Num_protokol, s.Date_protokol, s.Date_input, s.Date_output,
                s.Num_spravka, s.Date_spravka, s.ID_FILIAL, s.Hour_Seminar, s.Num_Ros);
        }

        /// <summary>
        /// Копия сведений реестра для личного кабинета члена СРО
        /// </summary>
        public static void SetUpdateLK(objSUBJECT subject)
        {
            History(subject, 2, subject.Login_Subject);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (curSubject == null) return;
            string key = DateTime.Now.ToString("MMddHHmmss");
            History(curSubject, 10, key);
            objSUBJECT s = curSubject;
            s.Update(s.TypeSubject, ucF.ucTextValue, ucI.ucTextValue, ucO.ucTextValue, s.Login_Subject, s.Password_Subject,
                s.Num_reestr, s.Date_reestr, s.Num_protokol, s.Date_protokol, s.Date_input, s.Date_output,
                s.Num_spravka, s.Date_spravka, s.ID_FILIAL, s.Hour_Seminar, ucNumRos.ucTextValue, s.Sex);
            History(s, status == 1 ? 12 : 11, key);
            exit = false;
            DialogResult = DialogResult.OK;
        }
    }
}
