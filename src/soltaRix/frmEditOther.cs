/*
 * Dialog forms built on frmEditBase for one record each: a member's document, a measure with its
 * monitoring remarks, a payment with the amount actually paid and a voting proxy, plus read-only
 * viewers for text, member lists, pending cabinet changes and voting questions. Each constructor
 * lays out its fields through the base helpers, InitData loads the current values, and read-only
 * properties return what the controls hold, so the caller reads them after the dialog closes. The
 * viewers hide Cancel and relabel OK as a close button. frmEditOtvet and frmEditOtvetView both
 * work from objVOPROS; answers are kept as a '#'-joined string of variant numbers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using xmlControl;

namespace soltaRix
{
    /// <summary>
    /// Документ члена СРО
    /// </summary>
    public class frmEditDoc : frmEditBase
    {
        /// <summary>
        /// These controls are created in the constructor and read directly by the DOC_ properties
        /// below, so the properties return whatever is on screen.
        /// </summary>
        private ComboBox cbUse;
        private ComboBox cbCheck;
        private ComboBox cbName;
        private alvaVel.ucText ucNameDoc;
        private alvaVel.ucText ucRekIn;
        private alvaVel.ucText ucSer;
        private alvaVel.ucText ucReg;
        private alvaVel.ucText ucDateIn;
        private alvaVel.ucText ucDateUse;
        private TextBox tbDesc;
        /// <summary>Подпись файлов документа в личном кабинете</summary>
        public clsSigner ECP = null;

        public frmEditDoc()
        {
            cbUse = AddDictionary("Использование", AllDictionary.GetDictionary().dictDocUse);
            cbCheck = AddDictionary("Проверка", AllDictionary.GetDictionary().dictDocCheck);
            cbName = AddDictionary("Вид документа", AllDictionary.GetDictionary().dictDocName);
            ucNameDoc = AddText("Наименование");
            ucSer = AddText("Серия");
            ucReg = AddText("Регистрационный номер");
            ucRekIn = AddText("Реквизиты");
            ucDateIn = AddDate("Дата выдачи");
            ucDateUse = AddDate("Действителен до");
            tbDesc = AddMemo("Описание");
            // Name, series, number, details and expiry date are marked nullable; the issue date is
            // not in this list and keeps the default setting of ucText.
            foreach (alvaVel.ucText t in new[] { ucNameDoc, ucSer, ucReg, ucRekIn, ucDateUse }) t.ucNullable = true;
            Text = "Документ";
        }

        /// <param name="lk">Документ из личного кабинета</param>
        public frmEditDoc(bool lk, clsSigner ecp)
            : this()
        {
            // Keeps the signer in the public ECP field; nothing in this form reads it.
            ECP = ecp;
        }

        /// <param name="edit">Можно менять использование и проверку документа</param>
        public void InitData(long id_subject, long type_use, long type_check, long type_name, string name_doc, string rek_in,
            DateTime date_in, DateTime date_use, string description, string ser, string reg, bool edit)
        {
            SetDictionary(cbUse, type_use);
            SetDictionary(cbCheck, type_check);
            SetDictionary(cbName, type_name);
            ucNameDoc.ucTextValue = name_doc;
            ucRekIn.ucTextValue = rek_in;
            ucDateIn.ucDateValue = date_in;
            ucDateUse.ucDateValue = date_use;
            tbDesc.Text = description;
            ucSer.ucTextValue = ser;
            ucReg.ucTextValue = reg;
            // When edit is false only the use and check lists are locked; the document kind and
            // every other field stay editable.
            cbUse.Enabled = edit;
            cbCheck.Enabled = edit;
        }

        /// <summary>
        /// GetDictionary yields a long (VZ_CHECK returns it unchanged), and these three properties
        /// narrow it to int.
        /// </summary>
        public int DOC_TYPE_USE { get { return (int)GetDictionary(cbUse); } }
        public int DOC_TYPE_CHECK { get { return (int)GetDictionary(cbCheck); } }
        public int DOC_TYPE_NAME { get { return (int)GetDictionary(cbName); } }
        public string DOC_NAME_DOC { get { return ucNameDoc.ucTextValue; } }
        public string DOC_REC_IN { get { return ucRekIn.ucTextValue; } }
        public DateTime DOC_DATE_IN { get { return ucDateIn.ucDateValue; } }
        public DateTime DOC_DATE_USE { get { return ucDateUse.ucDateValue; } }
        public string DOC_DESC { get { return tbDesc.Text; } }
        public string DOC_SER_IN { get { return ucSer.ucTextValue; } }
        public string DOC_REG_IN { get { return ucReg.ucTextValue; } }
    }

    /// <summary>
    /// Мера воздействия и замечания мониторинга, на которых она основана
    /// </summary>
    public class frmEditVZ : frmEditBase
    {
        private ComboBox cbCheck;
        private alvaVel.ucText ucNum;
        private alvaVel.ucText ucDate;
        private alvaVel.ucText ucEnd;
        private ComboBox cbMera;
        private alvaVel.ucText ucUst;
        private TextBox tbDesc;
        private CheckedListBox clMonitor;

        public frmEditVZ()
        {
            // Starts with an empty list because the checks depend on the subject; InitData fills
            // it.
            cbCheck = AddDictionary("Проверка", new recArray());
            cbMera = AddDictionary("Мера", AllDictionary.GetDictionary().dictTypeMera);
            ucNum = AddText("Номер");
            ucDate = AddDate("Дата");
            ucEnd = AddDate("Срок");
            ucUst = AddDate("Дата устранения");
            ucEnd.ucNullable = true;
            ucUst.ucNullable = true;
            tbDesc = AddMemo("Описание");
            // The remark list is added to the field panel directly rather than through a base
            // helper, and BringToFront sets its place in the panel's docking order among the
            // fields already added.
            clMonitor = new CheckedListBox { Dock = DockStyle.Top, Height = 120, CheckOnClick = true };
            plFields.Controls.Add(clMonitor);
            clMonitor.BringToFront();
            // Each remark becomes a DictItem keyed by record Id and captioned by its first value;
            // InitData matches against this Id and GetMonitors returns it.
            foreach (alvaVel.recRecord r in new dictMonitorError(3).Records)
                clMonitor.Items.Add(new DictItem(r.Id, r.Value[0]));
            // The window grows by the list's 120-pixel height so the added list does not squeeze
            // the other fields.
            ClientSize = new System.Drawing.Size(ClientSize.Width, ClientSize.Height + 120);
            Text = "Мера воздействия";
        }

        public void InitData(long id_subject, long id_check, string num, DateTime date, DateTime date_end, long mera,
            DateTime date_ust, string desc, List<objSUBJECT_Monitor> monitors)
        {
            // The check list is rebuilt on every call: cleared, then a blank item with Id -1, then
            // the subject's checks. SetDictionary runs only after filling, since the id must
            // already be among the items.
            cbCheck.Items.Clear();
            cbCheck.Items.Add(new DictItem(-1, string.Empty));
            foreach (objSUBJECT_CHECK ch in objSUBJECT_CHECK.GetDoc(id_subject))
                cbCheck.Items.Add(new DictItem(ch.ID, ch.ToString()));
            SetDictionary(cbCheck, id_check);
            ucNum.ucTextValue = num;
            ucDate.ucDateValue = date;
            ucEnd.ucDateValue = date_end;
            SetDictionary(cbMera, mera);
            ucUst.ucDateValue = date_ust;
            tbDesc.Text = desc;
            // Each remark is checked exactly when some entry of monitors has ID_CLS equal to its
            // Id; e.g. entries with ID_CLS 5 and 9 check only items 5 and 9, and an empty list
            // clears every check.
            for (int i = 0; i < clMonitor.Items.Count; i++)
                clMonitor.SetItemChecked(i, monitors.Exists(m => m.ID_CLS == ((DictItem)clMonitor.Items[i]).Id));
        }

        /// <summary>Отмеченные замечания мониторинга</summary>
        public List<long> GetMonitors()
        {
            // Ids come back in the list's display order; with nothing checked the result is an
            // empty list, not null.
            List<long> ret = new List<long>();
            foreach (DictItem i in clMonitor.CheckedItems) ret.Add(i.Id);
            return ret;
        }

        public long VZ_CHECK { get { return GetDictionary(cbCheck); } }
        public string VZ_NUM { get { return ucNum.ucTextValue; } }
        public DateTime VZ_DATE { get { return ucDate.ucDateValue; } }
        public DateTime VZ_END_DATE { get { return ucEnd.ucDateValue; } }
        public long VZ_MERA { get { return GetDictionary(cbMera); } }
        public DateTime VZ_DATE_UST { get { return ucUst.ucDateValue; } }
        public string VZ_DESC { get { return tbDesc.Text; } }
    }

    /// <summary>
    /// Взнос с фактически оплаченной суммой
    /// </summary>
    public class frmEditVznos : frmEditVznosSmall
    {
        private alvaVel.ucText ucRealPay;

        public frmEditVznos()
        {
            // Placed on the form itself, docked to the bottom outside plFields, and holds a double
            // that may be left empty.
            ucRealPay = new alvaVel.ucText { Dock = DockStyle.Bottom, Height = 24, ucTextLabel = "Оплачено", ucWidthLabel = 150, ucDataType = euDataType.dtDouble, ucNullable = true };
            Controls.Add(ucRealPay);
            // The form grows by the field's 24-pixel height so the inherited layout keeps its
            // space.
            Height += 24;
        }

        public void InitData(long id_osnovanie, DateTime date_pp, string num_pp, double sum_pp, long period, DateTime date_pay, double skidka,
            bool edit, long id_company, long id_companydisc, double real_pp, long id_subject)
        {
            // The shared payment fields go through the frmEditVznosSmall overload first; only the
            // paid amount is set here.
            InitData(id_osnovanie, date_pp, num_pp, sum_pp, period, date_pay, skidka, edit, id_company);
            ucRealPay.ucDoubleValue = real_pp;
        }

        public double VZ_REAL_PAY { get { return ucRealPay.ucDoubleValue; } }
    }

    /// <summary>
    /// Доверенность на голосование другому члену СРО
    /// </summary>
    public class frmEditDov : frmEditBase
    {
        /// <summary>
        /// Filled in InitData with every other member; its selection drives curSubject and the OK
        /// button.
        /// </summary>
        private ComboBox cbSubject;
        private alvaVel.ucText ucFIO;
        private alvaVel.ucText ucAdres;
        private alvaVel.ucText ucSNILS;
        /// <summary>Член СРО, которому выдается доверенность</summary>
        public objSUBJECT curSubject = null;

        public frmEditDov()
        {
            cbSubject = AddDictionary("Доверенное лицо", new recArray());
            ucFIO = AddText("ФИО доверителя");
            ucAdres = AddText("Адрес доверителя");
            ucSNILS = AddText("СНИЛС доверителя");
            // Each selection change looks the member up again; OK is enabled only while a member
            // is resolved, so no selection or a null from GetSUBJECT keeps it off.
            cbSubject.SelectedIndexChanged += (s, e) => { curSubject = (cbSubject.SelectedItem as DictItem) == null ? null : objSUBJECT.GetSUBJECT(((DictItem)cbSubject.SelectedItem).Id); btnOK.Enabled = curSubject != null; };
            // OK stays off until a trustee is chosen.
            btnOK.Enabled = false;
            Text = "Доверенность";
        }

        /// <summary>Доверитель subject; fio, adres, snils - пустые значения берутся из сведений СРО</summary>
        public void InitData(objSUBJECT subject, string fio, string adres, string snils)
        {
            // The contact record supplies the address and number defaults below; when it is null
            // the passed values are shown as they are.
            objSUBJECT_CONT cont = objSUBJECT_CONT.GetContBySub(subject.ID);
            // Only an exactly empty string triggers the default: fio "" shows
            // subject.ToString(false), any other fio is shown unchanged.
            ucFIO.ucTextValue = fio != string.Empty ? fio : subject.ToString(false);
            // The address falls back to CONT_ADRKORP only when adres is empty and a contact record
            // exists; otherwise adres is shown even if empty. The number below follows the same
            // rule with CONT_STR.
            ucAdres.ucTextValue = adres != string.Empty || cont == null ? adres : cont.CONT_ADRKORP;
            ucSNILS.ucTextValue = snils != string.Empty || cont == null ? snils : cont.CONT_STR;
            // Candidates are all members returned for tsReal except the grantor; items are
            // appended without clearing, so each call adds another set.
            foreach (objSUBJECT s in objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true))
                if (s.ID != subject.ID) cbSubject.Items.Add(new DictItem(s.ID, s.ToString(true)));
        }

        public string vFIO { get { return ucFIO.ucTextValue; } }
        public string vADRES { get { return ucAdres.ucTextValue; } }
        public string vSNILS { get { return ucSNILS.ucTextValue; } }
    }

    /// <summary>
    /// Новый стажер: те же сведения, что и у нового члена СРО
    /// </summary>
    public class frmAddNewSt : frmAddNew
    {
        public frmAddNewSt()
        {
            Text = "Новый стажер";
        }
    }

    /// <summary>
    /// Просмотр текста (сведения о новой версии, новости)
    /// </summary>
    public class frmEditNewVersion : frmEditBase
    {
        /// <summary>
        /// Protected so derived viewers can reach the memo.
        /// </summary>
        protected TextBox tbText;

        public frmEditNewVersion()
        {
            // A single unlabeled read-only memo fills the form; with OK relabeled and Cancel
            // hidden, the dialog only shows text.
            tbText = AddMemo(string.Empty);
            tbText.ReadOnly = true;
            tbText.Height = 300;
            ClientSize = new System.Drawing.Size(560, 380);
            btnOK.Text = "Закрыть";
            btnCancel.Visible = false;
        }

        public void InitData(string text, string caption)
        {
            tbText.Text = text;
            Text = caption;
        }
    }

    /// <summary>
    /// Same text viewer under its own type, adding nothing.
    /// </summary>
    public class frmEditNewNews : frmEditNewVersion
    {
    }

    /// <summary>
    /// Члены СРО с неполными сведениями о месте работы
    /// </summary>
    public class frmEditUpdateWork : frmEditBase
    {
        private ListBox lbSubjects;

        public frmEditUpdateWork()
        {
            lbSubjects = new ListBox { Dock = DockStyle.Fill };
            plFields.Controls.Add(lbSubjects);
            ClientSize = new System.Drawing.Size(500, 420);
            btnOK.Text = "Закрыть";
            btnCancel.Visible = false;
            Text = "Неполные сведения о месте работы";
        }

        public void InitData(List<objSUBJECT> subjects)
        {
            // The list holds the objSUBJECT objects themselves, so it shows their ToString text;
            // items are appended on each call.
            foreach (objSUBJECT s in subjects) lbSubjects.Items.Add(s);
        }
    }

    /// <summary>
    /// Изменения сведений, ожидающие рассмотрения (история со статусом status)
    /// </summary>
    public class frmEditUpdate : frmEditBase
    {
        private ListBox lbTmp;

        public frmEditUpdate()
        {
            lbTmp = new ListBox { Dock = DockStyle.Fill };
            // Double-clicking an entry opens frmEditLK modally for the member fetched by that
            // entry's ID; a double-click with nothing selected does nothing.
            lbTmp.DoubleClick += (s, e) => { if (lbTmp.SelectedItem != null) new frmEditLK(objSUBJECT.GetSUBJECT(((objSUBJECT_TMP)lbTmp.SelectedItem).ID)).ShowDialog(); };
            plFields.Controls.Add(lbTmp);
            ClientSize = new System.Drawing.Size(500, 420);
            btnOK.Text = "Закрыть";
            btnCancel.Visible = false;
            Text = "Обновление личных кабинетов";
        }

        public void InitData(long status)
        {
            // Scans every member in the tsReal list and each of its pending records, keeping those
            // whose STATUS_PRAV equals status, so the work grows with members times records.
            foreach (objSUBJECT s in objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true))
                foreach (objSUBJECT_TMP t in objSUBJECT_TMP.GetSUBJECTList(s.ID))
                    if (t.STATUS_PRAV == status) lbTmp.Items.Add(t);
        }
    }

    /// <summary>
    /// Ответы на вопросы голосования: "1" - за, "2" - против, "3" - воздержался, через "#"
    /// </summary>
    public class frmEditOtvet : frmEditBase
    {
        /// <summary>
        /// One answer box per question in question order; GetData relies on that order.
        /// </summary>
        private readonly List<ComboBox> answers = new List<ComboBox>();

        public frmEditOtvet()
        {
            Text = "Голосование";
            // Starts small; InitData adds a memo and an answer list for each question.
            ClientSize = new System.Drawing.Size(640, 80);
        }

        public void InitData(objVOPROS[] questions, bool edit, string result)
        {
            // The stored result is matched by position: the i-th piece belongs to the i-th
            // question.
            string[] res = result.Split('#');
            for (int i = 0; i < questions.Length; i++)
            {
                objVOPROS q = questions[i];
                TextBox tb = AddMemo(q.NUM_VOPROS + ". " + q.NAME_VOPROS);
                tb.Text = q.NAME_VOPROS;
                tb.ReadOnly = true;
                tb.Height = 50;
                // Answer ids are fixed at 1, 2 and 3, captioned by the question's three variants.
                recArray v = new recArray();
                v.Add(1, new string[] { q.VARIANT1 }, null);
                v.Add(2, new string[] { q.VARIANT2 }, null);
                v.Add(3, new string[] { q.VARIANT3 }, null);
                ComboBox cb = AddDictionary("Ответ", v);
                long r;
                // A missing or non-numeric piece selects 3; e.g. result "1#x" for three questions
                // gives 1, 3, 3, and an empty result gives 3 for every question.
                SetDictionary(cb, i < res.Length && long.TryParse(res[i], out r) ? r : 3);
                cb.Enabled = edit;
                answers.Add(cb);
            }
        }

        public string GetData()
        {
            List<string> ret = new List<string>();
            // Joins the selected ids with '#', e.g. for, against, for gives "1#2#1", the format
            // InitData reads back.
            foreach (ComboBox cb in answers) ret.Add(GetDictionary(cb).ToString());
            return string.Join("#", ret.ToArray());
        }
    }

    /// <summary>
    /// Вопросы голосования с их решениями
    /// </summary>
    public class frmEditOtvetView : frmEditBase
    {
        private TextBox tbText;

        public frmEditOtvetView()
        {
            tbText = AddMemo(string.Empty);
            tbText.ReadOnly = true;
            tbText.Height = 360;
            ClientSize = new System.Drawing.Size(600, 440);
            btnCancel.Visible = false;
            btnOK.Text = "Закрыть";
            Text = "Вопросы голосования";
        }

        public void InitData(objVOPROS[] questions, bool results)
        {
            List<string> lines = new List<string>();
            // One entry per question; when results is set and RES_VOPROS is not empty, an indented
            // decision line follows, e.g. "2. Смета" then "   Решение: принято".
            foreach (objVOPROS q in questions)
                lines.Add(q.NUM_VOPROS + ". " + q.NAME_VOPROS + (results && q.RES_VOPROS != string.Empty ? Environment.NewLine + "   Решение: " + q.RES_VOPROS : string.Empty));
            tbText.Text = string.Join(Environment.NewLine, lines.ToArray());
        }
    }
}
