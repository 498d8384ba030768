/*
 * Shows a dialog for setting case-list filters (two subjects, an end date and a work-kind code).
 * Init fills the fields from the caller's values. The subject and code fields open picker dialogs
 * when changed and reset to their empty state when cleared. The caller reads the public fields
 * after the dialog closes.
 */
using System;
using System.Windows.Forms;
using alvaVel;
using kiCommonType;

namespace velriTo
{
    /// <summary>
    /// Filter of the case list: customer, contractor, end date and kind of work. An empty field
    /// turns its filter off (ids -1, date before 1910, empty code). The caller reads the fields.
    /// </summary>
    public class frmFilterFile : Form
    {
        /// <summary>
        /// Created in Init and used by the work-kind picker, so Init must run before that picker is
        /// opened.
        /// </summary>
        private dictTargetZUCode dictTarget;
        public ucTextSpr ucCustomer;
        public ucTextSpr ucContractor;
        public ucText ucEndDate;
        public ucTextSprCODE ucTarget;
        private Button btnOk;
        private Button btnCancel;

        public frmFilterFile()
        {
            InitializeComponent();
        }

        public void Init(ALLFileType fileType, long idCustomer, long idContractor, string codeTarget, DateTime dateEnd)
        {
            dictTarget = new dictTargetZUCode(fileType);
            SetSubject(ucCustomer, idCustomer);
            SetSubject(ucContractor, idContractor);
            ucEndDate.ucDateValue = dateEnd;
            ucTarget.ucCODE = codeTarget;
            ucTarget.ucTextValue = codeTarget != string.Empty ? dictTarget.GetValueByCode(codeTarget) : string.Empty;
        }

        private static void SetSubject(ucTextSpr uc, long id)
        {
            // Any negative id is stored as -1 with empty text, so -5 and -1 both become -1.
            uc.ucValue = id >= 0 ? id : -1;
            uc.ucTextValue = id >= 0 ? itSubjectItem.GetSubjectName(id) : string.Empty;
        }

        private void ucSubject_TextSprChangedEvent(object sender, long id, string text)
        {
            ucTextSpr uc = (ucTextSpr)sender;
            // A negative id reaches the picker as int.MinValue; id 5 is passed as 5.
            RegDialogs.SelSubj.SubjId = id >= 0 ? Convert.ToInt32(id) : int.MinValue;
            RegDialogs.SelSubj.SubjType = 7;
            // Fields change only on OK, so Cancel keeps the previous subject.
            if (RegDialogs.SelSubj.ShowDialog() == DialogResult.OK)
            {
                uc.ucTextValue = RegDialogs.SelSubj.SubjDesc;
                uc.ucValue = RegDialogs.SelSubj.SubjId;
            }
        }

        private void ucSubject_TextSprClearEvent(object sender)
        {
            // Clearing goes through the same empty state Init uses: value -1 and empty text.
            SetSubject((ucTextSpr)sender, -1);
        }

        private void ucTarget_TextSprCODEChangedEvent(object sender, string code, string text)
        {
            frmSprCODE frm = new frmSprCODE();
            frm.InitData(dictTarget, code, "Наименование", "name");
            if (frm.ShowDialog() == DialogResult.OK)
            {
                ucTarget.ucTextValue = frm.Current.Value;
                ucTarget.ucCODE = frm.Current.Code;
            }
        }

        private void ucTarget_TextSprClearEvent(object sender)
        {
            // Code and text are cleared together, so an empty code never keeps stale text.
            ucTarget.ucTextValue = ucTarget.ucCODE = string.Empty;
        }

        private void InitializeComponent()
        {
            this.ucCustomer = new alvaVel.ucTextSpr();
            this.ucContractor = new alvaVel.ucTextSpr();
            this.ucEndDate = new alvaVel.ucText();
            this.ucTarget = new alvaVel.ucTextSprCODE();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ucCustomer
            // 
            this.ucCustomer.Location = new System.Drawing.Point(12, 12);
            this.ucCustomer.Name = "ucCustomer";
            this.ucCustomer.Size = new System.Drawing.Size(496, 24);
            this.ucCustomer.TabIndex = 0;
            this.ucCustomer.ucNullable = true;
            this.ucCustomer.ucTextLabel = "Заказчик";
            this.ucCustomer.ucWidthLabel = 120;
            this.ucCustomer.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucSubject_TextSprChangedEvent);
            this.ucCustomer.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.ucSubject_TextSprClearEvent);
            // 
            // ucContractor
            // 
            this.ucContractor.Location = new System.Drawing.Point(12, 40);
            this.ucContractor.Name = "ucContractor";
            this.ucContractor.Size = new System.Drawing.Size(496, 24);
            this.ucContractor.TabIndex = 1;
            this.ucContractor.ucNullable = true;
            this.ucContractor.ucTextLabel = "Подрядчик";
            this.ucContractor.ucWidthLabel = 120;
            this.ucContractor.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucSubject_TextSprChangedEvent);
            this.ucContractor.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.ucSubject_TextSprClearEvent);
            // 
            // ucEndDate
            // 
            this.ucEndDate.Location = new System.Drawing.Point(12, 68);
            this.ucEndDate.Name = "ucEndDate";
            this.ucEndDate.Size = new System.Drawing.Size(496, 24);
            this.ucEndDate.TabIndex = 2;
            this.ucEndDate.ucDataType = xmlControl.euDataType.dtDate;
            this.ucEndDate.ucNullable = true;
            this.ucEndDate.ucTextLabel = "Дата окончания";
            this.ucEndDate.ucWidthLabel = 120;
            // 
            // ucTarget
            // 
            this.ucTarget.Location = new System.Drawing.Point(12, 96);
            this.ucTarget.Name = "ucTarget";
            this.ucTarget.Size = new System.Drawing.Size(496, 24);
            this.ucTarget.TabIndex = 3;
            this.ucTarget.ucClearVisible = true;
            this.ucTarget.ucNullable = true;
            this.ucTarget.ucTextLabel = "Вид работ";
            this.ucTarget.ucWidthLabel = 120;
            this.ucTarget.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucTarget_TextSprCODEChangedEvent);
            this.ucTarget.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.ucTarget_TextSprClearEvent);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(342, 132);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 25);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "Применить";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(428, 132);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Отмена";
            // 
            // frmFilterFile
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(520, 169);
            this.Controls.Add(this.ucCustomer);
            this.Controls.Add(this.ucContractor);
            this.Controls.Add(this.ucEndDate);
            this.Controls.Add(this.ucTarget);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFilterFile";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Фильтр дел";
            this.ResumeLayout(false);
        }
    }
}
