/*
 * Adds or edits one document attached to a request, as a modal dialog. The caller runs InitData
 * with either an existing item, or null plus a starting kind code and the request id. The fields
 * are then filled from the item or from the kind's dictionary name. Text changes, clears and kind
 * picks rerun CheckData, which enables Save only while every field reports itself valid. Pressing
 * Save writes through the existing item or creates a new one, and leaves the result in Current for
 * the caller.
 */
using System;
using System.Windows.Forms;
using xmlType;
using kiCommonType;

namespace XMLRequest
{
  /// <summary>
  /// Редактирование документа заявления
  /// </summary>
  public class frmEditDocument : Form
  {
    private reqDocumentType DocType = reqDocumentType.All;
    private long RequestId = -1;
    private dictAllDocument dict = new dictAllDocument();

    public frmEditDocument()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Null while adding; after Save it holds the document updated or added, for the caller.
    /// </summary>
    public reqDocumentItem Current = null;

    /// <summary>
    /// code is the kind a new document starts with; id_request is the request the new document
    /// belongs to.
    /// </summary>
    public void InitData(reqDocumentItem doc, string code, reqDocumentType doctype, long id_request)
    {
      // Current doubles as the mode flag: non-null means edit in place, null means Save will
      // create a new document.
      Current = doc;
      DocType = doctype;
      RequestId = id_request;
      if (Current != null)
      {
        ucCode_Document.ucCODE = doc.Code_Document;
        ucCode_Document.ucTextValue = dict.GetValueByCode(doc.Code_Document);
        ucName.ucTextValue = doc.Name;
        ucSeries.ucTextValue = doc.Series;
        ucNumber.ucTextValue = doc.Number;
        ucDate.ucDateValue = doc.Date;
        ucIssueOrgan.ucTextValue = doc.IssueOrgan;
        ucDesc.ucTextValue = doc.Desc;
        // In edit mode Save starts disabled and turns on only once a field raises a change event
        // and CheckData passes, so an untouched document cannot be saved again.
        btnSave.Enabled = false;
      }
      else
      {
        ucCode_Document.ucCODE = code;
        // An empty code skips the lookup and leaves both the kind text and the name empty;
        // otherwise the name starts as a copy of the kind's dictionary text.
        ucCode_Document.ucTextValue = code != string.Empty ? dict.GetValueByCode(code) : string.Empty;
        ucName.ucTextValue = ucCode_Document.ucTextValue;
        ucSeries.ucTextValue = string.Empty;
        ucNumber.ucTextValue = string.Empty;
        ucDate.ucDateValue = DateTime.MinValue;
        ucIssueOrgan.ucTextValue = string.Empty;
        ucDesc.ucTextValue = string.Empty;
        CheckData();
      }
    }

    public void CheckData()
    {
      btnSave.Enabled = ucCode_Document.GetOK() && ucName.GetOK() && ucSeries.GetOK() && ucNumber.GetOK() &&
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
    private void ucCode_Document_TextSprCODEChangedEvent(object sender, string code, string text)
    {
      alvaVel.frmSprCODE frm = new alvaVel.frmSprCODE();
      frm.InitData(dict, code, "Вид документа", "docname");
      if (frm.ShowDialog() == DialogResult.OK)
      {
        ucCode_Document.ucCODE = frm.Current.Code;
        ucCode_Document.ucTextValue = frm.Current.Value;
        // A name the user already typed is kept; only an empty name takes the picked kind's text.
        if (ucName.ucTextValue == string.Empty) ucName.ucTextValue = frm.Current.Value;
        CheckData();
      }
    }

    private void btnSave_Click(object sender, EventArgs e)
    {
      // Runs before the dialog closes with OK through the button's DialogResult, so Current is set
      // by the time ShowDialog returns.
      if (Current != null)
        Current.DocumentUpdate(ucCode_Document.ucCODE, ucName.ucTextValue, ucSeries.ucTextValue, ucNumber.ucTextValue,
          ucDate.ucDateValue, ucIssueOrgan.ucTextValue, ucDesc.ucTextValue);
      else
        Current = reqDocumentItem.DocumentAdd(AllParamItem.UserId, RequestId, ucCode_Document.ucCODE, ucName.ucTextValue,
          ucSeries.ucTextValue, ucNumber.ucTextValue, ucDate.ucDateValue, ucIssueOrgan.ucTextValue, ucDesc.ucTextValue);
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

    private void InitializeComponent()
    {
      this.panel1 = new System.Windows.Forms.Panel();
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
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Name = "panel1";
      // 
      // ucCode_Document
      // 
      this.ucCode_Document.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucCode_Document.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucCode_Document.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucCode_Document.Name = "ucCode_Document";
      this.ucCode_Document.Size = new System.Drawing.Size(620, 24);
      this.ucCode_Document.TabIndex = 0;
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
      this.ucName.TabIndex = 1;
      this.ucName.ucTextLabel = "Наименование";
      this.ucName.ucWidthLabel = 140;
      this.ucName.ucNullable = false;
      this.ucName.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // ucSeries
      // 
      this.ucSeries.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucSeries.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucSeries.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucSeries.Name = "ucSeries";
      this.ucSeries.Size = new System.Drawing.Size(620, 24);
      this.ucSeries.TabIndex = 2;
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
      this.ucNumber.TabIndex = 3;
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
      this.ucDate.TabIndex = 4;
      this.ucDate.ucTextLabel = "Дата";
      this.ucDate.ucWidthLabel = 140;
      this.ucDate.ucNullable = false;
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
      this.ucIssueOrgan.TabIndex = 5;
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
      this.ucDesc.TabIndex = 6;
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
      // frmEditDocument
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(630, 226);
      this.Controls.Add(this.panel16);
      this.Controls.Add(this.panel1);
      this.Name = "frmEditDocument";
      this.Padding = new System.Windows.Forms.Padding(5);
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Редактирование документа";
      this.panel1.ResumeLayout(false);
      this.panel16.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
