using System.Windows.Forms;
using alvaVel;
using xmlControl;

namespace aldeLia
{
    partial class frmSprReference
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
            this.ucSpr = new alvaVel.ucTextGridCODE();
            this.SuspendLayout();
            // 
            // ucSpr
            // 
            this.ucSpr.Current = null;
            this.ucSpr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSpr.Location = new System.Drawing.Point(0, 0);
            this.ucSpr.Name = "ucSpr";
            this.ucSpr.Size = new System.Drawing.Size(421, 459);
            this.ucSpr.TabIndex = 0;
            this.ucSpr.ucDblClickSelect = true;
            this.ucSpr.ucDockMenu = System.Windows.Forms.DockStyle.Right;
            this.ucSpr.ucViewButton = true;
            this.ucSpr.ucViewFilter = true;
            this.ucSpr.ucViewHeader = true;
            this.ucSpr.ucViewMenu = false;
            this.ucSpr.SprActionEvent += new gkoSprActionEvent(this.ucSpr_SprActionEvent);
            // 
            // frmSprCODE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(421, 459);
            this.Controls.Add(this.ucSpr);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "frmSprCODE";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmSprGrid";
            this.Load += new System.EventHandler(this.frmSprGrid_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private ucTextGridCODE ucSpr;
    }
}
