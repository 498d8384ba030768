using System.Windows.Forms;
using alvaVel;
using xmlControl;

namespace aldeLia
{
    partial class frmSprEnd
    {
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.ucSpr = new alvaVel.ucTextGridCODE();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Location = new System.Drawing.Point(0, 256);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox1.Size = new System.Drawing.Size(760, 273);
            this.textBox1.TabIndex = 1;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 253);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(760, 3);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            // ucSpr
            // 
            this.ucSpr.Current = null;
            this.ucSpr.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucSpr.Location = new System.Drawing.Point(0, 0);
            this.ucSpr.Name = "ucSpr";
            this.ucSpr.Size = new System.Drawing.Size(760, 253);
            this.ucSpr.TabIndex = 0;
            this.ucSpr.ucDblClickSelect = true;
            this.ucSpr.ucDockMenu = System.Windows.Forms.DockStyle.Right;
            this.ucSpr.ucViewButton = true;
            this.ucSpr.ucViewFilter = true;
            this.ucSpr.ucViewHeader = true;
            this.ucSpr.ucViewMenu = false;
            this.ucSpr.SprChangedEvent += new ucTextGridCODE.gkoSprCodeChangedEvent(this.ucSpr_SprChangedEvent);
            this.ucSpr.SprActionEvent += new gkoSprActionEvent(this.ucSpr_SprActionEvent);
            // 
            // frmSprEnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 529);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.ucSpr);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "frmSprEnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmSprGrid";
            this.Load += new System.EventHandler(this.frmSprGrid_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ucTextGridCODE ucSpr;
        private TextBox textBox1;
        private Splitter splitter1;
    }
}
