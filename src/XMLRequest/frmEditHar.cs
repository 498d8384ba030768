/*
 * Dialog that edits a single value of a multi-valued characteristic. InitData sets the check type
 * and the value. CheckData keeps Save enabled only while the value reports GetOK. Save has no
 * handler; it only closes the dialog with OK, and the caller then reads TextValue.
 */
using System;
using System.Windows.Forms;
using xmlControl;

namespace XMLRequest
{
  /// <summary>
  /// Редактирование одного значения множественной характеристики
  /// </summary>
  public class frmEditHar : Form
  {
    private string TypeObject = string.Empty;

    public frmEditHar()
    {
      InitializeComponent();
    }

    /// <summary>
    /// The value as edited, read by the list after OK.
    /// </summary>
    public string TextValue
    {
      get { return ucValue.ucTextValue; }
    }

    /// <summary>
    /// datatype sets the check of the value; typeobject is the kind of the object the value
    /// belongs to.
    /// </summary>
    public void InitData(string val, euDataType datatype, string typeobject)
    {
      TypeObject = typeobject;
      // Type first, then value, then CheckData, so Save reflects the loaded value even if setting
      // it raises no change event.
      ucValue.ucDataType = datatype;
      ucValue.ucTextValue = val;
      CheckData();
    }

    public void CheckData()
    {
      btnSave.Enabled = ucValue.GetOK();
    }

    private void uc_TextChangedEvent(object sender, bool chahged, bool ok)
    {
      CheckData();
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
    private alvaVel.ucText ucValue;
    private System.Windows.Forms.Panel panel16;
    private System.Windows.Forms.Button btnSave;
    private System.Windows.Forms.Panel panel17;
    private System.Windows.Forms.Button btnCancel;
    private System.ComponentModel.IContainer components = null;

    private void InitializeComponent()
    {
      this.panel1 = new System.Windows.Forms.Panel();
      this.ucValue = new alvaVel.ucText();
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
      this.panel1.Controls.Add(this.ucValue);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Name = "panel1";
      // 
      // ucValue
      // 
      this.ucValue.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucValue.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucValue.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucValue.Name = "ucValue";
      this.ucValue.Size = new System.Drawing.Size(620, 24);
      this.ucValue.TabIndex = 0;
      this.ucValue.ucTextLabel = "Значение";
      this.ucValue.ucWidthLabel = 140;
      this.ucValue.ucNullable = false;
      this.ucValue.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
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
      // frmEditHar
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(630, 82);
      this.Controls.Add(this.panel16);
      this.Controls.Add(this.panel1);
      this.Name = "frmEditHar";
      this.Padding = new System.Windows.Forms.Padding(5);
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Значение характеристики";
      this.panel1.ResumeLayout(false);
      this.panel16.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
