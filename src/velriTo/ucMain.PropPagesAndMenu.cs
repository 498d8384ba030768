/*
 * Drives the file-properties tab control and the menu commands of the main user control.
 * OnChangeSelection hides the tabs when no tree node is selected; otherwise OnFileSelected
 * refreshes the current tab page with the node's ALLFileInfoItem. ShowPropPages keeps only the
 * info and project tab pair that matches the file type, and one overload also resets pages to
 * their Default view and picks a tab from a numeric code. Other menu handlers open forms, refill
 * the file list, print, or show help. GetViewSearch and GetTimeSearch turn the checked filter
 * items into search values. The print menu's visible items are worked out again each time it
 * opens, from the control current on the selected tab.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using kiCommonType;
using garveRo;
using kiSetupTools;
using norviVo;
using ellaLix;
using System.Diagnostics;
using xmlType;


namespace velriTo
{
    public partial class ucMain : UserControl
    {
        /// <summary>
        /// Runs when a tab becomes selected. It resets the page to its Default view before
        /// reloading it with the file behind the selected tree node, so a page left on another view
        /// always reopens on its default one.
        /// </summary>
        private void tcFileProp_Selected(object sender, TabControlEventArgs e)
        {
            ctrlTabPage currTP = (ctrlTabPage)tcFileProp.SelectedTab;
            if (currTP != null)
            {
                if (!currTP.IsZUDControlCurrent("Default"))
                    currTP.ChangeZUDControl("Default");
                // Takes the file from the selected node's Tag, so a node must be selected here.
                currTP.RefreshControl<ALLFileInfoItem>(((ALLFileInfoItem)tvFile.SelectedNode.Tag), null);
            }
        }

        /// <summary>
        /// Lets the user double-click the tab strip to return the current page to its Default view
        /// and reload it. Unlike the Selected handler, it does not check for a null tab.
        /// </summary>
        private void tcFileProp_DoubleClick(object sender, EventArgs e)
        {
            ctrlTabPage currTP = (ctrlTabPage)tcFileProp.SelectedTab;
            if (!currTP.IsZUDControlCurrent("Default"))
            {
                currTP.ChangeZUDControl("Default");
            }

            currTP.RefreshControl<ALLFileInfoItem>(((ALLFileInfoItem)tvFile.SelectedNode.Tag), null);
        }

        /// <summary>
        /// Blocks leaving a tab when the page's CheckDataChanged returns true, which keeps the user
        /// on the page until that check passes.
        /// </summary>
        private void tcFileProp_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            if (e.Action == TabControlAction.Deselecting)
            {
                if (tcFileProp.SelectedTab != null)
                    e.Cancel = ((ctrlTabPage)tcFileProp.SelectedTab).CheckDataChanged();
            }
        }
        /// <summary>
        /// Removes the documents tab and all eight type-specific info and project tabs. tpFileReq
        /// is not touched, so it stays as the one page that is always shown.
        /// </summary>
        private void HidePropPages()
        {
            tcFileProp.TabPages.Remove(tpFileDocs);
            tcFileProp.TabPages.Remove(tpInfoGZKParcel);
            tcFileProp.TabPages.Remove(tpProjectParcel);
            tcFileProp.TabPages.Remove(tpInfoGZKBuild);
            tcFileProp.TabPages.Remove(tpProjectBuild);
            tcFileProp.TabPages.Remove(tpInfoGZKKPT);
            tcFileProp.TabPages.Remove(tpProjectKPT);
            tcFileProp.TabPages.Remove(tpInfoGZKKartaPlan);
            tcFileProp.TabPages.Remove(tpProjectKartaPlan);
        }
        /// <summary>
        /// Shows the tab set for a file without changing the selection or any page's view. The
        /// documents tab is kept, then every type-specific pair except the one matching flType is
        /// removed, and that pair is added. AddPropPage appends a page only if it is missing, so
        /// the pages appear in the order they were added.
        /// </summary>
        public void ShowPropPages(ALLFileInfoItem _fii)
        {            
            AddPropPage(tpFileDocs);
            // These flags are computed but not used in this overload; the overload with a tab code
            // uses them to choose a fallback tab.
            bool d = _fii.GetDocList().Length != 0;
            bool o = _fii.GetObjectList(true).Length != 0;
	    bool p = _fii.GetProjectList().Length != 0;
            if (_fii.flType == ALLFileType.kiBaseFile)
            {
                tcFileProp.TabPages.Remove(tpInfoGZKBuild);
                tcFileProp.TabPages.Remove(tpProjectBuild);
                tcFileProp.TabPages.Remove(tpInfoGZKKPT);
                tcFileProp.TabPages.Remove(tpProjectKPT);
                tcFileProp.TabPages.Remove(tpInfoGZKKartaPlan);
                tcFileProp.TabPages.Remove(tpProjectKartaPlan);
                AddPropPage(tpInfoGZKParcel);
                AddPropPage(tpProjectParcel);
            }
            else if (_fii.flType == ALLFileType.kiBaseFileKPT)
            {
                tcFileProp.TabPages.Remove(tpInfoGZKParcel);
                tcFileProp.TabPages.Remove(tpProjectParcel);
                tcFileProp.TabPages.Remove(tpInfoGZKBuild);
                tcFileProp.TabPages.Remove(tpProjectBuild);
                tcFileProp.TabPages.Remove(tpInfoGZKKartaPlan);
                tcFileProp.TabPages.Remove(tpProjectKartaPlan);
                AddPropPage(tpInfoGZKKPT);
                AddPropPage(tpProjectKPT);
            }
            else if (_fii.flType == ALLFileType.kiBaseFileKartaPlan)
            {
                tcFileProp.TabPages.Remove(tpInfoGZKBuild);
                tcFileProp.TabPages.Remove(tpProjectBuild);
                tcFileProp.TabPages.Remove(tpInfoGZKKPT);
                tcFileProp.TabPages.Remove(tpProjectKPT);
                tcFileProp.TabPages.Remove(tpInfoGZKParcel);
                tcFileProp.TabPages.Remove(tpProjectParcel);
                AddPropPage(tpInfoGZKKartaPlan);
                AddPropPage(tpProjectKartaPlan);
            }
            else if (_fii.flType == ALLFileType.kiBaseFileChertej)
            {
                tcFileProp.TabPages.Remove(tpInfoGZKBuild);
                tcFileProp.TabPages.Remove(tpProjectBuild);
                tcFileProp.TabPages.Remove(tpInfoGZKKPT);
                tcFileProp.TabPages.Remove(tpProjectKPT);
                tcFileProp.TabPages.Remove(tpInfoGZKParcel);
                tcFileProp.TabPages.Remove(tpProjectParcel);
                tcFileProp.TabPages.Remove(tpInfoGZKKartaPlan);
                tcFileProp.TabPages.Remove(tpProjectKartaPlan);
            }
            else
            {
                tcFileProp.TabPages.Remove(tpInfoGZKKartaPlan);
                tcFileProp.TabPages.Remove(tpProjectKartaPlan);
                tcFileProp.TabPages.Remove(tpInfoGZKKPT);
                tcFileProp.TabPages.Remove(tpProjectKPT);
                tcFileProp.TabPages.Remove(tpInfoGZKParcel);
                tcFileProp.TabPages.Remove(tpProjectParcel);
                if(_fii.flType != ALLFileType.kiBaseFileChertej)
                {
                    AddPropPage(tpInfoGZKBuild);
                    AddPropPage(tpProjectBuild);
                }
            }
        }
        /// <summary>
        /// Does the same as the overload above, but through ActivatePropPage, which also resets
        /// each kept page to its Default view. It then selects a tab from curr: 0 gives tpFileReq,
        /// 1 gives documents, 2 gives the type's info page, and 3 gives the type's project page.
        /// For example, a kiBaseFileKPT file with curr = 2 and an empty document list gets
        /// tpFileReq. A curr value outside 0–3 leaves the selection as it was.
        /// </summary>
        public void ShowPropPages(ALLFileInfoItem _fii,int curr)
        {            
            ActivatePropPage(tpFileDocs);
            // d (any documents) guards the info tab for curr 2, and o (any objects from
            // GetObjectList(true)) guards the project tab for curr 3. When a flag is false,
            // tpFileReq is the fallback. p is not read.
            bool d = _fii.GetDocList().Length != 0;
            bool o = _fii.GetObjectList(true).Length != 0;
            bool p = _fii.GetProjectList().Length != 0;
            if (_fii.flType == ALLFileType.kiBaseFile)
            {
                tcFileProp.TabPages.Remove(tpInfoGZKBuild);
                tcFileProp.TabPages.Remove(tpProjectBuild);
                tcFileProp.TabPages.Remove(tpInfoGZKKPT);
                tcFileProp.TabPages.Remove(tpProjectKPT);
                tcFileProp.TabPages.Remove(tpInfoGZKKartaPlan);
                tcFileProp.TabPages.Remove(tpProjectKartaPlan);
                ActivatePropPage(tpInfoGZKParcel);
                ActivatePropPage(tpProjectParcel);
                if (curr == 3)
                {
                    if (o) tcFileProp.SelectedTab = tpProjectParcel; else tcFileProp.SelectedTab = tpFileReq;
                }
                if (curr == 2)
                {
                    if (d) tcFileProp.SelectedTab = tpInfoGZKParcel; else tcFileProp.SelectedTab = tpFileReq;
                }
                if (curr == 1)
                {
                    tcFileProp.SelectedTab = tpFileDocs;
                }
                if (curr == 0)
                {
                    tcFileProp.SelectedTab = tpFileReq;
                }
            }
            else if (_fii.flType == ALLFileType.kiBaseFileKPT)
            {
                tcFileProp.TabPages.Remove(tpInfoGZKBuild);
                tcFileProp.TabPages.Remove(tpProjectBuild);
                tcFileProp.TabPages.Remove(tpInfoGZKParcel);
                tcFileProp.TabPages.Remove(tpProjectParcel);
                tcFileProp.TabPages.Remove(tpInfoGZKKartaPlan);
                tcFileProp.TabPages.Remove(tpProjectKartaPlan);
                ActivatePropPage(tpInfoGZKKPT);
                ActivatePropPage(tpProjectKPT);
                if (curr == 3)
                {
                    if (o) tcFileProp.SelectedTab = tpProjectKPT; else tcFileProp.SelectedTab = tpFileReq;
                }
                if (curr == 2)
                {
                    if (d) tcFileProp.SelectedTab = tpInfoGZKKPT; else tcFileProp.SelectedTab = tpFileReq;
                }
                if (curr == 1)
                {
                    tcFileProp.SelectedTab = tpFileDocs;
                }
                if (curr == 0)
                {
                    tcFileProp.SelectedTab = tpFileReq;
                }
            }
            else if (_fii.flType == ALLFileType.kiBaseFileKartaPlan)
            {
                tcFileProp.TabPages.Remove(tpInfoGZKBuild);
                tcFileProp.TabPages.Remove(tpProjectBuild);
                tcFileProp.TabPages.Remove(tpInfoGZKKPT);
                tcFileProp.TabPages.Remove(tpProjectKPT);
                tcFileProp.TabPages.Remove(tpInfoGZKParcel);
                tcFileProp.TabPages.Remove(tpProjectParcel);
                ActivatePropPage(tpInfoGZKKartaPlan);
                ActivatePropPage(tpProjectKartaPlan);
                if (curr == 3)
                {
                    if (o) tcFileProp.SelectedTab = tpProjectKartaPlan; else tcFileProp.SelectedTab = tpFileReq;
                }
                if (curr == 2)
                {
                    if (d) tcFileProp.SelectedTab = tpInfoGZKKartaPlan; else tcFileProp.SelectedTab = tpFileReq;
                }
                if (curr == 1)
                {
                    tcFileProp.SelectedTab = tpFileDocs;
                }
                if (curr == 0)
                {
                    tcFileProp.SelectedTab = tpFileReq;
                }
            }
            else if (_fii.flType == ALLFileType.kiBaseFileChertej)
            {
                tcFileProp.TabPages.Remove(tpInfoGZKBuild);
                tcFileProp.TabPages.Remove(tpProjectBuild);
                tcFileProp.TabPages.Remove(tpInfoGZKKPT);
                tcFileProp.TabPages.Remove(tpProjectKPT);
                tcFileProp.TabPages.Remove(tpInfoGZKParcel);
                tcFileProp.TabPages.Remove(tpProjectParcel);
                tcFileProp.TabPages.Remove(tpInfoGZKKartaPlan);
                tcFileProp.TabPages.Remove(tpProjectKartaPlan);
                if (curr == 3)
                {
                    tcFileProp.SelectedTab = tpFileReq;
                }
                if (curr == 2)
                {
                    tcFileProp.SelectedTab = tpFileReq;
                }
                if (curr == 1)
                {
                    tcFileProp.SelectedTab = tpFileDocs;
                }
                if (curr == 0)
                {
                    tcFileProp.SelectedTab = tpFileReq;
                }
            }
            else
            {
                tcFileProp.TabPages.Remove(tpInfoGZKKartaPlan);
                tcFileProp.TabPages.Remove(tpProjectKartaPlan);
                tcFileProp.TabPages.Remove(tpInfoGZKKPT);
                tcFileProp.TabPages.Remove(tpProjectKPT);
                tcFileProp.TabPages.Remove(tpInfoGZKParcel);
                tcFileProp.TabPages.Remove(tpProjectParcel);
                if (_fii.flType != ALLFileType.kiBaseFileChertej)
                {
                    ActivatePropPage(tpInfoGZKBuild);
                    ActivatePropPage(tpProjectBuild);
                    if (curr == 3)
                    {
                        if (o) tcFileProp.SelectedTab = tpProjectBuild; else tcFileProp.SelectedTab = tpFileReq;
                    }
                    if (curr == 2)
                    {
                        if (d) tcFileProp.SelectedTab = tpInfoGZKBuild; else tcFileProp.SelectedTab = tpFileReq;
                    }
                    if (curr == 1)
                    {
                        tcFileProp.SelectedTab = tpFileDocs;
                    }
                    if (curr == 0)
                    {
                        tcFileProp.SelectedTab = tpFileReq;
                    }
                }
                else
                {
                    if (curr == 1)
                    {
                        tcFileProp.SelectedTab = tpFileDocs;
                    }
                    else
                        tcFileProp.SelectedTab = tpFileReq;
                }
            }
        }

        /// <summary>
        /// Makes the add idempotent: a page is appended only if the collection does not already
        /// hold it, so repeated calls never duplicate a tab.
        /// </summary>
        private void AddPropPage(ctrlTabPage tp)
        {
            if (!tcFileProp.TabPages.Contains(tp))
                tcFileProp.TabPages.Add(tp);
        }

        /// <summary>
        /// Adds the page if it is missing and puts it back on its Default view. The reset happens
        /// even when the page was already present.
        /// </summary>
        private void ActivatePropPage(ctrlTabPage tp)
        {
            if (!tcFileProp.TabPages.Contains(tp))
                tcFileProp.TabPages.Add(tp);
            if (!tp.IsZUDControlCurrent("Default"))
                tp.ChangeZUDControl("Default");
        }

        /// <summary>
        /// Maps a file type to its project tab: kiBaseFile gives Parcel, KPT gives KPT, and
        /// KartaPlan gives KartaPlan. Every other type, Chertej included, falls through to
        /// tpProjectBuild. The page is assumed to be in the collection already.
        /// </summary>
        public void SelectProjectTab(ALLFileType filetype)
        {
            if (filetype == ALLFileType.kiBaseFile)
                tcFileProp.SelectedTab = tpProjectParcel;
            else
                if (filetype == ALLFileType.kiBaseFileKPT)
                    tcFileProp.SelectedTab = tpProjectKPT;
                else
                    if (filetype == ALLFileType.kiBaseFileKartaPlan)
                        tcFileProp.SelectedTab = tpProjectKartaPlan;
                    else
                        tcFileProp.SelectedTab = tpProjectBuild;
        }

        private void tsmiExit_Click(object sender, EventArgs e)
        {
            ParentForm.Close();
        }

        private void tsmiModAdmin_Click(object sender, EventArgs e)
        {
            MainForm frmAdmin = new MainForm();
            frmAdmin.ShowDialog();
        }

        /// <summary>
        /// Opens the map view at the selected file's directory, or at an empty path when no file is
        /// selected. When MI.CheckMapInfo() returns true, the shared GeoMapWrapper.Wrapper instance
        /// is shown if it exists; otherwise a new _formGeom window opens without a dialog, with
        /// that path in PathServer.
        /// </summary>
        private void tsmiModMap_Click(object sender, EventArgs e)
        {
            if (MI.CheckMapInfo())
            {
                GeoMapWrapper gmw = GeoMapWrapper.Wrapper;
                string sDir = string.Empty;
                if (SelectedFile != null)
                    sDir = SelectedFile.flDir;
                if (gmw != null)
                    gmw.Show(sDir);
            }
            else
            {
                _formGeom frmGeom = new _formGeom(null);
                if (frmGeom != null)
                {
                    string sDir = string.Empty;
                    if (SelectedFile != null)
                        sDir = SelectedFile.flDir;
                    frmGeom.PathServer = sDir;
                    frmGeom.Show();
                }
            }
        }

        /// <summary>
        /// These three toggles only refill the list for the current file type.
        /// </summary>
        private void tsmiHideArch_Click(object sender, EventArgs e)
        {
            FillFiles(GetCurrentFileType());
        }

        private void tsmiHideRest_Click(object sender, EventArgs e)
        {
            FillFiles(GetCurrentFileType());
        }

        private void tsmiHideReady_Click(object sender, EventArgs e)
        {
            FillFiles(GetCurrentFileType());
        }

        /// <summary>
        /// Persists only the "tsmiHideArch" setting as false, then clears all four hide checks
        /// before refilling, so the refill sees no hide filter.
        /// </summary>
        private void tsmiShowAll_Click(object sender, EventArgs e)
        {
            SetConfigVal("tsmiHideArch", "false");
            tsHideHiden.Checked = tsmiHideReady.Checked = tsmiHideRest.Checked = tsmiHideArch.Checked = false;
            FillFiles(GetCurrentFileType());
        }

        /// <summary>
        /// Turns the hide checks into one view code, with later checks overriding earlier ones. If
        /// none is checked the code is -1. Otherwise the priority is tsmiHideArch (3), then
        /// tsmiHideReady (2), then tsmiHideRest (4), then tsHideHiden (0). For example, with Hidden
        /// and Ready both checked the result is 2.
        /// </summary>
        private int GetViewSearch()
        {
            int view = -1;
            if (tsHideHiden.Checked)
                view = 0;
            if (tsmiHideRest.Checked)
                view = 4;
            if (tsmiHideReady.Checked)
                view = 2;
            if (tsmiHideArch.Checked)
                view = 3;
            return view;
        }

        /// <summary>
        /// Builds the search period from whichever date items are marked by showing ImageAndText.
        /// By default the range runs from 100 years ago to now, and prclose is 0. Later checks
        /// override earlier ones, so a custom creation period beats month, which beats week, then
        /// yesterday, then now. For example, with tsWeek marked the range runs from now minus 7
        /// days to now.
        /// </summary>
        private void GetTimeSearch(out DateTime startdate, out DateTime enddate,out DateTime closedate,out int prclose)
        {
            DateTime DateTimeNow = DateTime.Now;
            DateTime OneDayAgo = DateTimeNow.AddDays(-1);
            DateTime OneWeekAgo = DateTimeNow.AddDays(-7);
            DateTime OneMountAgo = DateTimeNow.AddDays(-30);

            startdate = DateTimeNow.AddYears(-100);
            enddate = DateTimeNow;

            closedate = DateTimeNow.AddYears(-100);
            prclose = 0;
            string sCloseDate = string.Empty;

            // A close date counts only when its item is marked and the combo text is not empty.
            // The text is parsed with Convert.ToDateTime using the current culture, and prclose
            // becomes 1 to flag the close-date filter.
            if (tsmiDateEnd.DisplayStyle == ToolStripItemDisplayStyle.ImageAndText)
            {
                if (tscbTimeEnd.Text != string.Empty)
                {
                    closedate = Convert.ToDateTime(tscbTimeEnd.Text);
                    prclose = 1;
                }
            }

            if (tsNow.DisplayStyle == ToolStripItemDisplayStyle.ImageAndText)
            {
                startdate = DateTimeNow;
                enddate = DateTimeNow;
            }

            // This sets both ends of the range to the same moment one day back, not to the span of
            // a whole day.
            if (tsToDay.DisplayStyle == ToolStripItemDisplayStyle.ImageAndText)
            {
                startdate = OneDayAgo;
                enddate = OneDayAgo;
            }

            if (tsWeek.DisplayStyle == ToolStripItemDisplayStyle.ImageAndText)
            {
                startdate = OneWeekAgo;
                enddate = DateTimeNow;
            }

            if (tsMount.DisplayStyle == ToolStripItemDisplayStyle.ImageAndText)
            {
                startdate = OneMountAgo;
                enddate = DateTimeNow;
            }

            if (tsmiDateCreatePeriod.DisplayStyle == ToolStripItemDisplayStyle.ImageAndText)
            {
                startdate = filter_date_create_begin;
                enddate = filter_date_create_end;
            }
        }

        /// <summary>
        /// Recomputes the print menu each time it opens. Every optional item is hidden first, so an
        /// early return leaves all of them hidden. Only the first control current on the selected
        /// tab is inspected. tsmiPM is enabled only when that control is _ctrlProjectObjects with
        /// selected objects, and the selection array is kept in its Tag for tsmiPM_Click.
        /// </summary>
        private void tsmiPrint_DropDownOpening(object sender, EventArgs e)
        {
            tsmiPM.Visible = false;
            tsActObsNew.Visible = tsActObsNewNew.Visible = false;
            tsActObsXML.Visible = false;
            tsActObsXMLCheck.Visible = false;
            bool bObj = true;
            if (!tcFileProp.Visible)
                return;
            ctrlTabPage ctp = (ctrlTabPage)tcFileProp.SelectedTab;
            if (ctp == null)
                return;
            UserControl[] ucs = ctp.GetCurrentControls();
            if (ucs.Length == 0)
                return;
            if (ucs[0] is _ctrlProjectObjects)
            {
                _ctrlProjectObjects sp = (_ctrlProjectObjects)ucs[0];
                IALLPropPage<ALLProjectInfoItem> iPP = ucs[0] as IALLPropPage<ALLProjectInfoItem>;
                ALLObjectInfoItem[] aaoii = sp.SelectedObjects;
                if (aaoii.Length != 0)
                {
                    tsmiPM.Enabled = true;
                    tsmiPM.Tag = aaoii;
                }
                else
                {
                    tsmiPM.Enabled = false;
                }
            }
            else
            {
                tsmiPM.Enabled = false;
            }        
            // A variants control with a selected project takes precedence and returns early. The
            // file and project checks below only run when no project is selected.
            if(ucs[0] is _ctrlProjectVariants)
            {
                _ctrlProjectVariants cpv = (_ctrlProjectVariants)ucs[0];
                if(cpv.SelectedProject != null)
                {
                    ActivatePrintProject(cpv.SelectedProject);
                    return ;
                }
            }
            // Otherwise the control is matched by interface: a file page shows file printing, and
            // a project page shows project printing.
            IALLPropPage<ALLFileInfoItem> iPPf = ucs[0] as IALLPropPage<ALLFileInfoItem>;
            if (iPPf != null)
            {
                ActivatePrintFile(iPPf.CurZUDObject);
            }
            else
            {
                IALLPropPage<ALLProjectInfoItem> iPPp = ucs[0] as IALLPropPage<ALLProjectInfoItem>;
                if (iPPp !=null)
                {
                    ActivatePrintProject(iPPp.CurZUDObject);
                }
            }
        }
        /// <summary>
        /// Only Chertej files get items: the new act, the XML export and the XML check. The XML
        /// export is disabled under a demo login. All other types keep every optional item hidden.
        /// </summary>
        private void ActivatePrintFile(ALLFileInfoItem fii)
        {
            switch (fii.flType)
            {
                case ALLFileType.kiBaseFileChertej:
                    tsmiPM.Visible = false;
                    tsActObsNew.Visible = tsActObsNewNew.Visible = false;
                    tsActObsXML.Visible = false;
                    tsActObsXMLCheck.Visible = false;
                    tsActObsNewNew.Visible = true;
                    tsActObsXML.Visible = true;
                    tsActObsXML.Enabled = !AllParamItem.dbLoginDemo;
                    tsActObsXMLCheck.Visible = true;
                    break;
                default:
                    tsmiPM.Visible = false;
                    tsActObsNew.Visible = tsActObsNewNew.Visible = false;
                    tsActObsXML.Visible = false;
                    tsActObsXMLCheck.Visible = false;
                    break;
            }
        }
        /// <summary>
        /// Handles only proOKS projects. tsmiPM shows for a kiBaseFile parent, and the act and XML
        /// items show for a Chertej parent. Other project types leave the items as the drop-down
        /// handler left them, which is hidden.
        /// </summary>
        private void ActivatePrintProject(ALLProjectInfoItem pii)
        {
            switch (pii.prjType)
            {
                case ALLProjectType.proOKS:
                    tsmiPM.Visible = (pii.File.flType == ALLFileType.kiBaseFile);
                    tsActObsNewNew.Visible = (pii.File.flType == ALLFileType.kiBaseFileChertej);
                    tsActObsXML.Visible = (pii.File.flType == ALLFileType.kiBaseFileChertej);
                    tsActObsXML.Enabled = !AllParamItem.dbLoginDemo;
                    tsActObsXMLCheck.Visible = (pii.File.flType == ALLFileType.kiBaseFileChertej);
                    break;
                default:
                    break;
            }
        }

        private void tsmiMP_Click(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Reads the object array that tsmiPM_Click receives through tsmiPM's Tag, set by the
        /// drop-down handler. The first object sets the dialog's checks and supplies the parent
        /// file and end date, while the whole array is printed. Cancelling either dialog stops
        /// before anything is printed.
        /// </summary>
        private void tsmiPM_Click(object sender, EventArgs e)
        {
            dlgPrintPM.SetCheckEZP((tsmiPM.Tag as ALLObjectInfoItem[])[0]);
            dlgPrintPM.SetCheckList((tsmiPM.Tag as ALLObjectInfoItem[])[0].zuOperation);
            if (dlgPrintPM.ShowDialog() == DialogResult.OK)
            {
                _dlgFileExec fe = new _dlgFileExec();
                fe.File = (tsmiPM.Tag as ALLObjectInfoItem[])[0].FileParent;
                fe.Executor = MSSQLConnections.LoggedUser;
                fe.DateEnd = (tsmiPM.Tag as ALLObjectInfoItem[])[0].FileParent.flDateEnd;
                if (fe.ShowDialog() == DialogResult.OK)
                {
                    // The executor's ParentSubject is taken from the subject chosen in the dialog
                    // before printing, so the printout uses that choice.
                    fe.Executor.ParentSubject = fe.Subject;
                    ZUSostavPM zus = new ZUSostavPM(dlgPrintPM.cbDoc, dlgPrintPM.cbOther.Checked, dlgPrintPM.cbXY.Checked, dlgPrintPM.cbGroup.Checked, dlgPrintPM.cbZuOther.Checked, dlgPrintPM.cbAllPage.Checked,dlgPrintPM.cbEZP.Checked,dlgPrintPM.cbPrintUO.Checked,dlgPrintPM.cbAllSrc.Checked);
                    objPrintPM.PrintPMDOCX((ALLObjectInfoItem[])tsmiPM.Tag, zus, dlgPrintPM.cbDoc,fe.Executor);                    
                }            
            }
        }

        /// <summary>
        /// Chooses a compiled help file in the startup folder's help subfolder by the current file
        /// type. KPT, Chertej and any other type use the default file. If the file does not exist,
        /// an error box is shown instead.
        /// </summary>
        public void ShowHelp()
        {
            ALLFileType fileType = GetCurrentFileType();
            string sFilePath = string.Empty;
            switch (fileType)
            {
                case ALLFileType.kiBaseFile:
                    sFilePath = Application.StartupPath + "\\Справка\\Руководство пользователя Реестр ЗУ.chm";
                    break;
                case ALLFileType.kiBaseFileKartaPlan:
                    sFilePath = Application.StartupPath + "\\Справка\\Руководство пользователя Реестр КП.chm";
                    break;
                default:
                    sFilePath = Application.StartupPath + "\\Справка\\Руководство пользователя Реестр ОКС.chm";
                    break;
            }
            if (System.IO.File.Exists(sFilePath))
            {
                Help.ShowHelp(this, sFilePath);
            }
            else
            {
                MessageBox.Show("Файл помощи не найден.", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Downloads a support-request document into the startup folder, replacing any earlier
        /// copy, then opens it with its associated application. Only WebException is caught; in
        /// that case its message is shown and nothing is opened.
        /// </summary>
        private void tsmiGetHelp_Click(object sender, EventArgs e)
        {
            using (System.Net.WebClient wc = new System.Net.WebClient())
            {
                try
                {
                    wc.DownloadFile("http://vendor.example/upload/progs/tp_call.docx", Application.StartupPath + "\\Обращение в техподдержку.docx");
                }
                catch (System.Net.WebException ex)
                {
                    MessageBox.Show(ex.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            System.Diagnostics.Process.Start(Application.StartupPath + "\\Обращение в техподдержку.docx");
        }
        private void tsmiAbout_Click(object sender, EventArgs e)
        {
            // The dongle ID is formatted as uppercase hex, so 255 is shown as "FF". Both values
            // come from the top-level form, which must implement IALLMainForm.
            _dlgAbout dlg = new _dlgAbout((this.TopLevelControl as IALLMainForm).GetVersion(), (this.TopLevelControl as IALLMainForm).GetIDDongle().ToString("X"));
            dlg.ShowDialog();
        }

        /// <summary>
        /// Repaints the tab control after the splitter moves so its pages redraw at the new size.
        /// </summary>
        private void splitter_SplitterMoved(object sender, SplitterEventArgs e)
        {
            tcFileProp.Refresh();
        }

        /// <summary>
        /// With no node selected, the property tabs are hidden, the copy, delete, archive and
        /// unarchive buttons are disabled, and the top tip is cleared. Otherwise the node is handed
        /// to OnFileSelected.
        /// </summary>
        private void OnChangeSelection()
        {
            TreeNode tn = tvFile.SelectedNode;
            if (tn == null)
            {
                tcFileProp.Visible = false;
                tsCopy.Enabled = tsbDelFile.Enabled = tsbArchFile.Enabled = tsbUnarchFile.Enabled= false;
                TopTip.Text = "";
            }
            else
                OnFileSelected(tn);
        }

        /// <summary>
        /// The node's Tag must hold an ALLFileInfoItem. The selected page is refreshed with false
        /// as the third argument. If no tab is selected, tpFileReq is selected first, so the tab
        /// control never becomes visible without a page.
        /// </summary>
        private void OnFileSelected(TreeNode tn)
        {
            ALLFileInfoItem fii = (ALLFileInfoItem)tn.Tag;
            tsbAddFile.Enabled = true;
            tsCopy.Enabled = true;
            EnableControlsOnFileSelected(fii);
            if (tcFileProp.SelectedTab != null)
            {
                ((ctrlTabPage)tcFileProp.SelectedTab)?.RefreshControl<ALLFileInfoItem>(fii,null,false);
            }
            else
            {
                tcFileProp.SelectedTab=tpFileReq;
                ((ctrlTabPage)tcFileProp.SelectedTab)?.RefreshControl<ALLFileInfoItem>(fii,null,false);
            }

            tcFileProp.Visible = true;
        }
    }
}
