/*
 * Edits how the documents of one statement are received and issued, as a modal dialog. The caller
 * constructs it with the statement type, which picks the dictionary of receiving ways. It then
 * calls InitData to load an existing delivery into the fields and, after the dialog closes with
 * OK, reads Delivery, which builds a fresh item from the fields. Every field change, checkbox
 * toggle, clear or dictionary pick reruns CheckData, which enables Save only while every input
 * control reports itself valid. The two dictionary fields open a grid picker seeded with their
 * current id.
 */
using System;
using System.Windows.Forms;
using xmlControl;
using alvaVel;
using xmlType;

namespace XMLRequest
{
  /// <summary>
  /// Способ получения и выдачи документов по заявлению
  /// </summary>
  public class frmEditDelivery : Form
  {
    /// <summary>
    /// Taken from the loaded item in InitData and passed back through Delivery; it stays -1 if
    /// Delivery is read without InitData having run.
    /// </summary>
    private long RequestId = -1;
    /// <summary>
    /// Chosen once in the constructor. Both InitData and the receiving picker look up ids in it, so
    /// an id missing from the short list shows as unset.
    /// </summary>
    private recArray dictIn;
    private recArray dictOut = new dictDeliveryOutType();

    /// <summary>
    /// Statements that create or change an object offer every way of receiving; the others
    /// only the short list.
    /// </summary>
    public frmEditDelivery(reqStatementType statementType)
    {
      InitializeComponent();
      if (statementType == reqStatementType.CreateObject || statementType == reqStatementType.ChangeObject)
        dictIn = new dictDeliveryInType();
      else
        dictIn = new dictDeliveryInTypeSmall();
    }

    /// <summary>
    /// The delivery as edited, read by the statement after OK.
    /// </summary>
    public reqDeliveryItem Delivery
    {
      get
      {
        // The enum values come from casting the picker's stored id, and InitData looks records up
        // by the enum value, so the dictionary ids and the reqDeliveryTypeIn and
        // reqDeliveryTypeOut values must match for a delivery to round-trip.
        reqDeliveryItem d = new reqDeliveryItem(RequestId, (reqDeliveryTypeIn)ucDeliveryIn.ucValue, ucLinkEmail.ucTextValue,
          chWebService.Checked, ucNameOKU.ucTextValue, ucNameMFC.ucTextValue, ucAddressMFC.ucTextValue, ucAddress.ucTextValue,
          chAdditionalCopy.Checked, (reqDeliveryTypeOut)ucDeliveryOut.ucValue, ucRefusalNameOKU.ucTextValue,
          ucRefusalNameMFC.ucTextValue, ucRefusalAddressMFC.ucTextValue, ucRefusalPostAddress.ucTextValue,
          ucReceiptPostAddress.ucTextValue);
        d.Refresh();
        return d;
      }
    }

    public void InitData(reqDeliveryItem item)
    {
      RequestId = item.Id_Request;
      // A delivery kind not found in the dictionary leaves the field at -1 with empty text instead
      // of failing.
      recRecord r = dictIn.GetRecById((long)item.DeliveryIn);
      ucDeliveryIn.ucValue = r != null ? r.Id : -1;
      ucDeliveryIn.ucTextValue = r != null ? r.Value[0] : string.Empty;
      ucLinkEmail.ucTextValue = item.LinkEmail;
      chWebService.Checked = item.WebService;
      ucNameOKU.ucTextValue = item.NameOKU;
      ucNameMFC.ucTextValue = item.NameMFC;
      ucAddressMFC.ucTextValue = item.AddressMFC;
      ucAddress.ucTextValue = item.Address;
      chAdditionalCopy.Checked = item.AdditionalCopy;
      r = dictOut.GetRecById((long)item.DeliveryOut);
      ucDeliveryOut.ucValue = r != null ? r.Id : -1;
      ucDeliveryOut.ucTextValue = r != null ? r.Value[0] : string.Empty;
      ucRefusalNameOKU.ucTextValue = item.RefusalNameOKU;
      ucRefusalNameMFC.ucTextValue = item.RefusalNameMFC;
      ucRefusalAddressMFC.ucTextValue = item.RefusalAddressMFC;
      ucRefusalPostAddress.ucTextValue = item.RefusalPostAddress;
      ucReceiptPostAddress.ucTextValue = item.ReceiptPostAddress;
      // Runs after every field is filled, so Save reflects the loaded values as a whole.
      CheckData();
    }

    public void CheckData()
    {
      // Check boxes take part only by triggering this check; they carry no validity of their own.
      btnSave.Enabled = ucDeliveryIn.GetOK() && ucLinkEmail.GetOK() && ucNameOKU.GetOK() && ucNameMFC.GetOK() &&
                        ucAddressMFC.GetOK() && ucAddress.GetOK() && ucDeliveryOut.GetOK() && ucRefusalNameOKU.GetOK() &&
                        ucRefusalNameMFC.GetOK() && ucRefusalAddressMFC.GetOK() && ucRefusalPostAddress.GetOK() &&
                        ucReceiptPostAddress.GetOK();
    }

    private void uc_TextChangedEvent(object sender, bool chahged, bool ok)
    {
      CheckData();
    }

    private void uc_TextSprClearEvent(object sender)
    {
      CheckData();
    }
    private void ch_CheckedChanged(object sender, EventArgs e)
    {
      CheckData();
    }

    private void ucDeliveryIn_TextSprChangedEvent(object sender, long id, string text)
    {
      frmSprGrid frm = new frmSprGrid();
      // The picker opens on the current id and shows the first value column, which is what gets
      // copied into the field text on OK; Cancel leaves the field unchanged.
      frm.InitData(dictIn, id, new string[] { "Способ получения" }, new string[] { "docname" });
      if (frm.ShowDialog() == DialogResult.OK)
      {
        ucDeliveryIn.ucValue = frm.Current.Id;
        ucDeliveryIn.ucTextValue = frm.Current.Value[0];
        CheckData();
      }
    }

    private void ucDeliveryOut_TextSprChangedEvent(object sender, long id, string text)
    {
      frmSprGrid frm = new frmSprGrid();
      frm.InitData(dictOut, id, new string[] { "Способ выдачи" }, new string[] { "docname" });
      if (frm.ShowDialog() == DialogResult.OK)
      {
        ucDeliveryOut.ucValue = frm.Current.Id;
        ucDeliveryOut.ucTextValue = frm.Current.Value[0];
        CheckData();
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
    private alvaVel.ucTextSpr ucDeliveryIn;
    private alvaVel.ucText ucLinkEmail;
    private System.Windows.Forms.CheckBox chWebService;
    private alvaVel.ucText ucNameOKU;
    private alvaVel.ucText ucNameMFC;
    private alvaVel.ucText ucAddressMFC;
    private alvaVel.ucText ucAddress;
    private System.Windows.Forms.CheckBox chAdditionalCopy;
    private alvaVel.ucTextSpr ucDeliveryOut;
    private alvaVel.ucText ucRefusalNameOKU;
    private alvaVel.ucText ucRefusalNameMFC;
    private alvaVel.ucText ucRefusalAddressMFC;
    private alvaVel.ucText ucRefusalPostAddress;
    private alvaVel.ucText ucReceiptPostAddress;
    private System.Windows.Forms.Panel panel16;
    private System.Windows.Forms.Button btnSave;
    private System.Windows.Forms.Panel panel17;
    private System.Windows.Forms.Button btnCancel;
    private System.ComponentModel.IContainer components = null;

    private void InitializeComponent()
    {
      this.panel1 = new System.Windows.Forms.Panel();
      this.ucDeliveryIn = new alvaVel.ucTextSpr();
      this.ucLinkEmail = new alvaVel.ucText();
      this.chWebService = new System.Windows.Forms.CheckBox();
      this.ucNameOKU = new alvaVel.ucText();
      this.ucNameMFC = new alvaVel.ucText();
      this.ucAddressMFC = new alvaVel.ucText();
      this.ucAddress = new alvaVel.ucText();
      this.chAdditionalCopy = new System.Windows.Forms.CheckBox();
      this.ucDeliveryOut = new alvaVel.ucTextSpr();
      this.ucRefusalNameOKU = new alvaVel.ucText();
      this.ucRefusalNameMFC = new alvaVel.ucText();
      this.ucRefusalAddressMFC = new alvaVel.ucText();
      this.ucRefusalPostAddress = new alvaVel.ucText();
      this.ucReceiptPostAddress = new alvaVel.ucText();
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
      this.panel1.Controls.Add(this.ucReceiptPostAddress);
      this.panel1.Controls.Add(this.ucRefusalPostAddress);
      this.panel1.Controls.Add(this.ucRefusalAddressMFC);
      this.panel1.Controls.Add(this.ucRefusalNameMFC);
      this.panel1.Controls.Add(this.ucRefusalNameOKU);
      this.panel1.Controls.Add(this.ucDeliveryOut);
      this.panel1.Controls.Add(this.chAdditionalCopy);
      this.panel1.Controls.Add(this.ucAddress);
      this.panel1.Controls.Add(this.ucAddressMFC);
      this.panel1.Controls.Add(this.ucNameMFC);
      this.panel1.Controls.Add(this.ucNameOKU);
      this.panel1.Controls.Add(this.chWebService);
      this.panel1.Controls.Add(this.ucLinkEmail);
      this.panel1.Controls.Add(this.ucDeliveryIn);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Name = "panel1";
      // 
      // ucDeliveryIn
      // 
      this.ucDeliveryIn.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucDeliveryIn.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucDeliveryIn.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucDeliveryIn.Name = "ucDeliveryIn";
      this.ucDeliveryIn.Size = new System.Drawing.Size(620, 24);
      this.ucDeliveryIn.TabIndex = 0;
      this.ucDeliveryIn.ucTextLabel = "Способ получения";
      this.ucDeliveryIn.ucWidthLabel = 140;
      this.ucDeliveryIn.ucNullable = false;
      this.ucDeliveryIn.ucClearVisible = false;
      this.ucDeliveryIn.ucValue = -1;
      this.ucDeliveryIn.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      this.ucDeliveryIn.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucDeliveryIn_TextSprChangedEvent);
      this.ucDeliveryIn.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.uc_TextSprClearEvent);
      // 
      // ucLinkEmail
      // 
      this.ucLinkEmail.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucLinkEmail.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucLinkEmail.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucLinkEmail.Name = "ucLinkEmail";
      this.ucLinkEmail.Size = new System.Drawing.Size(620, 24);
      this.ucLinkEmail.TabIndex = 1;
      this.ucLinkEmail.ucTextLabel = "E-mail";
      this.ucLinkEmail.ucWidthLabel = 140;
      this.ucLinkEmail.ucNullable = true;
      this.ucLinkEmail.ucDataType = xmlControl.euDataType.dtEmail;
      this.ucLinkEmail.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // chWebService
      // 
      this.chWebService.Dock = System.Windows.Forms.DockStyle.Top;
      this.chWebService.Name = "chWebService";
      this.chWebService.Size = new System.Drawing.Size(620, 24);
      this.chWebService.TabIndex = 2;
      this.chWebService.Text = "Веб-сервис";
      this.chWebService.CheckedChanged += new System.EventHandler(this.ch_CheckedChanged);
      // 
      // ucNameOKU
      // 
      this.ucNameOKU.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucNameOKU.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucNameOKU.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucNameOKU.Name = "ucNameOKU";
      this.ucNameOKU.Size = new System.Drawing.Size(620, 24);
      this.ucNameOKU.TabIndex = 3;
      this.ucNameOKU.ucTextLabel = "Орган кадастрового учета";
      this.ucNameOKU.ucWidthLabel = 140;
      this.ucNameOKU.ucNullable = true;
      this.ucNameOKU.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // ucNameMFC
      // 
      this.ucNameMFC.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucNameMFC.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucNameMFC.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucNameMFC.Name = "ucNameMFC";
      this.ucNameMFC.Size = new System.Drawing.Size(620, 24);
      this.ucNameMFC.TabIndex = 4;
      this.ucNameMFC.ucTextLabel = "МФЦ";
      this.ucNameMFC.ucWidthLabel = 140;
      this.ucNameMFC.ucNullable = true;
      this.ucNameMFC.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // ucAddressMFC
      // 
      this.ucAddressMFC.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucAddressMFC.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucAddressMFC.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucAddressMFC.Name = "ucAddressMFC";
      this.ucAddressMFC.Size = new System.Drawing.Size(620, 24);
      this.ucAddressMFC.TabIndex = 5;
      this.ucAddressMFC.ucTextLabel = "Адрес МФЦ";
      this.ucAddressMFC.ucWidthLabel = 140;
      this.ucAddressMFC.ucNullable = true;
      this.ucAddressMFC.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // ucAddress
      // 
      this.ucAddress.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucAddress.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucAddress.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucAddress.Name = "ucAddress";
      this.ucAddress.Size = new System.Drawing.Size(620, 24);
      this.ucAddress.TabIndex = 6;
      this.ucAddress.ucTextLabel = "Почтовый адрес";
      this.ucAddress.ucWidthLabel = 140;
      this.ucAddress.ucNullable = true;
      this.ucAddress.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // chAdditionalCopy
      // 
      this.chAdditionalCopy.Dock = System.Windows.Forms.DockStyle.Top;
      this.chAdditionalCopy.Name = "chAdditionalCopy";
      this.chAdditionalCopy.Size = new System.Drawing.Size(620, 24);
      this.chAdditionalCopy.TabIndex = 7;
      this.chAdditionalCopy.Text = "Дополнительный экземпляр";
      this.chAdditionalCopy.CheckedChanged += new System.EventHandler(this.ch_CheckedChanged);
      // 
      // ucDeliveryOut
      // 
      this.ucDeliveryOut.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucDeliveryOut.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucDeliveryOut.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucDeliveryOut.Name = "ucDeliveryOut";
      this.ucDeliveryOut.Size = new System.Drawing.Size(620, 24);
      this.ucDeliveryOut.TabIndex = 8;
      this.ucDeliveryOut.ucTextLabel = "Способ выдачи";
      this.ucDeliveryOut.ucWidthLabel = 140;
      this.ucDeliveryOut.ucNullable = false;
      this.ucDeliveryOut.ucClearVisible = false;
      this.ucDeliveryOut.ucValue = -1;
      this.ucDeliveryOut.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      this.ucDeliveryOut.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucDeliveryOut_TextSprChangedEvent);
      this.ucDeliveryOut.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.uc_TextSprClearEvent);
      // 
      // ucRefusalNameOKU
      // 
      this.ucRefusalNameOKU.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucRefusalNameOKU.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucRefusalNameOKU.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucRefusalNameOKU.Name = "ucRefusalNameOKU";
      this.ucRefusalNameOKU.Size = new System.Drawing.Size(620, 24);
      this.ucRefusalNameOKU.TabIndex = 9;
      this.ucRefusalNameOKU.ucTextLabel = "Орган кадастрового учета (отказ)";
      this.ucRefusalNameOKU.ucWidthLabel = 140;
      this.ucRefusalNameOKU.ucNullable = true;
      this.ucRefusalNameOKU.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // ucRefusalNameMFC
      // 
      this.ucRefusalNameMFC.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucRefusalNameMFC.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucRefusalNameMFC.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucRefusalNameMFC.Name = "ucRefusalNameMFC";
      this.ucRefusalNameMFC.Size = new System.Drawing.Size(620, 24);
      this.ucRefusalNameMFC.TabIndex = 10;
      this.ucRefusalNameMFC.ucTextLabel = "МФЦ (отказ)";
      this.ucRefusalNameMFC.ucWidthLabel = 140;
      this.ucRefusalNameMFC.ucNullable = true;
      this.ucRefusalNameMFC.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // ucRefusalAddressMFC
      // 
      this.ucRefusalAddressMFC.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucRefusalAddressMFC.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucRefusalAddressMFC.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucRefusalAddressMFC.Name = "ucRefusalAddressMFC";
      this.ucRefusalAddressMFC.Size = new System.Drawing.Size(620, 24);
      this.ucRefusalAddressMFC.TabIndex = 11;
      this.ucRefusalAddressMFC.ucTextLabel = "Адрес МФЦ (отказ)";
      this.ucRefusalAddressMFC.ucWidthLabel = 140;
      this.ucRefusalAddressMFC.ucNullable = true;
      this.ucRefusalAddressMFC.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // ucRefusalPostAddress
      // 
      this.ucRefusalPostAddress.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucRefusalPostAddress.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucRefusalPostAddress.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucRefusalPostAddress.Name = "ucRefusalPostAddress";
      this.ucRefusalPostAddress.Size = new System.Drawing.Size(620, 24);
      this.ucRefusalPostAddress.TabIndex = 12;
      this.ucRefusalPostAddress.ucTextLabel = "Почтовый адрес (отказ)";
      this.ucRefusalPostAddress.ucWidthLabel = 140;
      this.ucRefusalPostAddress.ucNullable = true;
      this.ucRefusalPostAddress.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // ucReceiptPostAddress
      // 
      this.ucReceiptPostAddress.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucReceiptPostAddress.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucReceiptPostAddress.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucReceiptPostAddress.Name = "ucReceiptPostAddress";
      this.ucReceiptPostAddress.Size = new System.Drawing.Size(620, 24);
      this.ucReceiptPostAddress.TabIndex = 13;
      this.ucReceiptPostAddress.ucTextLabel = "Почтовый адрес получателя расписки";
      this.ucReceiptPostAddress.ucWidthLabel = 140;
      this.ucReceiptPostAddress.ucNullable = true;
      this.ucReceiptPostAddress.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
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
      // frmEditDelivery
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(630, 394);
      this.Controls.Add(this.panel16);
      this.Controls.Add(this.panel1);
      this.Name = "frmEditDelivery";
      this.Padding = new System.Windows.Forms.Padding(5);
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Способ получения документов";
      this.panel1.ResumeLayout(false);
      this.panel16.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
