/*
 * Runs a modal dialog that creates a new part of a land plot or edits an existing one. On load it
 * either clears every field or fills them from the part, and it builds a number list from the
 * plot's inner and old numbers. Each edit, checkbox click or picker result calls CheckData, which
 * enables Save only when every control passes its own check. Save either builds a new part item or
 * calls Alter on the existing one, and it closes with OK only on success. The caller must set
 * PartItem to edit a part, or ObjectItem to create one, before showing the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using kiCommonType;
using alvaVel;
using xmlControl;

namespace velriTo
{
  /// <summary>
  /// Диалог создания и изменения частей
  /// </summary>
  public class _frmEditObjPart : Form
  {
    /// <summary>
    /// Конструктор
    /// </summary>
    public _frmEditObjPart()
    {
      // InitializeComponent wires all the event handlers, so it must run before anything that
      // could raise them.
      InitializeComponent();
      // With no part set, the dialog is in create mode until the caller assigns PartItem.
      PartItem = null;
      // The encumbrance directory is created once per form. It is used both on load, to look up a
      // name by code, and by the encumbrance picker.
      dictEncumbrances = new dictEncumbrancesCode();
    }

    /// <summary>
    /// Инициализация формы
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void EditObjPartDlg_Load(object sender, EventArgs e)
    {

      // A null part means a new part is being created. In that case ObjectItem must be set before
      // the dialog is shown.
      if (opi == null)  // новый объекты
      {
        if (oii == null)
          throw new System.ArgumentNullException("Перед вызовом диалога создания ЧЗУ должен быть задан ЗУ.");

        ucAccountNumber.ucTextValue = String.Empty;
        ucVellenixlNumberRestriction.ucTextValue = String.Empty;
        // Double.MinValue is what this form writes to mean an empty numeric field.
        ucDelta.ucDoubleValue = Double.MinValue;
        ucDesc.ucTextValue = String.Empty;
        ucDescCode.ucTextValue = String.Empty;
        ucDescCode.ucCODE = String.Empty;
        ucDoc.ucTextValue = String.Empty;
        // No document is chosen yet. Save passes this value through Convert.ToInt32 unchanged,
        // since Int32.MinValue fits in an int.
        ucDoc.ucValue = Int32.MinValue;
        ucFormula.ucTextValue = String.Empty;
        ucNameON.ucTextValue = String.Empty;
        ucNum.ucTextValue = String.Empty;
        ucNumON.ucTextValue = String.Empty;
        ucNumON.ucCODE = String.Empty;
        ucSquare.ucDoubleValue = Double.MinValue;
        cbON.Checked = false;
        // On a fresh form the box is already unchecked, so CheckedChanged does not fire. The
        // number, area and error keep their designer settings for Enabled and ucNullable.
        cbWhole.Checked = false;

        // The number list holds the plot's inner vellenixl numbers followed by its old numbers.
        // Each number is its own code and its own text.
        dictNumber = new recArrayCODE();
        AllInnerVellenixlNumber[] alInnerVellenixlNumber = AllInnerVellenixlNumber.GetInnerVellenixlNumber(oii.Id, ALLICFileType.Object);
        AllOldNumber[] alOldNumber = AllOldNumber.GetOldNumber(oii.Id, ALLICFileType.OldNumber);
        foreach (AllInnerVellenixlNumber icn in alInnerVellenixlNumber)
        {
          dictNumber.Add(icn.VellenixlNumber, icn.VellenixlNumber);
        }
        foreach (AllOldNumber on in alOldNumber)
        {
          dictNumber.Add(on.Number, on.Number);
        }
      }
      else
      {
        // When editing, the land plot always comes from the part, replacing any ObjectItem set by
        // the caller.
        oii = opi.Object;
        // Same number list as in create mode, but built for the plot taken from the part.
        dictNumber = new recArrayCODE();
        AllInnerVellenixlNumber[] alInnerVellenixlNumber = AllInnerVellenixlNumber.GetInnerVellenixlNumber(oii.Id, ALLICFileType.Object);
        AllOldNumber[] alOldNumber = AllOldNumber.GetOldNumber(oii.Id, ALLICFileType.OldNumber);
        foreach (AllInnerVellenixlNumber icn in alInnerVellenixlNumber)
        {
          dictNumber.Add(icn.VellenixlNumber, icn.VellenixlNumber);
        }
        foreach (AllOldNumber on in alOldNumber)
        {
          dictNumber.Add(on.Number, on.Number);
        }

        // Enabling the name and number fields to match this flag happens later, when CheckData
        // calls CheckON.
        cbON.Checked = opi.partIsObjectRealty;
        // This runs before the area, error and number are filled in below. Its CheckedChanged
        // handler clears those three fields, so moving this line after them would wipe the loaded
        // values whenever partIsFull is true.
        cbWhole.Checked = opi.partIsFull;
        ucAccountNumber.ucTextValue = opi.partEncumbranceAccountNumber;
        ucVellenixlNumberRestriction.ucTextValue = opi.partEncumbranceVellenixlNumberRestriction;
        ucDelta.ucDoubleValue = opi.partInaccuracy;
        ucDesc.ucTextValue = opi.partEncumbranceName;
        // The display name is looked up from the stored encumbrance code.
        ucDescCode.ucTextValue = dictEncumbrances.GetValueByCode(opi.partEncumbranceType);
        ucDescCode.ucCODE = opi.partEncumbranceType;
        ucDoc.ucTextValue = opi.dopDocument;
        // The stored document Id is kept in the control's long ucValue and read back in Save.
        ucDoc.ucValue = opi.partDocumentId;
        ucFormula.ucTextValue = opi.partFormula;
        ucNameON.ucTextValue = opi.partObjectRealtyName;
        ucNum.ucTextValue = opi.partNumberRecord;
        // The text is looked up by code in the list built above.
        ucNumON.ucTextValue = dictNumber.GetValueByCode(opi.partObjectRealtyNumber);
        ucNumON.ucCODE = opi.partObjectRealtyNumber;
        ucSquare.ucDoubleValue = opi.partSquare;

        
      } // else
      // Applies CheckON for the loaded cbON state and runs every control's check once, so invalid
      // fields are marked on open.
      CheckData();

      // This runs after CheckData, so Save always starts disabled on open. The next edit that
      // calls CheckData enables it.
      btnSave.Enabled = false;
    }

    // Доступность полей объекта недвижимости по признаку
    private bool CheckON(bool prCheck)
    {
      // The same flag enables or disables both the name and the number. The method returns true in
      // every case.
      ucNameON.Enabled = ucNumON.Enabled = prCheck;
      return true;
    }

    // Корректность данных
    private void CheckData()
    {
      // Field enabling is updated from the checkbox before the fields are validated.
      CheckON(cbON.Checked);

      // Uses & rather than && so every control's GetOK runs, even after one has already failed.
      bool res = ucAccountNumber.GetOK()
      & ucVellenixlNumberRestriction.GetOK()
      & ucDelta.GetOK()
      & ucDesc.GetOK()
      & ucDescCode.GetOK()
      & ucDoc.GetOK()
      & ucFormula.GetOK()
      & ucNameON.GetOK()
      & ucNum.GetOK()
      & ucNumON.GetOK()
      & ucSquare.GetOK();

      // Any control that fails its check keeps Save disabled, and Save is also the form's
      // AcceptButton.
      btnSave.Enabled = res;
    }

    /// <summary>
    /// Checking the box disables the number, area and error and makes them optional. Unchecking
    /// re-enables them and makes them required. Both directions clear all three values.
    /// </summary>
    private void cbWhole_CheckedChanged(object sender, EventArgs e)
    {
      bool enabled;
      if (cbWhole.Checked)
      {
        ucNum.ucTextValue = string.Empty;
        ucSquare.ucDoubleValue = Double.MinValue;
        ucDelta.ucDoubleValue = Double.MinValue;
        ucNum.Enabled = ucSquare.Enabled = ucDelta.Enabled = enabled = false;
        ucNum.ucNullable = ucSquare.ucNullable = ucDelta.ucNullable = enabled = true;
      }
      else
      {
        ucNum.ucTextValue = string.Empty;
        ucSquare.ucDoubleValue = Double.MinValue;
        ucDelta.ucDoubleValue = Double.MinValue;
        ucNum.Enabled = ucSquare.Enabled = ucDelta.Enabled = enabled = true;
        ucNum.ucNullable = ucSquare.ucNullable = ucDelta.ucNullable = enabled = false;
      }
    }

    /// <summary>
    /// Validation runs on a user click, not on CheckedChanged, so setting Checked in code does not
    /// re-check the form.
    /// </summary>
    private void cbWhole_Click(object sender, EventArgs e)
    {
      // A CheckBox raises CheckedChanged while it toggles, before Click. By the time this runs,
      // cbWhole_CheckedChanged has already cleared the fields and reset their nullability, so
      // validation sees the new state.
      CheckData();
    }

    /// <summary>
    /// cbON has no CheckedChanged handler. Clicking toggles Checked before Click fires, so the test
    /// below sees the state the user just chose.
    /// </summary>
    private void cbON_Click(object sender, EventArgs e)
    {
      // Only the number is cleared. The name keeps its text and is just disabled by CheckON.
      if (!cbON.Checked)
      {
        ucNumON.ucTextValue = string.Empty;
        ucNumON.ucCODE = string.Empty;
      }
      CheckData();
    }

    // проверка всех полей и сохранение 
    private void btnSave_Click(object sender, EventArgs e)
    {
      // A null part means create mode, and the same is true after a failed create.
      if (opi == null) // новая часть
      {
        // Area and error are passed through ucDoubleValueNull rather than ucDoubleValue. The
        // document Id goes through Convert.ToInt32, which throws OverflowException if the long
        // lies outside the int range.
        opi = new ALLObjPartInfoItem(oii, // объект
                                     ucNum.ucTextValue,  // номер части
                                     ucSquare.ucDoubleValueNull, // площадь части
                                     ucDesc.ucTextValue, // текст обременения
                                     Int32.MinValue, // код обременения
                                     ucDelta.ucDoubleValueNull,  // погрешность
                                     ucFormula.ucTextValue, // формула
                                     ucNameON.ucTextValue, // Имя ОКС
                                     ucNumON.ucTextValue, // номер ОКС
                                     cbON.Checked, // признак ОКС
                                     Convert.ToInt32(ucDoc.ucValue), // номер документа
                                     ucDescCode.ucCODE,  // код обременения
                                     ucAccountNumber.ucTextValue, // номер зоны
                                     ucVellenixlNumberRestriction.ucTextValue, // Кадастровый номер расширения
                                     true,
                                     cbWhole.Checked);
        // An Id of Int32.MinValue means creation failed. opi goes back to null, so the next Save
        // tries to create the part again instead of altering it.
        if (opi.Id != Int32.MinValue)
          DialogResult = DialogResult.OK; // для возврата созданного
        else
          opi = null;
      }
      else
      {
        // The dialog closes only when Alter returns true. The object id is passed through
        // unchanged from the existing part.
        if (opi.Alter( // производим изменения
                       ucNum.ucTextValue,
                       ucSquare.ucDoubleValueNull,
                       ucDesc.ucTextValue,
                       opi.partObjectId,
                       ucDelta.ucDoubleValueNull,
                       ucFormula.ucTextValue,
                       ucNameON.ucTextValue,
                       ucNumON.ucTextValue,
                       cbON.Checked,
                       Convert.ToInt32(ucDoc.ucValue),
                       ucDescCode.ucCODE,
                       ucAccountNumber.ucTextValue, // Номер зоны
                       ucVellenixlNumberRestriction.ucTextValue, // Кадастровый номер расширения
                       true,
                       cbWhole.Checked)) DialogResult = DialogResult.OK;
      }; // else
    }

    /// <summary>
    /// Часть
    /// </summary>
    public ALLObjPartInfoItem PartItem
    {
      // Set this before showing the dialog to edit a part. After an OK result it holds the created
      // or edited part.
      get { return opi; }
      // Load reads this field, so it has to be set before ShowDialog for edit mode to take effect.
      set { opi = value; }
    }

    /// <summary>
    /// ЗУ
    /// </summary>
    public ALLObjectInfoItem ObjectItem
    {
      // Returns the plot. In edit mode Load has already replaced it with the part's own plot.
      get { return oii; }
      // Needed only for create mode. Load throws ArgumentNullException if both this and PartItem
      // are null.
      set { oii = value; }
    }

    // Выбор формулы
    private void ucFormula_TextSprCODEChangedEvent(object sender, string code, string text)
    {
      // The formula picker is a shared dialog instance held by RegDialogs, so its title is set
      // again on every use. The field changes only on OK.
      RegDialogs.SelFormulaName.Text = "Выбор формулы";
      if (RegDialogs.SelFormulaName.ShowDialog() == DialogResult.OK)
      {
        ucFormula.ucTextValue = RegDialogs.SelFormulaName.FormulaText;
        CheckData();
      }
    }

    // Выбор документа основания
    private void ucDoc_TextSprChangedEvent(object sender, long id, string text)
    {
      // oii is always set here, either by the caller in create mode or from the part in edit mode.
      RegDialogs.SelDocument.Text = "Выбор документа-основания";
      // The document picker is limited to the plot's project and file.
      RegDialogs.SelDocument.Project = oii.Project;
      RegDialogs.SelDocument.File = oii.FileParent;
      if (RegDialogs.SelDocument.ShowDialog() == DialogResult.OK)
      {
        ALLDocInfoItem di = RegDialogs.SelDocument.Document;
        // The shown name is built from the plot's file and the chosen document's Id.
        ucDoc.ucTextValue = ALLDocInfoItem.GetDocName(oii.FileParent, di.Id);
        // The Id stored in ucValue is what Save sends as the document number.
        ucDoc.ucValue = di.Id;
        CheckData();
      }
    }

    // Выбор обременения
    private void ucDescCode_TextSprCODEChangedEvent(object sender, string code, string text)
    {
      // Создаем справочник
      frmSprCODE f = new frmSprCODE();
      // The current code is passed in, so the directory opens on it.
      f.InitData(dictEncumbrances, code, "Наименование", "name");
      if (f.ShowDialog() == DialogResult.OK)
      {
        // f.Current is the entry the user picked. Its text is shown, and its code is what Save
        // stores.
        ucDescCode.ucTextValue = f.Current.Value;
        ucDescCode.ucCODE = f.Current.Code;
        CheckData();
      }
    }

    // Выбор номера ЕГРН
    private void ucNumON_TextSprCODEChangedEvent(object sender, string code, string text)
    {
      // Создаем справочник для номеров ЕГРН
      frmSprCODE f = new frmSprCODE();
      // Same directory dialog, filled with the plot's numbers collected on load.
      f.InitData(dictNumber, code, "Наименование", "name");
      if (f.ShowDialog() == DialogResult.OK)
      {
        // Save passes the number's text to the part, and here the text and the code are the same
        // string.
        ucNumON.ucTextValue = f.Current.Value;
        ucNumON.ucCODE = f.Current.Code;
        CheckData();
      }
    }

    // Определение погрешности
    private void ucDelta_TextSprChangedEvent(object sender, long id, string text)
    {
      // Needs a non-negative area. A cleared area (Double.MinValue) shows the message instead.
      if (ucSquare.ucDoubleValue >= 0)
      {
        double mtError = 5;
        mtError = oii.mtError;

        double sq = ucSquare.ucDoubleValue;

        double delt = 0;
        bool useFormula = false;
        string formula = String.Empty;

        _frmSelectFormulaErrorSquare frm = new _frmSelectFormulaErrorSquare();
        // The error dialog opens with the plot's mtError and the current area.
        frm.Init(oii,
                 null,
                 sq,
                 sq,
                 mtError,
                 true,
                 false);

        // On Cancel the handler returns at once, so neither the error nor the formula changes.
        if (frm.ShowDialog() == DialogResult.OK)
        {
          // The values are taken only on OK. Cancel leaves both the error and the formula
          // untouched.
          mtError = frm.MtError;
          useFormula = frm.UseFormula;
          // The error and the formula text are both computed for the same area sq.
          delt = frm.Error(sq, 0);
          formula = frm.FormulaText(sq);
        }
        else return;

        // A negative error means none is set yet, so it is filled in without asking.
        if (ucDelta.ucDoubleValue < 0)
        {
          // Errors above 1 round to the nearest whole number, with midpoints rounded away from
          // zero. Anything up to 1 becomes 1. For example, 2.5 gives 3, 7.49 gives 7, and 0.4
          // gives 1.
          if (delt > 1) delt = Math.Round(delt, 0, MidpointRounding.AwayFromZero); else delt = 1;
          ucDelta.ucDoubleValue = delt;
          // Reads ucTextValue after the value is assigned, so the formula ends with the rounded
          // figure, e.g. formula + "=3".
          if (useFormula) ucFormula.ucTextValue = formula + "=" + ucDelta.ucTextValue;
          // Filling in the error directly does not go through the control's text-change path here,
          // so validation is run explicitly.
          CheckData();
        }
        else
          if (MessageBox.Show("Погрешность уже указана. Заменить существующее значение?",
                              "Внимание",
                              MessageBoxButtons.YesNo,
                              MessageBoxIcon.Asterisk) == DialogResult.Yes)
          {
            // Same rounding as above, applied only after the user agrees to replace the existing
            // error. For example, 4.5 gives 5.
            if (delt > 1) delt = Math.Round(delt, 0, MidpointRounding.AwayFromZero); else delt = 1;
            ucDelta.ucDoubleValue = delt;
            if (useFormula) ucFormula.ucTextValue = formula + "=" + ucDelta.ucTextValue;
            CheckData();
          }
      }
      else
        MessageBox.Show("Отсутствует площадь!",
                        "Внимание",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
    }

    // ручной ввод информации
    private void uc_TextChangedEvent(object sender, bool chahged, bool ok)
    {
      CheckData();
    }

    // площадь
    private void ucSquare_TextSprChangedEvent(object sender, long id, string text)
    {
      // Becomes true when the area is empty or the user agrees to overwrite it. Otherwise nothing
      // is calculated.
      bool change = false;
      // Any value at or below zero, including Double.MinValue written when clearing, counts as
      // empty and is replaced without asking.
      if (ucSquare.ucDoubleValue <= 0)
        change = true;
      else
        if (MessageBox.Show("Площадь уже указана. Заменить существующее значение?",
                              "Внимание",
                              MessageBoxButtons.YesNo,
                              MessageBoxIcon.Asterisk) == DialogResult.Yes) change = true;

      if (change)
      {
        // Contours are looked up by the saved part's Id and its stored number, so nothing is
        // calculated while a new part is being created.
        if (opi != null)
        {
          double sq = 0;
          
          // The lookup uses opi.partNumberRecord, the stored number, not the text currently in
          // ucNum. A renamed part therefore still finds its saved contours.
          geomContourItem[] alci = geomContourItem.GetContourList(opi.Id,
                                                                  geomContourTypeObject.CT_PART,
                                                                  opi.partNumberRecord);
                                                                        
          foreach (geomContourItem ci in alci)
          {
            // Each contour is filled before its area is computed, and the areas of all the part's
            // contours are added together.
            ci.FillContours();
            sq += ci.CalcSquare();
          }
          // Zero means the part has no contours, or its contours give no area.
          if (sq == 0)  // предлагаем ввести вручную
          {
            MessageBox.Show("Для расчета площади необходимо предварительно внести сведения о межевых точках на одноименной вкладке");
          }
          else
          {
            // Area gets the same rounding. For example, 1234.5 gives 1235 and 0.3 gives 1.
            if (sq > 1) sq = Math.Round(sq, 0, MidpointRounding.AwayFromZero); else sq = 1;
            ucSquare.ucDoubleValue = sq;
          }
          // Runs whether or not an area was found. In create mode this point is never reached.
          CheckData();          
        }
      }
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // components holds the designer-created ToolTip, which is released here together with the
      // form.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The land plot the part belongs to. It is required for the document picker, the error dialog
    /// and the number list.
    /// </summary>
    private ALLObjectInfoItem oii;
    /// <summary>
    /// The part being edited, or null while a new part has not yet been created.
    /// </summary>
    private ALLObjPartInfoItem opi;
    /// <summary>
    /// Rebuilt on every Load from the plot's inner and old numbers. It feeds the ucNumON picker and
    /// the edit-mode lookup of the number's text.
    /// </summary>
    recArrayCODE dictNumber;
    /// <summary>
    /// Encumbrance directory, created once in the constructor and reused by both the load lookup
    /// and the picker.
    /// </summary>
    dictEncumbrancesCode dictEncumbrances;

    #region Code Generated by the Windows Forms Designer

    /// <summary>
    /// Has both CheckedChanged and Click wired. CheckedChanged also fires when Load sets Checked in
    /// code, but Click fires only for the user.
    /// </summary>
    private CheckBox cbWhole;
    /// <summary>
    /// Its DialogResult is Cancel and it is the form's CancelButton, so it closes the dialog
    /// without a handler.
    /// </summary>
    private Button btnCancel;
    /// <summary>
    /// Has no DialogResult of its own. The dialog closes only when btnSave_Click sets DialogResult
    /// to OK.
    /// </summary>
    private Button btnSave;
    private ToolTip ttSubj;
    /// <summary>
    /// Only Click is wired, so setting Checked in code on load does not clear the number field.
    /// </summary>
    private CheckBox cbON;
    private Panel panel1;
    private Panel panel2;
    private ucText ucNum;
    /// <summary>
    /// Its TextSprChangedEvent runs the contour area calculation in ucSquare_TextSprChangedEvent.
    /// It is not nullable in the designer until cbWhole makes it so.
    /// </summary>
    private ucTextCalc ucSquare;
    /// <summary>
    /// Its TextSprChangedEvent opens the error dialog in ucDelta_TextSprChangedEvent. In the
    /// designer it is the only one of the three cbWhole fields that starts as nullable.
    /// </summary>
    private ucTextCalc ucDelta;
    private ucTextSprCODE ucFormula;
    private ucTextSprCODE ucDescCode;
    private ucText ucDesc;
    /// <summary>
    /// Editing is off in the designer, so a document gets in only through the picker. Its Id is
    /// kept in ucValue.
    /// </summary>
    private ucTextSpr ucDoc;
    private GroupBox groupBox1;
    private ucText ucNameON;
    /// <summary>
    /// Editing is off in the designer, so a number is set only through the directory picker or by
    /// loading a saved part.
    /// </summary>
    private ucTextSprCODE ucNumON;
    private ucText ucVellenixlNumberRestriction;
    private ucText ucAccountNumber;
    private Panel panel3;
    // Designer
    private System.ComponentModel.IContainer components = null;

    // initialization
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_frmEditObjPart));
      this.cbWhole = new System.Windows.Forms.CheckBox();
      this.btnCancel = new System.Windows.Forms.Button();
      this.btnSave = new System.Windows.Forms.Button();
      this.ttSubj = new System.Windows.Forms.ToolTip(this.components);
      this.cbON = new System.Windows.Forms.CheckBox();
      this.panel1 = new System.Windows.Forms.Panel();
      this.ucVellenixlNumberRestriction = new alvaVel.ucText();
      this.ucAccountNumber = new alvaVel.ucText();
      this.ucFormula = new alvaVel.ucTextSprCODE();
      this.ucDoc = new alvaVel.ucTextSpr();
      this.ucDesc = new alvaVel.ucText();
      this.ucDescCode = new alvaVel.ucTextSprCODE();
      this.panel2 = new System.Windows.Forms.Panel();
      this.ucDelta = new alvaVel.ucTextCalc();
      this.ucSquare = new alvaVel.ucTextCalc();
      this.ucNum = new alvaVel.ucText();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.ucNumON = new alvaVel.ucTextSprCODE();
      this.ucNameON = new alvaVel.ucText();
      this.panel3 = new System.Windows.Forms.Panel();
      this.panel1.SuspendLayout();
      this.panel2.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.panel3.SuspendLayout();
      this.SuspendLayout();
      // 
      // cbWhole
      // 
      this.cbWhole.AutoSize = true;
      this.cbWhole.Dock = System.Windows.Forms.DockStyle.Top;
      this.cbWhole.Location = new System.Drawing.Point(5, 5);
      this.cbWhole.Name = "cbWhole";
      this.cbWhole.Size = new System.Drawing.Size(608, 17);
      this.cbWhole.TabIndex = 1;
      this.cbWhole.Text = "Обременение распространяется на весь участок";
      this.cbWhole.UseVisualStyleBackColor = true;
      this.cbWhole.CheckedChanged += new System.EventHandler(this.cbWhole_CheckedChanged);
      this.cbWhole.Click += new System.EventHandler(this.cbWhole_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnCancel.Location = new System.Drawing.Point(518, 0);
      this.btnCancel.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(100, 26);
      this.btnCancel.TabIndex = 19;
      this.btnCancel.Text = "Отменить";
      this.btnCancel.UseVisualStyleBackColor = true;
      // 
      // btnSave
      // 
      this.btnSave.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnSave.Location = new System.Drawing.Point(418, 0);
      this.btnSave.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
      this.btnSave.Name = "btnSave";
      this.btnSave.Size = new System.Drawing.Size(100, 26);
      this.btnSave.TabIndex = 18;
      this.btnSave.Text = "Сохранить";
      this.btnSave.UseVisualStyleBackColor = true;
      this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
      // 
      // ttSubj
      // 
      this.ttSubj.IsBalloon = true;
      this.ttSubj.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
      this.ttSubj.ToolTipTitle = "ЧЗУ";
      // 
      // cbON
      // 
      this.cbON.AutoSize = true;
      this.cbON.Dock = System.Windows.Forms.DockStyle.Top;
      this.cbON.Location = new System.Drawing.Point(3, 16);
      this.cbON.Name = "cbON";
      this.cbON.Size = new System.Drawing.Size(612, 17);
      this.cbON.TabIndex = 15;
      this.cbON.Text = "Занята объектом недвижимости";
      this.cbON.UseVisualStyleBackColor = true;
      this.cbON.Click += new System.EventHandler(this.cbON_Click);
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.ucVellenixlNumberRestriction);
      this.panel1.Controls.Add(this.ucAccountNumber);
      this.panel1.Controls.Add(this.ucFormula);
      this.panel1.Controls.Add(this.ucDoc);
      this.panel1.Controls.Add(this.ucDesc);
      this.panel1.Controls.Add(this.ucDescCode);
      this.panel1.Controls.Add(this.panel2);
      this.panel1.Controls.Add(this.cbWhole);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Padding = new System.Windows.Forms.Padding(5);
      this.panel1.Size = new System.Drawing.Size(618, 195);
      this.panel1.TabIndex = 40;
      // 
      // ucVellenixlNumberRestriction
      // 
      this.ucVellenixlNumberRestriction.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucVellenixlNumberRestriction.Location = new System.Drawing.Point(5, 166);
      this.ucVellenixlNumberRestriction.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucVellenixlNumberRestriction.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucVellenixlNumberRestriction.Name = "ucVellenixlNumberRestriction";
      this.ucVellenixlNumberRestriction.ParentControl = null;
      this.ucVellenixlNumberRestriction.Size = new System.Drawing.Size(608, 24);
      this.ucVellenixlNumberRestriction.TabIndex = 47;
      this.ucVellenixlNumberRestriction.ucChanged = false;
      this.ucVellenixlNumberRestriction.ucCheckOK = true;
      this.ucVellenixlNumberRestriction.ucClearButton = false;
      this.ucVellenixlNumberRestriction.ucDataType = xmlControl.euDataType.dtVellenixlNumber;
      this.ucVellenixlNumberRestriction.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
      this.ucVellenixlNumberRestriction.ucDoubleValue = double.MinValue;
      this.ucVellenixlNumberRestriction.ucIntValue = int.MinValue;
      this.ucVellenixlNumberRestriction.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ucVellenixlNumberRestriction.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucVellenixlNumberRestriction.ucMask = "";
      this.ucVellenixlNumberRestriction.ucNullable = true;
      this.ucVellenixlNumberRestriction.ucOK = false;
      this.ucVellenixlNumberRestriction.ucPassMask = false;
      this.ucVellenixlNumberRestriction.ucProcentValue = int.MinValue;
      this.ucVellenixlNumberRestriction.ucReadOnly = false;
      this.ucVellenixlNumberRestriction.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucVellenixlNumberRestriction.ucTextLabel = "Кадастровый номер ЗУ";
      this.ucVellenixlNumberRestriction.ucTextValue = "";
      this.ucVellenixlNumberRestriction.ucWidthLabel = 140;
      this.ucVellenixlNumberRestriction.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // ucAccountNumber
      // 
      this.ucAccountNumber.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucAccountNumber.Location = new System.Drawing.Point(5, 142);
      this.ucAccountNumber.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucAccountNumber.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucAccountNumber.Name = "ucAccountNumber";
      this.ucAccountNumber.ParentControl = null;
      this.ucAccountNumber.Size = new System.Drawing.Size(608, 24);
      this.ucAccountNumber.TabIndex = 46;
      this.ucAccountNumber.ucChanged = false;
      this.ucAccountNumber.ucCheckOK = true;
      this.ucAccountNumber.ucClearButton = false;
      this.ucAccountNumber.ucDataType = xmlControl.euDataType.dtText;
      this.ucAccountNumber.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
      this.ucAccountNumber.ucDoubleValue = double.MinValue;
      this.ucAccountNumber.ucIntValue = int.MinValue;
      this.ucAccountNumber.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ucAccountNumber.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucAccountNumber.ucMask = "";
      this.ucAccountNumber.ucNullable = true;
      this.ucAccountNumber.ucOK = false;
      this.ucAccountNumber.ucPassMask = false;
      this.ucAccountNumber.ucProcentValue = int.MinValue;
      this.ucAccountNumber.ucReadOnly = false;
      this.ucAccountNumber.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucAccountNumber.ucTextLabel = "Учётный номер зоны";
      this.ucAccountNumber.ucTextValue = "";
      this.ucAccountNumber.ucWidthLabel = 140;
      this.ucAccountNumber.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // ucFormula
      // 
      this.ucFormula.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucFormula.Location = new System.Drawing.Point(5, 118);
      this.ucFormula.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucFormula.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucFormula.Name = "ucFormula";
      this.ucFormula.Size = new System.Drawing.Size(608, 24);
      this.ucFormula.TabIndex = 3;
      this.ucFormula.ucChanged = false;
      this.ucFormula.ucClearVisible = true;
      this.ucFormula.ucCODE = "";
      this.ucFormula.ucDOC = "";
      this.ucFormula.ucDOCId = -1;
      this.ucFormula.ucDocVisible = false;
      this.ucFormula.ucEnableEdit = true;
      this.ucFormula.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucFormula.ucNullable = true;
      this.ucFormula.ucOK = false;
      this.ucFormula.ucReadOnly = false;
      this.ucFormula.ucTextLabel = "Формула";
      this.ucFormula.ucTextName = "";
      this.ucFormula.ucTextOnly = false;
      this.ucFormula.ucTextShort = "";
      this.ucFormula.ucTextValue = "";
      this.ucFormula.ucToolTipClear = "Очистить значение";
      this.ucFormula.ucToolTipDoc = "Документ";
      this.ucFormula.ucToolTipSelect = "Выбор из справочника";
      this.ucFormula.ucWidthLabel = 100;
      this.ucFormula.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      this.ucFormula.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucFormula_TextSprCODEChangedEvent);
      // 
      // ucDoc
      // 
      this.ucDoc.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucDoc.Location = new System.Drawing.Point(5, 94);
      this.ucDoc.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucDoc.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucDoc.Name = "ucDoc";
      this.ucDoc.Size = new System.Drawing.Size(608, 24);
      this.ucDoc.TabIndex = 43;
      this.ucDoc.ucChanged = false;
      this.ucDoc.ucClearVisible = true;
      this.ucDoc.ucEnableEdit = false;
      this.ucDoc.ucNullable = true;
      this.ucDoc.ucOK = false;
      this.ucDoc.ucReadOnly = false;
      this.ucDoc.ucTextLabel = "Документ";
      this.ucDoc.ucTextOnly = false;
      this.ucDoc.ucTextValue = "";
      this.ucDoc.ucValue = ((long)(-1));
      this.ucDoc.ucWidthLabel = 100;
      this.ucDoc.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      this.ucDoc.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucDoc_TextSprChangedEvent);
      // 
      // ucDesc
      // 
      this.ucDesc.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucDesc.Location = new System.Drawing.Point(5, 70);
      this.ucDesc.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucDesc.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucDesc.Name = "ucDesc";
      this.ucDesc.ParentControl = null;
      this.ucDesc.Size = new System.Drawing.Size(608, 24);
      this.ucDesc.TabIndex = 42;
      this.ucDesc.ucChanged = false;
      this.ucDesc.ucCheckOK = true;
      this.ucDesc.ucClearButton = false;
      this.ucDesc.ucDataType = xmlControl.euDataType.dtText;
      this.ucDesc.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
      this.ucDesc.ucDoubleValue = double.MinValue;
      this.ucDesc.ucIntValue = int.MinValue;
      this.ucDesc.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ucDesc.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucDesc.ucMask = "";
      this.ucDesc.ucNullable = true;
      this.ucDesc.ucOK = false;
      this.ucDesc.ucPassMask = false;
      this.ucDesc.ucProcentValue = int.MinValue;
      this.ucDesc.ucReadOnly = false;
      this.ucDesc.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucDesc.ucTextLabel = "Обременение";
      this.ucDesc.ucTextValue = "";
      this.ucDesc.ucWidthLabel = 100;
      this.ucDesc.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // ucDescCode
      // 
      this.ucDescCode.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucDescCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucDescCode.Location = new System.Drawing.Point(5, 46);
      this.ucDescCode.MaximumSize = new System.Drawing.Size(3176, 24);
      this.ucDescCode.MinimumSize = new System.Drawing.Size(238, 24);
      this.ucDescCode.Name = "ucDescCode";
      this.ucDescCode.Size = new System.Drawing.Size(608, 24);
      this.ucDescCode.TabIndex = 41;
      this.ucDescCode.ucChanged = false;
      this.ucDescCode.ucClearVisible = false;
      this.ucDescCode.ucCODE = "";
      this.ucDescCode.ucDOC = "";
      this.ucDescCode.ucDOCId = -1;
      this.ucDescCode.ucDocVisible = false;
      this.ucDescCode.ucEnableEdit = false;
      this.ucDescCode.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucDescCode.ucNullable = false;
      this.ucDescCode.ucOK = false;
      this.ucDescCode.ucReadOnly = false;
      this.ucDescCode.ucTextLabel = "Код обременения";
      this.ucDescCode.ucTextName = "";
      this.ucDescCode.ucTextOnly = false;
      this.ucDescCode.ucTextShort = "";
      this.ucDescCode.ucTextValue = "";
      this.ucDescCode.ucToolTipClear = "Очистить значение";
      this.ucDescCode.ucToolTipDoc = "Документ";
      this.ucDescCode.ucToolTipSelect = "Выбор из справочника";
      this.ucDescCode.ucWidthLabel = 100;
      this.ucDescCode.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      this.ucDescCode.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucDescCode_TextSprCODEChangedEvent);
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.ucDelta);
      this.panel2.Controls.Add(this.ucSquare);
      this.panel2.Controls.Add(this.ucNum);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel2.Location = new System.Drawing.Point(5, 22);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(608, 24);
      this.panel2.TabIndex = 2;
      // 
      // ucDelta
      // 
      this.ucDelta.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucDelta.Location = new System.Drawing.Point(410, 0);
      this.ucDelta.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucDelta.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucDelta.Name = "ucDelta";
      this.ucDelta.ParentControl = null;
      this.ucDelta.Size = new System.Drawing.Size(198, 24);
      this.ucDelta.TabIndex = 4;
      this.ucDelta.ucChanged = true;
      this.ucDelta.ucCheckOK = true;
      this.ucDelta.ucClearButton = false;
      this.ucDelta.ucDataType = xmlControl.euDataType.dtDouble;
      this.ucDelta.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
      this.ucDelta.ucDoubleValue = 0D;
      this.ucDelta.ucDoubleValueNull = double.MinValue;
      this.ucDelta.ucIntValue = 0;
      this.ucDelta.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ucDelta.ucMask = "";
      this.ucDelta.ucNullable = true;
      this.ucDelta.ucOK = true;
      this.ucDelta.ucPassMask = false;
      this.ucDelta.ucReadOnly = false;
      this.ucDelta.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucDelta.ucTextLabel = "Погрешность";
      this.ucDelta.ucTextValue = "";
      this.ucDelta.ucWidthLabel = 90;
      this.ucDelta.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      this.ucDelta.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucDelta_TextSprChangedEvent);
      // 
      // ucSquare
      // 
      this.ucSquare.Dock = System.Windows.Forms.DockStyle.Left;
      this.ucSquare.Location = new System.Drawing.Point(205, 0);
      this.ucSquare.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucSquare.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucSquare.Name = "ucSquare";
      this.ucSquare.ParentControl = null;
      this.ucSquare.Size = new System.Drawing.Size(205, 24);
      this.ucSquare.TabIndex = 3;
      this.ucSquare.ucChanged = true;
      this.ucSquare.ucCheckOK = true;
      this.ucSquare.ucClearButton = false;
      this.ucSquare.ucDataType = xmlControl.euDataType.dtDouble;
      this.ucSquare.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
      this.ucSquare.ucDoubleValue = 0D;
      this.ucSquare.ucDoubleValueNull = double.MinValue;
      this.ucSquare.ucIntValue = 0;
      this.ucSquare.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ucSquare.ucMask = "";
      this.ucSquare.ucNullable = false;
      this.ucSquare.ucOK = false;
      this.ucSquare.ucPassMask = false;
      this.ucSquare.ucReadOnly = false;
      this.ucSquare.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucSquare.ucTextLabel = "Площадь части";
      this.ucSquare.ucTextValue = "";
      this.ucSquare.ucWidthLabel = 90;
      this.ucSquare.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      this.ucSquare.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucSquare_TextSprChangedEvent);
      // 
      // ucNum
      // 
      this.ucNum.Dock = System.Windows.Forms.DockStyle.Left;
      this.ucNum.Location = new System.Drawing.Point(0, 0);
      this.ucNum.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucNum.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucNum.Name = "ucNum";
      this.ucNum.ParentControl = null;
      this.ucNum.Size = new System.Drawing.Size(205, 24);
      this.ucNum.TabIndex = 0;
      this.ucNum.ucChanged = false;
      this.ucNum.ucCheckOK = true;
      this.ucNum.ucClearButton = false;
      this.ucNum.ucDataType = xmlControl.euDataType.dtText;
      this.ucNum.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
      this.ucNum.ucDoubleValue = double.MinValue;
      this.ucNum.ucIntValue = int.MinValue;
      this.ucNum.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ucNum.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucNum.ucMask = "";
      this.ucNum.ucNullable = false;
      this.ucNum.ucOK = false;
      this.ucNum.ucPassMask = false;
      this.ucNum.ucProcentValue = int.MinValue;
      this.ucNum.ucReadOnly = false;
      this.ucNum.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucNum.ucTextLabel = "Номер части";
      this.ucNum.ucTextValue = "";
      this.ucNum.ucWidthLabel = 100;
      this.ucNum.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.ucNumON);
      this.groupBox1.Controls.Add(this.ucNameON);
      this.groupBox1.Controls.Add(this.cbON);
      this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
      this.groupBox1.Location = new System.Drawing.Point(0, 195);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(618, 86);
      this.groupBox1.TabIndex = 44;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Объект недвижимости";
      // 
      // ucNumON
      // 
      this.ucNumON.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucNumON.Location = new System.Drawing.Point(3, 57);
      this.ucNumON.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucNumON.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucNumON.Name = "ucNumON";
      this.ucNumON.Size = new System.Drawing.Size(612, 24);
      this.ucNumON.TabIndex = 44;
      this.ucNumON.ucChanged = false;
      this.ucNumON.ucClearVisible = true;
      this.ucNumON.ucCODE = "";
      this.ucNumON.ucDOC = "";
      this.ucNumON.ucDOCId = -1;
      this.ucNumON.ucDocVisible = false;
      this.ucNumON.ucEnableEdit = false;
      this.ucNumON.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucNumON.ucNullable = true;
      this.ucNumON.ucOK = false;
      this.ucNumON.ucReadOnly = false;
      this.ucNumON.ucTextLabel = "Номер";
      this.ucNumON.ucTextName = "";
      this.ucNumON.ucTextOnly = false;
      this.ucNumON.ucTextShort = "";
      this.ucNumON.ucTextValue = "";
      this.ucNumON.ucToolTipClear = "Очистить значение";
      this.ucNumON.ucToolTipDoc = "Документ";
      this.ucNumON.ucToolTipSelect = "Выбор из справочника";
      this.ucNumON.ucWidthLabel = 83;
      this.ucNumON.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      this.ucNumON.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucNumON_TextSprCODEChangedEvent);
      // 
      // ucNameON
      // 
      this.ucNameON.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucNameON.Location = new System.Drawing.Point(3, 33);
      this.ucNameON.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucNameON.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucNameON.Name = "ucNameON";
      this.ucNameON.ParentControl = null;
      this.ucNameON.Size = new System.Drawing.Size(612, 24);
      this.ucNameON.TabIndex = 43;
      this.ucNameON.ucChanged = false;
      this.ucNameON.ucCheckOK = true;
      this.ucNameON.ucClearButton = false;
      this.ucNameON.ucDataType = xmlControl.euDataType.dtText;
      this.ucNameON.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
      this.ucNameON.ucDoubleValue = double.MinValue;
      this.ucNameON.ucIntValue = int.MinValue;
      this.ucNameON.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ucNameON.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucNameON.ucMask = "";
      this.ucNameON.ucNullable = true;
      this.ucNameON.ucOK = false;
      this.ucNameON.ucPassMask = false;
      this.ucNameON.ucProcentValue = int.MinValue;
      this.ucNameON.ucReadOnly = false;
      this.ucNameON.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucNameON.ucTextLabel = "Наименование";
      this.ucNameON.ucTextValue = "";
      this.ucNameON.ucWidthLabel = 83;
      this.ucNameON.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // panel3
      // 
      this.panel3.Controls.Add(this.btnSave);
      this.panel3.Controls.Add(this.btnCancel);
      this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel3.Location = new System.Drawing.Point(0, 385);
      this.panel3.Name = "panel3";
      this.panel3.Size = new System.Drawing.Size(618, 26);
      this.panel3.TabIndex = 45;
      // 
      // _frmEditObjPart
      // 
      this.AcceptButton = this.btnSave;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(618, 411);
      this.Controls.Add(this.panel3);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.panel1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "_frmEditObjPart";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Load += new System.EventHandler(this.EditObjPartDlg_Load);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.panel2.ResumeLayout(false);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.panel3.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
