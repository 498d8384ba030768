/*
 * Hosts one stEtap control filling a fixed tool-window dialog, forwards a subject and edit flag to
 * it through InitData, and closes when Escape is pressed. The constructor must run
 * InitializeComponent before InitData is called, because that method creates stEtap1.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace soltaRix
{
    public class frmEditEtapSt : Form
    {
        #region Components
        private stEtap stEtap1;
        #endregion
        
        #region Init Windows
        public frmEditEtapSt()
        {
            InitializeComponent();
        }
    
        #endregion
        #region Функционал формы
        public void InitData(stSUBJECT _subj,bool edit)
        {
            // Delegates entirely to the hosted control, and the form keeps no copy of the subject
            // or flag.
            stEtap1.InitData(_subj, edit);
        }

        private void frmEditEducate_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape is caught even when a child control has focus, because InitializeComponent
            // sets KeyPreview; other keys pass through untouched.
            if (e.KeyCode == Keys.Escape) Close();
        }
        #endregion

        #region windows
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // The shown designer code never assigns components, so here only the base disposal
            // does any work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.stEtap1 = new soltaRix.stEtap();
            this.SuspendLayout();
            // 
            // stEtap1
            // 
            this.stEtap1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stEtap1.Location = new System.Drawing.Point(0, 0);
            this.stEtap1.Name = "stEtap1";
            this.stEtap1.Size = new System.Drawing.Size(742, 334);
            this.stEtap1.TabIndex = 7;
            // 
            // frmEditEtapSt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(742, 334);
            this.Controls.Add(this.stEtap1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmEditEtapSt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Сведения об этапах";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEditEducate_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
