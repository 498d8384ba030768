/*
 * Lets the user review one document for export: its title, a document type code, a page count, an
 * include flag and links to image files copied into the document folder. The type code comes from
 * a dictionary or a selection dialog. Init must run first; it stores the current document record
 * and the file info that the file button needs. The Select properties then read values back from
 * the controls or from the stored document, substituting placeholders or empty strings where data
 * is missing. SelectDisable locks the type button and the include checkbox but not the file
 * button.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace kiCommonType
{
    public partial class usListDocMulti : UserControl
    {
        xmlControl.recArrayCODE _dict;
        ALLDocInfoItem _curdoc;
        bool _selectdisable;
        ALLFileInfoItem file;

        /// <summary>
        /// Type code reported by SelectDocTypeKOD; Init sets it to the default code, and the type
        /// dialog replaces it.
        /// </summary>
        private string _seldoctypekod;
        public usListDocMulti()
        {
            InitializeComponent();
        }

        public usListDocMulti(bool all)
        {
            InitializeComponent();
            // all adds an all-files entry to the dialog filter; otherwise only PDF and JPG/TIF
            // files are offered.
            if (all)
                openFile.Filter = "PDF |*.pdf|Image|*.jpg;*.tif|Все файлы|*.*";
            else
                openFile.Filter = "PDF |*.pdf|Image|*.jpg;*.tif";
 
        }

        public void Init(string title, xmlControl.recArrayCODE dict, int countPage, string link,  ALLDocInfoItem curdoc, string _defaultcode, bool _disableselect,  ALLFileInfoItem afile)
        {
            file = afile;
            _seldoctypekod = _defaultcode;
            lbTitle.Text = title;
            _dict = dict;
            tbRecType.Text= string.Empty;
            // If several records share the default code, the last one wins; if none matches, the
            // type text stays empty while the code still holds the default.
            foreach (alvaVel.recRecordCODE curdr in dict.Records)
            {
                if (curdr.Code == _defaultcode)
                {
                    tbRecType.Text = curdr.Value;
                    _seldoctypekod = curdr.Code;
                }
            }
            int count = countPage;
            // numPage accepts 1 to 100000, so a zero page count is raised to 1; other values
            // outside that range are not adjusted here.
            if (count == 0) count = 1;
            numPage.Value = count;
            tbLink.Text = link;
            _curdoc = curdoc;
            // Goes through the setter, so the type button and the checkbox are enabled or disabled
            // at once.
            SelectDisable = _disableselect;
        }

        public alvaVel.recRecordCODE SelectItem
        {
            get
            {
                // Builds a new record on each read from the current code and the displayed type
                // name.
                return new alvaVel.recRecordCODE(SelectDocTypeKOD, SelectDocTypeName);
            }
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
        /// Кол-во страниц для данного документа
        /// </summary>
        public int SelectCountPages
        {
            get
            {
                return (int)numPage.Value;
            }
        }

        /// <summary>
        /// Ссылка на документ
        /// </summary>
        public string SelectLink
        {
            get
            {
                return tbLink.Text;
            }
            set
            {
                tbLink.Text = value;
            }
        }

        public string SelectDocTypeKOD { get { return _seldoctypekod; } }
        public string SelectDocTypeName { get { return tbRecType.Text; } }

        /// <summary>
        /// Краткое наименование документа
        /// </summary>
        public string SelectDocName
        {
            get
            {
                // Without a document record, the label title stands in for the name.
                if (_curdoc != null)
                    return _curdoc.doDocName;
                else
                    return lbTitle.Text;
            }
        }

        /// <summary>
        /// Серия документа
        /// </summary>
        public string SelectDocSeries
        {
            get
            {
                if (_curdoc != null)
                    return _curdoc.doDocSeries;
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// Номер документа
        /// </summary>
        public string SelectDocNum
        {
            get
            {
                string ss = "б/н";
                if (_curdoc != null)
                    ss = _curdoc.doDocNum;
                // A missing document, or a null or empty number, yields the placeholder б/н.
                if (ss == string.Empty || ss==null) ss = "б/н";
                return ss;
            }
        }

        /// <summary>
        /// Орган, выдавший документ
        /// </summary>
        public string SelectDocIssueOrgan
        {
            get
            {
                string ss = "н/н";
                if (_curdoc != null)
                    ss = _curdoc.doIssueOrgName;
                // A missing document, or a null or empty issuing organ, yields the placeholder
                // н/н.
                if (ss == string.Empty || ss == null) ss = "н/н";
                return ss;
            }
        }

        /// <summary>
        /// Выбранная дата документа
        /// </summary>
        public string SelectDocDate
        {
            get
            {

                string ss = "";
                if (_curdoc != null)
                {
                    // DateTime.MinValue counts as no date and gives an empty string; otherwise the
                    // date is written as year-month-day with dashes, the format the other date
                    // properties also use.
                    if (_curdoc.doDocDate != DateTime.MinValue)
                        ss = _curdoc.doDocDate.ToString("yyyy-MM-dd");
                }

                return ss;
            }
        }

        /// <summary>
        /// Дата начала действия
        /// </summary>
        public string SelectStartDate
        {
            get
            {
                string ss =string.Empty;
                if (_curdoc != null)
                {
                    if (_curdoc.GetStartDate() != DateTime.MinValue)
                        ss = _curdoc.GetStartDate().ToString("yyyy-MM-dd");
                }
                return ss;
            }
        }

        /// <summary>
        /// Дата обновления
        /// </summary>
        public string SelectUpdateDate
        {
            get
            {
                string ss = string.Empty;
                if (_curdoc != null)
                {
                    if (_curdoc.doDateUpdate != DateTime.MinValue)
                        ss = _curdoc.doDateUpdate.ToString("yyyy-MM-dd");
                }
                return ss;
            }
        }

        /// <summary>
        /// Дата создания
        /// </summary>
        public string SelectCreateDate
        {
            get
            {
                string ss = string.Empty;
                if (_curdoc != null)
                {
                    if (_curdoc.doDateCreate != DateTime.MinValue)
                        ss = _curdoc.doDateCreate.ToString("yyyy-MM-dd");
                }
                return ss;
            }
        }


        /// <summary>
        /// оригинальное название документа
        /// </summary>
        public string SelectOriginalNameDoc
        {
            get
            {
                return lbTitle.Text;
            }
        }

        /// <summary>
        /// Блокировать изменение данных
        /// </summary>
        public bool SelectDisable
        {
            get
            {
                return _selectdisable;
            }
            set
            {
                _selectdisable = value;
                // Only the type button and the include checkbox follow this flag; btnFile stays
                // usable.
                btnTypeDoc.Enabled = !_selectdisable;
                cbUse.Enabled = !_selectdisable;           
            }
        }

        public ALLDocInfoItem Doc 
        {
            get
            {
                // Without a stored document, each read returns a fresh empty item, so changes made
                // to it are not kept.
                if (_curdoc != null)
                    return _curdoc;
                else
                    return new ALLDocInfoItem();
            }
        }


        private void btnFile_Click(object sender, EventArgs e)
        {
            // The shared default folder is seeded from the document directory only when it is
            // empty, which needs the file info from Init; the folder of each chosen file then
            // becomes the new default.
            if (kiParamItem.param_Default_Path == string.Empty)
                kiParamItem.param_Default_Path = file.GetDocDir(true);

            openFile.InitialDirectory = kiParamItem.param_Default_Path;
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                string res = string.Empty;

                List<string> resu = new List<string>();
                // openFile is not set to multiselect in this control, so FileNames holds the one
                // chosen file.
                foreach (string curf in openFile.FileNames)
                {
                    kiParamItem.param_Default_Path = new System.IO.FileInfo(curf).DirectoryName;
                    string temp = ALLDocInfoItem.CopyImageToFileAuto(file, curf);

                    // Only a non-empty result from the copy is kept as a link.
                    if (temp != string.Empty)
                    {
                        resu.Add(temp);
                    }
                }

                foreach (string rr in resu)
                {
                    res += rr + ";";
                }

                // Links are joined with semicolons and the trailing one is trimmed; if nothing was
                // copied, the link box ends up empty.
                res = res.TrimEnd(';');
                tbLink.Text = res; 
            }
        }

        private void btnTypeDoc_Click(object sender, EventArgs e)
        {
           // Cancelling the dialog leaves both the shown type name and the code unchanged; the
           // dictionary passed to Init is not consulted here.
           frmSelectDocType fs= new frmSelectDocType();
           fs.Init();
           if (fs.ShowDialog() == DialogResult.OK)
           {
               tbRecType.Text = fs.DocTypeName;
               _seldoctypekod = fs.DocTypeKOD;
           }
        }

    }
}
