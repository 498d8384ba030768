/*
 * Lets the user attach files to a document: Init sets the dialog's file filter, single or multiple
 * selection and the caption, and clears any earlier choice. The button copies each picked file
 * through CopyImageToFileAuto and keeps the returned names both as a semicolon-joined text and as
 * an array. Unchecking the box disables the button and clears both. Init should run before the
 * button is used, because the click reads the file item that Init stores.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using kiCommonType;
namespace xmlTP7
{
    public partial class usListGraf7 : UserControl
    {
        public String[] links;
        public Boolean Multi = false;
        public usListGraf7()
        {
            InitializeComponent();
        }
        ALLFileInfoItem file = null;
        public void Init(string title, bool multi, bool pdf, bool jpg, bool zip, bool pdf_xml_zip,
            ALLFileInfoItem afile)
        {
            file = afile;
            openFile.Filter = "PDF|*.pdf|Image|*.jpg;*.tif|All files|*.*";
            // Later flags override earlier ones: with pdf and zip both true the filter ends as
            // "ZIP|*.zip", and pdf_xml_zip beats all of them.
            if (pdf) openFile.Filter = "PDF|*.pdf";
            if (jpg) openFile.Filter = "JPG|*.jpg";
            if (zip) openFile.Filter = "ZIP|*.zip";
            if (pdf_xml_zip) openFile.Filter = "PDF|*.pdf|Zip|*.zip|Xml|*.xml|All files|*.*";
            Multi = multi;
            openFile.Multiselect = Multi;
            cbUse.Text = title;
            tbLink.Text = "";
            links = new string[] { };
            // The designer starts the box checked, so this raises CheckedChanged, which disables
            // the button until the user checks the box again.
            cbUse.Checked = false;
        }
        public bool SelectUse
        {
            get
            {
                return cbUse.Checked;
            }
        }
        public String SelectLink
        {
            get
            {
                return tbLink.Text;
            }
        }
        public String[] SelectLinks
        {
            get
            {
                return links;
            }
        }
        private void btnFile_Click(object sender, EventArgs e)
        {
            // The shared default path is filled from the document folder only while it is empty;
            // after that, the folder of the last picked file is reused.
            if (kiParamItem.param_Default_Path == string.Empty)
                kiParamItem.param_Default_Path = file.GetDocDir(true);
            openFile.InitialDirectory = kiParamItem.param_Default_Path;
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                string S = string.Empty;
                List<String> LINKS = new List<string>();
                foreach (String FILE in openFile.FileNames)
                {
                    kiParamItem.param_Default_Path = new System.IO.FileInfo(FILE).DirectoryName;
                    string fname = ALLDocInfoItem.CopyImageToFileAuto(file, FILE);
                    // Files whose copy returns an empty name are left out of the result.
                    if (fname != string.Empty)
                    {
                        LINKS.Add(fname);
                    }
                }
                foreach (string l in LINKS)
                {
                    S += l + ";";
                }
                // For example, copies named "a.pdf" and "b.pdf" give "a.pdf;b.pdf" once the
                // trailing separator is trimmed.
                tbLink.Text = S.TrimEnd(';');
                links = LINKS.ToArray();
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
                // Clearing both the text and the array keeps SelectLink and SelectLinks empty
                // while the box is unchecked.
                btnFile.Enabled = false;
                tbLink.Text = "";
                links = new string[] { };
            }
        }
    }
}
