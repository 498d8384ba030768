using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Редактор поэтажного плана: окно с clsMapView.ctrlMap (его открывает LK.frmMain).
    /// </summary>
    public class Form1 : Form
    {
        private System.ComponentModel.IContainer components = null;
        public clsMapView.ctrlMap ctrlMap1;

        public Form1()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ctrlMap1 = new clsMapView.ctrlMap();
            this.SuspendLayout();
            // 
            // ctrlMap1
            // 
            this.ctrlMap1.Dock = DockStyle.Fill;
            this.ctrlMap1.Location = new Point(0, 0);
            this.ctrlMap1.Name = "ctrlMap1";
            this.ctrlMap1.TabIndex = 0;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1000, 700);
            this.Controls.Add(this.ctrlMap1);
            this.Name = "Form1";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Поэтажный план";
            this.ResumeLayout(false);
        }
    }
}
