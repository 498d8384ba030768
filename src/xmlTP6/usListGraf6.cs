/*
 * A one-row control for attaching document images. A checkbox enables a button that opens a file
 * dialog, and each picked file is passed to ALLDocInfoItem.CopyImageToFileAuto. The non-empty
 * names it returns are kept in links and shown in the read-only text box, joined by ';'. Init must
 * run before the button is used, since it stores the item the copies go to and resets the
 * selection; unchecking the box also clears the selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using kiCommonType;
using System.IO;

namespace xmlTP6
{
    public class usListGraf6 : UserControl
    {
        public string[] links;

        Button btnFile;
        OpenFileDialog openFile;
        public CheckBox cbUse;
        public TextBox tbLink;
        public bool Multi = false;
        private ALLFileInfoItem file = null;
        private System.ComponentModel.IContainer components = null;
        public usListGraf6()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Later flags overwrite earlier filters, so when several are true the last one wins; e.g.
        /// pdf and zip together give the ZIP filter.
        /// </summary>
        public void Init(string title,bool multi,bool pdf, bool jpg, bool zip, bool pdf_xml_zip,ALLFileInfoItem afile)
        {
            file = afile;
            openFile.Filter = "PDF|*.pdf|Image|*.jpg;*.tif|All files|*.*";
            if (pdf) openFile.Filter = "PDF|*.pdf";
            if (jpg) openFile.Filter = "JPG|*.jpg";
            if (zip) openFile.Filter = "ZIP|*.zip";
            if (pdf_xml_zip) openFile.Filter = "PDF|*.pdf|Zip|*.zip|Xml|*.xml|All files|*.*";
            Multi = multi;
            openFile.Multiselect = Multi;
            cbUse.Text = title;
            tbLink.Text = "";
            links = new string[] { };
            // The designer starts the box checked, so the first Init raises CheckedChanged, which
            // disables the button and clears the link.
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
            // The shared default path is filled from the item's document folder only when empty;
            // after that it follows the folder of the last file picked.
            if (kiParamItem.param_Default_Path == string.Empty) kiParamItem.param_Default_Path = file.GetDocDir(true);
            openFile.InitialDirectory = kiParamItem.param_Default_Path;
            // Cancelling the dialog leaves the previous links and text unchanged.
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                string res = string.Empty;

                List<string> lres = new List<string>();

                foreach (var f in openFile.FileNames)
                { 
                    kiParamItem.param_Default_Path = new FileInfo(f).DirectoryName;
                    // Files for which the copy returns an empty string are left out of both the
                    // text and links.
                    string filename = ALLDocInfoItem.CopyImageToFileAuto(file,f);
                    if (filename != string.Empty)
                    {
                        lres.Add(filename);
                    }
                }
                foreach (var m in lres)
                {
                    res += m + ";";
                }

                // E.g. returned names a.pdf and b.pdf give "a.pdf;b.pdf".
                tbLink.Text = res.TrimEnd(';');

                links = lres.ToArray();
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
                links = new string[] { };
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
            // usListGraf6
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbLink);
            this.Controls.Add(this.btnFile);
            this.Controls.Add(this.cbUse);
            this.Name = "usListGraf6";
            this.Size = new System.Drawing.Size(464, 21);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
