/*
 * Wraps a refVellenixlEnd list in a modal form. The list's RefEvent is routed to
 * refDocTypeClass_RefEvent. On OK that handler copies the chosen item's id and name into the
 * fields behind EndId and EndText and sets DialogResult to OK; on Cancel it only sets DialogResult
 * to Cancel. Setting DialogResult closes the form when it was shown with ShowDialog.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using aldeLia;

namespace kiCommonType
{
    /// <summary>
    /// Modal picker for a vellenixl engineer's conclusion. EndId and EndText hold the choice after
    /// DialogResult.OK.
    /// </summary>
    public class SelVellenixlEndDlg : Form
    {
        private int nId;
        private string strTypeName;

        private refVellenixlEnd refEndClass;
        private System.ComponentModel.IContainer components = null;
        public SelVellenixlEndDlg()
            : base()
        {
            InitializeComponent();
            refEndClass.EnableButtons(true);
        }

        private void refDocTypeClass_RefEvent(object sender, ZUDRefEditEventsArg e)
        {
            switch (e.Action)
            {
                case ZUDRefActions.BtnOk:
                    // The Tag must be an itIdNameItem; its name goes into strTypeName, which is
                    // the field EndText returns.
                    itIdNameItem idnamearg = (itIdNameItem)e.Tag;
                    nId = idnamearg.Id;
                    strTypeName = idnamearg.Name;
                    DialogResult = DialogResult.OK;
                    break;
                case ZUDRefActions.BtnCancel:
                    DialogResult = DialogResult.Cancel;
                    break;

            }
        }

        /// <summary>
        /// A caller's preset id stays after Cancel; EndText has no setter and is null until OK.
        /// </summary>
        public int EndId
        {
            get { return nId; }
            set { nId = value; }
        }
        
        public string EndText
        {
            get { return strTypeName; }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.refEndClass = new kiCommonType.refVellenixlEnd();
            this.SuspendLayout();
            // 
            // refEndClass
            // 
            this.refEndClass.ColumnName = "Заключение кадастрового инженера";
            this.refEndClass.Dock = System.Windows.Forms.DockStyle.Fill;
            this.refEndClass.Location = new System.Drawing.Point(0, 0);
            this.refEndClass.Name = "refEndClass";
            this.refEndClass.Size = new System.Drawing.Size(447, 256);
            this.refEndClass.TabIndex = 0;
            this.refEndClass.RefEvent += new ZUDRefEditEventHandler(this.refDocTypeClass_RefEvent);
            // 
            // SelEndDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(447, 256);
            this.Controls.Add(this.refEndClass);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelEndDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Выбор заключения";
            this.ResumeLayout(false);
         }

        #endregion
    }
}
