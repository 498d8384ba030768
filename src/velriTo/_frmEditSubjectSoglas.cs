/*
 * Picks the approving subject and an optional approval date. InitData fills both fields, the
 * subject field opens the shared subject selection dialog, and the caller reads SubjectId and
 * DateCoord after OK.
 */
using System;
using System.Windows.Forms;
using alvaVel;
using kiCommonType;

namespace velriTo
{
    /// <summary>
    /// Edits an approval of the map-plan: who approved it and when.
    /// </summary>
    public class _frmEditSubjectSoglas : Form
    {
        private ucTextSpr ucSubject;
        private Label lbDate;
        private DateTimePicker dtpDate;
        private Button btnOk;
        private Button btnCancel;

        public _frmEditSubjectSoglas()
        {
            InitializeComponent();
        }

        /// <summary>
        /// link is the approval being changed (null for a new one).
        /// </summary>
        public void InitData(long subjectId, DateTime dateCoord, ALLLinkKartaSubject link)
        {
            ucSubject.ucValue = subjectId;
            // A negative id means no subject, so the name stays empty and OK stays disabled until
            // one is picked.
            ucSubject.ucTextValue = subjectId >= 0 ? itSubjectItem.GetSubjectName(subjectId) : string.Empty;
            // A date not later than the picker's MinDate counts as unset: the box is unchecked and
            // today is shown instead.
            dtpDate.Checked = dateCoord > dtpDate.MinDate;
            dtpDate.Value = dtpDate.Checked ? dateCoord : DateTime.Today;
            btnOk.Enabled = subjectId >= 0;
        }

        public long SubjectId { get { return ucSubject.ucValue; } }

        /// <summary>
        /// When unchecked this returns DateTime.MinValue, which InitData treats as unset.
        /// </summary>
        public DateTime DateCoord { get { return dtpDate.Checked ? dtpDate.Value.Date : DateTime.MinValue; } }

        private void ucSubject_TextSprChangedEvent(object sender, long id, string text)
        {
            // Convert.ToInt32 throws OverflowException for an id beyond the int range.
            RegDialogs.SelSubj.SubjId = id >= 0 ? Convert.ToInt32(id) : int.MinValue;
            RegDialogs.SelSubj.SubjType = 7;
            if (RegDialogs.SelSubj.ShowDialog() == DialogResult.OK)
            {
                ucSubject.ucTextValue = RegDialogs.SelSubj.SubjDesc;
                ucSubject.ucValue = RegDialogs.SelSubj.SubjId;
                btnOk.Enabled = true;
            }
        }

        private void InitializeComponent()
        {
            this.ucSubject = new alvaVel.ucTextSpr();
            this.lbDate = new System.Windows.Forms.Label();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ucSubject
            // 
            this.ucSubject.Location = new System.Drawing.Point(12, 12);
            this.ucSubject.Name = "ucSubject";
            this.ucSubject.Size = new System.Drawing.Size(520, 24);
            this.ucSubject.TabIndex = 0;
            this.ucSubject.ucReadOnly = true;
            this.ucSubject.ucTextLabel = "Согласующая сторона";
            this.ucSubject.ucValue = -1;
            this.ucSubject.ucWidthLabel = 160;
            this.ucSubject.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucSubject_TextSprChangedEvent);
            // 
            // lbDate
            // 
            this.lbDate.Location = new System.Drawing.Point(12, 46);
            this.lbDate.Name = "lbDate";
            this.lbDate.Size = new System.Drawing.Size(160, 18);
            this.lbDate.Text = "Дата согласования";
            // 
            // dtpDate
            // 
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDate.Location = new System.Drawing.Point(172, 42);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.ShowCheckBox = true;
            this.dtpDate.Size = new System.Drawing.Size(120, 20);
            this.dtpDate.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(366, 76);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 25);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "Сохранить";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(452, 76);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Отмена";
            // 
            // _frmEditSubjectSoglas
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(544, 113);
            this.Controls.Add(this.ucSubject);
            this.Controls.Add(this.lbDate);
            this.Controls.Add(this.dtpDate);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_frmEditSubjectSoglas";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Согласование";
            this.ResumeLayout(false);
        }
    }
}
