/*
 * Dialog for adding or editing one governance body. InitData loads an existing item or blank
 * fields for null, and the caller reads Current after OK. Each change or clear event reruns
 * CheckData, which gates Save on every field's GetOK. Two fields hold codes chosen in other
 * dialogs: the address comes from frmEditLocation and the kind of body comes from a
 * dictGovernanceCode picker. Save passes those codes, not their shown text, to GovernanceUpdate or
 * GovernanceAdd.
 */
using System;
using System.Windows.Forms;
using xmlType;
using kiCommonType;

namespace XMLRequest
{
  /// <summary>
  /// Редактирование органа государственной власти (местного самоуправления)
  /// </summary>
  public class frmEditGovernance : Form
  {
    public frmEditGovernance()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Null while adding; after Save it holds the body updated or added, for the caller.
    /// </summary>
    public reqGovernanceItem Current = null;

    /// <summary>
    /// A null doc means adding, so the fields are blanked and CheckData sets Save at once. In edit
    /// mode Save is disabled after filling and waits for a change event.
    /// </summary>
    public void InitData(reqGovernanceItem doc)
    {
      Current = doc;
      if (Current != null)
      {
        ucGov_Name.ucTextValue = doc.Gov_Name;
        ucGov_GovernanceCode.ucCODE = doc.Gov_GovernanceCode;
        // The shown text is looked up in dictGovernanceCode by the stored code, while ucCODE keeps
        // the code itself.
        ucGov_GovernanceCode.ucTextValue = new dictGovernanceCode().GetValueByCode(doc.Gov_GovernanceCode);
        ucLocation.ucCODE = doc.Gov_Location.DB_CODE;
        ucLocation.ucTextValue = @"" + doc.Gov_Location;
        ucE_mail.ucTextValue = doc.Gov_Email;
        ucPhone.ucTextValue = doc.Gov_Telephone;
        btnSave.Enabled = false;
      }
      else
      {
        ucGov_Name.ucTextValue = string.Empty;
        ucGov_GovernanceCode.ucCODE = string.Empty;
        ucGov_GovernanceCode.ucTextValue = string.Empty;
        ucLocation.ucCODE = string.Empty;
        ucLocation.ucTextValue = string.Empty;
        ucE_mail.ucTextValue = string.Empty;
        ucPhone.ucTextValue = string.Empty;
        CheckData();
      }
    }

    public void CheckData()
    {
      btnSave.Enabled = ucGov_Name.GetOK() && ucGov_GovernanceCode.GetOK() && ucLocation.GetOK() &&
                        ucE_mail.GetOK() && ucPhone.GetOK();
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
    /// On OK the new code comes from GetCodeLocation and its text is rebuilt by parsing that code.
    /// Cancel changes nothing.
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
    /// The kind of body is chosen in frmSprCODE over dictGovernanceCode, starting from the current
    /// code. On OK the code and its text both come from the chosen entry, so the two match. This
    /// required field has its clear button hidden.
    /// </summary>
    private void ucGov_GovernanceCode_TextSprCODEChangedEvent(object sender, string code, string text)
    {
      alvaVel.frmSprCODE frm = new alvaVel.frmSprCODE();
      frm.InitData(new dictGovernanceCode(), code, "Вид органа", "docname");
      if (frm.ShowDialog() == DialogResult.OK)
      {
        ucGov_GovernanceCode.ucCODE = frm.Current.Code;
        ucGov_GovernanceCode.ucTextValue = frm.Current.Value;
        CheckData();
      }
    }

    /// <summary>
    /// Runs before the dialog closes with OK. Add mode replaces Current with the new item.
    /// </summary>
    private void btnSave_Click(object sender, EventArgs e)
    {
      if (Current != null)
        Current.GovernanceUpdate(AllParamItem.UserId, ucGov_Name.ucTextValue, ucGov_GovernanceCode.ucCODE,
          ucLocation.ucCODE, ucE_mail.ucTextValue, ucPhone.ucTextValue);
      else
        Current = reqGovernanceItem.GovernanceAdd(AllParamItem.UserId, ucGov_Name.ucTextValue, ucGov_GovernanceCode.ucCODE,
          ucLocation.ucCODE, ucE_mail.ucTextValue, ucPhone.ucTextValue);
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
    private alvaVel.ucText ucGov_Name;
    private alvaVel.ucTextSprCODE ucGov_GovernanceCode;
    private alvaVel.ucTextSprCODE ucLocation;
    private alvaVel.ucText ucE_mail;
    private alvaVel.ucText ucPhone;
    private System.Windows.Forms.Panel panel16;
    private System.Windows.Forms.Button btnSave;
    private System.Windows.Forms.Panel panel17;
    private System.Windows.Forms.Button btnCancel;
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Fields are added in reverse, so top docking puts the name first.
    /// </summary>
    private void InitializeComponent()
    {
      this.panel1 = new System.Windows.Forms.Panel();
      this.ucGov_Name = new alvaVel.ucText();
      this.ucGov_GovernanceCode = new alvaVel.ucTextSprCODE();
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
      this.panel1.Controls.Add(this.ucGov_GovernanceCode);
      this.panel1.Controls.Add(this.ucGov_Name);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Name = "panel1";
      // 
      // ucGov_Name
      // 
      this.ucGov_Name.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucGov_Name.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucGov_Name.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucGov_Name.Name = "ucGov_Name";
      this.ucGov_Name.Size = new System.Drawing.Size(620, 24);
      this.ucGov_Name.TabIndex = 0;
      this.ucGov_Name.ucTextLabel = "Наименование";
      this.ucGov_Name.ucWidthLabel = 140;
      this.ucGov_Name.ucNullable = false;
      this.ucGov_Name.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // ucGov_GovernanceCode
      // 
      this.ucGov_GovernanceCode.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucGov_GovernanceCode.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucGov_GovernanceCode.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucGov_GovernanceCode.Name = "ucGov_GovernanceCode";
      this.ucGov_GovernanceCode.Size = new System.Drawing.Size(620, 24);
      this.ucGov_GovernanceCode.TabIndex = 1;
      this.ucGov_GovernanceCode.ucTextLabel = "Вид органа";
      this.ucGov_GovernanceCode.ucWidthLabel = 140;
      this.ucGov_GovernanceCode.ucNullable = false;
      this.ucGov_GovernanceCode.ucClearVisible = false;
      this.ucGov_GovernanceCode.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      this.ucGov_GovernanceCode.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucGov_GovernanceCode_TextSprCODEChangedEvent);
      this.ucGov_GovernanceCode.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.uc_TextSprClearEvent);
      // 
      // ucLocation
      // 
      this.ucLocation.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucLocation.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucLocation.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucLocation.Name = "ucLocation";
      this.ucLocation.Size = new System.Drawing.Size(620, 24);
      this.ucLocation.TabIndex = 2;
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
      this.ucE_mail.TabIndex = 3;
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
      this.ucPhone.TabIndex = 4;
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
      // frmEditGovernance
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(630, 178);
      this.Controls.Add(this.panel16);
      this.Controls.Add(this.panel1);
      this.Name = "frmEditGovernance";
      this.Padding = new System.Windows.Forms.Padding(5);
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Редактирование органа власти";
      this.panel1.ResumeLayout(false);
      this.panel16.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
