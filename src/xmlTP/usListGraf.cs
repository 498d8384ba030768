/*
 * A WinForms row control that lets the user attach files: a checkbox turns the feature on, a
 * button opens a file dialog, and a read-only text box shows the resulting links. Init must run
 * before the button is clicked, because the click handler reads the file object it stores. Each
 * chosen file is passed to CopyImageToFileAuto, and the non-empty results go into both the text
 * box and the links array. Unchecking the box clears both. Callers read the outcome through
 * SelectUse, SelectLink and SelectLinks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace xmlTP
{
    public class usListGraf : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        private Button btnFile;
        private OpenFileDialog openFile;
        public CheckBox cbUse;
        public TextBox tbLink;

        public bool Multi = false;

        public string[] links;

        private kiCommonType.ALLFileInfoItem file = null;

        public usListGraf()
        {
            InitializeComponent();
        }

        public void Init(string title, bool multi, bool pdf, bool jpg, bool zip, kiCommonType.ALLFileInfoItem afile)
        {
            file = afile;

            openFile.Filter = "PDF|*.pdf|Image|*.jpg;*.tif|All files|*.*";
            // Later flags override earlier ones, so if several are true the last wins: pdf and jpg
            // together give "JPG|*.jpg".
            if (pdf) openFile.Filter = "PDF|*.pdf";
            if (jpg) openFile.Filter = "JPG|*.jpg";
            if (zip) openFile.Filter = "ZIP|*.zip";

            Multi = multi;
            openFile.Multiselect = Multi;

            cbUse.Text = title;
            tbLink.Text = "";
            links = new string[0];
            // The designer starts the box checked, so this change fires cbUse_CheckedChanged,
            // which disables the button until the user checks it again.
            cbUse.Checked = false;            
        }

        public bool SelectUse
        {
            get
            {
                return cbUse.Checked;
            }
        }

        public string SelectLink
        {
            get
            {
                return tbLink.Text;
            }
        }

        public string[] SelectLinks
        {
            get
            {
                return links;
            }
        }

        private void btnFile_Click(object sender, EventArgs e)
        {
            if (kiCommonType.kiParamItem.param_Default_Path == String.Empty) kiCommonType.kiParamItem.param_Default_Path = file.GetDocDir(true);
            openFile.InitialDirectory = kiCommonType.kiParamItem.param_Default_Path;

            if (openFile.ShowDialog() == DialogResult.OK)
            {
                string s = String.Empty;
                List<string> links = new List<string>();
                foreach (string afile in openFile.FileNames)
                {
                    kiCommonType.kiParamItem.param_Default_Path = new System.IO.FileInfo(afile).DirectoryName;
                    string vlink = kiCommonType.ALLDocInfoItem.CopyImageToFileAuto(file, afile);
                    // Empty results are skipped, so there can be fewer links than selected files.
                    if (vlink != String.Empty)
                    {
                        links.Add(vlink);
                    }
                }
                foreach (string ss in links)
                {
                    s = s + ss + ";";
                }
                // For example, links "a" and "b" build "a;b;", which is trimmed to "a;b".
                tbLink.Text = s.TrimEnd(';');
                // A new selection replaces the earlier links instead of adding to them. Cancelling
                // the dialog leaves them as they were.
                this.links = links.ToArray();
            }
        }

        private void cbUse_CheckedChanged(object sender, EventArgs e)
        {
            if (cbUse.Checked)
            {
                btnFile.Enabled = true;
            }
            else
            {
                btnFile.Enabled = false;
                tbLink.Text = "";
                links = new string[0];
            }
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
            this.cbUse = new System.Windows.Forms.CheckBox();
            this.tbLink = new System.Windows.Forms.TextBox();
            this.btnFile = new System.Windows.Forms.Button();
            this.openFile = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // cbUse
            // 
            this.cbUse.Checked = true;
            this.cbUse.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbUse.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbUse.Location = new System.Drawing.Point(0, 0);
            this.cbUse.Name = "cbUse";
            this.cbUse.Size = new System.Drawing.Size(201, 21);
            this.cbUse.TabIndex = 2;
            this.cbUse.Text = "Схема геодезических построений";
            this.cbUse.UseVisualStyleBackColor = true;
            this.cbUse.CheckedChanged += new System.EventHandler(this.cbUse_CheckedChanged);
            // 
            // tbLink
            // 
            this.tbLink.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbLink.Location = new System.Drawing.Point(201, 0);
            this.tbLink.Name = "tbLink";
            this.tbLink.ReadOnly = true;
            this.tbLink.Size = new System.Drawing.Size(216, 20);
            this.tbLink.TabIndex = 3;
            // 
            // btnFile
            // 
            this.btnFile.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnFile.Location = new System.Drawing.Point(417, 0);
            this.btnFile.Name = "btnFile";
            this.btnFile.Size = new System.Drawing.Size(47, 21);
            this.btnFile.TabIndex = 4;
            this.btnFile.Text = "Образ";
            this.btnFile.UseVisualStyleBackColor = true;
            this.btnFile.Click += new System.EventHandler(this.btnFile_Click);
            // 
            // openFile
            // 
            this.openFile.Filter = "PDF|*.pdf|Image|*.jpg;*.tif|All files|*.*";
            // 
            // usListGraf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbLink);
            this.Controls.Add(this.btnFile);
            this.Controls.Add(this.cbUse);
            this.Name = "usListGraf";
            this.Size = new System.Drawing.Size(464, 21);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
