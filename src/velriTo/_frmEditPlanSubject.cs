/*
 * A modal dialog that chooses between the engineer option, which leaves every id at -1, and an
 * organization with its representative and a document from the current file. A caller runs
 * InitData before showing the form, then reads SubjectId, PredId, DovId, the names and useKI after
 * it closes. Each lookup button opens a selector held in RegDialogs and shared with other callers.
 * Every edit, clear, lookup or mode switch ends in CheckData, which enables Save only when all
 * three fields report OK. The two radio buttons drive state through rbKI_CheckedChanged alone,
 * which fires both when rbKI is checked and when it is unchecked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using alvaVel;
using kiCommonType;

namespace velriTo
{
    public class _frmEditPlanSubject : Form
    {
        /// <summary>
        /// File passed to InitData; the document lookup searches within it, and it stays null until
        /// InitData runs.
        /// </summary>
        private ALLFileInfoItem _curObject;
        private Button btnCancel;
        private Button btnOk;
        private Panel panel3;
        /// <summary>
        /// Bound to the organization; its lookup asks the shared subject selector for kind 2.
        /// </summary>
        private ucTextSpr ucSubject;
        /// <summary>
        /// Bound to the representative; its lookup asks the same selector for kind 1.
        /// </summary>
        private ucTextSpr ucPred;
        /// <summary>
        /// Bound to the document; its nullable flag comes from the designer and is not changed in
        /// this class, unlike the other two fields.
        /// </summary>
        private ucTextSpr ucDovSubject;
        private Panel panel1;
        private RadioButton rbOrg;
        private RadioButton rbKI;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public _frmEditPlanSubject()
        {
            InitializeComponent();
        }

        private void EditSegmentsDlg_Load(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Prepares the dialog for one edit. When ki is true, sId, pId and dId are ignored and
        /// every id stays -1. Otherwise they are shown as the organization, representative and
        /// document.
        /// </summary>
        public void InitData(bool ki, long sId, long pId, long dId, ALLFileInfoItem curObject)
        {
            if (ki)
            {
                // If rbKI is already checked, no CheckedChanged event fires, so the fields are
                // cleared explicitly below rather than relying on rbKI_CheckedChanged.
                rbKI.Checked = true;
                ucPred.ucTextValue = String.Empty;
                ucPred.ucValue = -1;
                ucSubject.ucTextValue = String.Empty;
                ucSubject.ucValue = -1;
                ucDovSubject.ucTextValue = String.Empty;
                ucDovSubject.ucValue = -1;

                // Mirrors the engineer branch of rbKI_CheckedChanged, since that handler may not
                // run here.
                ucSubject.ucNullable = true;
                ucPred.ucNullable = true;
                ucSubject.ucBtnEnabled = false;
                ucPred.ucBtnEnabled = false;
                ucDovSubject.ucBtnEnabled = false;
            }
            else
            {
                // The designer starts with rbKI checked, so checking rbOrg here raises
                // rbKI_CheckedChanged, which clears all three fields. The values must therefore be
                // assigned after this line, or they would be wiped.
                rbOrg.Checked = true;
                ucSubject.ucNullable = false;
                ucPred.ucNullable = false;
                ucPred.ucTextValue = itSubjectItem.GetSubjectName(pId);
                ucPred.ucValue = pId;
                ucSubject.ucTextValue = itSubjectItem.GetSubjectName(sId);
                ucSubject.ucValue = sId;
                // Uses the curObject parameter rather than _curObject, because the field is only
                // assigned further down.
                ucDovSubject.ucTextValue = ALLDocInfoItem.GetDocName(curObject, dId);
                ucDovSubject.ucValue = dId;


                ucSubject.ucBtnEnabled = true;
                ucPred.ucBtnEnabled = true;
                ucDovSubject.ucBtnEnabled = true;
            }
            // Kept for the later document lookup in ucDovSubject_TextSprChangedEvent.
            _curObject = curObject;
            CheckData();
            // This overrides the CheckData result. After initialization Save stays disabled until
            // an edit or lookup calls CheckData again.
            btnOk.Enabled = false;
        }

        /// <summary>
        /// Save is enabled only when every one of the three lookup fields reports OK.
        /// </summary>
        private void CheckData()
        {
            bool ok = true;
            // The initial true is overwritten here, and each && skips the remaining GetOK calls
            // once a field fails; for example, if ucPred fails, neither ucSubject nor ucDovSubject
            // is queried.
            ok = ucPred.GetOK();
            ok = ok && ucSubject.GetOK();
            ok = ok && ucDovSubject.GetOK();
            btnOk.Enabled = ok;
        }

        /// <summary>
        /// The designer wires this handler to TextChangedEvent on all three fields, so an edit in
        /// any of them rechecks Save.
        /// </summary>
        private void ucSubject_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }

        private void ucSubject_TextSprChangedEvent(object sender, long id, string text)
        {
            // SelSubj is shared with ucPred_TextSprChangedEvent, so SubjId and SubjType are set on
            // every call to preselect the current entry and the subject kind.
            RegDialogs.SelSubj.SubjId = (int)id;
            RegDialogs.SelSubj.SubjType = 2;

            // On Cancel the field keeps its earlier text and id, and CheckData is not rerun.
            if (RegDialogs.SelSubj.ShowDialog() == DialogResult.OK)
            {
                // Both the text and the id are read back from the shared dialog after it closes.
                ucSubject.ucTextValue = RegDialogs.SelSubj.Subject.ToString();
                ucSubject.ucValue = RegDialogs.SelSubj.SubjId;
                CheckData();
            }
        }

        private void ucPred_TextSprChangedEvent(object sender, long id, string text)
        {
            RegDialogs.SelSubj.SubjId = (int)id;
            // Same flow as the organization lookup, but with kind 1 and ucPred as the target.
            RegDialogs.SelSubj.SubjType = 1;

            if (RegDialogs.SelSubj.ShowDialog() == DialogResult.OK)
            {
                ucPred.ucTextValue = RegDialogs.SelSubj.Subject.ToString();
                ucPred.ucValue = RegDialogs.SelSubj.SubjId;
                CheckData();
            }
        }

        /// <summary>
        /// These getters read the fields directly, so they return whatever the dialog shows at the
        /// moment they are read, including empty text and -1.
        /// </summary>
        public string SubjectName
        {
            get { return ucSubject.ucTextValue; }
        }

        public string PredName
        {
            get {  return ucPred.ucTextValue;}
        }

        public long SubjectId
        {
            get { return ucSubject.ucValue; }
        }

        public long PredId
        {
            get { return ucPred.ucValue; }
        }

        /// <summary>
        /// Id of the chosen document, or -1 when none has been chosen.
        /// </summary>
        public long DovId
        {
            get { return ucDovSubject.ucValue; }
        }

        /// <summary>
        /// When this is true, SubjectId, PredId and DovId are -1, because switching to the engineer
        /// clears them.
        /// </summary>
        public bool useKI
        {
            get { return rbKI.Checked; }
        }

        private void ucSubject_TextSprClearEvent(object sender)
        {
            CheckData();
        }

        private void ucDovSubject_TextSprClearEvent(object sender)
        {
            CheckData();
        }

        private void ucDovSubject_TextSprChangedEvent(object sender, long id, string text)
        {
            RegDialogs.SelDocument.Text = "Выбор документа";
            // The selector is shared, so its project is reset to null on every call instead of
            // keeping a value left by another caller.
            RegDialogs.SelDocument.Project = null;
            // Documents are looked up within the file passed to InitData, so InitData must run
            // before this lookup button is usable.
            RegDialogs.SelDocument.File = _curObject;

            if (RegDialogs.SelDocument.ShowDialog() == DialogResult.OK)
            {
                ALLDocInfoItem document = RegDialogs.SelDocument.Document;
                // Builds the display text from the name plus the optional number and date. For
                // example, name "Доверенность" with number "12" and a MinValue date gives
                // "Доверенность, № 12".
                ucDovSubject.ucTextValue = document.doDocName + (document.doDocNum != null ? ", № " + document.doDocNum : String.Empty) +
                                           (document.doDocDate != DateTime.MinValue ? " от " + document.dpDocDateStr : String.Empty);
                // The stored id is the document's Id, while the text shown is the string built
                // above.
                ucDovSubject.ucValue = document.Id;
                CheckData();
            }
        }

        /// <summary>
        /// Like the other change and clear handlers, this only reruns the Save check.
        /// </summary>
        private void ucRightType_TextSprClearEvent(object sender)
        {
            CheckData();
        }

        private void ucRightType_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }

        private void ucChisl_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }

        /// <summary>
        /// Any mode switch discards the current selections and resets the ids to -1. The nullable
        /// flags change before CheckData so the check sees the new mode.
        /// </summary>
        private void rbKI_CheckedChanged(object sender, EventArgs e)
        {
            // Cleared before the branch, so both directions start from empty text and -1 ids.
            ucPred.ucTextValue = String.Empty;
            ucPred.ucValue = -1;
            ucSubject.ucTextValue = String.Empty;
            ucSubject.ucValue = -1;
            ucDovSubject.ucTextValue = String.Empty;
            ucDovSubject.ucValue = -1;
            if (rbKI.Checked)
            {
                ucSubject.ucNullable = true;
                ucPred.ucNullable = true;
                // The GetOK results are discarded here; the combined result that sets Save comes
                // from CheckData at the end.
                ucSubject.GetOK();
                ucPred.GetOK();
                ucSubject.ucBtnEnabled = false;
                ucPred.ucBtnEnabled = false;
                ucDovSubject.ucBtnEnabled = false;
            }
            else
            {
                ucSubject.ucBtnEnabled = true;
                ucPred.ucBtnEnabled = true;
                ucDovSubject.ucBtnEnabled = true;
                ucSubject.ucNullable = false;
                ucPred.ucNullable = false;
                ucSubject.GetOK();
                ucPred.GetOK();
            }

            CheckData();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components; it is disposed only on an explicit
            // dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_frmEditPlanSubject));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbKI = new System.Windows.Forms.RadioButton();
            this.rbOrg = new System.Windows.Forms.RadioButton();
            this.ucDovSubject = new euControl.ucTextSpr();
            this.ucPred = new euControl.ucTextSpr();
            this.ucSubject = new euControl.ucTextSpr();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(533, 8);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Отменить";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(430, 8);
            this.btnOk.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 23);
            this.btnOk.TabIndex = 11;
            this.btnOk.Text = "Сохранить";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnCancel);
            this.panel3.Controls.Add(this.btnOk);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 194);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(635, 40);
            this.panel3.TabIndex = 15;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbOrg);
            this.panel1.Controls.Add(this.rbKI);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(635, 26);
            this.panel1.TabIndex = 19;
            // 
            // rbKI
            // 
            this.rbKI.AutoSize = true;
            this.rbKI.Checked = true;
            this.rbKI.Location = new System.Drawing.Point(12, 5);
            this.rbKI.Name = "rbKI";
            this.rbKI.Size = new System.Drawing.Size(140, 17);
            this.rbKI.TabIndex = 0;
            this.rbKI.TabStop = true;
            this.rbKI.Text = "Кадастровый инженер";
            this.rbKI.UseVisualStyleBackColor = true;
            this.rbKI.CheckedChanged += new System.EventHandler(this.rbKI_CheckedChanged);
            // 
            // rbOrg
            // 
            this.rbOrg.AutoSize = true;
            this.rbOrg.Location = new System.Drawing.Point(176, 6);
            this.rbOrg.Name = "rbOrg";
            this.rbOrg.Size = new System.Drawing.Size(92, 17);
            this.rbOrg.TabIndex = 1;
            this.rbOrg.Text = "Организация";
            this.rbOrg.UseVisualStyleBackColor = true;
            // 
            // ucDovSubject
            // 
            this.ucDovSubject.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDovSubject.Location = new System.Drawing.Point(0, 74);
            this.ucDovSubject.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDovSubject.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucDovSubject.Name = "ucDovSubject";
            this.ucDovSubject.Size = new System.Drawing.Size(635, 24);
            this.ucDovSubject.TabIndex = 18;
            this.ucDovSubject.ucBtnEnabled = true;
            this.ucDovSubject.ucChanged = false;
            this.ucDovSubject.ucNullable = true;
            this.ucDovSubject.ucOK = false;
            this.ucDovSubject.ucReadOnly = true;
            this.ucDovSubject.ucTextLabel = "Доверенность";
            this.ucDovSubject.ucTextOnly = false;
            this.ucDovSubject.ucTextValue = "";
            this.ucDovSubject.ucValue = ((long)(-1));
            this.ucDovSubject.ucWidthLabel = 180;
            this.ucDovSubject.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucSubject_TextChangedEvent);
            this.ucDovSubject.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucDovSubject_TextSprChangedEvent);
            this.ucDovSubject.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.ucDovSubject_TextSprClearEvent);
            // 
            // ucPred
            // 
            this.ucPred.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucPred.Location = new System.Drawing.Point(0, 50);
            this.ucPred.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucPred.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucPred.Name = "ucPred";
            this.ucPred.Size = new System.Drawing.Size(635, 24);
            this.ucPred.TabIndex = 17;
            this.ucPred.ucBtnEnabled = true;
            this.ucPred.ucChanged = false;
            this.ucPred.ucNullable = false;
            this.ucPred.ucOK = false;
            this.ucPred.ucReadOnly = true;
            this.ucPred.ucTextLabel = "Представитель организации";
            this.ucPred.ucTextOnly = false;
            this.ucPred.ucTextValue = "";
            this.ucPred.ucValue = ((long)(-1));
            this.ucPred.ucWidthLabel = 180;
            this.ucPred.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucSubject_TextChangedEvent);
            this.ucPred.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucPred_TextSprChangedEvent);
            // 
            // ucSubject
            // 
            this.ucSubject.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucSubject.Location = new System.Drawing.Point(0, 26);
            this.ucSubject.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucSubject.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucSubject.Name = "ucSubject";
            this.ucSubject.Size = new System.Drawing.Size(635, 24);
            this.ucSubject.TabIndex = 16;
            this.ucSubject.ucBtnEnabled = true;
            this.ucSubject.ucChanged = false;
            this.ucSubject.ucNullable = false;
            this.ucSubject.ucOK = false;
            this.ucSubject.ucReadOnly = true;
            this.ucSubject.ucTextLabel = "Оргвнизация";
            this.ucSubject.ucTextOnly = false;
            this.ucSubject.ucTextValue = "";
            this.ucSubject.ucValue = ((long)(-1));
            this.ucSubject.ucWidthLabel = 180;
            this.ucSubject.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucSubject_TextChangedEvent);
            this.ucSubject.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucSubject_TextSprChangedEvent);
            this.ucSubject.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.ucSubject_TextSprClearEvent);
            // 
            // _frmEditPlanSubject
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(635, 234);
            this.Controls.Add(this.ucDovSubject);
            this.Controls.Add(this.ucPred);
            this.Controls.Add(this.ucSubject);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_frmEditPlanSubject";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Изготовитель";
            this.Load += new System.EventHandler(this.EditSegmentsDlg_Load);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
