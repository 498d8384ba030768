/*
 * Builds the main registry screen: a file tree with sort and filter settings, tab pages for the
 * selected file's data, and menus, toolbars and print helpers. The constructor first sets default
 * sort flags and creates the designer controls. It then tags each file-type tab with its
 * ALLFileType and runs InitializeZUDComponents. Next it restores sort flags, the time-filter mark
 * and the filter texts from the application's appSettings through GetConfigVal, and finally
 * creates the print objects. SetConfigVal writes settings back to the same configuration file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Windows.Forms;
using alvaVel;
using kiCommonType;
using garveRo;
using norviVo;

namespace velriTo {
    public partial class ucMain : UserControl {
        /// <summary>
        /// These ctrlTabPage fields and the panels after them are not given values anywhere in this
        /// constructor, only declared here.
        /// </summary>
        private ctrlTabPage tpFileReq;
        private ctrlTabPage tpFileDocs;
        private ctrlTabPage tpInfoGZKParcel;
        private ctrlTabPage tpProjectParcel;
        private ctrlTabPage tpInfoGZKBuild;
        private ctrlTabPage tpProjectBuild;
        private ctrlTabPage tpInfoGZKKartaPlan;
        private ctrlTabPage tpProjectKartaPlan;
        private ctrlTabPage tpInfoGZKKPT;
        private ctrlTabPage tpProjectKPT;
        private ctrlFileReq fileReq;
        private ctrlFileDocuments fd;
        private ctrlFileParcels fo;
        private ctrlParcelTopButtons otbGZK;
        private _ctrlParcelPartTopButtons opbGZK;
        private ctrlParcel objectGZK;
        private _ctrlObjectSegments objectSegmentsGZK;
        private _ctrlObjectPoints objectPointsGZK;
        private _ctrlParcelParts objectPartsGZK;
        private _ctrlParcelChilds objectEZPGZK;
        private _ctrlParcelSubject objectSubjectGZK;
        private _PrintPMDlg dlgPrintPM;
        private PrintDOCXParcel objPrint;
        private PrintDOCXPM objPrintPM;
        private PrintOKSAct7 objPrintAct7;
        private MenuStrip msReg;
        private ToolStripMenuItem файлToolStripMenuItem;
        private ToolStripMenuItem tsmiExit;
        private ToolStripMenuItem модулиToolStripMenuItem;
        private ToolStripMenuItem tsmiModAdmin;
        private ToolStripMenuItem tsmiModMap;
        private ToolStripMenuItem видToolStripMenuItem;
        private ToolStripMenuItem tsmiHideArch;
        private ToolStripMenuItem tsmiHideRest;
        private ToolStripMenuItem tsmiHideReady;
        private ToolStripMenuItem tsmiShowAll;
        private ToolStripMenuItem tsmiPrint;
        private ToolStripMenuItem tsmiPM;
        private ToolStripMenuItem tsmiHelp;
        private ToolStripMenuItem tsmiGetHelp;
        private ToolStripMenuItem tsmiAbout;
        private ToolStrip tsReg;
        private ToolStripButton tsbRefrFile;
        private ToolStripButton tsbAddFile;
        private ToolStripButton tsbDelFile;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton tsbArchFile;
        private ToolStripButton tsbUnarchFile;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton tsCopy;
        private ToolStripButton tsXMLImport;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripButton tsbFindFile;
        private ToolStripDropDownButton tsTimeFilter;
        private ToolStripMenuItem tsNow;
        private ToolStripMenuItem tsToDay;
        private ToolStripMenuItem tsWeek;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem tsTimeAll;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripLabel toolStripLabel1;
        private ToolStripTextBox tsNumFilter;
        private ToolStripTextBox tsTextFilter;
        private ToolStripButton tsDelTextFilter;
        /// <summary>
        /// TopTip is public, so outside code can set it directly as well as through SetTopTip.
        /// </summary>
        public ToolStripLabel TopTip;
        private ToolStripSeparator toolStripSeparator5;
        private StatusStrip ssReg;
        public ToolStripStatusLabel BotTip;
        private TreeView tvFile;
        private Splitter splitter;
        private TabControl tcFileProp;
        private SaveFileDialog saveXML;
        private ContextMenuStrip cmsFile;
        private ToolStripMenuItem tsmiAddFile;
        private ToolStripMenuItem tsmiDelFile;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem tsmiSortA;
        private ToolStripMenuItem tsmiSortD;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem tsmiSortNA;
        private ToolStripMenuItem tsmiSortND;
        private OpenFileDialog openXML;
        private ImageList ilFileStates;
        public ToolStripStatusLabel tsUser;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem tsBackUpRun;
        private ToolStripMenuItem tsBackup;
        private ToolStripMenuItem tsMount;
        private ToolStripMenuItem tsmiCheckXML;
        private ToolStripMenuItem tsmiECP;
        private OpenFileDialog openFileECP;
        private ToolStripMenuItem tsCopyFile;
        private ToolStripMenuItem tsHideHiden;
        private ToolStripButton tsSetFilter;
        private Panel panFile;
        private FolderBrowserDialog folderdlg;
        private TabPage tpmParsel;
        private TabPage tpmBuild;
        private TabPage tpmFlat;
        private TabPage tpmConstruction;
        private TabPage tpmUnderConstruction;
        private TabPage tpmAct;
        private TabPage tpmKartaPlan;
        private Label lbFileType;
        private Panel panel1;
        private ToolStripMenuItem tsmiDelFiles;
        private ToolStripMenuItem tsActObsXML;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem tsHelp1;
        private ToolStripMenuItem tsHelp2;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem tsActObsNew;
        private TabPage tpmENK;
        private TabPage tpmKPT;
        private ToolStripMenuItem tsmiDateCreatePeriod;
        public TabControl tcFileType;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripTextBox tsVellenixlFilter;
        private ToolStripMenuItem tsActObsXMLCheck;
        private ToolStripMenuItem tsmiUved;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem toolStripMenuItem7;
        private ToolStripMenuItem toolStripMenuItem8;
        private ToolStripMenuItem toolStripMenuItem9;
        private ToolStripMenuItem tsActObsNewNew;
        private ToolStripDropDownButton tsTimeFilterEnd;
        private ToolStripMenuItem tsmiDateEnd;
        private ToolStripComboBox tscbTimeEnd;
        private ToolStripMenuItem tsNowEnd;
        private ToolStripMenuItem tsToDayEnd;
        private ToolStripMenuItem tsWeekEnd;
        private ToolStripMenuItem tsMountEnd;
        private ToolStripMenuItem tsmiDateEndPeriod;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem tsTimeAllEnd;
        private ToolStripMenuItem toolStripMenuItem10;
        private ToolStripMenuItem toolStripMenuItem11;
        private ToolStripMenuItem toolStripMenuItem12;
        private ToolStripMenuItem toolStripMenuItem13;
        private ToolStripMenuItem toolStripMenuItem14;

        /// <summary>
        /// Shows the text in the toolbar label TopTip, replacing whatever was there.
        /// </summary>
        public void SetTopTip(string text) {
            TopTip.Text = text;
        }

        /// <summary>
        /// Shows the text in the status-strip label BotTip, replacing whatever was there.
        /// </summary>
        public void SetBottomTip(string text) {
            BotTip.Text = text;
        }

        /// <summary>
        /// Opens the executable's configuration anew on every call and returns the appSettings
        /// value for the name, or string.Empty when the key is absent, so callers can call ToUpper
        /// on the result without a null check.
        /// </summary>
        public static string GetConfigVal(string name) {
            string res = string.Empty;
            // ConfigurationUserLevel.None selects the application's own config file rather than a
            // per-user file.
            Configuration cfg = System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (cfg.AppSettings.Settings[name]!=null)
                res = cfg.AppSettings.Settings[name].Value;
            return res;
        }

        /// <summary>
        /// Updates the appSettings entry if the key exists, otherwise adds it, then saves; any
        /// exception is swallowed, so a failed write leaves the file unchanged with no message to
        /// the caller.
        /// </summary>
        public static void SetConfigVal(string name, string val) {
            try {
               Configuration cfg = System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
               if (cfg.AppSettings.Settings[name]!=null)
                  cfg.AppSettings.Settings[name].Value = val;
               else
                  cfg.AppSettings.Settings.Add(name, val);
               // ConfigurationSaveMode.Modified writes only the settings that changed.
               cfg.Save(ConfigurationSaveMode.Modified);
            }
            catch {}
        }

        /// <summary>
        /// Sort flags; whatever the field initializers and the first lines of the constructor set
        /// is replaced by the config values read later in the constructor.
        /// </summary>
        bool SortUp = true;
        bool SortName = true;
        bool SortNum = true;
        bool SortDate = true;

        /// <summary>
        /// Both id filters start at -2147483648, the value of int.MinValue, held in a long.
        /// </summary>
        long filter_id_customer = -2147483648;
        long filter_id_contractor = -2147483648;
        string filter_code_target = string.Empty;
        DateTime filter_date_end = DateTime.MinValue;
        /// <summary>
        /// Each date filter range starts as DateTime.MinValue to DateTime.MaxValue, which spans
        /// every DateTime value.
        /// </summary>
        DateTime filter_date_create_begin = DateTime.MinValue;
        DateTime filter_date_create_end = DateTime.MaxValue;
        DateTime filter_date_end_begin = DateTime.MinValue;
        DateTime filter_date_end_end = DateTime.MaxValue;
        /// <summary>
        /// Starts as an empty list for each new control.
        /// </summary>
        List<ALLFileInfoItem> arrfilter = new List<ALLFileInfoItem>();

        private IContainer components = null;

        public ucMain(){
            // These defaults are overwritten further down the constructor, so they hold only while
            // InitializeComponent and InitializeZUDComponents run.
            SortUp = true;
            SortName = true;
            SortDate = SortNum = false;   
            // Must come before the Tag assignments, because it creates the tpm tab pages that they
            // write to.
            InitializeComponent();
            // Each file-type tab carries its ALLFileType value in Tag, so code that has a tab can
            // read the matching type from it.
            tpmAct.Tag = ALLFileType.OKS;
            tpmBuild.Tag = ALLFileType.Building;
            tpmConstruction.Tag = ALLFileType.Construction;
            tpmFlat.Tag = ALLFileType.Flat;
            tpmKartaPlan.Tag = ALLFileType.KartaPlan;
            tpmENK.Tag = ALLFileType.ENK;
            tpmParsel.Tag = ALLFileType.Parcel;
            tpmKPT.Tag = ALLFileType.KPT;
            tpmUnderConstruction.Tag = ALLFileType.UnderConstruction;
            // Runs after the designer controls exist and the type tabs are tagged.
            InitializeZUDComponents();

            // The test ignores case and counts only "false" as off: "False" gives false, while a
            // missing key (empty string) or any other text gives true. So SortNum and SortDate
            // become true when their keys are absent, even though they were set to false above.
            SortUp = GetConfigVal("SortUp").ToUpper()!="false".ToUpper();
            SortName = GetConfigVal("SortName").ToUpper()!="false".ToUpper();
            SortNum = GetConfigVal("SortNum").ToUpper()!="false".ToUpper();
            SortDate = GetConfigVal("SortDate").ToUpper()!="false".ToUpper();

            // фильтр 
            string TimeFilter = GetConfigVal("tsTimeFilter");
            // The saved value is the name of a time-filter menu item. The matching item shows
            // image and text, and tsTimeAll drops to text only. Since the checks are exact, at
            // most one branch runs, and an empty or unknown value leaves every item as the
            // designer set it.
            if (TimeFilter == "tsNow")
            {
                tsNow.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                tsTimeAll.DisplayStyle = ToolStripItemDisplayStyle.Text;
            }
            if (TimeFilter == "tsToDay")
            {
                tsToDay.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                tsTimeAll.DisplayStyle = ToolStripItemDisplayStyle.Text;
            }
            if (TimeFilter == "tsWeek")
            {
                tsWeek.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                tsTimeAll.DisplayStyle = ToolStripItemDisplayStyle.Text;
            }
            if (TimeFilter == "tsMount")
            {
                tsMount.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                tsTimeAll.DisplayStyle = ToolStripItemDisplayStyle.Text;
            }

            // Restores the two filter boxes; a missing key leaves them empty.
            tsNumFilter.Text = GetConfigVal("tsNumFilter");
            tsTextFilter.Text = GetConfigVal("tsTextFilter");

            // The print dialog and the three print helpers are created once per control, after all
            // settings are restored.
            dlgPrintPM = new _PrintPMDlg();
            objPrint = new PrintDOCXParcel();
            objPrintPM = new PrintDOCXPM();
            objPrintAct7 = new PrintOKSAct7();
        }
    }
}
