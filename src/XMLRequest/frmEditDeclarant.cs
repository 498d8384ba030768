using System;
using System.Windows.Forms;
using xmlControl;
using alvaVel;
using xmlType;

namespace XMLRequest
{
  /// <summary>
  /// Редактирование заявителя: the declarant is the row chosen on the tab of its kind of subject
  /// (person, organization, governance body, foreign organization), with its agent and document.
  /// </summary>
  public class frmEditDeclarant : Form
  {
    /// <summary>
    /// Used only when a new declarant is added on Save.
    /// </summary>
    private long RequestId = -1;

    public frmEditDeclarant()
    {
      InitializeComponent();
      ucListPerson1.lstStrax.SprChangedEvent += new gkoSprChangedEvent(this.lst_SprChangedEvent);
      ucListOrganization1.lstStrax.SprChangedEvent += new gkoSprChangedEvent(this.lst_SprChangedEvent);
      ucListGovernance1.lstStrax.SprChangedEvent += new gkoSprChangedEvent(this.lst_SprChangedEvent);
      ucListForeignOrganization1.lstStrax.SprChangedEvent += new gkoSprChangedEvent(this.lst_SprChangedEvent);
    }

    /// <summary>
    /// Null while adding; after Save it holds the declarant updated or added, for the caller.
    /// </summary>
    public reqDeclarantItem Current = null;

    public void InitData(reqDeclarantItem doc, long requestId)
    {
      RequestId = requestId;
      Current = doc;
      long idPerson = -1, idOrganization = -1, idGovernance = -1, idForeign = -1;
      if (Current != null)
      {
        idPerson = doc.Id_Person;
        idOrganization = doc.Id_Organization;
        idGovernance = doc.Id_Governance;
        idForeign = doc.Id_ForeignOrganization;
        ucDeclarant_Kind.ucCODE = doc.Declarant_Kind;
        ucDeclarant_Kind.ucTextValue = new dictDeclarantKind().GetValueByCode(doc.Declarant_Kind);
        ucAgent.ucValue = doc.Id_Agent;
        ucAgent.ucTextValue = doc.GetAgentName();
        ucAgent_Kind.ucCODE = doc.Agent_Kind;
        ucAgent_Kind.ucTextValue = doc.Agent_Kind != string.Empty ? new dictAgentKind().GetValueByCode(doc.Agent_Kind) : string.Empty;
        ucAgent_Appointment.ucTextValue = doc.Agent_Appointment;
        reqDocumentItem d = doc.Id_Document > 0 ? reqDocumentItem.DocumentGetItem(doc.Id_Document) : null;
        ucDocument.ucValue = d != null ? d.Id_Document : -1;
        ucDocument.ucTextValue = d != null ? d.ToString() : string.Empty;
      }
      else
      {
        ucDeclarant_Kind.ucCODE = string.Empty;
        ucDeclarant_Kind.ucTextValue = string.Empty;
        ucAgent.ucValue = -1;
        ucAgent.ucTextValue = string.Empty;
        ucAgent_Kind.ucCODE = string.Empty;
        ucAgent_Kind.ucTextValue = string.Empty;
        ucAgent_Appointment.ucTextValue = string.Empty;
        ucDocument.ucValue = -1;
        ucDocument.ucTextValue = string.Empty;
      }
      // The lists open without double-click selection, which would close this dialog unsaved.
      ucListPerson1.InitData(idPerson, false);
      ucListOrganization1.InitData(idOrganization, false);
      ucListGovernance1.InitData(idGovernance, false);
      ucListForeignOrganization1.InitData(idForeign, false);
      if (idOrganization > 0) tcDeclarant.SelectedTab = tpOrganization;
      if (idForeign > 0) tcDeclarant.SelectedTab = tpForeignOrganization;
      if (idGovernance > 0) tcDeclarant.SelectedTab = tpGovernance;
      if (idPerson > 0) tcDeclarant.SelectedTab = tpPerson;

      CheckData();
      if (Current != null) btnSave.Enabled = false;
    }

    /// <summary>
    /// The subject chosen on the open tab, or null.
    /// </summary>
    private recRecord Subject
    {
      get
      {
        if (tcDeclarant.SelectedTab == tpOrganization) return ucListOrganization1.lstStrax.Current;
        if (tcDeclarant.SelectedTab == tpGovernance) return ucListGovernance1.lstStrax.Current;
        if (tcDeclarant.SelectedTab == tpForeignOrganization) return ucListForeignOrganization1.lstStrax.Current;
        return ucListPerson1.lstStrax.Current;
      }
    }

    public void CheckData()
    {
      btnSave.Enabled = ucDeclarant_Kind.GetOK() && Subject != null && ucAgent.GetOK() && ucAgent_Kind.GetOK() &&
                        ucAgent_Appointment.GetOK() && ucDocument.GetOK();
    }

    private void uc_TextChangedEvent(object sender, bool chahged, bool ok)
    {
      CheckData();
    }

    private void uc_TextSprClearEvent(object sender)
    {
      CheckData();
    }

    private void lst_SprChangedEvent(recRecord current)
    {
      CheckData();
    }

    private void tcDeclarant_SelectedIndexChanged(object sender, EventArgs e)
    {
      CheckData();
    }

    private void ucDeclarant_Kind_TextSprCODEChangedEvent(object sender, string code, string text)
    {
      frmSprCODE frm = new frmSprCODE();
      frm.InitData(new dictDeclarantKind(), code, "Тип заявителя", "docname");
      if (frm.ShowDialog() == DialogResult.OK)
      {
        ucDeclarant_Kind.ucCODE = frm.Current.Code;
        ucDeclarant_Kind.ucTextValue = frm.Current.Value;
        CheckData();
      }
    }

    private void ucAgent_Kind_TextSprCODEChangedEvent(object sender, string code, string text)
    {
      frmSprCODE frm = new frmSprCODE();
      frm.InitData(new dictAgentKind(), code, "Тип представителя", "docname");
      if (frm.ShowDialog() == DialogResult.OK)
      {
        ucAgent_Kind.ucCODE = frm.Current.Code;
        ucAgent_Kind.ucTextValue = frm.Current.Value;
        CheckData();
      }
    }

    private void ucAgent_TextSprChangedEvent(object sender, long id, string text)
    {
      recArray a = new recArray();
      foreach (reqPersonItem p in reqPersonItem.PersonGetItems(AllParamItem.UserId))
        a.Add(p.Id_Person, new string[] { p.ToString(), p.GetDoc() }, p);
      frmSprGrid frm = new frmSprGrid();
      frm.InitData(a, id, new string[] { "Представитель", "Документ" }, new string[] { "name1", "name2" });
      if (frm.ShowDialog() == DialogResult.OK)
      {
        ucAgent.ucValue = frm.Current.Id;
        ucAgent.ucTextValue = frm.Current.Value[0];
        CheckData();
      }
    }

    private void ucDocument_TextSprChangedEvent(object sender, long id, string text)
    {
      frmListDocument frm = new frmListDocument();
      frm.InitData(id, true, reqDocumentType.dtDeclarant, RequestId);
      if (frm.ShowDialog() == DialogResult.OK && frm.Current != null)
      {
        ucDocument.ucValue = frm.Current.Id;
        ucDocument.ucTextValue = frm.Current.Value[0];
        CheckData();
      }
    }

    private void btnSave_Click(object sender, EventArgs e)
    {
      long id = Subject.Id;
      long idPerson = tcDeclarant.SelectedTab == tpPerson ? id : -1;
      long idOrganization = tcDeclarant.SelectedTab == tpOrganization ? id : -1;
      long idGovernance = tcDeclarant.SelectedTab == tpGovernance ? id : -1;
      long idForeign = tcDeclarant.SelectedTab == tpForeignOrganization ? id : -1;
      if (Current != null)
        Current.DeclarantUpdate(ucDeclarant_Kind.ucCODE, idPerson, idOrganization, idGovernance, idForeign,
          ucAgent.ucValue, ucAgent_Kind.ucCODE, ucAgent_Appointment.ucTextValue, ucDocument.ucValue);
      else
        Current = reqDeclarantItem.DeclarantAdd(RequestId, ucDeclarant_Kind.ucCODE, idPerson, idOrganization, idGovernance, idForeign,
          ucAgent.ucValue, ucAgent_Kind.ucCODE, ucAgent_Appointment.ucTextValue, ucDocument.ucValue);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private Panel panel1;
    private ucTextSprCODE ucDeclarant_Kind;
    private TabControl tcDeclarant;
    private TabPage tpPerson;
    private TabPage tpOrganization;
    private TabPage tpGovernance;
    private TabPage tpForeignOrganization;
    private ucListPerson ucListPerson1;
    private ucListOrganization ucListOrganization1;
    private ucListGovernance ucListGovernance1;
    private ucListForeignOrganization ucListForeignOrganization1;
    private Panel panel2;
    private ucTextSpr ucAgent;
    private ucTextSprCODE ucAgent_Kind;
    private ucText ucAgent_Appointment;
    private ucTextSpr ucDocument;
    private Panel panel16;
    private Button btnSave;
    private Panel panel17;
    private Button btnCancel;
    private System.ComponentModel.IContainer components = null;

    private void InitializeComponent()
    {
      this.panel1 = new Panel();
      this.ucDeclarant_Kind = new ucTextSprCODE();
      this.tcDeclarant = new TabControl();
      this.tpPerson = new TabPage();
      this.tpOrganization = new TabPage();
      this.tpGovernance = new TabPage();
      this.tpForeignOrganization = new TabPage();
      this.ucListPerson1 = new ucListPerson();
      this.ucListOrganization1 = new ucListOrganization();
      this.ucListGovernance1 = new ucListGovernance();
      this.ucListForeignOrganization1 = new ucListForeignOrganization();
      this.panel2 = new Panel();
      this.ucAgent = new ucTextSpr();
      this.ucAgent_Kind = new ucTextSprCODE();
      this.ucAgent_Appointment = new ucText();
      this.ucDocument = new ucTextSpr();
      this.panel16 = new Panel();
      this.btnSave = new Button();
      this.panel17 = new Panel();
      this.btnCancel = new Button();
      this.panel1.SuspendLayout();
      this.tcDeclarant.SuspendLayout();
      this.panel2.SuspendLayout();
      this.panel16.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.ucDeclarant_Kind);
      this.panel1.Dock = DockStyle.Top;
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(700, 24);
      // 
      // ucDeclarant_Kind
      // 
      this.ucDeclarant_Kind.Dock = DockStyle.Top;
      this.ucDeclarant_Kind.Name = "ucDeclarant_Kind";
      this.ucDeclarant_Kind.Size = new System.Drawing.Size(700, 24);
      this.ucDeclarant_Kind.ucClearVisible = false;
      this.ucDeclarant_Kind.ucNullable = false;
      this.ucDeclarant_Kind.ucTextLabel = "Тип заявителя";
      this.ucDeclarant_Kind.ucWidthLabel = 140;
      this.ucDeclarant_Kind.TextChangedEvent += new gkoTextChangedEvent(this.uc_TextChangedEvent);
      this.ucDeclarant_Kind.TextSprCODEChangedEvent += new ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucDeclarant_Kind_TextSprCODEChangedEvent);
      // 
      // tcDeclarant
      // 
      this.tcDeclarant.Controls.Add(this.tpPerson);
      this.tcDeclarant.Controls.Add(this.tpOrganization);
      this.tcDeclarant.Controls.Add(this.tpGovernance);
      this.tcDeclarant.Controls.Add(this.tpForeignOrganization);
      this.tcDeclarant.Dock = DockStyle.Fill;
      this.tcDeclarant.Name = "tcDeclarant";
      this.tcDeclarant.SelectedIndex = 0;
      this.tcDeclarant.SelectedIndexChanged += new EventHandler(this.tcDeclarant_SelectedIndexChanged);
      // 
      // tpPerson
      // 
      this.tpPerson.Controls.Add(this.ucListPerson1);
      this.tpPerson.Name = "tpPerson";
      this.tpPerson.Text = "Физическое лицо";
      this.ucListPerson1.Dock = DockStyle.Fill;
      this.ucListPerson1.Name = "ucListPerson1";
      // 
      // tpOrganization
      // 
      this.tpOrganization.Controls.Add(this.ucListOrganization1);
      this.tpOrganization.Name = "tpOrganization";
      this.tpOrganization.Text = "Юридическое лицо";
      this.ucListOrganization1.Dock = DockStyle.Fill;
      this.ucListOrganization1.Name = "ucListOrganization1";
      // 
      // tpGovernance
      // 
      this.tpGovernance.Controls.Add(this.ucListGovernance1);
      this.tpGovernance.Name = "tpGovernance";
      this.tpGovernance.Text = "Орган власти";
      this.ucListGovernance1.Dock = DockStyle.Fill;
      this.ucListGovernance1.Name = "ucListGovernance1";
      // 
      // tpForeignOrganization
      // 
      this.tpForeignOrganization.Controls.Add(this.ucListForeignOrganization1);
      this.tpForeignOrganization.Name = "tpForeignOrganization";
      this.tpForeignOrganization.Text = "Иностранная организация";
      this.ucListForeignOrganization1.Dock = DockStyle.Fill;
      this.ucListForeignOrganization1.Name = "ucListForeignOrganization1";
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.ucDocument);
      this.panel2.Controls.Add(this.ucAgent_Appointment);
      this.panel2.Controls.Add(this.ucAgent_Kind);
      this.panel2.Controls.Add(this.ucAgent);
      this.panel2.Dock = DockStyle.Bottom;
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(700, 96);
      // 
      // ucAgent
      // 
      this.ucAgent.Dock = DockStyle.Top;
      this.ucAgent.Name = "ucAgent";
      this.ucAgent.Size = new System.Drawing.Size(700, 24);
      this.ucAgent.ucNullable = true;
      this.ucAgent.ucTextLabel = "Представитель";
      this.ucAgent.ucValue = -1;
      this.ucAgent.ucWidthLabel = 140;
      this.ucAgent.TextChangedEvent += new gkoTextChangedEvent(this.uc_TextChangedEvent);
      this.ucAgent.TextSprChangedEvent += new gkoTextSprChangedEvent(this.ucAgent_TextSprChangedEvent);
      this.ucAgent.TextSprClearEvent += new gkoTextSprClearEvent(this.uc_TextSprClearEvent);
      // 
      // ucAgent_Kind
      // 
      this.ucAgent_Kind.Dock = DockStyle.Top;
      this.ucAgent_Kind.Name = "ucAgent_Kind";
      this.ucAgent_Kind.Size = new System.Drawing.Size(700, 24);
      this.ucAgent_Kind.ucNullable = true;
      this.ucAgent_Kind.ucTextLabel = "Тип представителя";
      this.ucAgent_Kind.ucWidthLabel = 140;
      this.ucAgent_Kind.TextChangedEvent += new gkoTextChangedEvent(this.uc_TextChangedEvent);
      this.ucAgent_Kind.TextSprCODEChangedEvent += new ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucAgent_Kind_TextSprCODEChangedEvent);
      this.ucAgent_Kind.TextSprClearEvent += new gkoTextSprClearEvent(this.uc_TextSprClearEvent);
      // 
      // ucAgent_Appointment
      // 
      this.ucAgent_Appointment.Dock = DockStyle.Top;
      this.ucAgent_Appointment.Name = "ucAgent_Appointment";
      this.ucAgent_Appointment.Size = new System.Drawing.Size(700, 24);
      this.ucAgent_Appointment.ucNullable = true;
      this.ucAgent_Appointment.ucTextLabel = "Пояснение";
      this.ucAgent_Appointment.ucWidthLabel = 140;
      this.ucAgent_Appointment.TextChangedEvent += new gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // ucDocument
      // 
      this.ucDocument.Dock = DockStyle.Top;
      this.ucDocument.Name = "ucDocument";
      this.ucDocument.Size = new System.Drawing.Size(700, 24);
      this.ucDocument.ucNullable = true;
      this.ucDocument.ucTextLabel = "Документ";
      this.ucDocument.ucValue = -1;
      this.ucDocument.ucWidthLabel = 140;
      this.ucDocument.TextChangedEvent += new gkoTextChangedEvent(this.uc_TextChangedEvent);
      this.ucDocument.TextSprChangedEvent += new gkoTextSprChangedEvent(this.ucDocument_TextSprChangedEvent);
      this.ucDocument.TextSprClearEvent += new gkoTextSprClearEvent(this.uc_TextSprClearEvent);
      // 
      // panel16
      // 
      this.panel16.Controls.Add(this.btnSave);
      this.panel16.Controls.Add(this.panel17);
      this.panel16.Controls.Add(this.btnCancel);
      this.panel16.Dock = DockStyle.Bottom;
      this.panel16.Name = "panel16";
      this.panel16.Size = new System.Drawing.Size(700, 24);
      // 
      // btnSave
      // 
      this.btnSave.DialogResult = DialogResult.OK;
      this.btnSave.Dock = DockStyle.Right;
      this.btnSave.Name = "btnSave";
      this.btnSave.Size = new System.Drawing.Size(75, 24);
      this.btnSave.Text = "Сохранить";
      this.btnSave.Click += new EventHandler(this.btnSave_Click);
      // 
      // panel17
      // 
      this.panel17.Dock = DockStyle.Right;
      this.panel17.Name = "panel17";
      this.panel17.Size = new System.Drawing.Size(11, 24);
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = DialogResult.Cancel;
      this.btnCancel.Dock = DockStyle.Right;
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 24);
      this.btnCancel.Text = "Отмена";
      // 
      // frmEditDeclarant
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(710, 520);
      this.Controls.Add(this.tcDeclarant);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.panel16);
      this.Name = "frmEditDeclarant";
      this.Padding = new Padding(5);
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "Редактирование заявителя";
      this.panel1.ResumeLayout(false);
      this.tcDeclarant.ResumeLayout(false);
      this.panel2.ResumeLayout(false);
      this.panel16.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
