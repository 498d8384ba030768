/*
 * Loads setup values into this panel's controls and writes them back when the user saves. Values
 * come from two stores: keyed values read with SetupParams.GetValue and written with
 * SetupParams.AlterParam, and the appSettings of the executable's own configuration file.
 * Setup_Load runs RefreshParams and RefreshConfig, which fill separate sets of controls, and then
 * disables the save button. After that, the button's enabled state marks unsaved changes: the
 * change handlers enable it, and btnSetupSave_Click disables it again only when both AlterParams
 * and AlterConfig report success. Each store encodes its flags in its own way, so the read and
 * write sides of every key must change together.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Configuration;
using kiCommonType;
using alvaVel;

namespace kiSetupTools
{
    /// <summary>
	/// UserControl. Настроечный класс Setup.cs
	/// </summary>
	public class Setup : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Its Enabled flag is the panel's only record of unsaved changes. Setup_Load clears it,
		/// any change handler sets it, and a fully successful save clears it again.
		/// </summary>
		private System.Windows.Forms.Button btnSetupSave;
		/// <summary>
		/// One dialog instance serves both path fields, so SelectedPath carries over between them.
		/// </summary>
		private FolderBrowserDialog dlgFolder;
		private GroupBox groupBox1;
		private CheckBox cbOrder;
		/// <summary>
		/// rbNone, rbMI and rbOL share panel1, so checking one clears the others. They are a
		/// separate group from the update radios and the X/Y radios.
		/// </summary>
		private RadioButton rbNone;
		private RadioButton rbMI;
		private Label label5;
		private RadioButton rbOL;
		private CheckBox cbImportGraph;
		/// <summary>
		/// The ucText and ucTextSpr fields are read and written through ucTextValue only. Their
		/// TextChangedEvent is wired to tb_TextChangedEvent.
		/// </summary>
		private ucText tbUrName;
		private ucText tbOrgAddress;
		private ucText tbUrNameSokr;
		private GroupBox groupBox2;
		private ucTextSpr tbPathToImage;
		private ucTextSpr tbPathToUpdate;
		private ucText tbPrefix;
        private ucText tbORGPOL;
        private refKLADR kc;
        private CheckBox cbEndPointOKS;
        /// <summary>
        /// This is the only flag written with Convert.ToString(bool), giving "True" or "False" in
        /// the executable's config. The other config flags are written in lowercase.
        /// </summary>
        private CheckBox cbUseDown;
        private ucText ucHTTP;
        private Panel panel1;
        private GroupBox groupBox3;
        /// <summary>
        /// These three update radios share groupBox3. Each one is stored under its own SetupParams
        /// key as "1" or "0", not as a single choice value.
        /// </summary>
        private RadioButton rbUpdateGlobal;
        private RadioButton rbUpdateLocal;
        private RadioButton rbUpdateNo;
        private ucText tbGRN;
        private ucText tbOrgPhone;
        /// <summary>
        /// cbMPSign and cbSignTitul go to SetupParams as "1"/"0". cbNumDoc and cbNewSubjSmeg go to
        /// the executable's config as "true"/"false".
        /// </summary>
        private CheckBox cbMPSign;
        private CheckBox cbSignTitul;
        private CheckBox cbNumDoc;
        private CheckBox cbNewSubjSmeg;
        private CheckBox cbChangeXY;
        private GroupBox groupBox5;
        private GroupBox groupBox4;
        /// <summary>
        /// groupBox4 holds the input X/Y choice and groupBox5 the output one, each stored as "yes",
        /// "no" or "check". Unlike the other radios, their CheckedChanged event is wired to the
        /// save-enabling handler, so selections made in code also fire it.
        /// </summary>
        private RadioButton rbInputCheck;
        private RadioButton rbInputNo;
        private RadioButton rbInputYes;
        private RadioButton rbOutputCheck;
        private RadioButton rbOutputNo;
        private RadioButton rbOutputYes;
		/// <summary>
        /// Внутренний контейнер компонент.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Конструктор. Инициализируем компоненты.
        /// </summary>
        public Setup()
		{
            // Вызов метода инициализации компонент
            InitializeComponent();
		}
        /// <summary>
        /// Вызываем загрузку параметров и обновление состояния.
        /// </summary>
        /// <param name="sender">Объект вызова метода</param>
        /// <param name="e">Параметры вызова метода</param>
        private void Setup_Load(object sender, System.EventArgs e)
		{
            // RefreshParams has no catch. If it throws, RefreshConfig and the lines after it are
            // skipped, and the exception leaves the Load handler.
            RefreshParams();
			// RefreshConfig touches none of the controls RefreshParams fills, so the two calls do
			// not overwrite each other.
			RefreshConfig();
			// The loads above set Checked on radio buttons whose CheckedChanged handler enables
			// saving, so the button is disabled only after they finish. If this line ran earlier,
			// the button would be enabled on open with nothing changed.
			btnSetupSave.Enabled = false;
            // The control fills its parent only once loaded. Until then the designer size of 691
            // by 684 applies.
            this.Dock = DockStyle.Fill;
		}
        /// <summary>
        /// Отображаем параметры в соответствующих компонентах.
        /// </summary>
        private void RefreshParams()
		{
			// 1. Основные реквизиты
            tbPathToImage.ucTextValue = SetupParams.GetValue("PathToImage", true);
            // groupBox1 is hidden in the designer, yet these organisation fields are still loaded
            // here and saved back in AlterParams.
            tbUrName.ucTextValue = SetupParams.GetValue("UrName", true);
            // Each field gets back what AlterParams wrote under the same key. The key strings must
            // match exactly on both sides.
            tbUrNameSokr.ucTextValue = SetupParams.GetValue("UrNameSokr", true);
            tbOrgAddress.ucTextValue = SetupParams.GetValue("OrgAddress", true);
            tbOrgPhone.ucTextValue = SetupParams.GetValue("OrgPhone", true);
            tbGRN.ucTextValue = SetupParams.GetValue("GRN", true);
            //2.Прочее
            tbPrefix.ucTextValue = SetupParams.GetValue("Prefix", true);
            // groupBox3 with the update settings is hidden as well, but its values are still
            // loaded and saved.
            tbPathToUpdate.ucTextValue = SetupParams.GetValue("tbPathToUpdate", true);
            // Unlike the calls around it, this read passes a literal fallback string instead of
            // true. Because AlterParams saves whatever ucHTTP shows, the first save after loading
            // the fallback writes it into the store.
            ucHTTP.ucTextValue = SetupParams.GetValue("ucHTTP", "http://update-server.example/upload/upd");
            // When nothing is stored, only rbUpdateGlobal gets "1" and ends up selected. If the
            // stored flags disagree, the last radio set to true in this order stays selected,
            // because the three share groupBox3.
            rbUpdateNo.Checked = (SetupParams.GetValue("rbUpdateNo", "0") == "1");
            // If every stored flag is "0", none of the three radios ends up checked, and a save
            // then writes all three as "0" again.
            rbUpdateLocal.Checked = (SetupParams.GetValue("rbUpdateLocal", "0") == "1");
            rbUpdateGlobal.Checked = (SetupParams.GetValue("rbUpdateGlobal", "1") == "1");
            // Only "1" checks a box. AlterParams stores "1" or "0".
            cbOrder.Checked = (SetupParams.GetValue("cbOrder", true) == "1");
            // cbImportGraph and cbEndPointOKS are hidden in the designer but are still loaded and
            // saved.
            cbImportGraph.Checked = (SetupParams.GetValue("cbImportGraph", true) == "1");
            // These flags follow the cbOrder rule: only "1" checks the box, and anything else,
            // including an empty value, leaves it unchecked.
            cbEndPointOKS.Checked = (SetupParams.GetValue("cbEndPointOKS", true) == "1");
            cbSignTitul.Checked = (SetupParams.GetValue("cbSignTitul", true) == "1");
            cbMPSign.Checked = (SetupParams.GetValue("cbMPSign", true) == "1");
            //3.Адрес по умолчанию
            string _address = SetupParams.GetValue("cAddress", true);
            // kc.Init receives the string that AlterParams stores from kc.GetAddress, so both must
            // use the same format.
            kc.Init(_address);
        }
        /// <summary>
        /// Отображаем параметры локального конфигурационного файла в соответствующих компонентах.
        /// </summary>
        private void RefreshConfig()
        {
            // Read errors are swallowed so the panel still opens. Controls not yet reached keep
            // their designer state.
            try
            {
                //1. Выводить подземные контура
                Configuration config0 = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                // Convert.ToBoolean accepts "True" and "False" in any case, which matches what
                // Convert.ToString(bool) writes on save. Any other text throws and skips the rest
                // of the loading.
                if (config0.AppSettings.Settings["cbUseDown"] != null)
                    cbUseDown.Checked = Convert.ToBoolean(config0.AppSettings.Settings["cbUseDown"].Value);
                else
                    cbUseDown.Checked = false;
                //2. Использование модуля карты
                Configuration config2 = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                // config2 is a second Configuration object for the same executable config. On this
                // read-only path it sees the same values as config0.
                if (config2.AppSettings.Settings["GraphicUseMod"] != null)
                {
                    // The comparisons are exact and case-sensitive, so "mi" matches none of the
                    // branches.
                    string _modstr = config2.AppSettings.Settings["GraphicUseMod"].Value;
                    // An unknown value leaves all three buttons as they were. rbOL is hidden and
                    // disabled in the designer, so "OL" selects a button the user cannot see.
                    if (_modstr == "OL") rbOL.Checked = true;
                    else if (_modstr == "MI") rbMI.Checked = true;
                    else if (_modstr == "NONE") rbNone.Checked = true;
                }
                else
                {
                    // With no stored key, the built-in module is selected. Clearing rbOL and rbMI
                    // here repeats what checking rbNone already does within panel1.
                    rbOL.Checked = false;
                    rbMI.Checked = false;
                    rbNone.Checked = true;
                }                
                // Нумерация документа
                if (config2.AppSettings.Settings["cbNumDoc"] != null)
                {
                    // A stored value of "1" or "TRUE" also reads as unchecked here.
                    string _numdoc = config2.AppSettings.Settings["cbNumDoc"].Value;
                    // Only lowercase "true" checks the box, as AlterConfig writes it. Unlike
                    // cbUseDown, a stored "True" reads as unchecked here.
                    if (_numdoc == "true") cbNumDoc.Checked = true;
                    else cbNumDoc.Checked = false;
                }
                else
                {
                    // A missing key reads the same as "false". AlterConfig then adds the key on
                    // the next save.
                    cbNumDoc.Checked = false;
                }
                // Новый субъект права по умолчанию смежник
                if (config2.AppSettings.Settings["cbNewSubjSmeg"] != null)
                {
                    string _smeg = config2.AppSettings.Settings["cbNewSubjSmeg"].Value;
                    // Same exact lowercase test as cbNumDoc. For example, a stored "True" leaves
                    // the box unchecked.
                    if (_smeg == "true") cbNewSubjSmeg.Checked = true;
                    else cbNewSubjSmeg.Checked = false;
                }
                else
                {
                    cbNewSubjSmeg.Checked = false;
                }
                // Менять XY при обработке
                if (config2.AppSettings.Settings["rbInputChangeXY"] != null)
                {
                    // Checking one radio from code also raises CheckedChanged on that radio and on
                    // the one it clears. That event enables the save button, which Setup_Load then
                    // disables.
                    string _inputState = config2.AppSettings.Settings["rbInputChangeXY"].Value;
                    // Any value other than "yes" or "no", including an empty one, falls back to
                    // asking. AlterConfig writes "check" for that state.
                    if (_inputState == "yes") rbInputYes.Checked = true;
                    else if (_inputState == "no") rbInputNo.Checked = true;
                    else rbInputCheck.Checked = true;
                }
                else
                {
                    // With the key missing, "ask" is the default, the same as for an unrecognised
                    // value.
                    rbInputCheck.Checked = true;
                }
                // Менять XY при экспорте
                if (config2.AppSettings.Settings["rbOutputChangeXY"] != null)
                {
                    string _outputState = config2.AppSettings.Settings["rbOutputChangeXY"].Value;
                    // Uses the same mapping as the input group. groupBox5 is a separate container,
                    // so its selection does not affect groupBox4.
                    if (_outputState == "yes") rbOutputYes.Checked = true;
                    else if (_outputState == "no") rbOutputNo.Checked = true;
                    else rbOutputCheck.Checked = true;
                }
                else
                {
                    // A missing output key also defaults to asking.
                    rbOutputCheck.Checked = true;
                }
            }
            catch { }
        }
        /// <summary>
        /// Получение строки из параметра типа TextBox.
        /// </summary>
        /// <param name="tb">Элемент управления типа TextBox.</param>
        private string GetString(TextBox tb)
		{
			// Обрезаем крайние пробелы
			string _value = tb.Text.Trim();
			// Returns the trimmed text, or an empty string when only spaces remain. The
			// MaskedTextBox overload returns null instead.
			if (_value != string.Empty) return _value; else return string.Empty;
		}
		/// <summary>
		/// Получение даты из строки.
		/// </summary>
		/// <param name="_param">Строка с датой.</param>
		/// <param name="_default">Дата по-умолчанию.</param>
		/// <returns>Возвращенная значение даты из строки или дата  по-умолчанию.</returns>
		private DateTime GetDateFromParam(string _param, DateTime _default)
		{
			//  Возвращаем дату, если параметр не пустой и не нулевой 
			// или дату  по-умолчанию.
			if (_param != string.Empty & _param != null) 
				return Convert.ToDateTime(_param); else return _default;
		}
		/// <summary>
        /// Получение значения типа string из параметра типа MaskedTextBox.
        /// </summary>
        /// <param name="tb">Элемент управления типа MaskedTextBox.</param>
        private string GetString(MaskedTextBox tb)
		{
			// Обрезаем крайние пробелы
			string _value = tb.Text.Trim();
			// null rather than empty, unlike the TextBox overload.
			if (_value != string.Empty) return _value; else return null;
		}
        /// <summary>
        /// Метод переопубликации параметров конфигурации БД
        /// </summary>
        private bool AlterParams()
        {
            // The address is fetched before any write and stored last, under cAddress.
            string _address = kc.GetAddress();
            //1. Основные реквизиты
            bool _done = true;
            // Plain assignment replaces the initial true. The &= on bool that follows does not
            // short-circuit, so every parameter is written even after one fails, and the result is
            // true only if all succeed.
            _done = SetupParams.AlterParam("UrName", tbUrName.ucTextValue);
            // Worked example: if this call returns false and every later one returns true, then
            // true & false gives false, and each later & true keeps it false. AlterParams then
            // returns false while all the other keys are still written.
            _done &= SetupParams.AlterParam("UrNameSokr", tbUrNameSokr.ucTextValue);
            _done &= SetupParams.AlterParam("OrgAddress", tbOrgAddress.ucTextValue);
            _done &= SetupParams.AlterParam("GRN", tbGRN.ucTextValue);
            _done &= SetupParams.AlterParam("OrgPhone", tbOrgPhone.ucTextValue);
            //2. Прочее
            _done &= SetupParams.AlterParam("PathToImage", tbPathToImage.ucTextValue);
            _done &= SetupParams.AlterParam("tbPathToUpdate", tbPathToUpdate.ucTextValue);
            _done &= SetupParams.AlterParam("Prefix", tbPrefix.ucTextValue);
            // Check boxes are written as "1" or "0", the only forms RefreshParams tests for.
            _done &= SetupParams.AlterParam("cbOrder", cbOrder.Checked ? "1" : "0");
            _done &= SetupParams.AlterParam("cbImportGraph", cbImportGraph.Checked ? "1" : "0");
            _done &= SetupParams.AlterParam("cbEndPointOKS", cbEndPointOKS.Checked ? "1" : "0");
            // All three flags are written on every save, so at most one of them is "1", because
            // the radios share a container. For example, with Local selected the store gets
            // rbUpdateNo "0", rbUpdateLocal "1" and rbUpdateGlobal "0".
            _done &= SetupParams.AlterParam("rbUpdateNo", rbUpdateNo.Checked ? "1" : "0");
            _done &= SetupParams.AlterParam("rbUpdateLocal", rbUpdateLocal.Checked ? "1" : "0");
            _done &= SetupParams.AlterParam("rbUpdateGlobal", rbUpdateGlobal.Checked ? "1" : "0");
            // Saves the text shown in the field, which is the fallback from RefreshParams if the
            // user never edited it.
            _done &= SetupParams.AlterParam("ucHTTP", ucHTTP.ucTextValue);
            _done &= SetupParams.AlterParam("cbSignTitul", cbSignTitul.Checked ? "1" : "0");
            _done &= SetupParams.AlterParam("cbMPSign", cbMPSign.Checked ? "1" : "0");
            //3. Адрес по умолчанию
            _done &= SetupParams.AlterParam("cAddress", _address);
            // This result is combined with AlterConfig's result in btnSetupSave_Click.
            return _done;
        }
        /// <summary>
        /// Метод переопубликации параметров конфигурации машины
        /// </summary>
        private bool AlterConfig()
        {
            // The try covers both config saves. Any exception in either goes to the catch below,
            // which reports it once.
            try
            {
                //1. Выводить подземные контура
                Configuration config0 = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                // The indexer yields null for a missing key, so an existing entry is updated in
                // place and a missing one is added.
                if (config0.AppSettings.Settings["cbUseDown"] != null)
                    config0.AppSettings.Settings["cbUseDown"].Value = Convert.ToString(cbUseDown.Checked);
                else
                    config0.AppSettings.Settings.Add("cbUseDown", Convert.ToString(cbUseDown.Checked));
                // config2 is opened only after this save, so it reads the file with the cbUseDown
                // change, and its own save builds on that instead of on a copy loaded earlier.
                config0.Save(ConfigurationSaveMode.Modified);
                //2. Использование модуля карты
                Configuration config2 = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                // Both branches compute the same value and differ only in updating versus adding
                // the key.
                if (config2.AppSettings.Settings["GraphicUseMod"] != null)
                {
                    // If both rbOL and rbMI were checked, MI wins because it is tested last. With
                    // neither checked, "NONE" is stored. These strings must match the ones
                    // RefreshConfig reads.
                    string _modstr = "NONE";
                    // Order sets priority: a later true test overwrites an earlier one. For
                    // example, with rbNone selected, neither test passes and "NONE" stays.
                    if (rbOL.Checked) _modstr = "OL";
                    if (rbMI.Checked) _modstr = "MI";
                    config2.AppSettings.Settings["GraphicUseMod"].Value = _modstr;
                }
                else
                {
                    string _modstr = "NONE";
                    if (rbOL.Checked) _modstr = "OL";
                    if (rbMI.Checked) _modstr = "MI";
                    // Adding the key here means RefreshConfig takes its value path on the next
                    // load, instead of the missing-key default.
                    config2.AppSettings.Settings.Add("GraphicUseMod", _modstr);
                }
                // Нумерация документа
                if (config2.AppSettings.Settings["cbNumDoc"] != null)
                {
                    // Lowercase text matches the exact "true" comparison in RefreshConfig.
                    string _numdoc = "false";
                    if (cbNumDoc.Checked) _numdoc = "true";
                    config2.AppSettings.Settings["cbNumDoc"].Value = _numdoc;
                }
                else
                {
                    string _numdoc = "false";
                    if (cbNumDoc.Checked) _numdoc = "true";
                    config2.AppSettings.Settings.Add("cbNumDoc", _numdoc);
                }
                // Новый субъект права по умолчанию смежник
                if (config2.AppSettings.Settings["cbNewSubjSmeg"] != null)
                {
                    // Stored the same way as cbNumDoc. An unchecked box still writes an explicit
                    // "false" rather than removing the key.
                    string _smeg = "false";
                    if (cbNewSubjSmeg.Checked) _smeg = "true";
                    config2.AppSettings.Settings["cbNewSubjSmeg"].Value = _smeg;
                }
                else
                {
                    string _smeg = "false";
                    if (cbNewSubjSmeg.Checked) _smeg = "true";
                    config2.AppSettings.Settings.Add("cbNewSubjSmeg", _smeg);
                }
                // Менять XY при обработке
                if (config2.AppSettings.Settings["rbInputChangeXY"] != null)
                {
                    // "check" is stored unless Yes or No is selected, and No wins if both were
                    // set.
                    string _inputState = "check";
                    // Worked example: with Yes selected the value becomes "yes". With Ask selected
                    // neither test passes, and "check" is written, which RefreshConfig maps back
                    // to rbInputCheck.
                    if (rbInputYes.Checked) _inputState = "yes";
                    if (rbInputNo.Checked) _inputState = "no";
                    config2.AppSettings.Settings["rbInputChangeXY"].Value = _inputState;
                }
                else
                {
                    string _inputState = "check";
                    if (rbInputYes.Checked) _inputState = "yes";
                    if (rbInputNo.Checked) _inputState = "no";
                    config2.AppSettings.Settings.Add("rbInputChangeXY", _inputState);
                }
                // Менять XY при экспорте
                if (config2.AppSettings.Settings["rbOutputChangeXY"] != null)
                {
                    // Same encoding as the input group, read back by the matching branch for
                    // rbOutputChangeXY.
                    string _outputState = "check";
                    if (rbOutputYes.Checked) _outputState = "yes";
                    if (rbOutputNo.Checked) _outputState = "no";
                    config2.AppSettings.Settings["rbOutputChangeXY"].Value = _outputState;
                }
                else
                {
                    string _outputState = "check";
                    if (rbOutputYes.Checked) _outputState = "yes";
                    if (rbOutputNo.Checked) _outputState = "no";
                    config2.AppSettings.Settings.Add("rbOutputChangeXY", _outputState);
                }
                // One save covers every key of config2. An exception before it leaves them all
                // unwritten, while cbUseDown has already been saved.
                config2.Save(ConfigurationSaveMode.Modified);
                // Reached only after config2.Save returns, so true means both config saves
                // completed.
                return true;
            }
            catch
            {
                // Only this local-config path shows a message. A false result from AlterParams is
                // reported to the user only by the button staying enabled.
                MessageBox.Show("Ошибка при сохранении параметров в локальный конфигурационный файл!",
                    "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // false keeps the save button enabled.
                return false;
            }
        }
        /// <summary>
        /// Метод-обработчик события нажатия на кнопку btnSetupSave.
        /// Вызов методов AlterParams и AlterConfig.
        /// </summary>
        /// <param name="sender">Объект вызова метода</param>
        /// <param name="e">Параметры вызова метода</param>
        private void btnSetupSave_Click(object sender, System.EventArgs e)
        {
            // SetupParams are written first. Their result does not prevent the local config from
            // being written.
            bool _done = AlterParams();
            // & still runs AlterConfig when AlterParams failed. The button stays enabled after any
            // failure so the user can save again.
            _done &= AlterConfig();
            // Worked example: AlterParams true and AlterConfig false give _done false, so the
            // button stays enabled. Only true from both disables it.
            btnSetupSave.Enabled = !_done;
        }
        /// <summary>
        /// Изменение содержимого элемента управления типа TextBox
        /// </summary>
        private void tb_ModifiedChanged(object sender, System.EventArgs e)
        {
            // Приводим тип
            TextBox _tb = (TextBox)sender;
            // Если содержимое изменено
            if (_tb.Modified)
            {
                // Выставляем соответствующее состояние кнопки btnSave
                btnSetupSave.Enabled = true;
                // Сбрасываем состояние 
                _tb.Modified = false;
            }
        }

        /// <summary>
        /// checkdata is ignored, so any data change reported by kc enables saving.
        /// </summary>
        private void kc_DataChangedEvent(object sender, bool checkdata, EventArgs e)
        {
            btnSetupSave.Enabled = true;
        }

        /// <summary>
        /// Shared handler. The check boxes and update radios use it on Click and the X/Y radios on
        /// CheckedChanged, so any of them enables saving.
        /// </summary>
        private void rbOL_Click(object sender, EventArgs e)
        {
            btnSetupSave.Enabled = true;
        }

        /// <summary>
        /// This handler is wired to Click, which fires on user clicks but not when RefreshConfig
        /// sets Checked. That is why loading does not mark this group as changed.
        /// </summary>
        private void rbMI_Click(object sender, EventArgs e)
        {
            btnSetupSave.Enabled = true;
        }

        /// <summary>
        /// Same as rbMI_Click, for the built-in module choice.
        /// </summary>
        private void rbNone_Click(object sender, EventArgs e)
        {
            btnSetupSave.Enabled = true;
        }
        /// <summary>
        /// Raised by the select button of the path field. id and text are not used. Cancelling the
        /// dialog leaves the path and the save button unchanged.
        /// </summary>
        private void tbPathToImage_TextSprChangedEvent(object sender, long id, string text)
        {
            // The dialog is modal and opens at the folder chosen last through either path field.
            DialogResult _result = dlgFolder.ShowDialog();
            if (_result == DialogResult.OK)
            {
                // The chosen folder replaces the whole field value, and no check is made that the
                // folder exists.
                tbPathToImage.ucTextValue = dlgFolder.SelectedPath;
                btnSetupSave.Enabled = true;
            }
        }

        /// <summary>
        /// The same dlgFolder serves both paths, so it opens at whichever folder was chosen last.
        /// </summary>
        private void tbPathToUpdate_TextSprChangedEvent(object sender, long id, string text)
        {
            // Same flow as tbPathToImage_TextSprChangedEvent, but it writes to the update path
            // field.
            DialogResult _result = dlgFolder.ShowDialog();
            if (_result == DialogResult.OK)
            {
                // Only an OK result reaches this point, so a cancelled dialog keeps the previous
                // update path.
                tbPathToUpdate.ucTextValue = dlgFolder.SelectedPath;
                btnSetupSave.Enabled = true;
            }
        }
        /// <summary>
        /// chahged and ok are ignored, so any text event enables saving, whatever validity it
        /// reports.
        /// </summary>
        private void tb_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            btnSetupSave.Enabled = true;
        }
        /// <summary>
        /// Метод освобождения ресурсов
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// Child components are released only on explicit disposal, not on the finalizer path.
			if( disposing )
				if (components != null) components.Dispose();
			// The base control is disposed on both the explicit and the finalizer path.
			base.Dispose(disposing);
		}

        #region Component Designer generated code
        /// <summary>
        /// Controls docked Top are stacked in the reverse order of their Controls.Add calls. The
        /// last one added before the button, groupBox1, sits at the top, and kc sits at the bottom.
        /// Reordering the Add calls reorders the panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSetupSave = new System.Windows.Forms.Button();
            this.dlgFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbGRN = new alvaVel.ucText();
            this.tbOrgPhone = new alvaVel.ucText();
            this.tbOrgAddress = new alvaVel.ucText();
            this.tbUrNameSokr = new alvaVel.ucText();
            this.tbUrName = new alvaVel.ucText();
            this.cbOrder = new System.Windows.Forms.CheckBox();
            this.cbImportGraph = new System.Windows.Forms.CheckBox();
            this.rbNone = new System.Windows.Forms.RadioButton();
            this.rbMI = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.rbOL = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbChangeXY = new System.Windows.Forms.CheckBox();
            this.cbNewSubjSmeg = new System.Windows.Forms.CheckBox();
            this.cbNumDoc = new System.Windows.Forms.CheckBox();
            this.cbMPSign = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbUseDown = new System.Windows.Forms.CheckBox();
            this.cbEndPointOKS = new System.Windows.Forms.CheckBox();
            this.tbORGPOL = new alvaVel.ucText();
            this.cbSignTitul = new System.Windows.Forms.CheckBox();
            this.tbPrefix = new alvaVel.ucText();
            this.tbPathToImage = new alvaVel.ucTextSpr();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbUpdateGlobal = new System.Windows.Forms.RadioButton();
            this.rbUpdateLocal = new System.Windows.Forms.RadioButton();
            this.rbUpdateNo = new System.Windows.Forms.RadioButton();
            this.ucHTTP = new alvaVel.ucText();
            this.tbPathToUpdate = new alvaVel.ucTextSpr();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rbInputCheck = new System.Windows.Forms.RadioButton();
            this.rbInputNo = new System.Windows.Forms.RadioButton();
            this.rbInputYes = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.rbOutputCheck = new System.Windows.Forms.RadioButton();
            this.rbOutputNo = new System.Windows.Forms.RadioButton();
            this.rbOutputYes = new System.Windows.Forms.RadioButton();
            this.kc = new kiCommonType.refKLADR();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSetupSave
            // 
            this.btnSetupSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetupSave.Location = new System.Drawing.Point(577, 658);
            this.btnSetupSave.Name = "btnSetupSave";
            this.btnSetupSave.Size = new System.Drawing.Size(111, 23);
            this.btnSetupSave.TabIndex = 21;
            this.btnSetupSave.Text = "Сохранить";
            this.btnSetupSave.UseVisualStyleBackColor = true;
            this.btnSetupSave.Click += new System.EventHandler(this.btnSetupSave_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSize = true;
            this.groupBox1.Controls.Add(this.tbGRN);
            this.groupBox1.Controls.Add(this.tbOrgPhone);
            this.groupBox1.Controls.Add(this.tbOrgAddress);
            this.groupBox1.Controls.Add(this.tbUrNameSokr);
            this.groupBox1.Controls.Add(this.tbUrName);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(691, 139);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Сведения об организации";
            this.groupBox1.Visible = false;
            // 
            // tbGRN
            // 
            this.tbGRN.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbGRN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbGRN.Location = new System.Drawing.Point(3, 112);
            this.tbGRN.Margin = new System.Windows.Forms.Padding(4);
            this.tbGRN.MaximumSize = new System.Drawing.Size(2333, 24);
            this.tbGRN.MinimumSize = new System.Drawing.Size(175, 24);
            this.tbGRN.Name = "tbGRN";
            this.tbGRN.ParentControl = null;
            this.tbGRN.Size = new System.Drawing.Size(685, 24);
            this.tbGRN.TabIndex = 19;
            this.tbGRN.ucChanged = false;
            this.tbGRN.ucCheckOK = true;
            this.tbGRN.ucClearButton = false;
            this.tbGRN.ucDataType = xmlControl.euDataType.dtText;
            this.tbGRN.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.tbGRN.ucDoubleValue = double.MinValue;
            this.tbGRN.ucImageView = false;
            this.tbGRN.ucIntValue = int.MinValue;
            this.tbGRN.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbGRN.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbGRN.ucMask = "";
            this.tbGRN.ucNullable = true;
            this.tbGRN.ucOK = false;
            this.tbGRN.ucPassMask = false;
            this.tbGRN.ucProcentValue = int.MinValue;
            this.tbGRN.ucReadOnly = false;
            this.tbGRN.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbGRN.ucTextLabel = "ОГРН";
            this.tbGRN.ucTextValue = "";
            this.tbGRN.ucWidthLabel = 230;
            this.tbGRN.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.tb_TextChangedEvent);
            // 
            // tbOrgPhone
            // 
            this.tbOrgPhone.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbOrgPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbOrgPhone.Location = new System.Drawing.Point(3, 88);
            this.tbOrgPhone.Margin = new System.Windows.Forms.Padding(4);
            this.tbOrgPhone.MaximumSize = new System.Drawing.Size(2333, 24);
            this.tbOrgPhone.MinimumSize = new System.Drawing.Size(175, 24);
            this.tbOrgPhone.Name = "tbOrgPhone";
            this.tbOrgPhone.ParentControl = null;
            this.tbOrgPhone.Size = new System.Drawing.Size(685, 24);
            this.tbOrgPhone.TabIndex = 18;
            this.tbOrgPhone.ucChanged = false;
            this.tbOrgPhone.ucCheckOK = true;
            this.tbOrgPhone.ucClearButton = false;
            this.tbOrgPhone.ucDataType = xmlControl.euDataType.dtText;
            this.tbOrgPhone.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.tbOrgPhone.ucDoubleValue = double.MinValue;
            this.tbOrgPhone.ucImageView = false;
            this.tbOrgPhone.ucIntValue = int.MinValue;
            this.tbOrgPhone.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbOrgPhone.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbOrgPhone.ucMask = "";
            this.tbOrgPhone.ucNullable = true;
            this.tbOrgPhone.ucOK = false;
            this.tbOrgPhone.ucPassMask = false;
            this.tbOrgPhone.ucProcentValue = int.MinValue;
            this.tbOrgPhone.ucReadOnly = false;
            this.tbOrgPhone.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbOrgPhone.ucTextLabel = "Контактный телефон";
            this.tbOrgPhone.ucTextValue = "";
            this.tbOrgPhone.ucWidthLabel = 230;
            this.tbOrgPhone.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.tb_TextChangedEvent);
            // 
            // tbOrgAddress
            // 
            this.tbOrgAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbOrgAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbOrgAddress.Location = new System.Drawing.Point(3, 64);
            this.tbOrgAddress.Margin = new System.Windows.Forms.Padding(4);
            this.tbOrgAddress.MaximumSize = new System.Drawing.Size(2333, 24);
            this.tbOrgAddress.MinimumSize = new System.Drawing.Size(175, 24);
            this.tbOrgAddress.Name = "tbOrgAddress";
            this.tbOrgAddress.ParentControl = null;
            this.tbOrgAddress.Size = new System.Drawing.Size(685, 24);
            this.tbOrgAddress.TabIndex = 17;
            this.tbOrgAddress.ucChanged = false;
            this.tbOrgAddress.ucCheckOK = true;
            this.tbOrgAddress.ucClearButton = false;
            this.tbOrgAddress.ucDataType = xmlControl.euDataType.dtText;
            this.tbOrgAddress.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.tbOrgAddress.ucDoubleValue = double.MinValue;
            this.tbOrgAddress.ucImageView = false;
            this.tbOrgAddress.ucIntValue = int.MinValue;
            this.tbOrgAddress.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbOrgAddress.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbOrgAddress.ucMask = "";
            this.tbOrgAddress.ucNullable = true;
            this.tbOrgAddress.ucOK = false;
            this.tbOrgAddress.ucPassMask = false;
            this.tbOrgAddress.ucProcentValue = int.MinValue;
            this.tbOrgAddress.ucReadOnly = false;
            this.tbOrgAddress.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbOrgAddress.ucTextLabel = "Контактный адрес";
            this.tbOrgAddress.ucTextValue = "";
            this.tbOrgAddress.ucWidthLabel = 230;
            this.tbOrgAddress.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.tb_TextChangedEvent);
            // 
            // tbUrNameSokr
            // 
            this.tbUrNameSokr.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbUrNameSokr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbUrNameSokr.Location = new System.Drawing.Point(3, 40);
            this.tbUrNameSokr.Margin = new System.Windows.Forms.Padding(4);
            this.tbUrNameSokr.MaximumSize = new System.Drawing.Size(2333, 24);
            this.tbUrNameSokr.MinimumSize = new System.Drawing.Size(175, 24);
            this.tbUrNameSokr.Name = "tbUrNameSokr";
            this.tbUrNameSokr.ParentControl = null;
            this.tbUrNameSokr.Size = new System.Drawing.Size(685, 24);
            this.tbUrNameSokr.TabIndex = 16;
            this.tbUrNameSokr.ucChanged = false;
            this.tbUrNameSokr.ucCheckOK = true;
            this.tbUrNameSokr.ucClearButton = false;
            this.tbUrNameSokr.ucDataType = xmlControl.euDataType.dtText;
            this.tbUrNameSokr.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.tbUrNameSokr.ucDoubleValue = double.MinValue;
            this.tbUrNameSokr.ucImageView = false;
            this.tbUrNameSokr.ucIntValue = int.MinValue;
            this.tbUrNameSokr.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbUrNameSokr.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbUrNameSokr.ucMask = "";
            this.tbUrNameSokr.ucNullable = true;
            this.tbUrNameSokr.ucOK = false;
            this.tbUrNameSokr.ucPassMask = false;
            this.tbUrNameSokr.ucProcentValue = int.MinValue;
            this.tbUrNameSokr.ucReadOnly = false;
            this.tbUrNameSokr.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbUrNameSokr.ucTextLabel = "Краткое наименование юридического лица";
            this.tbUrNameSokr.ucTextValue = "";
            this.tbUrNameSokr.ucWidthLabel = 230;
            this.tbUrNameSokr.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.tb_TextChangedEvent);
            // 
            // tbUrName
            // 
            this.tbUrName.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbUrName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbUrName.Location = new System.Drawing.Point(3, 16);
            this.tbUrName.Margin = new System.Windows.Forms.Padding(4);
            this.tbUrName.MaximumSize = new System.Drawing.Size(2333, 24);
            this.tbUrName.MinimumSize = new System.Drawing.Size(175, 24);
            this.tbUrName.Name = "tbUrName";
            this.tbUrName.ParentControl = null;
            this.tbUrName.Size = new System.Drawing.Size(685, 24);
            this.tbUrName.TabIndex = 15;
            this.tbUrName.ucChanged = false;
            this.tbUrName.ucCheckOK = true;
            this.tbUrName.ucClearButton = false;
            this.tbUrName.ucDataType = xmlControl.euDataType.dtText;
            this.tbUrName.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.tbUrName.ucDoubleValue = double.MinValue;
            this.tbUrName.ucImageView = false;
            this.tbUrName.ucIntValue = int.MinValue;
            this.tbUrName.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbUrName.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbUrName.ucMask = "";
            this.tbUrName.ucNullable = true;
            this.tbUrName.ucOK = false;
            this.tbUrName.ucPassMask = false;
            this.tbUrName.ucProcentValue = int.MinValue;
            this.tbUrName.ucReadOnly = false;
            this.tbUrName.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbUrName.ucTextLabel = "Полное наименование юридического лица";
            this.tbUrName.ucTextValue = "";
            this.tbUrName.ucWidthLabel = 230;
            this.tbUrName.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.tb_TextChangedEvent);
            // 
            // cbOrder
            // 
            this.cbOrder.AutoSize = true;
            this.cbOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbOrder.Location = new System.Drawing.Point(192, 28);
            this.cbOrder.Name = "cbOrder";
            this.cbOrder.Size = new System.Drawing.Size(332, 17);
            this.cbOrder.TabIndex = 21;
            this.cbOrder.Text = "Уникальная нумерация точек в каждом земельном участке";
            this.cbOrder.UseVisualStyleBackColor = true;
            this.cbOrder.Click += new System.EventHandler(this.rbOL_Click);
            // 
            // cbImportGraph
            // 
            this.cbImportGraph.AutoSize = true;
            this.cbImportGraph.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbImportGraph.Location = new System.Drawing.Point(510, 28);
            this.cbImportGraph.Name = "cbImportGraph";
            this.cbImportGraph.Size = new System.Drawing.Size(151, 17);
            this.cbImportGraph.TabIndex = 30;
            this.cbImportGraph.Text = "Импорт графики из КПТ";
            this.cbImportGraph.UseVisualStyleBackColor = true;
            this.cbImportGraph.Visible = false;
            this.cbImportGraph.Click += new System.EventHandler(this.rbOL_Click);
            // 
            // rbNone
            // 
            this.rbNone.AutoSize = true;
            this.rbNone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.rbNone.Location = new System.Drawing.Point(296, 2);
            this.rbNone.Name = "rbNone";
            this.rbNone.Size = new System.Drawing.Size(127, 17);
            this.rbNone.TabIndex = 26;
            this.rbNone.TabStop = true;
            this.rbNone.Text = "Встроенный модуль";
            this.rbNone.UseVisualStyleBackColor = true;
            this.rbNone.Click += new System.EventHandler(this.rbNone_Click);
            // 
            // rbMI
            // 
            this.rbMI.AutoSize = true;
            this.rbMI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.rbMI.Location = new System.Drawing.Point(191, 2);
            this.rbMI.Name = "rbMI";
            this.rbMI.Size = new System.Drawing.Size(88, 17);
            this.rbMI.TabIndex = 25;
            this.rbMI.TabStop = true;
            this.rbMI.Text = "ГИС MapInfo";
            this.rbMI.UseVisualStyleBackColor = true;
            this.rbMI.Click += new System.EventHandler(this.rbMI_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label5.Location = new System.Drawing.Point(3, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(154, 13);
            this.label5.TabIndex = 24;
            this.label5.Text = "Использовать модуль карты";
            // 
            // rbOL
            // 
            this.rbOL.AutoSize = true;
            this.rbOL.Enabled = false;
            this.rbOL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.rbOL.Location = new System.Drawing.Point(53, 27);
            this.rbOL.Name = "rbOL";
            this.rbOL.Size = new System.Drawing.Size(104, 17);
            this.rbOL.TabIndex = 23;
            this.rbOL.TabStop = true;
            this.rbOL.Text = "ГИС ObjectLand";
            this.rbOL.UseVisualStyleBackColor = true;
            this.rbOL.Visible = false;
            this.rbOL.Click += new System.EventHandler(this.rbOL_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbChangeXY);
            this.groupBox2.Controls.Add(this.cbNewSubjSmeg);
            this.groupBox2.Controls.Add(this.cbNumDoc);
            this.groupBox2.Controls.Add(this.cbMPSign);
            this.groupBox2.Controls.Add(this.panel1);
            this.groupBox2.Controls.Add(this.tbORGPOL);
            this.groupBox2.Controls.Add(this.cbSignTitul);
            this.groupBox2.Controls.Add(this.tbPrefix);
            this.groupBox2.Controls.Add(this.tbPathToImage);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox2.Location = new System.Drawing.Point(0, 139);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(691, 204);
            this.groupBox2.TabIndex = 25;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Глобальные настройки";
            // 
            // cbChangeXY
            // 
            this.cbChangeXY.AutoSize = true;
            this.cbChangeXY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbChangeXY.Location = new System.Drawing.Point(395, 178);
            this.cbChangeXY.Name = "cbChangeXY";
            this.cbChangeXY.Size = new System.Drawing.Size(290, 17);
            this.cbChangeXY.TabIndex = 42;
            this.cbChangeXY.Text = "Включить диалоги о смене координат X, Y местами";
            this.cbChangeXY.UseVisualStyleBackColor = true;
            this.cbChangeXY.Visible = false;
            this.cbChangeXY.Click += new System.EventHandler(this.rbOL_Click);
            // 
            // cbNewSubjSmeg
            // 
            this.cbNewSubjSmeg.AutoSize = true;
            this.cbNewSubjSmeg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbNewSubjSmeg.Location = new System.Drawing.Point(6, 178);
            this.cbNewSubjSmeg.Name = "cbNewSubjSmeg";
            this.cbNewSubjSmeg.Size = new System.Drawing.Size(324, 17);
            this.cbNewSubjSmeg.TabIndex = 41;
            this.cbNewSubjSmeg.Text = "Новый субъект права по умолчанию является смежником";
            this.cbNewSubjSmeg.UseVisualStyleBackColor = true;
            this.cbNewSubjSmeg.Click += new System.EventHandler(this.rbOL_Click);
            // 
            // cbNumDoc
            // 
            this.cbNumDoc.AutoSize = true;
            this.cbNumDoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbNumDoc.Location = new System.Drawing.Point(6, 157);
            this.cbNumDoc.Name = "cbNumDoc";
            this.cbNumDoc.Size = new System.Drawing.Size(333, 17);
            this.cbNumDoc.TabIndex = 40;
            this.cbNumDoc.Text = "Подставлять в номер \"б/н\" при создании нового документа";
            this.cbNumDoc.UseVisualStyleBackColor = true;
            this.cbNumDoc.Click += new System.EventHandler(this.rbOL_Click);
            // 
            // cbMPSign
            // 
            this.cbMPSign.AutoSize = true;
            this.cbMPSign.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbMPSign.Location = new System.Drawing.Point(406, 135);
            this.cbMPSign.Name = "cbMPSign";
            this.cbMPSign.Size = new System.Drawing.Size(171, 17);
            this.cbMPSign.TabIndex = 39;
            this.cbMPSign.Text = "Подписывать межевой план";
            this.cbMPSign.UseVisualStyleBackColor = true;
            this.cbMPSign.Click += new System.EventHandler(this.rbOL_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.rbOL);
            this.panel1.Controls.Add(this.rbMI);
            this.panel1.Controls.Add(this.rbNone);
            this.panel1.Controls.Add(this.cbUseDown);
            this.panel1.Controls.Add(this.cbEndPointOKS);
            this.panel1.Controls.Add(this.cbOrder);
            this.panel1.Controls.Add(this.cbImportGraph);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 88);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(685, 47);
            this.panel1.TabIndex = 37;
            // 
            // cbUseDown
            // 
            this.cbUseDown.AutoSize = true;
            this.cbUseDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbUseDown.Location = new System.Drawing.Point(510, 15);
            this.cbUseDown.Name = "cbUseDown";
            this.cbUseDown.Size = new System.Drawing.Size(180, 17);
            this.cbUseDown.TabIndex = 35;
            this.cbUseDown.Text = "Выводить подземные контура";
            this.cbUseDown.UseVisualStyleBackColor = true;
            this.cbUseDown.Visible = false;
            this.cbUseDown.Click += new System.EventHandler(this.rbOL_Click);
            // 
            // cbEndPointOKS
            // 
            this.cbEndPointOKS.AutoSize = true;
            this.cbEndPointOKS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbEndPointOKS.Location = new System.Drawing.Point(510, 38);
            this.cbEndPointOKS.Name = "cbEndPointOKS";
            this.cbEndPointOKS.Size = new System.Drawing.Size(227, 17);
            this.cbEndPointOKS.TabIndex = 32;
            this.cbEndPointOKS.Text = "Замыкать контур площадных объектов";
            this.cbEndPointOKS.UseVisualStyleBackColor = true;
            this.cbEndPointOKS.Visible = false;
            this.cbEndPointOKS.Click += new System.EventHandler(this.rbOL_Click);
            // 
            // tbORGPOL
            // 
            this.tbORGPOL.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbORGPOL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbORGPOL.Location = new System.Drawing.Point(3, 64);
            this.tbORGPOL.Margin = new System.Windows.Forms.Padding(4);
            this.tbORGPOL.MaximumSize = new System.Drawing.Size(2333, 24);
            this.tbORGPOL.MinimumSize = new System.Drawing.Size(175, 24);
            this.tbORGPOL.Name = "tbORGPOL";
            this.tbORGPOL.ParentControl = null;
            this.tbORGPOL.Size = new System.Drawing.Size(685, 24);
            this.tbORGPOL.TabIndex = 31;
            this.tbORGPOL.ucChanged = false;
            this.tbORGPOL.ucCheckOK = true;
            this.tbORGPOL.ucClearButton = false;
            this.tbORGPOL.ucDataType = xmlControl.euDataType.dtText;
            this.tbORGPOL.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.tbORGPOL.ucDoubleValue = double.MinValue;
            this.tbORGPOL.ucImageView = false;
            this.tbORGPOL.ucIntValue = int.MinValue;
            this.tbORGPOL.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbORGPOL.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbORGPOL.ucMask = "";
            this.tbORGPOL.ucNullable = true;
            this.tbORGPOL.ucOK = false;
            this.tbORGPOL.ucPassMask = false;
            this.tbORGPOL.ucProcentValue = int.MinValue;
            this.tbORGPOL.ucReadOnly = false;
            this.tbORGPOL.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tbORGPOL.ucTextLabel = "Офис получения";
            this.tbORGPOL.ucTextValue = "";
            this.tbORGPOL.ucWidthLabel = 190;
            this.tbORGPOL.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.tb_TextChangedEvent);
            // 
            // cbSignTitul
            // 
            this.cbSignTitul.AutoSize = true;
            this.cbSignTitul.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbSignTitul.Location = new System.Drawing.Point(195, 135);
            this.cbSignTitul.Name = "cbSignTitul";
            this.cbSignTitul.Size = new System.Drawing.Size(177, 17);
            this.cbSignTitul.TabIndex = 38;
            this.cbSignTitul.Text = "Подписывать титульный лист";
            this.cbSignTitul.UseVisualStyleBackColor = true;
            this.cbSignTitul.Click += new System.EventHandler(this.rbOL_Click);
            // 
            // tbPrefix
            // 
            this.tbPrefix.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbPrefix.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbPrefix.Location = new System.Drawing.Point(3, 40);
            this.tbPrefix.Margin = new System.Windows.Forms.Padding(4);
            this.tbPrefix.MaximumSize = new System.Drawing.Size(2333, 24);
            this.tbPrefix.MinimumSize = new System.Drawing.Size(175, 24);
            this.tbPrefix.Name = "tbPrefix";
            this.tbPrefix.ParentControl = null;
            this.tbPrefix.Size = new System.Drawing.Size(685, 24);
            this.tbPrefix.TabIndex = 18;
            this.tbPrefix.ucChanged = false;
            this.tbPrefix.ucCheckOK = true;
            this.tbPrefix.ucClearButton = false;
            this.tbPrefix.ucDataType = xmlControl.euDataType.dtText;
            this.tbPrefix.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.tbPrefix.ucDoubleValue = double.MinValue;
            this.tbPrefix.ucImageView = false;
            this.tbPrefix.ucIntValue = int.MinValue;
            this.tbPrefix.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbPrefix.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbPrefix.ucMask = "";
            this.tbPrefix.ucNullable = true;
            this.tbPrefix.ucOK = false;
            this.tbPrefix.ucPassMask = false;
            this.tbPrefix.ucProcentValue = int.MinValue;
            this.tbPrefix.ucReadOnly = false;
            this.tbPrefix.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tbPrefix.ucTextLabel = "Префикс кадастрового номера";
            this.tbPrefix.ucTextValue = "";
            this.tbPrefix.ucWidthLabel = 190;
            this.tbPrefix.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.tb_TextChangedEvent);
            // 
            // tbPathToImage
            // 
            this.tbPathToImage.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbPathToImage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbPathToImage.Location = new System.Drawing.Point(3, 16);
            this.tbPathToImage.Margin = new System.Windows.Forms.Padding(4);
            this.tbPathToImage.MaximumSize = new System.Drawing.Size(2333, 24);
            this.tbPathToImage.MinimumSize = new System.Drawing.Size(175, 24);
            this.tbPathToImage.Name = "tbPathToImage";
            this.tbPathToImage.Size = new System.Drawing.Size(685, 24);
            this.tbPathToImage.TabIndex = 0;
            this.tbPathToImage.ucChanged = false;
            this.tbPathToImage.ucClearVisible = true;
            this.tbPathToImage.ucEnableEdit = false;
            this.tbPathToImage.ucNullable = true;
            this.tbPathToImage.ucOK = false;
            this.tbPathToImage.ucReadOnly = false;
            this.tbPathToImage.ucSelectVisible = true;
            this.tbPathToImage.ucTextEmpty = true;
            this.tbPathToImage.ucTextLabel = "Путь к архиву документов";
            this.tbPathToImage.ucTextOnly = false;
            this.tbPathToImage.ucTextValue = "";
            this.tbPathToImage.ucValue = -1L;
            this.tbPathToImage.ucWidthLabel = 190;
            this.tbPathToImage.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.tb_TextChangedEvent);
            this.tbPathToImage.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.tbPathToImage_TextSprChangedEvent);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rbUpdateGlobal);
            this.groupBox3.Controls.Add(this.rbUpdateLocal);
            this.groupBox3.Controls.Add(this.rbUpdateNo);
            this.groupBox3.Controls.Add(this.ucHTTP);
            this.groupBox3.Controls.Add(this.tbPathToUpdate);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox3.Location = new System.Drawing.Point(0, 434);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox3.Size = new System.Drawing.Size(691, 98);
            this.groupBox3.TabIndex = 27;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Обновление";
            this.groupBox3.Visible = false;
            // 
            // rbUpdateGlobal
            // 
            this.rbUpdateGlobal.AutoSize = true;
            this.rbUpdateGlobal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.rbUpdateGlobal.Location = new System.Drawing.Point(382, 71);
            this.rbUpdateGlobal.Name = "rbUpdateGlobal";
            this.rbUpdateGlobal.Size = new System.Drawing.Size(85, 17);
            this.rbUpdateGlobal.TabIndex = 39;
            this.rbUpdateGlobal.TabStop = true;
            this.rbUpdateGlobal.Text = "Глобальное";
            this.rbUpdateGlobal.UseVisualStyleBackColor = true;
            this.rbUpdateGlobal.Click += new System.EventHandler(this.rbOL_Click);
            // 
            // rbUpdateLocal
            // 
            this.rbUpdateLocal.AutoSize = true;
            this.rbUpdateLocal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.rbUpdateLocal.Location = new System.Drawing.Point(284, 71);
            this.rbUpdateLocal.Name = "rbUpdateLocal";
            this.rbUpdateLocal.Size = new System.Drawing.Size(81, 17);
            this.rbUpdateLocal.TabIndex = 38;
            this.rbUpdateLocal.TabStop = true;
            this.rbUpdateLocal.Text = "Локальное";
            this.rbUpdateLocal.UseVisualStyleBackColor = true;
            this.rbUpdateLocal.Click += new System.EventHandler(this.rbOL_Click);
            // 
            // rbUpdateNo
            // 
            this.rbUpdateNo.AutoSize = true;
            this.rbUpdateNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.rbUpdateNo.Location = new System.Drawing.Point(171, 71);
            this.rbUpdateNo.Name = "rbUpdateNo";
            this.rbUpdateNo.Size = new System.Drawing.Size(81, 17);
            this.rbUpdateNo.TabIndex = 37;
            this.rbUpdateNo.TabStop = true;
            this.rbUpdateNo.Text = "Отключено";
            this.rbUpdateNo.UseVisualStyleBackColor = true;
            this.rbUpdateNo.Click += new System.EventHandler(this.rbOL_Click);
            // 
            // ucHTTP
            // 
            this.ucHTTP.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucHTTP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucHTTP.Location = new System.Drawing.Point(2, 38);
            this.ucHTTP.Margin = new System.Windows.Forms.Padding(4);
            this.ucHTTP.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucHTTP.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucHTTP.Name = "ucHTTP";
            this.ucHTTP.ParentControl = null;
            this.ucHTTP.Size = new System.Drawing.Size(687, 24);
            this.ucHTTP.TabIndex = 36;
            this.ucHTTP.ucChanged = false;
            this.ucHTTP.ucCheckOK = true;
            this.ucHTTP.ucClearButton = false;
            this.ucHTTP.ucDataType = xmlControl.euDataType.dtText;
            this.ucHTTP.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucHTTP.ucDoubleValue = double.MinValue;
            this.ucHTTP.ucImageView = false;
            this.ucHTTP.ucIntValue = int.MinValue;
            this.ucHTTP.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucHTTP.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucHTTP.ucMask = "";
            this.ucHTTP.ucNullable = true;
            this.ucHTTP.ucOK = false;
            this.ucHTTP.ucPassMask = false;
            this.ucHTTP.ucProcentValue = int.MinValue;
            this.ucHTTP.ucReadOnly = false;
            this.ucHTTP.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ucHTTP.ucTextLabel = "Адрес сервера обновления";
            this.ucHTTP.ucTextValue = "";
            this.ucHTTP.ucWidthLabel = 190;
            this.ucHTTP.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.tb_TextChangedEvent);
            // 
            // tbPathToUpdate
            // 
            this.tbPathToUpdate.AllowDrop = true;
            this.tbPathToUpdate.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbPathToUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbPathToUpdate.Location = new System.Drawing.Point(2, 14);
            this.tbPathToUpdate.Margin = new System.Windows.Forms.Padding(4);
            this.tbPathToUpdate.MaximumSize = new System.Drawing.Size(2333, 24);
            this.tbPathToUpdate.MinimumSize = new System.Drawing.Size(175, 24);
            this.tbPathToUpdate.Name = "tbPathToUpdate";
            this.tbPathToUpdate.Size = new System.Drawing.Size(687, 24);
            this.tbPathToUpdate.TabIndex = 1;
            this.tbPathToUpdate.ucChanged = false;
            this.tbPathToUpdate.ucClearVisible = true;
            this.tbPathToUpdate.ucEnableEdit = false;
            this.tbPathToUpdate.ucNullable = true;
            this.tbPathToUpdate.ucOK = false;
            this.tbPathToUpdate.ucReadOnly = false;
            this.tbPathToUpdate.ucSelectVisible = true;
            this.tbPathToUpdate.ucTextEmpty = true;
            this.tbPathToUpdate.ucTextLabel = "Путь для локального обновления";
            this.tbPathToUpdate.ucTextOnly = false;
            this.tbPathToUpdate.ucTextValue = "";
            this.tbPathToUpdate.ucValue = -1L;
            this.tbPathToUpdate.ucWidthLabel = 190;
            this.tbPathToUpdate.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.tb_TextChangedEvent);
            this.tbPathToUpdate.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.tbPathToUpdate_TextSprChangedEvent);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.rbInputCheck);
            this.groupBox4.Controls.Add(this.rbInputNo);
            this.groupBox4.Controls.Add(this.rbInputYes);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox4.Location = new System.Drawing.Point(0, 343);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(691, 46);
            this.groupBox4.TabIndex = 43;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Менять X<->Y при загрузке";
            // 
            // rbInputCheck
            // 
            this.rbInputCheck.AutoSize = true;
            this.rbInputCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.rbInputCheck.Location = new System.Drawing.Point(200, 19);
            this.rbInputCheck.Name = "rbInputCheck";
            this.rbInputCheck.Size = new System.Drawing.Size(87, 17);
            this.rbInputCheck.TabIndex = 2;
            this.rbInputCheck.TabStop = true;
            this.rbInputCheck.Text = "Спрашивать";
            this.rbInputCheck.UseVisualStyleBackColor = true;
            this.rbInputCheck.CheckedChanged += new System.EventHandler(this.rbOL_Click);
            // 
            // rbInputNo
            // 
            this.rbInputNo.AutoSize = true;
            this.rbInputNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.rbInputNo.Location = new System.Drawing.Point(94, 19);
            this.rbInputNo.Name = "rbInputNo";
            this.rbInputNo.Size = new System.Drawing.Size(79, 17);
            this.rbInputNo.TabIndex = 1;
            this.rbInputNo.TabStop = true;
            this.rbInputNo.Text = "Не менять";
            this.rbInputNo.UseVisualStyleBackColor = true;
            this.rbInputNo.CheckedChanged += new System.EventHandler(this.rbOL_Click);
            // 
            // rbInputYes
            // 
            this.rbInputYes.AutoSize = true;
            this.rbInputYes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.rbInputYes.Location = new System.Drawing.Point(6, 19);
            this.rbInputYes.Name = "rbInputYes";
            this.rbInputYes.Size = new System.Drawing.Size(63, 17);
            this.rbInputYes.TabIndex = 0;
            this.rbInputYes.TabStop = true;
            this.rbInputYes.Text = "Менять";
            this.rbInputYes.UseVisualStyleBackColor = true;
            this.rbInputYes.CheckedChanged += new System.EventHandler(this.rbOL_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.rbOutputCheck);
            this.groupBox5.Controls.Add(this.rbOutputNo);
            this.groupBox5.Controls.Add(this.rbOutputYes);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox5.Location = new System.Drawing.Point(0, 389);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(691, 45);
            this.groupBox5.TabIndex = 44;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Менять X<->Y при выгрузке";
            // 
            // rbOutputCheck
            // 
            this.rbOutputCheck.AutoSize = true;
            this.rbOutputCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.rbOutputCheck.Location = new System.Drawing.Point(200, 19);
            this.rbOutputCheck.Name = "rbOutputCheck";
            this.rbOutputCheck.Size = new System.Drawing.Size(87, 17);
            this.rbOutputCheck.TabIndex = 5;
            this.rbOutputCheck.TabStop = true;
            this.rbOutputCheck.Text = "Спрашивать";
            this.rbOutputCheck.UseVisualStyleBackColor = true;
            this.rbOutputCheck.CheckedChanged += new System.EventHandler(this.rbOL_Click);
            // 
            // rbOutputNo
            // 
            this.rbOutputNo.AutoSize = true;
            this.rbOutputNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.rbOutputNo.Location = new System.Drawing.Point(94, 19);
            this.rbOutputNo.Name = "rbOutputNo";
            this.rbOutputNo.Size = new System.Drawing.Size(79, 17);
            this.rbOutputNo.TabIndex = 4;
            this.rbOutputNo.TabStop = true;
            this.rbOutputNo.Text = "Не менять";
            this.rbOutputNo.UseVisualStyleBackColor = true;
            this.rbOutputNo.CheckedChanged += new System.EventHandler(this.rbOL_Click);
            // 
            // rbOutputYes
            // 
            this.rbOutputYes.AutoSize = true;
            this.rbOutputYes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.rbOutputYes.Location = new System.Drawing.Point(6, 19);
            this.rbOutputYes.Name = "rbOutputYes";
            this.rbOutputYes.Size = new System.Drawing.Size(63, 17);
            this.rbOutputYes.TabIndex = 3;
            this.rbOutputYes.TabStop = true;
            this.rbOutputYes.Text = "Менять";
            this.rbOutputYes.UseVisualStyleBackColor = true;
            this.rbOutputYes.CheckedChanged += new System.EventHandler(this.rbOL_Click);
            // 
            // kc
            // 
            this.kc.Dock = System.Windows.Forms.DockStyle.Top;
            this.kc.Location = new System.Drawing.Point(0, 532);
            this.kc.Margin = new System.Windows.Forms.Padding(4);
            this.kc.Name = "kc";
            this.kc.Size = new System.Drawing.Size(691, 109);
            this.kc.TabIndex = 26;
            this.kc.TitleColor = System.Drawing.SystemColors.ControlText;
            this.kc.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kc.TitleText = "Адрес по умолчанию";
            this.kc.DataChangedEvent += new kiCommonType.UserDataChangedEventHandler(this.kc_DataChangedEvent);
            // 
            // Setup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.kc);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnSetupSave);
            this.Name = "Setup";
            this.Size = new System.Drawing.Size(691, 684);
            this.Load += new System.EventHandler(this.Setup_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
	}
}
