/*
 * Small edit dialogs on frmEditBase for single records: a member's certificate, an internship and
 * its start, an education check request, an exclusion, a vote and its questions, cabinet news, a
 * cabinet version and a work tag. Each constructor lays out fields through the base helpers,
 * InitData loads the record, and read-only properties return what the controls hold when the
 * caller reads them after the dialog. The forms keep no state beyond their controls, so the
 * properties always reflect the current entries.
 */
using System;
using System.Windows.Forms;
using xmlControl;

namespace soltaRix
{
    /// <summary>
    /// Справка члена СРО
    /// </summary>
    public class frmEditSprav : frmEditBase
    {
        private ComboBox cbType;
        private alvaVel.ucText ucStart;
        private alvaVel.ucText ucEnd;

        public frmEditSprav()
        {
            // The certificate kinds are a fixed list with ids 1 and 2, captioned by
            // objSUBJECT_SPRAV.GetSpravType rather than taken from a shared dictionary.
            recArray types = new recArray();
            types.Add(1, new string[] { objSUBJECT_SPRAV.GetSpravType(1) }, null);
            types.Add(2, new string[] { objSUBJECT_SPRAV.GetSpravType(2) }, null);
            cbType = AddDictionary("Вид справки", types);
            ucStart = AddDate("Дата выдачи");
            ucEnd = AddDate("Действительна до");
            Text = "Справка";
        }

        /// <summary>
        /// Only 1 and 2 have entries in the kind list.
        /// </summary>
        public void InitData(long sprav_type, DateTime date_start, DateTime date_end)
        {
            SetDictionary(cbType, sprav_type);
            ucStart.ucDateValue = date_start;
            ucEnd.ucDateValue = date_end;
        }

        /// <summary>
        /// Returns the selected id as a long, unlike the int-typed dictionary properties of other
        /// forms.
        /// </summary>
        public long SPRAV_TYPE { get { return GetDictionary(cbType); } }
        public DateTime DATE_START { get { return ucStart.ucDateValue; } }
        public DateTime DATE_END { get { return ucEnd.ucDateValue; } }
    }

    /// <summary>
    /// Стажировка члена СРО
    /// </summary>
    public class frmEditStag : frmEditBase
    {
        private alvaVel.ucText ucName;
        private alvaVel.ucText ucStart;
        private alvaVel.ucText ucEnd;
        private alvaVel.ucText ucZak;

        public frmEditStag()
        {
            // The СРО name is free text rather than a dictionary choice.
            ucName = AddText("СРО");
            ucStart = AddDate("Начало стажировки");
            ucEnd = AddDate("Окончание стажировки");
            ucZak = AddDate("Дата заключения");
            Text = "Стажировка";
        }

        /// <summary>
        /// None of these four fields is marked nullable, unlike the optional fields of other forms.
        /// </summary>
        public void InitData(string name_sro, DateTime date_start, DateTime date_end, DateTime date_zak)
        {
            ucName.ucTextValue = name_sro;
            ucStart.ucDateValue = date_start;
            ucEnd.ucDateValue = date_end;
            ucZak.ucDateValue = date_zak;
        }

        public string NAME_SRO { get { return ucName.ucTextValue; } }
        public DateTime DATE_START { get { return ucStart.ucDateValue; } }
        public DateTime DATE_END { get { return ucEnd.ucDateValue; } }
        public DateTime DATE_ZAK { get { return ucZak.ucDateValue; } }
    }

    /// <summary>
    /// Начало стажировки стажера
    /// </summary>
    public class frmEditRunSt : frmEditBase
    {
        private alvaVel.ucText ucDate;
        private alvaVel.ucText ucNum;
        private alvaVel.ucText ucDateProt;

        public frmEditRunSt()
        {
            // Keeps the start date together with the protocol number and date.
            ucDate = AddDate("Дата начала");
            ucNum = AddText("Номер протокола");
            ucDateProt = AddDate("Дата протокола");
            Text = "Стажировка";
        }

        public void InitData(DateTime date, string num_prot, DateTime date_prot)
        {
            ucDate.ucDateValue = date;
            ucNum.ucTextValue = num_prot;
            ucDateProt.ucDateValue = date_prot;
        }

        public DateTime DATE { get { return ucDate.ucDateValue; } }
        public string NUM_PROT { get { return ucNum.ucTextValue; } }
        public DateTime DATE_PROT { get { return ucDateProt.ucDateValue; } }
    }

    /// <summary>
    /// Отправка документов об образовании на проверку
    /// </summary>
    public class frmEditEducateOut : frmEditBase
    {
        private ComboBox cbType;
        private alvaVel.ucText ucDesc;
        private alvaVel.ucText ucOut;
        private alvaVel.ucText ucIn;

        public frmEditEducateOut()
        {
            // Status comes from the shared dictTypeER dictionary; the note is the only field
            // marked nullable.
            cbType = AddDictionary("Статус", AllDictionary.GetDictionary().dictTypeER);
            ucOut = AddDate("Дата отправки");
            ucIn = AddDate("Дата получения");
            ucDesc = AddText("Примечание");
            ucDesc.ucNullable = true;
            Text = "Запрос";
        }

        /// <summary>
        /// type_in is an int here, and TYPE_IN narrows the long from GetDictionary back to int.
        /// </summary>
        public void InitData(int type_in, string desc_in, DateTime date_out, DateTime date_in)
        {
            SetDictionary(cbType, type_in);
            ucDesc.ucTextValue = desc_in;
            ucOut.ucDateValue = date_out;
            ucIn.ucDateValue = date_in;
        }

        public int TYPE_IN { get { return (int)GetDictionary(cbType); } }
        public string DESC_IN { get { return ucDesc.ucTextValue; } }
        public DateTime DATE_OUT { get { return ucOut.ucDateValue; } }
        public DateTime DATE_IN { get { return ucIn.ucDateValue; } }
    }

    /// <summary>
    /// Исключение из СРО
    /// </summary>
    public class frmEditExclude : frmEditBase
    {
        private ComboBox cbType;
        private ComboBox cbVid;
        private TextBox tbDesc;
        private alvaVel.ucText ucProtokol;
        private alvaVel.ucText ucDateEx;
        private alvaVel.ucText ucDateIn;

        public frmEditExclude()
        {
            // Decision type and reason come from separate shared dictionaries; the reason uses the
            // Full variant of the exclusion list.
            cbType = AddDictionary("Вид решения", AllDictionary.GetDictionary().dictTypeExclude);
            cbVid = AddDictionary("Причина", AllDictionary.GetDictionary().dictVidExcludeFull);
            ucProtokol = AddText("Протокол");
            ucDateEx = AddDate("Дата исключения");
            ucDateIn = AddDate("Дата протокола");
            tbDesc = AddMemo("Описание");
            Text = "Исключение";
        }

        /// <summary>
        /// Takes long ids, but EX_TYPE and EX_VID return them as int.
        /// </summary>
        public void InitData(long type_exclude, long vid_exclude, string description, string protokol, DateTime date_ex, DateTime date_in)
        {
            SetDictionary(cbType, type_exclude);
            SetDictionary(cbVid, vid_exclude);
            tbDesc.Text = description;
            ucProtokol.ucTextValue = protokol;
            ucDateEx.ucDateValue = date_ex;
            ucDateIn.ucDateValue = date_in;
        }

        public int EX_TYPE { get { return (int)GetDictionary(cbType); } }
        public int EX_VID { get { return (int)GetDictionary(cbVid); } }
        public string EX_DESCRIPTION { get { return tbDesc.Text; } }
        public string EX_PROTOKOL { get { return ucProtokol.ucTextValue; } }
        public DateTime EX_DATE_EX { get { return ucDateEx.ucDateValue; } }
        public DateTime EX_DATE_IN { get { return ucDateIn.ucDateValue; } }
    }

    /// <summary>
    /// Голосование (общее собрание)
    /// </summary>
    public class frmEditGolos : frmEditBase
    {
        private CheckBox cbActual;
        private alvaVel.ucText ucNum;
        private alvaVel.ucText ucName;

        public frmEditGolos()
        {
            ucNum = AddText("Номер");
            ucName = AddText("Наименование");
            // The actuality flag is a plain check box, read back unchanged through OSN_ACTUAL.
            cbActual = AddCheck("Актуальное");
            Text = "Голосование";
        }

        public void InitData(bool actual, string name, string num, long id_golos, bool edit)
        {
            cbActual.Checked = actual;
            ucName.ucTextValue = name;
            ucNum.ucTextValue = num;
        }

        public bool OSN_ACTUAL { get { return cbActual.Checked; } }
        public string OSN_NUM { get { return ucNum.ucTextValue; } }
        public string OSN_NAME { get { return ucName.ucTextValue; } }
    }

    /// <summary>
    /// Вопрос голосования
    /// </summary>
    public class frmEditVopros : frmEditBase
    {
        private alvaVel.ucText ucNum;
        private TextBox tbName;
        private alvaVel.ucText ucRes;
        private alvaVel.ucText ucV1;
        private alvaVel.ucText ucV2;
        private alvaVel.ucText ucV3;

        public frmEditVopros()
        {
            // The number is an integer field read through ucIntValue, so OSN_NUM is an int.
            ucNum = AddText("Номер", euDataType.dtInt);
            tbName = AddMemo("Вопрос");
            // Of the question's fields only the decision is marked nullable.
            ucRes = AddText("Решение");
            ucRes.ucNullable = true;
            // frmEditOtvet offers objVOPROS.VARIANT1 to VARIANT3 as answers 1, 2 and 3, so this
            // order sets what each stored answer number means.
            ucV1 = AddText("Вариант 1");
            ucV2 = AddText("Вариант 2");
            ucV3 = AddText("Вариант 3");
            Text = "Вопрос";
        }

        public void InitData(int num, string name, string res, string v1, string v2, string v3)
        {
            ucNum.ucIntValue = num;
            tbName.Text = name;
            ucRes.ucTextValue = res;
            ucV1.ucTextValue = v1;
            ucV2.ucTextValue = v2;
            ucV3.ucTextValue = v3;
        }

        public int OSN_NUM { get { return ucNum.ucIntValue; } }
        public string OSN_NAME { get { return tbName.Text; } }
        public string OSN_RES { get { return ucRes.ucTextValue; } }
        public string VARIANT1 { get { return ucV1.ucTextValue; } }
        public string VARIANT2 { get { return ucV2.ucTextValue; } }
        public string VARIANT3 { get { return ucV3.ucTextValue; } }
    }

    /// <summary>
    /// Новость личного кабинета
    /// </summary>
    public class frmEditNews : frmEditBase
    {
        private alvaVel.ucText ucStart;
        private alvaVel.ucText ucStop;
        private TextBox tbText;

        public frmEditNews()
        {
            // The two dates bound the period in which the news is shown; they are separate fields
            // and are not compared here.
            ucStart = AddDate("Показывать с");
            ucStop = AddDate("Показывать по");
            tbText = AddMemo("Текст");
            Text = "Новость";
        }

        public void InitData(DateTime start, DateTime stop, string text)
        {
            ucStart.ucDateValue = start;
            ucStop.ucDateValue = stop;
            tbText.Text = text;
        }

        public DateTime START { get { return ucStart.ucDateValue; } }
        public DateTime STOP { get { return ucStop.ucDateValue; } }
        public string TEXT { get { return tbText.Text; } }
    }

    /// <summary>
    /// Версия личного кабинета и ее описание
    /// </summary>
    public class frmEditVersion : frmEditBase
    {
        private alvaVel.ucText ucNum;
        private TextBox tbText;

        public frmEditVersion()
        {
            // The version number is read as text.
            ucNum = AddText("Версия");
            tbText = AddMemo("Изменения");
            Text = "Версия";
        }

        public void InitData(string num, string text)
        {
            ucNum.ucTextValue = num;
            tbText.Text = text;
        }

        public string NUM { get { return ucNum.ucTextValue; } }
        public string TEXT { get { return tbText.Text; } }
    }

    /// <summary>
    /// Тэг работ
    /// </summary>
    public class frmEditTag : frmEditBase
    {
        private alvaVel.ucText ucName;
        private alvaVel.ucText ucDesc;

        public frmEditTag()
        {
            ucName = AddText("Тэг");
            ucDesc = AddText("Описание");
            Text = "Тэг";
        }

        /// <summary>
        /// Named InitDataReg, unlike the InitData of the other forms; it sets both fields directly.
        /// </summary>
        public void InitDataReg(string name, string desc)
        {
            ucName.ucTextValue = name;
            ucDesc.ucTextValue = desc;
        }

        public string TagName { get { return ucName.ucTextValue; } }
        public string TagDesc { get { return ucDesc.ucTextValue; } }
    }
}
