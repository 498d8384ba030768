/*
 * Checkbox-driven control that lets the user attach one or more files, copies each into the
 * document folder and keeps the resulting links both as an array and as semicolon-joined text. One
 * of the Init methods must run first to supply the file info; each one resets the links, and
 * InitZip also narrows the dialog to zip files. Unchecking the box disables the file button and
 * discards any links.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace kiCommonType
{
    public partial class usListGraf : UserControl

    {
        ALLFileInfoItem file = null;
        /// <summary>
        /// Links read by SelectLink; each file selection replaces the array rather than appending
        /// to it.
        /// </summary>
        public string[] _links= new string[0];

        public usListGraf()
        {
            InitializeComponent();
        }

        public void Init(string title, ALLFileInfoItem afile)
        {
            file = afile;
            cbUse.Text = title;
            tbLink.Text = "";
            _links = new string[0];
            // The designer starts the box checked, so when it is still checked, this fires
            // CheckedChanged, which disables btnFile and clears the links.
            cbUse.Checked = false;
        }

        public void InitZip(string title, ALLFileInfoItem afile)
        {
            file = afile;
            openFile.Filter = "Zip|*.zip";
            cbUse.Text = title;
            tbLink.Text = "";
            _links = new string[0];
            cbUse.Checked = false;
        }

        public void Init(string title, bool Checked, bool EnableChecked, ALLFileInfoItem afile)
        {
            file = afile;
            cbUse.Text = title;
            tbLink.Text = "";
            _links = new string[0];
            cbUse.Checked = Checked;
            // With EnableChecked false, the user cannot change the include state.
            cbUse.Enabled = EnableChecked;
        }

        /// <summary>
        /// Включить документв в выгрузку.
        /// </summary>
        public bool SelectUse
        {
            get
            {
                return cbUse.Checked;
            }            
        }

        /// <summary>
        /// Ссылка на документ
        /// </summary>
        public string[] SelectLink
        {
            get
            {
                // Returns the stored array itself, not a copy.
                return _links;
            }
        }

        private void btnFile_Click(object sender, EventArgs e)
        {
          
            if (kiParamItem.param_Default_Path == string.Empty)
                kiParamItem.param_Default_Path = file.GetDocDir(true);
            openFile.InitialDirectory = kiParamItem.param_Default_Path;
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                string res = string.Empty;

                List<string> resu = new List<string>();
                // Multiselect is on, so each chosen file is copied in turn, and the last file's
                // folder becomes the shared default path.
                foreach (string curf in openFile.FileNames)
                {
                    kiParamItem.param_Default_Path = new System.IO.FileInfo(curf).DirectoryName;
                    string temp = ALLDocInfoItem.CopyImageToFileAuto(file, curf);

                    if (temp != string.Empty)
                    {
                        resu.Add(temp);
                    }

                }

                foreach (string rr in resu)
                {
                    res += rr + ";";
                }

                res = res.TrimEnd(';');
                tbLink.Text = res;
                // The array keeps only non-empty copy results, matching the joined text.
                _links = resu.ToArray();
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
                // Unchecking drops previously chosen links, so rechecking requires picking the
                // files again.
                btnFile.Enabled = false;
                tbLink.Text = "";
                _links = new string[0];
            }
 
        }


    }
}
