/*
 * Dialog that adds or edits one object of a request, with kind, number and location fields. The
 * caller calls InitData with an existing reqObjectItem or null plus the request id, shows the form
 * modally and, on OK, reads Current. Every text change, clear or lookup selection re-runs
 * CheckData, which enables Save only when all three controls report OK. Save writes through
 * reqObjectItem, either updating the object or adding a new one under RequestId.
 */
using System;
using System.Windows.Forms;
using xmlType;

namespace XMLRequest
{
  /// <summary>
  /// Редактирование объекта недвижимости заявления: вид, кадастровый номер, местоположение
  /// </summary>
  public class frmEditObj : Form
  {
    /// <summary>
    /// Used only when a new object is added on Save.
    /// </summary>
    private long RequestId = -1;
    /// <summary>
    /// One dictionary instance serves both the initial text lookup in InitData and the selection
    /// dialog for the kind field.
    /// </summary>
    private dictObjKind dict = new dictObjKind();

    public frmEditObj()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Null while adding; after Save it holds the object updated or added, for the caller.
    /// </summary>
    public reqObjectItem Current = null;

    /// <summary>
    /// Call before showing the form. A null doc means add mode: all fields are cleared and Save
    /// depends on CheckData. A non-null doc fills the fields, and Save starts disabled until a
    /// field event re-runs CheckData.
    /// </summary>
    public void InitData(reqObjectItem doc, long requestId)
    {
      RequestId = requestId;
      Current = doc;
      if (Current != null)
      {
        ucObj_Kind.ucCODE = doc.Obj_Kind;
        ucObj_Kind.ucTextValue = dict.GetValueByCode(doc.Obj_Kind);
        ucVellenixlNumber.ucTextValue = doc.KN;
        ucLocation.ucCODE = doc.Location.DB_CODE;
        // Concatenating with an empty string turns the location item into its string form for
        // display.
        ucLocation.ucTextValue = @"" + doc.Location;
        btnSave.Enabled = false;
      }
      else
      {
        ucObj_Kind.ucCODE = string.Empty;
        ucObj_Kind.ucTextValue = string.Empty;
        ucVellenixlNumber.ucTextValue = string.Empty;
        ucLocation.ucCODE = string.Empty;
        ucLocation.ucTextValue = string.Empty;
        CheckData();
      }
    }

    public void CheckData()
    {
      btnSave.Enabled = ucObj_Kind.GetOK() && ucVellenixlNumber.GetOK() && ucLocation.GetOK();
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
    /// Opens the location editor seeded with the current code. On OK, the returned code is stored
    /// and its text is rebuilt from a new reqLocationItem; on cancel, the field is left unchanged.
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
    private void ucObj_Kind_TextSprCODEChangedEvent(object sender, string code, string text)
    {
      alvaVel.frmSprCODE frm = new alvaVel.frmSprCODE();
      frm.InitData(dict, code, "Вид объекта", "docname");
      if (frm.ShowDialog() == DialogResult.OK)
      {
        ucObj_Kind.ucCODE = frm.Current.Code;
        ucObj_Kind.ucTextValue = frm.Current.Value;
        CheckData();
      }
    }

    /// <summary>
    /// Runs before the dialog closes, because the button's DialogResult is OK. An existing object
    /// keeps its ObjectType; a new one is added as reqObjectType.outObject and becomes Current.
    /// </summary>
    private void btnSave_Click(object sender, EventArgs e)
    {
      if (Current != null)
        Current.ObjectUpdateSmall(Current.ObjectType, ucObj_Kind.ucCODE, ucLocation.ucCODE, ucVellenixlNumber.ucTextValue);
      else
        Current = reqObjectItem.ObjectAddSmall(RequestId, reqObjectType.outObject, ucObj_Kind.ucCODE, ucLocation.ucCODE, ucVellenixlNumber.ucTextValue);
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
    private alvaVel.ucTextSprCODE ucObj_Kind;
    private alvaVel.ucText ucVellenixlNumber;
    private alvaVel.ucTextSprCODE ucLocation;
    private System.Windows.Forms.Panel panel16;
    private System.Windows.Forms.Button btnSave;
    private System.Windows.Forms.Panel panel17;
    private System.Windows.Forms.Button btnCancel;
    private System.ComponentModel.IContainer components = null;

    private void InitializeComponent()
    {
      this.panel1 = new System.Windows.Forms.Panel();
      this.ucObj_Kind = new alvaVel.ucTextSprCODE();
      this.ucVellenixlNumber = new alvaVel.ucText();
      this.ucLocation = new alvaVel.ucTextSprCODE();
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
      this.panel1.Controls.Add(this.ucLocation);
      this.panel1.Controls.Add(this.ucVellenixlNumber);
      this.panel1.Controls.Add(this.ucObj_Kind);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Name = "panel1";
      // 
      // ucObj_Kind
      // 
      this.ucObj_Kind.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucObj_Kind.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucObj_Kind.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucObj_Kind.Name = "ucObj_Kind";
      this.ucObj_Kind.Size = new System.Drawing.Size(620, 24);
      this.ucObj_Kind.TabIndex = 0;
      this.ucObj_Kind.ucTextLabel = "Вид объекта";
      this.ucObj_Kind.ucWidthLabel = 140;
      this.ucObj_Kind.ucNullable = false;
      this.ucObj_Kind.ucClearVisible = false;
      this.ucObj_Kind.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      this.ucObj_Kind.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucObj_Kind_TextSprCODEChangedEvent);
      this.ucObj_Kind.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.uc_TextSprClearEvent);
      // 
      // ucVellenixlNumber
      // 
      this.ucVellenixlNumber.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucVellenixlNumber.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucVellenixlNumber.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucVellenixlNumber.Name = "ucVellenixlNumber";
      this.ucVellenixlNumber.Size = new System.Drawing.Size(620, 24);
      this.ucVellenixlNumber.TabIndex = 1;
      this.ucVellenixlNumber.ucTextLabel = "Кадастровый номер";
      this.ucVellenixlNumber.ucWidthLabel = 140;
      this.ucVellenixlNumber.ucNullable = true;
      this.ucVellenixlNumber.ucDataType = xmlControl.euDataType.dtVellenixlNumber;
      this.ucVellenixlNumber.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // ucLocation
      // 
      this.ucLocation.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucLocation.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucLocation.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucLocation.Name = "ucLocation";
      this.ucLocation.Size = new System.Drawing.Size(620, 24);
      this.ucLocation.TabIndex = 2;
      this.ucLocation.ucTextLabel = "Местоположение";
      this.ucLocation.ucWidthLabel = 140;
      this.ucLocation.ucNullable = false;
      this.ucLocation.ucClearVisible = false;
      this.ucLocation.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      this.ucLocation.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucLocation_TextSprCODEChangedEvent);
      this.ucLocation.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.uc_TextSprClearEvent);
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
      // frmEditObj
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(630, 130);
      this.Controls.Add(this.panel16);
      this.Controls.Add(this.panel1);
      this.Name = "frmEditObj";
      this.Padding = new System.Windows.Forms.Padding(5);
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Редактирование объекта";
      this.panel1.ResumeLayout(false);
      this.panel16.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
