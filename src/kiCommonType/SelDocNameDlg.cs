/*
 * Modal picker for a document name built around a refDocName list. The constructor enables the
 * list's buttons and restores the width and height saved in the config. The OK action copies the
 * chosen item's id and name into DocId and DocName, saves the current size and sets DialogResult
 * to OK, which closes a form shown with ShowDialog. Cancel only sets DialogResult.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using aldeLia;

namespace kiCommonType
{
    public class SelDocNameDlg : Form
    {
        private int nId;
        private string strName;

        private refDocName refDocClass;
        private System.ComponentModel.IContainer components = null;

        public SelDocNameDlg()
        {
            InitializeComponent();
            refDocClass.EnableButtons(true);

            string val = AllParamXML.GetConfigParam("SelDocNameDlgW");
            // An empty string means nothing is saved yet and the designer size stays; a
            // non-numeric saved value makes Convert.ToInt32 throw.
            if (val != string.Empty) this.Width = Convert.ToInt32(val);
            string val1 = AllParamXML.GetConfigParam("SelDocNameDlgH");
            if (val1 != string.Empty) this.Height = Convert.ToInt32(val1);
           

        }

        private void refDocClass_RefEvent(object sender, ZUDRefEditEventsArg e)
        {
            switch (e.Action)
            {
                case ZUDRefActions.BtnOk:
                    itIdNameItem idnamearg = (itIdNameItem)e.Tag;
                    
                    nId = idnamearg.Id;
                    strName = idnamearg.Name;
                   
                    // The size is stored only on OK, so a resize followed by Cancel is not
                    // remembered.
                    AllParamXML.SetConfigParam("SelDocNameDlgW", this.Width.ToString());
                    AllParamXML.SetConfigParam("SelDocNameDlgH", this.Height.ToString());

                    DialogResult = DialogResult.OK;
                    break;
                case ZUDRefActions.BtnCancel:
                    DialogResult = DialogResult.Cancel;
                    break;

            }
        }

        /// <summary>
        /// The setter lets a caller preset the id, which is overwritten only when the user
        /// confirms; DocName has no setter and stays null until then.
        /// </summary>
        public int DocId
        {
            get { return nId; }
            set { nId = value; }
        }
       public string DocName
        {
            get { return strName; }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelDocNameDlg));
            this.refDocClass = new kiCommonType.refDocName();
            this.SuspendLayout();
            // 
            // refDocClass
            // 
            this.refDocClass.ColumnName = "Наименование документа";
            this.refDocClass.Dock = System.Windows.Forms.DockStyle.Fill;
            this.refDocClass.Location = new System.Drawing.Point(0, 0);
            this.refDocClass.Name = "refDocClass";
            this.refDocClass.Size = new System.Drawing.Size(444, 252);
            this.refDocClass.TabIndex = 0;
            this.refDocClass.RefEvent += new ZUDRefEditEventHandler(this.refDocClass_RefEvent);
            // 
            // SelDocDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 252);
            this.Controls.Add(this.refDocClass);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelDocDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Выбор названия документа";
            this.ResumeLayout(false);
         }

        #endregion

    }
}
