/*
 * A modal dialog that shows and edits one right holder record. The holder and the representative
 * are picked through the shared subject selector, and the power of attorney is picked from
 * documents of the object's parent file. The right type comes from the dictionary list, and the
 * share is entered as a numerator over a denominator. The caller fills the dialog with InitData,
 * shows it, and on OK reads the result back through the properties. Every change passes through
 * CheckData, which enables Save only when a holder is chosen, the share is not above one and the
 * object can be edited.
 */
using System;
using System.Windows.Forms;
using alvaVel;
using kiCommonType;

namespace velriTo
{
    /// <summary>
    /// Edits a right holder of an object: the holder, the representative, the power of attorney
    /// (a document of the case), the kind of right and the share.
    /// </summary>
    public class _frmEditObjectSubject : Form
    {
        /// <summary>
        /// Set by InitData. CheckData treats null as editable, but the attorney picker reads
        /// Project and FileParent from it, so InitData must run before the dialog is shown.
        /// </summary>
        private ALLObjectInfoItem curObject;
        private ucTextSpr ucSubject;
        private ucTextSpr ucPred;
        private ucTextSpr ucDov;
        private Panel panRight;
        private Label lbRightType;
        private ComboBox cbRightType;
        private Label lbShare;
        private NumericUpDown nudChisl;
        private Label lbSlash;
        private NumericUpDown nudZnam;
        private Panel panBot;
        private Button btnOk;
        private Button btnCancel;

        public _frmEditObjectSubject()
        {
            InitializeComponent();
            // The combo holds dictionary records. Both the preselection in InitData and the
            // RightType getter match on their Code string.
            foreach (recRecordCODE rec in new dictRightType().Records) cbRightType.Items.Add(rec);
        }

        public void InitData(long subjectId, long predId, long dovId, long rightType, long chisl, long znam, ALLObjectInfoItem obj)
        {
            curObject = obj;
            ucSubject.ucValue = subjectId;
            ucSubject.ucTextValue = subjectId >= 0 ? itSubjectItem.GetSubjectName(subjectId) : string.Empty;
            ucPred.ucValue = predId;
            ucPred.ucTextValue = predId >= 0 ? itSubjectItem.GetSubjectName(predId) : string.Empty;
            ucDov.ucValue = dovId;
            ucDov.ucTextValue = dovId >= 0 ? ALLDocInfoItem.GetDocName(obj.FileParent, dovId) : string.Empty;
            // Stays on the first entry when no Code equals rightType, so an unknown code leaves
            // index 0 selected.
            cbRightType.SelectedIndex = 0;
            for (int i = 0; i < cbRightType.Items.Count; i++)
                if (((recRecordCODE)cbRightType.Items[i]).Code == rightType.ToString()) cbRightType.SelectedIndex = i;
            // Clamps into the control's 1..1000000 range, because setting Value outside that range
            // throws; a stored numerator of 0 shows as 1.
            nudChisl.Value = Math.Max(1, Math.Min(chisl, (long)nudChisl.Maximum));
            nudZnam.Value = Math.Max(1, Math.Min(znam, (long)nudZnam.Maximum));
            bool bEdit = obj.CanEdit();
            ucSubject.ucBtnEnabled = ucPred.ucBtnEnabled = ucDov.ucBtnEnabled = bEdit;
            cbRightType.Enabled = nudChisl.Enabled = nudZnam.Enabled = bEdit;
            CheckData();
        }

        public long SubjectId { get { return ucSubject.ucValue; } }

        public long PredId { get { return ucPred.ucValue; } }

        public long DovId { get { return ucDov.ucValue; } }

        public long RightType
        {
            get
            {
                long code;
                // Returns 1 when nothing is selected or the selected Code is not numeric.
                return cbRightType.SelectedItem != null && long.TryParse(((recRecordCODE)cbRightType.SelectedItem).Code, out code) ? code : 1;
            }
        }

        public long RightChisl { get { return (long)nudChisl.Value; } }

        public long RightZnam { get { return (long)nudZnam.Value; } }

        private void CheckData()
        {
            // The share must not exceed one whole: 2/2 keeps Save enabled, 3/2 disables it.
            btnOk.Enabled = ucSubject.ucValue >= 0 && nudChisl.Value <= nudZnam.Value && (curObject == null || curObject.CanEdit());
        }

        private void value_Changed(object sender, EventArgs e)
        {
            CheckData();
        }

        private void SelectSubject(ucTextSpr uc, int subjType)
        {
            // A negative id is passed as int.MinValue. An id beyond the int range makes
            // Convert.ToInt32 throw.
            RegDialogs.SelSubj.SubjId = uc.ucValue >= 0 ? Convert.ToInt32(uc.ucValue) : int.MinValue;
            RegDialogs.SelSubj.SubjType = subjType;
            if (RegDialogs.SelSubj.ShowDialog() == DialogResult.OK)
            {
                uc.ucTextValue = RegDialogs.SelSubj.SubjDesc;
                uc.ucValue = RegDialogs.SelSubj.SubjId;
                CheckData();
            }
        }

        private void ucSubject_TextSprChangedEvent(object sender, long id, string text)
        {
            SelectSubject(ucSubject, 7);
        }

        private void ucPred_TextSprChangedEvent(object sender, long id, string text)
        {
            SelectSubject(ucPred, itSubjectItem.cns_TYPESUBJECT_FIZPERSON);
        }

        private void ucDov_TextSprChangedEvent(object sender, long id, string text)
        {
            RegDialogs.SelDocument.Text = "Выбор доверенности";
            RegDialogs.SelDocument.Project = curObject.Project;
            RegDialogs.SelDocument.File = curObject.FileParent;
            // The text and id change only when a document is returned; cancelling or a null
            // Document keeps the previous choice.
            if (RegDialogs.SelDocument.ShowDialog() == DialogResult.OK && RegDialogs.SelDocument.Document != null)
            {
                ALLDocInfoItem doc = RegDialogs.SelDocument.Document;
                ucDov.ucTextValue = doc.doDocName + (doc.doDocNum != null ? ", № " + doc.doDocNum : String.Empty) +
                    (doc.doDocDate != DateTime.MinValue ? " от " + doc.dpDocDateStr : String.Empty);
                ucDov.ucValue = doc.Id;
            }
        }

        /// <summary>
        /// Shared by ucPred and ucDov. ucSubject has no clear handler because it is not nullable.
        /// The value -1 is what the id properties then report.
        /// </summary>
        private void uc_TextSprClearEvent(object sender)
        {
            ((ucTextSpr)sender).ucTextValue = string.Empty;
            ((ucTextSpr)sender).ucValue = -1;
            CheckData();
        }

        private static void SetupSpr(ucTextSpr uc, string label, int tab)
        {
            uc.Dock = System.Windows.Forms.DockStyle.Top;
            uc.MaximumSize = new System.Drawing.Size(2000, 24);
            uc.MinimumSize = new System.Drawing.Size(150, 24);
            uc.Size = new System.Drawing.Size(560, 24);
            uc.TabIndex = tab;
            uc.ucNullable = true;
            uc.ucReadOnly = true;
            uc.ucTextLabel = label;
            // -1 marks an empty selection throughout this form, and the >= 0 checks in InitData
            // and CheckData rely on it.
            uc.ucValue = -1;
            uc.ucWidthLabel = 160;
        }

        /// <summary>
        /// Builds the layout in code. Docked controls are laid out from the last one added, so
        /// ucSubject, added last among the top-docked controls, ends up topmost, and panRight sits
        /// below ucDov.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucSubject = new alvaVel.ucTextSpr();
            this.ucPred = new alvaVel.ucTextSpr();
            this.ucDov = new alvaVel.ucTextSpr();
            this.panRight = new System.Windows.Forms.Panel();
            this.lbRightType = new System.Windows.Forms.Label();
            this.cbRightType = new System.Windows.Forms.ComboBox();
            this.lbShare = new System.Windows.Forms.Label();
            this.nudChisl = new System.Windows.Forms.NumericUpDown();
            this.lbSlash = new System.Windows.Forms.Label();
            this.nudZnam = new System.Windows.Forms.NumericUpDown();
            this.panBot = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudChisl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudZnam)).BeginInit();
            this.panRight.SuspendLayout();
            this.panBot.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucSubject, ucPred, ucDov
            // 
            SetupSpr(this.ucSubject, "Правообладатель", 0);
            this.ucSubject.Name = "ucSubject";
            this.ucSubject.ucNullable = false;
            this.ucSubject.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucSubject_TextSprChangedEvent);
            SetupSpr(this.ucPred, "Представитель", 1);
            this.ucPred.Name = "ucPred";
            this.ucPred.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucPred_TextSprChangedEvent);
            this.ucPred.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.uc_TextSprClearEvent);
            SetupSpr(this.ucDov, "Доверенность", 2);
            this.ucDov.Name = "ucDov";
            this.ucDov.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucDov_TextSprChangedEvent);
            this.ucDov.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.uc_TextSprClearEvent);
            // 
            // panRight
            // 
            this.panRight.Controls.Add(this.lbRightType);
            this.panRight.Controls.Add(this.cbRightType);
            this.panRight.Controls.Add(this.lbShare);
            this.panRight.Controls.Add(this.nudChisl);
            this.panRight.Controls.Add(this.lbSlash);
            this.panRight.Controls.Add(this.nudZnam);
            this.panRight.Dock = System.Windows.Forms.DockStyle.Top;
            this.panRight.Name = "panRight";
            this.panRight.Size = new System.Drawing.Size(560, 56);
            this.lbRightType.Location = new System.Drawing.Point(4, 6);
            this.lbRightType.Name = "lbRightType";
            this.lbRightType.Size = new System.Drawing.Size(150, 18);
            this.lbRightType.Text = "Вид права";
            this.cbRightType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRightType.Location = new System.Drawing.Point(160, 3);
            this.cbRightType.Name = "cbRightType";
            this.cbRightType.Size = new System.Drawing.Size(392, 21);
            this.cbRightType.TabIndex = 3;
            this.lbShare.Location = new System.Drawing.Point(4, 32);
            this.lbShare.Name = "lbShare";
            this.lbShare.Size = new System.Drawing.Size(150, 18);
            this.lbShare.Text = "Доля в праве";
            this.nudChisl.Location = new System.Drawing.Point(160, 30);
            this.nudChisl.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.nudChisl.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudChisl.Name = "nudChisl";
            this.nudChisl.Size = new System.Drawing.Size(80, 20);
            this.nudChisl.TabIndex = 4;
            this.nudChisl.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudChisl.ValueChanged += new System.EventHandler(this.value_Changed);
            this.lbSlash.Location = new System.Drawing.Point(244, 32);
            this.lbSlash.Name = "lbSlash";
            this.lbSlash.Size = new System.Drawing.Size(12, 18);
            this.lbSlash.Text = "/";
            this.nudZnam.Location = new System.Drawing.Point(258, 30);
            this.nudZnam.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.nudZnam.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudZnam.Name = "nudZnam";
            this.nudZnam.Size = new System.Drawing.Size(80, 20);
            this.nudZnam.TabIndex = 5;
            this.nudZnam.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudZnam.ValueChanged += new System.EventHandler(this.value_Changed);
            // 
            // panBot
            // 
            this.panBot.Controls.Add(this.btnOk);
            this.panBot.Controls.Add(this.btnCancel);
            this.panBot.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBot.Name = "panBot";
            this.panBot.Size = new System.Drawing.Size(560, 38);
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(382, 7);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 25);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "Сохранить";
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(470, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Отмена";
            // 
            // _frmEditObjectSubject
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(560, 170);
            this.Controls.Add(this.panRight);
            this.Controls.Add(this.ucDov);
            this.Controls.Add(this.ucPred);
            this.Controls.Add(this.ucSubject);
            this.Controls.Add(this.panBot);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_frmEditObjectSubject";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Правообладатель";
            ((System.ComponentModel.ISupportInitialize)(this.nudChisl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudZnam)).EndInit();
            this.panRight.ResumeLayout(false);
            this.panBot.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
