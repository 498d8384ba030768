using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace soltaRix
{
    /// <summary>
    /// Выбор членов СРО флажками
    /// </summary>
    public class frmSelectSubjectBase : frmEditBase
    {
        protected CheckedListBox clSubjects;
        protected CheckBox cbAll;

        public frmSelectSubjectBase()
        {
            cbAll = AddCheck("Выбрать всех");
            cbAll.CheckedChanged += (s, e) => { for (int i = 0; i < clSubjects.Items.Count; i++) clSubjects.SetItemChecked(i, cbAll.Checked); };
            clSubjects = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
            plFields.Controls.Add(clSubjects);
            clSubjects.BringToFront();
            ClientSize = new System.Drawing.Size(560, 520);
            btnOK.Text = "Выбрать";
            Text = "Выбор членов СРО";
        }

        protected void Fill(IEnumerable<objSUBJECT> subjects, bool check)
        {
            clSubjects.Items.Clear();
            foreach (objSUBJECT s in subjects) clSubjects.Items.Add(s, check);
        }

        /// <summary>Отмеченные члены СРО</summary>
        public List<objSUBJECT> GetNewSubjects()
        {
            List<objSUBJECT> ret = new List<objSUBJECT>();
            foreach (object o in clSubjects.CheckedItems) ret.Add((objSUBJECT)o);
            return ret;
        }
    }

    /// <summary>
    /// Члены СРО для счетов по основанию и периоду: без взноса (новые счета), со взносом (сформированные) или с неоплаченным (должники)
    /// </summary>
    public class frmSelectVznosSubject : frmSelectSubjectBase
    {
        public frmSelectVznosSubject(long id_osnovanie, long id_period)
            : this(id_osnovanie, id_period, false)
        {
        }

        /// <param name="check">Отметить всех; true - члены без взноса (новые счета), false - со сформированным</param>
        public frmSelectVznosSubject(long id_osnovanie, long id_period, bool check)
        {
            Fill(Select(id_osnovanie, id_period, true, true, check ? 0 : 1), check);
        }

        /// <param name="check">Отметить всех должников (неоплаченный взнос)</param>
        public frmSelectVznosSubject(bool check, long id_osnovanie, long id_period)
        {
            Fill(Select(id_osnovanie, id_period, true, true, 2), check);
        }

        /// <param name="paper">Члены, получающие счет на бумаге (символ 10 строки признаков)</param>
        /// <param name="digital">Члены, получающие счет электронно</param>
        public frmSelectVznosSubject(long id_osnovanie, long id_period, bool paper, bool digital)
        {
            Fill(Select(id_osnovanie, id_period, paper, digital, 1), false);
        }

        /// <param name="fee">0 - без взноса, 1 - со взносом, 2 - с неоплаченным</param>
        static List<objSUBJECT> Select(long id_osnovanie, long id_period, bool paper, bool digital, int fee)
        {
            List<objSUBJECT> ret = new List<objSUBJECT>();
            foreach (objSUBJECT s in objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true))
            {
                bool exist = false, unpaid = false;
                foreach (objSUBJECT_VZNOS vz in objSUBJECT_VZNOS.GetVznos(s.ID))
                    if (vz.ID_OSNOVANIE == id_osnovanie && vz.ID_PERIOD == id_period) { exist = true; unpaid |= !vz.PR_PAY; }
                if (fee == 0 ? exist : fee == 1 ? !exist : !unpaid) continue;
                string p = s.Password_Subject ?? string.Empty;
                bool onPaper = p.Length > 10 && p[10] == '1';
                if ((onPaper && paper) || (!onPaper && digital)) ret.Add(s);
            }
            return ret;
        }
    }

    /// <summary>
    /// Члены СРО для рассылки по документам
    /// </summary>
    public class frmSelectDocSubject : frmSelectSubjectBase
    {
        public frmSelectDocSubject()
        {
            Fill(objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true), false);
        }

        /// <param name="check">Отметить всех</param>
        public void InitData(bool check)
        {
            cbAll.Checked = check;
        }
    }

    /// <summary>
    /// Члены СРО, которым изменяется число часов семинаров
    /// </summary>
    public class frmSelectHourSem : frmSelectSubjectBase
    {
        public alvaVel.ucText ucHS;

        public frmSelectHourSem()
        {
            ucHS = AddText("Часы семинаров", xmlControl.euDataType.dtInt);
            Text = "Часы семинаров";
        }

        public void InitData()
        {
            Fill(objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true), false);
        }

        public List<objSUBJECT> GetListSubjects()
        {
            return GetNewSubjects();
        }
    }

    /// <summary>
    /// Новые члены СРО без номера в реестре и данные протокола о приеме
    /// </summary>
    public class frmSelectNewSubject : frmSelectSubjectBase
    {
        protected alvaVel.ucText ucLastNum;
        protected alvaVel.ucText ucDateSv;
        protected alvaVel.ucText ucNumProt;
        protected alvaVel.ucText ucDateProt;

        public frmSelectNewSubject()
        {
            ucLastNum = AddText("Последний номер в реестре", xmlControl.euDataType.dtInt);
            ucDateSv = AddDate("Дата свидетельства");
            ucNumProt = AddText("Номер протокола");
            ucDateProt = AddDate("Дата протокола");
        }

        public void InitData()
        {
            List<objSUBJECT> list = new List<objSUBJECT>();
            int last = 0;
            foreach (objSUBJECT s in objSUBJECT.GetSUBJECTList(tpSubject.tsAll, true))
            {
                int n;
                if (s.Num_reestr.StartsWith("НП") && int.TryParse(s.Num_reestr.Substring(2), out n) && n > last) last = n;
                if (s.Num_reestr == string.Empty && s.TypeSubject == tpSubject.tsReal) list.Add(s);
            }
            ucLastNum.ucIntValue = last;
            Fill(list, true);
        }

        public int vLastNum { get { return ucLastNum.ucIntValue; } }
        public DateTime vDateSvidetelstvo { get { return ucDateSv.ucDateValue; } }
        public string vNumProtokol { get { return ucNumProt.ucTextValue; } }
        public DateTime vDateProtokol { get { return ucDateProt.ucDateValue; } }
    }

    /// <summary>
    /// Члены СРО, принятые протоколами, и новые данные протокола
    /// </summary>
    public class frmSelectUpdateSubject : frmSelectNewSubject
    {
        public frmSelectUpdateSubject(List<objProtokol> protokols)
        {
            ucLastNum.Visible = false;
            ucDateSv.ucNullable = true;
            List<objSUBJECT> list = new List<objSUBJECT>();
            foreach (objSUBJECT s in objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true))
                foreach (objProtokol p in protokols)
                    if (s.Num_protokol == p.NUM && s.DT_protokol == p.DATE) list.Add(s);
            Fill(list, true);
        }
    }

    /// <summary>
    /// Выбор протоколов приема
    /// </summary>
    public class frmSelectProtokol : frmEditBase
    {
        private CheckedListBox clProtokol;

        public frmSelectProtokol()
        {
            clProtokol = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
            plFields.Controls.Add(clProtokol);
            foreach (objProtokol p in objProtokol.GetProtokols()) clProtokol.Items.Add(p);
            ClientSize = new System.Drawing.Size(400, 420);
            btnOK.Text = "Выбрать";
            Text = "Протоколы";
        }

        public List<objProtokol> GetProtokols()
        {
            List<objProtokol> ret = new List<objProtokol>();
            foreach (object o in clProtokol.CheckedItems) ret.Add((objProtokol)o);
            return ret;
        }
    }

    /// <summary>
    /// Выбор оснований взносов
    /// </summary>
    public class frmSelectOsnovanie : frmEditBase
    {
        private CheckedListBox clOsn;

        public frmSelectOsnovanie()
        {
            clOsn = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
            plFields.Controls.Add(clOsn);
            ClientSize = new System.Drawing.Size(400, 420);
            btnOK.Text = "Выбрать";
            Text = "Основания взносов";
        }

        public void InitData()
        {
            clOsn.Items.Clear();
            foreach (objOSNOVANIE o in objOSNOVANIE.GetList()) clOsn.Items.Add(o);
        }

        public List<objOSNOVANIE> OSNS()
        {
            List<objOSNOVANIE> ret = new List<objOSNOVANIE>();
            foreach (object o in clOsn.CheckedItems) ret.Add((objOSNOVANIE)o);
            return ret;
        }
    }

    /// <summary>
    /// Что обновить в личных кабинетах
    /// </summary>
    public class frmSelectUpdate : frmEditBase
    {
        public CheckBox cbLK;
        public CheckBox cbLKDoc;
        public CheckBox cbLKEdu;
        public CheckBox cbLKSprav;

        public frmSelectUpdate()
        {
            cbLK = AddCheck("Сведения членов СРО");
            cbLKDoc = AddCheck("Документы");
            cbLKEdu = AddCheck("Образование");
            cbLKSprav = AddCheck("Справки");
            btnOK.Text = "Обновить";
            Text = "Обновление личных кабинетов";
        }
    }
}
