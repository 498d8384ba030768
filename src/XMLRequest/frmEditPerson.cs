/*
 * Dialog that adds or edits a person: name parts, SNILS, e-mail, phone, address and
 * identity-document details. The caller calls InitData with an existing reqPersonItem or null,
 * shows the form modally and, on OK, reads Current. Each text change, clear or lookup selection
 * re-runs CheckData, which enables Save only when all fourteen controls report OK. Two lookup
 * fields open their own dialogs: the address editor and the document-kind dictionary. Save either
 * updates Current in place or creates a new person through reqPersonItem.PersonAdd.
 */
using System;
using System.Windows.Forms;
using xmlType;
using kiCommonType;

namespace XMLRequest
{
  /// <summary>
  /// Редактирование физического лица
  /// </summary>
  public class frmEditPerson : Form
  {
    public frmEditPerson()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Null while adding; after Save it holds the person updated or added, for the caller.
    /// </summary>
    public reqPersonItem Current = null;

    /// <summary>
    /// Call before showing the form. No owner id is passed here, because a new person is created
    /// with AllParamItem.UserId in btnSave_Click.
    /// </summary>
    public void InitData(reqPersonItem doc)
    {
      Current = doc;
      if (Current != null)
      {
        ucF_person.ucTextValue = doc.F_person;
        ucI_person.ucTextValue = doc.I_person;
        ucO_person.ucTextValue = doc.O_person;
        ucSNILS.ucTextValue = doc.SNILS;
        ucE_mail.ucTextValue = doc.E_mail;
        ucPhone.ucTextValue = doc.Phone;
        ucLocation.ucCODE = doc.Location.DB_CODE;
        ucLocation.ucTextValue = @"" + doc.Location;
        ucCode_Document.ucCODE = doc.Code_Document;
        // A fresh dictionary resolves the stored document code to its display text.
        ucCode_Document.ucTextValue = new dictPersonDocument().GetValueByCode(doc.Code_Document);
        ucName.ucTextValue = doc.Name;
        ucSeries.ucTextValue = doc.Series;
        ucNumber.ucTextValue = doc.Number;
        ucDate.ucDateValue = doc.Date;
        ucIssueOrgan.ucTextValue = doc.IssueOrgan;
        ucDesc.ucTextValue = doc.Desc;
        // Save stays off until something is changed.
        btnSave.Enabled = false;
      }
      else
      {
        ucF_person.ucTextValue = string.Empty;
        ucI_person.ucTextValue = string.Empty;
        ucO_person.ucTextValue = string.Empty;
        ucSNILS.ucTextValue = string.Empty;
        ucE_mail.ucTextValue = string.Empty;
        ucPhone.ucTextValue = string.Empty;
        ucLocation.ucCODE = string.Empty;
        ucLocation.ucTextValue = string.Empty;
        ucCode_Document.ucCODE = string.Empty;
        ucCode_Document.ucTextValue = string.Empty;
        ucName.ucTextValue = string.Empty;
        ucSeries.ucTextValue = string.Empty;
        ucNumber.ucTextValue = string.Empty;
        // DateTime.MinValue is the cleared value for the issue date.
        ucDate.ucDateValue = DateTime.MinValue;
        ucIssueOrgan.ucTextValue = string.Empty;
        ucDesc.ucTextValue = string.Empty;
        CheckData();
      }
    }

    /// <summary>
    /// The controls are combined with AND. The designer marks surname, first name, document kind
    /// and number as non-nullable and all the others as nullable, so each control's GetOK decides
    /// whether its value blocks Save.
    /// </summary>
    public void CheckData()
    {
      btnSave.Enabled = ucF_person.GetOK() && ucI_person.GetOK() && ucO_person.GetOK() &&
                        ucSNILS.GetOK() && ucE_mail.GetOK() && ucPhone.GetOK() && ucLocation.GetOK() &&
                        ucCode_Document.GetOK() && ucName.GetOK() && ucSeries.GetOK() && ucNumber.GetOK() &&
                        ucDate.GetOK() && ucIssueOrgan.GetOK() && ucDesc.GetOK();
    }

    private void uc_TextChangedEvent(object sender, bool chahged, bool ok)
    {
      CheckData();
    }

    private void uc_TextSprClearEvent(object sender)
    {
      CheckData();
    }

    /// <summary>
    /// Seeds the address editor with the current code. On OK, it stores the returned code and the
    /// display text rebuilt from a new reqLocationItem; on cancel, the address stays as it was.
    /// </summary>
    private void ucLocation_TextSprCODEChangedEvent(object sender, string code, string text)
    {
      frmEditLocation frm = new frmEditLocation();
      frm.InitData(code);
      if (frm.ShowDialog() == DialogResult.OK)
      {
        ucLocation.ucCODE = frm.GetCodeLocation();
        ucLocation.ucTextValue = @"" + new reqLocationItem(ucLocation.ucCODE);
        CheckData();
      }
    }

    private void ucCode_Document_TextSprCODEChangedEvent(object sender, string code, string text)
    {
      alvaVel.frmSprCODE frm = new alvaVel.frmSprCODE();
      frm.InitData(new dictPersonDocument(), code, "Вид документа", "docname");
      if (frm.ShowDialog() == DialogResult.OK)
      {
        ucCode_Document.ucCODE = frm.Current.Code;
        ucCode_Document.ucTextValue = frm.Current.Value;
        // The chosen kind's text is copied into the document name only when that field is empty,
        // so a name the user typed is kept. For example, with ucName blank, picking a kind whose
        // value is V sets both the ucCode_Document text and ucName to V.
        if (ucName.ucTextValue == string.Empty) ucName.ucTextValue = frm.Current.Value;
        CheckData();
      }
    }

    /// <summary>
    /// Runs before the dialog closes with OK. Update passes all fourteen field values to the
    /// existing item. Add passes the same values after AllParamItem.UserId and stores the returned
    /// item in Current, where the caller reads it.
    /// </summary>
    private void btnSave_Click(object sender, EventArgs e)
    {
      if (Current != null)
      {
        Current.PersonUpdate(ucF_person.ucTextValue, ucI_person.ucTextValue, ucO_person.ucTextValue,
          ucSNILS.ucTextValue, ucE_mail.ucTextValue, ucPhone.ucTextValue, ucLocation.ucCODE,
          ucCode_Document.ucCODE, ucName.ucTextValue, ucSeries.ucTextValue, ucNumber.ucTextValue,
          ucDate.ucDateValue, ucIssueOrgan.ucTextValue, ucDesc.ucTextValue);
      }
      else
      {
        Current = reqPersonItem.PersonAdd(AllParamItem.UserId, ucF_person.ucTextValue, ucI_person.ucTextValue, ucO_person.ucTextValue,
          ucSNILS.ucTextValue, ucE_mail.ucTextValue, ucPhone.ucTextValue, ucLocation.ucCODE,
          ucCode_Document.ucCODE, ucName.ucTextValue, ucSeries.ucTextValue, ucNumber.ucTextValue,
          ucDate.ucDateValue, ucIssueOrgan.ucTextValue, ucDesc.ucTextValue);
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private System.Windows.Forms.Panel panel1;
    private alvaVel.ucText ucF_person;
    private alvaVel.ucText ucI_person;
    private alvaVel.ucText ucO_person;
    private alvaVel.ucText ucSNILS;
    private alvaVel.ucText ucE_mail;
    private alvaVel.ucText ucPhone;
    private alvaVel.ucTextSprCODE ucLocation;
    private alvaVel.ucTextSprCODE ucCode_Document;
    private alvaVel.ucText ucName;
    private alvaVel.ucText ucSeries;
    private alvaVel.ucText ucNumber;
    private alvaVel.ucText ucDate;
    private alvaVel.ucText ucIssueOrgan;
    private alvaVel.ucText ucDesc;
    private System.Windows.Forms.Panel panel16;
    private System.Windows.Forms.Button btnSave;
    private System.Windows.Forms.Panel panel17;
    private System.Windows.Forms.Button btnCancel;
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Rows are added to panel1 in reverse of their screen order, because with Dock Top the control
    /// added last is laid out at the top. Only the address lookup shows a clear button, whose
    /// TextSprClearEvent re-runs CheckData.
    /// </summary>
    private void InitializeComponent()
    {
      this.panel1 = new System.Windows.Forms.Panel();
      this.ucF_person = new alvaVel.ucText();
      this.ucI_person = new alvaVel.ucText();
      this.ucO_person = new alvaVel.ucText();
      this.ucSNILS = new alvaVel.ucText();
      this.ucE_mail = new alvaVel.ucText();
      this.ucPhone = new alvaVel.ucText();
      this.ucLocation = new alvaVel.ucTextSprCODE();
      this.ucCode_Document = new alvaVel.ucTextSprCODE();
      this.ucName = new alvaVel.ucText();
      this.ucSeries = new alvaVel.ucText();
      this.ucNumber = new alvaVel.ucText();
      this.ucDate = new alvaVel.ucText();
      this.ucIssueOrgan = new alvaVel.ucText();
      this.ucDesc = new alvaVel.ucText();
      this.panel16 = new System.Windows.Forms.Panel();
      this.btnSave = new System.Windows.Forms.Button();
      this.panel17 = new System.Windows.Forms.Panel();
      this.btnCancel = new System.Windows.Forms.Button();
      this.panel1.SuspendLayout();
      this.panel16.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.AutoSize = true;
      this.panel1.Controls.Add(this.ucDesc);
      this.panel1.Controls.Add(this.ucIssueOrgan);
      this.panel1.Controls.Add(this.ucDate);
      this.panel1.Controls.Add(this.ucNumber);
      this.panel1.Controls.Add(this.ucSeries);
      this.panel1.Controls.Add(this.ucName);
      this.panel1.Controls.Add(this.ucCode_Document);
      this.panel1.Controls.Add(this.ucLocation);
      this.panel1.Controls.Add(this.ucPhone);
      this.panel1.Controls.Add(this.ucE_mail);
      this.panel1.Controls.Add(this.ucSNILS);
      this.panel1.Controls.Add(this.ucO_person);
      this.panel1.Controls.Add(this.ucI_person);
      this.panel1.Controls.Add(this.ucF_person);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Name = "panel1";
      // 
      // ucF_person
      // 
      this.ucF_person.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucF_person.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucF_person.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucF_person.Name = "ucF_person";
      this.ucF_person.Size = new System.Drawing.Size(620, 24);
      this.ucF_person.TabIndex = 0;
      this.ucF_person.ucTextLabel = "Фамилия";
      this.ucF_person.ucWidthLabel = 140;
      this.ucF_person.ucNullable = false;
      this.ucF_person.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // ucI_person
      // 
      this.ucI_person.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucI_person.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucI_person.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucI_person.Name = "ucI_person";
      this.ucI_person.Size = new System.Drawing.Size(620, 24);
      this.ucI_person.TabIndex = 1;
      this.ucI_person.ucTextLabel = "Имя";
      this.ucI_person.ucWidthLabel = 140;
      this.ucI_person.ucNullable = false;
      this.ucI_person.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // ucO_person
      // 
      this.ucO_person.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucO_person.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucO_person.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucO_person.Name = "ucO_person";
      this.ucO_person.Size = new System.Drawing.Size(620, 24);
      this.ucO_person.TabIndex = 2;
      this.ucO_person.ucTextLabel = "Отчество";
      this.ucO_person.ucWidthLabel = 140;
      this.ucO_person.ucNullable = true;
      this.ucO_person.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // ucSNILS
      // 
      this.ucSNILS.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucSNILS.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucSNILS.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucSNILS.Name = "ucSNILS";
      this.ucSNILS.Size = new System.Drawing.Size(620, 24);
      this.ucSNILS.TabIndex = 3;
      this.ucSNILS.ucTextLabel = "СНИЛС";
      this.ucSNILS.ucWidthLabel = 140;
      this.ucSNILS.ucNullable = true;
      this.ucSNILS.ucDataType = xmlControl.euDataType.dtSNILS;
      this.ucSNILS.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // ucE_mail
      // 
      this.ucE_mail.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucE_mail.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucE_mail.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucE_mail.Name = "ucE_mail";
      this.ucE_mail.Size = new System.Drawing.Size(620, 24);
      this.ucE_mail.TabIndex = 4;
      this.ucE_mail.ucTextLabel = "E-mail";
      this.ucE_mail.ucWidthLabel = 140;
      this.ucE_mail.ucNullable = true;
      this.ucE_mail.ucDataType = xmlControl.euDataType.dtEmail;
      this.ucE_mail.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // ucPhone
      // 
      this.ucPhone.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucPhone.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucPhone.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucPhone.Name = "ucPhone";
      this.ucPhone.Size = new System.Drawing.Size(620, 24);
      this.ucPhone.TabIndex = 5;
      this.ucPhone.ucTextLabel = "Телефон";
      this.ucPhone.ucWidthLabel = 140;
      this.ucPhone.ucNullable = true;
      this.ucPhone.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // ucLocation
      // 
      this.ucLocation.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucLocation.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucLocation.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucLocation.Name = "ucLocation";
      this.ucLocation.Size = new System.Drawing.Size(620, 24);
      this.ucLocation.TabIndex = 6;
      this.ucLocation.ucTextLabel = "Адрес";
      this.ucLocation.ucWidthLabel = 140;
      this.ucLocation.ucNullable = true;
      this.ucLocation.ucClearVisible = true;
      this.ucLocation.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      this.ucLocation.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucLocation_TextSprCODEChangedEvent);
      this.ucLocation.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.uc_TextSprClearEvent);
      // 
      // ucCode_Document
      // 
      this.ucCode_Document.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucCode_Document.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucCode_Document.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucCode_Document.Name = "ucCode_Document";
      this.ucCode_Document.Size = new System.Drawing.Size(620, 24);
      this.ucCode_Document.TabIndex = 7;
      this.ucCode_Document.ucTextLabel = "Вид документа";
      this.ucCode_Document.ucWidthLabel = 140;
      this.ucCode_Document.ucNullable = false;
      this.ucCode_Document.ucClearVisible = false;
      this.ucCode_Document.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      this.ucCode_Document.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucCode_Document_TextSprCODEChangedEvent);
      this.ucCode_Document.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.uc_TextSprClearEvent);
      // 
      // ucName
      // 
      this.ucName.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucName.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucName.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucName.Name = "ucName";
      this.ucName.Size = new System.Drawing.Size(620, 24);
      this.ucName.TabIndex = 8;
      this.ucName.ucTextLabel = "Наименование документа";
      this.ucName.ucWidthLabel = 140;
      this.ucName.ucNullable = true;
      this.ucName.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // ucSeries
      // 
      this.ucSeries.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucSeries.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucSeries.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucSeries.Name = "ucSeries";
      this.ucSeries.Size = new System.Drawing.Size(620, 24);
      this.ucSeries.TabIndex = 9;
      this.ucSeries.ucTextLabel = "Серия";
      this.ucSeries.ucWidthLabel = 140;
      this.ucSeries.ucNullable = true;
      this.ucSeries.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // ucNumber
      // 
      this.ucNumber.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucNumber.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucNumber.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucNumber.Name = "ucNumber";
      this.ucNumber.Size = new System.Drawing.Size(620, 24);
      this.ucNumber.TabIndex = 10;
      this.ucNumber.ucTextLabel = "Номер";
      this.ucNumber.ucWidthLabel = 140;
      this.ucNumber.ucNullable = false;
      this.ucNumber.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // ucDate
      // 
      this.ucDate.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucDate.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucDate.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucDate.Name = "ucDate";
      this.ucDate.Size = new System.Drawing.Size(620, 24);
      this.ucDate.TabIndex = 11;
      this.ucDate.ucTextLabel = "Дата выдачи";
      this.ucDate.ucWidthLabel = 140;
      this.ucDate.ucNullable = true;
      this.ucDate.ucDataType = xmlControl.euDataType.dtDate;
      this.ucDate.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // ucIssueOrgan
      // 
      this.ucIssueOrgan.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucIssueOrgan.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucIssueOrgan.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucIssueOrgan.Name = "ucIssueOrgan";
      this.ucIssueOrgan.Size = new System.Drawing.Size(620, 24);
      this.ucIssueOrgan.TabIndex = 12;
      this.ucIssueOrgan.ucTextLabel = "Кем выдан";
      this.ucIssueOrgan.ucWidthLabel = 140;
      this.ucIssueOrgan.ucNullable = true;
      this.ucIssueOrgan.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // ucDesc
      // 
      this.ucDesc.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucDesc.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucDesc.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucDesc.Name = "ucDesc";
      this.ucDesc.Size = new System.Drawing.Size(620, 24);
      this.ucDesc.TabIndex = 13;
      this.ucDesc.ucTextLabel = "Примечание";
      this.ucDesc.ucWidthLabel = 140;
      this.ucDesc.ucNullable = true;
      this.ucDesc.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // panel16
      // 
      this.panel16.Controls.Add(this.btnSave);
      this.panel16.Controls.Add(this.panel17);
      this.panel16.Controls.Add(this.btnCancel);
      this.panel16.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel16.Name = "panel16";
      this.panel16.Size = new System.Drawing.Size(620, 24);
      // 
      // btnSave
      // 
      this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnSave.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnSave.Name = "btnSave";
      this.btnSave.Size = new System.Drawing.Size(75, 24);
      this.btnSave.Text = "Сохранить";
      this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
      // 
      // panel17
      // 
      this.panel17.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel17.Name = "panel17";
      this.panel17.Size = new System.Drawing.Size(11, 24);
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 24);
      this.btnCancel.Text = "Отмена";
      // 
      // frmEditPerson
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(630, 394);
      this.Controls.Add(this.panel16);
      this.Controls.Add(this.panel1);
      this.Name = "frmEditPerson";
      this.Padding = new System.Windows.Forms.Padding(5);
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Редактирование физического лица";
      this.panel1.ResumeLayout(false);
      this.panel16.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
