/*
 * Asks whether an existing object is replaced by the imported one: the caller passes the object to
 * Init, shows the dialog and checks for Yes or No. With no CancelButton set, closing the window
 * returns Cancel, which is neither Yes nor No.
 */
using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    /// <summary>
    /// Asks during an import whether an object already in the case is replaced (Yes) or kept (No);
    /// SetOtherObject says whether the answer goes for the next objects too.
    /// </summary>
    public class _frmReplaceObjImport : Form
    {
        private Label lbText;
        private CheckBox cbOther;
        private Button btnYes;
        private Button btnNo;

        public _frmReplaceObjImport()
        {
            InitializeComponent();
        }

        public void Init(ALLObjectInfoItem obj)
        {
            lbText.Text = "Объект " + obj.zuVellenixlNumber + " уже есть в деле." + Environment.NewLine + "Заменить его импортируемым?";
        }

        public bool SetOtherObject { get { return cbOther.Checked; } }

        private void InitializeComponent()
        {
            this.lbText = new System.Windows.Forms.Label();
            this.cbOther = new System.Windows.Forms.CheckBox();
            this.btnYes = new System.Windows.Forms.Button();
            this.btnNo = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbText
            // 
            this.lbText.Location = new System.Drawing.Point(12, 12);
            this.lbText.Name = "lbText";
            this.lbText.Size = new System.Drawing.Size(360, 40);
            // 
            // cbOther
            // 
            this.cbOther.Location = new System.Drawing.Point(12, 58);
            this.cbOther.Name = "cbOther";
            this.cbOther.Size = new System.Drawing.Size(360, 20);
            this.cbOther.TabIndex = 0;
            this.cbOther.Text = "Применить ко всем следующим объектам";
            // 
            // btnYes
            // 
            this.btnYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnYes.Location = new System.Drawing.Point(206, 88);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(80, 25);
            this.btnYes.TabIndex = 1;
            this.btnYes.Text = "Заменить";
            // 
            // btnNo
            // 
            this.btnNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnNo.Location = new System.Drawing.Point(292, 88);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(80, 25);
            this.btnNo.TabIndex = 2;
            this.btnNo.Text = "Оставить";
            // 
            // _frmReplaceObjImport
            // 
            this.AcceptButton = this.btnYes;
            this.ClientSize = new System.Drawing.Size(384, 125);
            this.Controls.Add(this.lbText);
            this.Controls.Add(this.cbOther);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.btnNo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_frmReplaceObjImport";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Импорт";
            this.ResumeLayout(false);
        }
    }
}
