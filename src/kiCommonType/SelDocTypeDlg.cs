/*
 * Modal picker for a document type built around a refDocTypeClass list. The list's OK action
 * copies the chosen item's id and name into DocTypeId and DocTypeName and sets DialogResult to OK,
 * which closes a form shown with ShowDialog. Cancel only sets DialogResult to Cancel.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using aldeLia;

namespace kiCommonType
{
    public class SelDocTypeDlg : Form
    {
        private int nId;
        private string strTypeName;

        private refDocTypeClass refDocTypeClass;
        private System.ComponentModel.IContainer components = null;

        public SelDocTypeDlg()
            : base()
        {
            InitializeComponent();
            
            this.refDocTypeClass.EnableButtons(true);
        }

        private void refDocTypeClass_RefEvent(object sender, ZUDRefEditEventsArg e)
        {
            switch (e.Action)
            {
                case ZUDRefActions.BtnOk:
                    // Any Tag type other than itIdNameItem throws InvalidCastException here, and a
                    // null Tag throws NullReferenceException on the next line.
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
        /// A value preset by the caller survives a cancelled dialog; DocTypeName has no setter and
        /// stays null until OK.
        /// </summary>
        public int DocTypeId
        {
            get { return nId; }
            set { nId = value; }
        }
        
        public string DocTypeName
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
            this.refDocTypeClass = new refDocTypeClass();
            this.SuspendLayout();
            // 
            // refDocTypeClass
            // 
            this.refDocTypeClass.ColumnName = "Наименование типа документа";
            this.refDocTypeClass.Dock = System.Windows.Forms.DockStyle.Fill;
            this.refDocTypeClass.Location = new System.Drawing.Point(0, 0);
            this.refDocTypeClass.Name = "refDocTypeClass";
            this.refDocTypeClass.Size = new System.Drawing.Size(447, 256);
            this.refDocTypeClass.TabIndex = 0;
            this.refDocTypeClass.RefEvent += new ZUDRefEditEventHandler(this.refDocTypeClass_RefEvent);
            // 
            // SelDocTypeDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(447, 256);
            this.Controls.Add(this.refDocTypeClass);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelDocTypeDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Выбор типа документа";
            this.ResumeLayout(false);
         }

        #endregion
    }
}
