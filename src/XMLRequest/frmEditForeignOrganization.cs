/*
 * Dialog for adding or editing one foreign organization. The caller runs InitData with an existing
 * item or null, shows the form, and after OK reads Current. Every field's change or clear event
 * leads to CheckData, which enables Save only when all fields report GetOK. The address field
 * opens frmEditLocation and takes back its '|'-joined code. Save either updates the item in place
 * or replaces Current with the item that ForeignOrganizationAdd returns.
 */
using System;
using System.Windows.Forms;
using xmlType;

namespace XMLRequest
{
  /// <summary>
  /// Редактирование иностранной организации
  /// </summary>
  public class frmEditForeignOrganization : Form
  {
    public frmEditForeignOrganization()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Null while adding; after Save it holds the organization updated or added, for the caller.
    /// </summary>
    public reqForeignOrganizationItem Current = null;

    /// <summary>
    /// Fills the fields from doc, or blanks them when doc is null (adding). In edit mode Save is
    /// disabled after the fields are filled, so it turns on only when a later change event reruns
    /// CheckData. In add mode CheckData decides at once from the blank fields.
    /// </summary>
    public void InitData(reqForeignOrganizationItem doc)
    {
      Current = doc;
      if (Current != null)
      {
        ucFor_Name.ucTextValue = doc.For_Name;
        ucFor_Country.ucTextValue = doc.For_Country;
        ucFor_RegNumber.ucTextValue = doc.For_RegNumber;
        ucFor_RegDate.ucDateValue = doc.For_RegDate;
        ucLocation.ucCODE = doc.For_Location.DB_CODE;
        // Concatenating with an empty string gives the location item's text form, which is shown
        // beside its code.
        ucLocation.ucTextValue = @"" + doc.For_Location;
        ucE_mail.ucTextValue = doc.For_Email;
        ucPhone.ucTextValue = doc.For_Telephone;
        btnSave.Enabled = false;
      }
      else
      {
        ucFor_Name.ucTextValue = string.Empty;
        ucFor_Country.ucTextValue = string.Empty;
        ucFor_RegNumber.ucTextValue = string.Empty;
        ucFor_RegDate.ucDateValue = DateTime.MinValue;
        ucLocation.ucCODE = string.Empty;
        ucLocation.ucTextValue = string.Empty;
        ucE_mail.ucTextValue = string.Empty;
        ucPhone.ucTextValue = string.Empty;
        CheckData();
      }
    }

    public void CheckData()
    {
      // One field that fails GetOK is enough to disable Save.
      btnSave.Enabled = ucFor_Name.GetOK() && ucFor_Country.GetOK() && ucFor_RegNumber.GetOK() &&
                        ucFor_RegDate.GetOK() && ucLocation.GetOK() && ucE_mail.GetOK() && ucPhone.GetOK();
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
    /// The address code is edited in frmEditLocation, starting from the current code. Only on OK is
    /// the code replaced, its display text rebuilt by parsing the new code, and CheckData rerun.
    /// Cancel leaves the field unchanged.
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

    /// <summary>
    /// btnSave carries DialogResult.OK, so the dialog closes with OK after this handler. Edit mode
    /// writes the field values into Current; add mode stores the new item in Current for the
    /// caller.
    /// </summary>
    private void btnSave_Click(object sender, EventArgs e)
    {
      if (Current != null)
        Current.ForeignOrganizationUpdate(AllParamItem.UserId, ucFor_Name.ucTextValue, ucFor_Country.ucTextValue,
          ucFor_RegNumber.ucTextValue, ucFor_RegDate.ucDateValue, ucLocation.ucCODE, ucE_mail.ucTextValue, ucPhone.ucTextValue);
      else
        Current = reqForeignOrganizationItem.ForeignOrganizationAdd(AllParamItem.UserId, ucFor_Name.ucTextValue, ucFor_Country.ucTextValue,
          ucFor_RegNumber.ucTextValue, ucFor_RegDate.ucDateValue, ucLocation.ucCODE, ucE_mail.ucTextValue, ucPhone.ucTextValue);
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
    private alvaVel.ucText ucFor_Name;
    private alvaVel.ucText ucFor_Country;
    private alvaVel.ucText ucFor_RegNumber;
    private alvaVel.ucText ucFor_RegDate;
    private alvaVel.ucTextSprCODE ucLocation;
    private alvaVel.ucText ucE_mail;
    private alvaVel.ucText ucPhone;
    private System.Windows.Forms.Panel panel16;
    private System.Windows.Forms.Button btnSave;
    private System.Windows.Forms.Panel panel17;
    private System.Windows.Forms.Button btnCancel;
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// The fields are added from last to first, so with top docking the name stands first.
    /// </summary>
    private void InitializeComponent()
    {
      this.panel1 = new System.Windows.Forms.Panel();
      this.ucFor_Name = new alvaVel.ucText();
      this.ucFor_Country = new alvaVel.ucText();
      this.ucFor_RegNumber = new alvaVel.ucText();
      this.ucFor_RegDate = new alvaVel.ucText();
      this.ucLocation = new alvaVel.ucTextSprCODE();
      this.ucE_mail = new alvaVel.ucText();
      this.ucPhone = new alvaVel.ucText();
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
      this.panel1.Controls.Add(this.ucPhone);
      this.panel1.Controls.Add(this.ucE_mail);
      this.panel1.Controls.Add(this.ucLocation);
      this.panel1.Controls.Add(this.ucFor_RegDate);
      this.panel1.Controls.Add(this.ucFor_RegNumber);
      this.panel1.Controls.Add(this.ucFor_Country);
      this.panel1.Controls.Add(this.ucFor_Name);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Name = "panel1";
      // 
      // ucFor_Name
      // 
      this.ucFor_Name.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucFor_Name.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucFor_Name.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucFor_Name.Name = "ucFor_Name";
      this.ucFor_Name.Size = new System.Drawing.Size(620, 24);
      this.ucFor_Name.TabIndex = 0;
      this.ucFor_Name.ucTextLabel = "Наименование";
      this.ucFor_Name.ucWidthLabel = 140;
      this.ucFor_Name.ucNullable = false;
      this.ucFor_Name.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // ucFor_Country
      // 
      this.ucFor_Country.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucFor_Country.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucFor_Country.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucFor_Country.Name = "ucFor_Country";
      this.ucFor_Country.Size = new System.Drawing.Size(620, 24);
      this.ucFor_Country.TabIndex = 1;
      this.ucFor_Country.ucTextLabel = "Страна регистрации";
      this.ucFor_Country.ucWidthLabel = 140;
      this.ucFor_Country.ucNullable = true;
      this.ucFor_Country.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // ucFor_RegNumber
      // 
      this.ucFor_RegNumber.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucFor_RegNumber.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucFor_RegNumber.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucFor_RegNumber.Name = "ucFor_RegNumber";
      this.ucFor_RegNumber.Size = new System.Drawing.Size(620, 24);
      this.ucFor_RegNumber.TabIndex = 2;
      this.ucFor_RegNumber.ucTextLabel = "Регистрационный номер";
      this.ucFor_RegNumber.ucWidthLabel = 140;
      this.ucFor_RegNumber.ucNullable = true;
      this.ucFor_RegNumber.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // ucFor_RegDate
      // 
      this.ucFor_RegDate.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucFor_RegDate.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucFor_RegDate.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucFor_RegDate.Name = "ucFor_RegDate";
      this.ucFor_RegDate.Size = new System.Drawing.Size(620, 24);
      this.ucFor_RegDate.TabIndex = 3;
      this.ucFor_RegDate.ucTextLabel = "Дата регистрации";
      this.ucFor_RegDate.ucWidthLabel = 140;
      this.ucFor_RegDate.ucNullable = true;
      this.ucFor_RegDate.ucDataType = xmlControl.euDataType.dtDate;
      this.ucFor_RegDate.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // ucLocation
      // 
      this.ucLocation.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucLocation.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucLocation.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucLocation.Name = "ucLocation";
      this.ucLocation.Size = new System.Drawing.Size(620, 24);
      this.ucLocation.TabIndex = 4;
      this.ucLocation.ucTextLabel = "Адрес";
      this.ucLocation.ucWidthLabel = 140;
      this.ucLocation.ucNullable = true;
      this.ucLocation.ucClearVisible = true;
      this.ucLocation.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      this.ucLocation.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucLocation_TextSprCODEChangedEvent);
      this.ucLocation.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.uc_TextSprClearEvent);
      // 
      // ucE_mail
      // 
      this.ucE_mail.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucE_mail.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucE_mail.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucE_mail.Name = "ucE_mail";
      this.ucE_mail.Size = new System.Drawing.Size(620, 24);
      this.ucE_mail.TabIndex = 5;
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
      this.ucPhone.TabIndex = 6;
      this.ucPhone.ucTextLabel = "Телефон";
      this.ucPhone.ucWidthLabel = 140;
      this.ucPhone.ucNullable = true;
      this.ucPhone.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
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
      // frmEditForeignOrganization
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(630, 226);
      this.Controls.Add(this.panel16);
      this.Controls.Add(this.panel1);
      this.Name = "frmEditForeignOrganization";
      this.Padding = new System.Windows.Forms.Padding(5);
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Редактирование иностранной организации";
      this.panel1.ResumeLayout(false);
      this.panel16.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
