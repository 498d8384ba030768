/*
 * Shows a fixed-size modal notice whose point limit is computed as _ObjectPoint.ftSost minus one,
 * so the text follows that value; OK or Esc closes it with OK.
 */
using System;
using System.Windows.Forms;

namespace velriTo
{
    /// <summary>
    /// Notice of the demo state: contours take no more points than the demo limit.
    /// </summary>
    public class _dlgDemo : Form
    {
        private Label lbText;
        private Button btnOk;

        public _dlgDemo()
        {
            InitializeComponent();
            lbText.Text = "Программа работает в демонстрационном режиме." + Environment.NewLine +
                "Контур объекта может содержать не более " + ((int)_ObjectPoint.ftSost - 1) + " точек." + Environment.NewLine +
                "Для снятия ограничения необходим ключ защиты.";
        }

        private void InitializeComponent()
        {
            this.lbText = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbText
            // 
            this.lbText.Location = new System.Drawing.Point(12, 12);
            this.lbText.Name = "lbText";
            this.lbText.Size = new System.Drawing.Size(360, 60);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(292, 80);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 25);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            // 
            // _dlgDemo
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(384, 117);
            this.Controls.Add(this.lbText);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_dlgDemo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Демонстрационный режим";
            this.ResumeLayout(false);
        }
    }
}
