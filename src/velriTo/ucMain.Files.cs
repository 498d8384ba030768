/*
 * Lists and manages the files of the file type chosen in the tcFileType tabs. ucInitMain restores
 * the saved tab and runs tcFileType_Selected. FillFiles loads items through
 * ALLFileInfoItem.GetList, filters them in memory, fills the end-date dropdown, sorts them and
 * rebuilds tvFile, then reselects the earlier file by Id. ZUDFileInfoItem_ItemChangedEvent listens
 * to a static event and keeps the selected node's text, tooltip and controls in step with the
 * selected file. AddNewZUDFile and DelZUDFile create a file and request deletion of the selected
 * one.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace velriTo
{
    public partial class ucMain : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Reads the file type from the Tag of the selected tcFileType tab.
        /// </summary>
        public kiCommonType.ALLFileType GetCurrentFileType()
        {
            kiCommonType.ALLFileType ret = kiCommonType.ALLFileType.ztVellenixl;
            // Falls back to ztVellenixl when no tab is selected or its Tag is not a file type.
            if ((tcFileType.SelectedTab != null)) if ((tcFileType.SelectedTab.Tag != null)) if ((tcFileType.SelectedTab.Tag is kiCommonType.ALLFileType)) ret = ((kiCommonType.ALLFileType)(tcFileType.SelectedTab.Tag));
            return ret;
        }
        /// <summary>
        /// Matches filetypestr against each tab Tag's enum name. The loop does not break, so if
        /// several tabs match, the last one stays selected. The result is null when nothing
        /// matches, for example when the saved config value is empty.
        /// </summary>
        public System.Windows.Forms.TabPage SetCurrentFileType(string filetypestr)
        {
            System.Windows.Forms.TabPage ret = null;
            foreach (System.Windows.Forms.TabPage tp in tcFileType.TabPages)
            {
                if ((tp.Tag is kiCommonType.ALLFileType))
                {
                    if ((filetypestr == ((kiCommonType.ALLFileType)(tp.Tag)).ToString()))
                    {
                        tcFileType.SelectedTab = tp;
                        ret = tp;
                    }
                }
            }
            return ret;
        }
        public void ucInitMain()
        {
            // A demo login disables the XML check and ECP menu items.
            tsmiCheckXML.Enabled = tsmiECP.Enabled = !xmlType.AllParamItem.dbLoginDemo;
            string ss = GetConfigVal("tsmiHideArch");
            // Any casing of "true" in the config value checks tsHideHiden.
            if ((ss.ToUpper() == "TRUE")) tsHideHiden.Checked = true;
            System.Windows.Forms.TabPage tp = SetCurrentFileType(GetConfigVal("ActivePage"));
            if ((tp != null))
            {
                // The handler is called directly with a null sender. This makes the page set-up
                // run even when the tab was already selected and WinForms raises no Selected
                // event.
                tcFileType_Selected(null, new System.Windows.Forms.TabControlEventArgs(tp, 0, System.Windows.Forms.TabControlAction.Selected));
            }
            else
            {
                // With no matching saved page, tpmParsel is used as the start tab.
                tcFileType.SelectedTab = tpmParsel;
                tcFileType_Selected(null, new System.Windows.Forms.TabControlEventArgs(tpmParsel, 0, System.Windows.Forms.TabControlAction.Selected));
            }
            BackUp();
        }
        //события специфичные дел 
        private void ZUDFileInfoItem_ItemChangedEvent(kiCommonType.ALLFileInfoItem item, kiCommonType.ALLICReason reason, kiCommonType.ALLFCReason freason)
        {
            // ItemChangedEvent is static and fires for any item, so only changes to the file
            // selected in the tree are handled.
            kiCommonType.ALLFileInfoItem fi = SelectedFile;
            if ((fi == null)) return;
            kiCommonType.ALLFileInfoItem sfi = item;
            if (!fi.Equals(sfi)) return;
            switch (reason)
            {
                case kiCommonType.ALLICReason.fiName:
                    // This relies on tvFile.SelectedNode being the node of SelectedFile.
                    tvFile.SelectedNode.Text = sfi.dpMainName; 
                    EnableControlsOnFileSelected(sfi);
                    break;
                case kiCommonType.ALLICReason.fiFISave:
                    tvFile.SelectedNode.Text = sfi.dpMainName;
                    AddFileToolTip(tvFile.SelectedNode);
                    // Only hcFISaveEnd re-enables controls and refreshes the requirements tab.
                    // Other save reasons only update the node text and tooltip.
                    switch (freason)
                    {
                        case kiCommonType.ALLFCReason.hcFISaveEnd:
                            EnableControlsOnFileSelected(sfi);
                            tpFileReq.RefreshControl<kiCommonType.ALLFileInfoItem> (SelectedFile);
                            break;
                    }
                    break;
                case kiCommonType.ALLICReason.fiDelete:
                    tvFile.SelectedNode.Remove();
                    OnChangeSelection();
                    break;
            }
        }

        private void FillFiles(kiCommonType.ALLFileType filetype)
        {
            kiCommonType.ALLFileInfoItem selfile = this.SelectedFile;
            // Remembers the selected Id so the same file can be reselected after tvFile is cleared
            // and rebuilt.
            long selid = ((selfile == null) ? int.MinValue : selfile.Id);
            tvFile.Nodes.Clear();
            DateTime DS_begin, DS_end, DS_endbegin;
            int vs;
            // The typed end-date text is saved before the dropdown items are cleared and is put
            // back later.
            string tstr = this.tscbTimeEnd.Text;
            GetTimeSearch(out DS_begin, out DS_end, out DS_endbegin, out vs);

            this.arrfilter.Clear();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            // Number and text filters are wrapped in % on both sides, so "12" is passed as "%12%".
            this.arrfilter.AddRange(kiCommonType.ALLFileInfoItem.GetList("%" + this.tsNumFilter.Text + "%", "%" + this.tsTextFilter.Text + "%", GetViewSearch(), DS_begin, DS_end, DS_endbegin, vs, filetype));

            List<kiCommonType.ALLFileInfoItem> TEARR = new List<kiCommonType.ALLFileInfoItem>();
            filter_code_target = new kiCommonType.dictTargetZUCode(filetype).GetRecByCode(this.filter_code_target).Code;//только корректные коды
            foreach (kiCommonType.ALLFileInfoItem fi in this.arrfilter)
            {
                // Each filter is switched off by a sentinel: a negative customer or contractor id,
                // filter_date_end on or before 01.01.1910, or an empty target code. For example,
                // filter_id_customer = -1 lets every customer through. The filter_date_end_begin
                // to filter_date_end_end range always applies.
                if ((((fi.flCustomerId == this.filter_id_customer) || (0 > this.filter_id_customer)) && ((fi.flContractorId == this.filter_id_contractor) || (0 > this.filter_id_contractor)) && ((fi.flDateEnd == this.filter_date_end) || (this.filter_date_end <= Convert.ToDateTime("01.01.1910"))) && ((fi.flTargetCode == this.filter_code_target) || (string.Empty == this.filter_code_target)) && (this.filter_date_end_begin <= fi.flDateEnd) && (this.filter_date_end_end >= fi.flDateEnd)))
                {
                    // The Vellenixl text filter is checked last and only when its text is not
                    // empty.
                    if (!this.tsVellenixlFilter.Text.Equals(string.Empty))
                    {
                        if (fi.CheckObjectByVellenixl(this.tsVellenixlFilter.Text)) TEARR.Add(fi);
                    }
                    else
                    {
                        TEARR.Add(fi);
                    }
                }
            }
            this.tscbTimeEnd.Items.Clear();
            SortedDictionary<DateTime, string> SB = new SortedDictionary<DateTime, string>();
            if (TEARR != null)
            {
                foreach (kiCommonType.ALLFileInfoItem FI in TEARR)
                {
                    // Only dates within 100 years of the current year are listed. The
                    // ContainsValue check keeps two times on the same day from adding a duplicate
                    // entry, and SortedDictionary gives them in ascending order.
                    if (Math.Abs(FI.flDateEnd.Year - DateTime.Now.Year) < 100) if (!SB.ContainsValue(FI.flDateEnd.ToShortDateString())) SB.Add(FI.flDateEnd, FI.flDateEnd.ToShortDateString());
                }
            }
            foreach (KeyValuePair<DateTime, string> FI in SB)
            {
                this.tscbTimeEnd.Items.Add(FI.Value);
            }
            // Tag is "1" while Text is restored and "0" afterwards, which lets any handler reading
            // Tag tell this assignment apart from user input.
            this.tscbTimeEnd.Tag = "1";
            this.tscbTimeEnd.Text = tstr;
            this.tscbTimeEnd.Tag = "0";

            bool hasSel = false;
            if (TEARR != null)
            {
                //добавляем файлы
                SortedList<double, kiCommonType.ALLFileInfoItem> nums = new SortedList<double, kiCommonType.ALLFileInfoItem>();
                SortedList<string, kiCommonType.ALLFileInfoItem> alfs = new SortedList<string, kiCommonType.ALLFileInfoItem>();
                nums.Clear();
                alfs.Clear();
                // The sort modes are exclusive. If none of SortName, SortNum or SortDate is set,
                // both lists stay empty and no nodes are added.
                if (SortName)
                {
                    foreach (kiCommonType.ALLFileInfoItem FI in TEARR)
                    {
                        // The padded Id keeps keys unique so SortedList.Add does not throw on
                        // equal names. Name "A" with Id 7 gives "A00000000000000000007".
                        alfs.Add(FI.flName + FI.Id.ToString("D20"), FI);
                    }
                }
                else if (SortNum)
                {
                    foreach (kiCommonType.ALLFileInfoItem FI in TEARR)
                    {
                        string numstring = FI.flNum;
                        double d = 0d;
                        bool b = double.TryParse(numstring, out d);
                        // A numeric flNum "12" with Id 5 gives the key 12000000005. Non-numeric
                        // numbers go to alfs, which is added after nums, so numeric numbers come
                        // first.
                        if (b) nums.Add(d * 1000000000 + FI.Id, FI); else alfs.Add(FI.flNum + FI.Id.ToString("D20"), FI);
                    }
                }
                else if (SortDate)
                {
                    foreach (kiCommonType.ALLFileInfoItem FI in TEARR)
                    {
                        // The Id is not padded here, so on the same date Id 10 sorts before Id 9
                        // as strings.
                        alfs.Add(FI.flDateEnd.ToString("yyyyMMdd") + FI.Id.ToString(), FI);
                    }
                }
                List<kiCommonType.ALLFileInfoItem> sorted = new List<kiCommonType.ALLFileInfoItem>();
                foreach (KeyValuePair<double, kiCommonType.ALLFileInfoItem> a in nums)
                {
                    sorted.Add(a.Value);
                }
                foreach (KeyValuePair<string, kiCommonType.ALLFileInfoItem> a in alfs)
                {
                    sorted.Add(a.Value);
                }
                // The tree is hidden while nodes are added, and frmWait shows progress as i of
                // TEARR.Count.
                tvFile.Visible = false;
                alvaVel.frmWait newForm = new alvaVel.frmWait();
                int i = 0;
                foreach (kiCommonType.ALLFileInfoItem FI in sorted)
                {
                    i++;
                    newForm.ShowText("Загрузка данных", TEARR.Count, i);
                    TreeNode TND = new TreeNode(FI.dpMainName);
                    TND.Name = FI.Id.ToString();
                    TND.Tag = FI;
                    // Archived files are drawn in gray.
                    if (FI.flStatus == kiCommonType.ALLFileStatus.uvStatusArchived) TND.ForeColor = System.Drawing.Color.Gray;
                    AddFileToolTip(TND);
                    // When SortUp is false each node is inserted at the top, which reverses the
                    // sorted order.
                    AddNodeByFileType(TND);
                    if (FI.Id == selid)
                    {
                        hasSel = true;
                        tvFile.SelectedNode = TND;
                    }
                }
                newForm.HideText();
                tvFile.Visible = true;
            }
            SetBottomTip("Количество дел: " + tvFile.Nodes.Count.ToString());
            // The first node is selected only when the earlier selection was not found above.
            if (!hasSel && (tvFile.Nodes.Count > 0)) tvFile.SelectedNode = tvFile.Nodes[0];
            // OnChangeSelection is called here only when the earlier file was not found again.
            if (!hasSel) OnChangeSelection();
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }
        private void AddNodeByFileType(TreeNode tn)
        {
            if (SortUp)
            {
                this.tvFile.Nodes.Add(tn);
            }
            else
            {
                this.tvFile.Nodes.Insert(0, tn);
            }
        }
        private void AddFileToolTip(TreeNode tn)
        {
            kiCommonType.ALLFileInfoItem FI = ((kiCommonType.ALLFileInfoItem)tn.Tag);
            // A tooltip is set only for checked-out or locked files. Otherwise it is cleared, so a
            // refresh after saving removes a stale one.
            if ((FI.dpCheckState == kiCommonType.ALLFileCheckState.uvCheckedOut) || (FI.dpCheckState == kiCommonType.ALLFileCheckState.uvCheckedLock))
                tn.ToolTipText = "Дело редактируется пользователем " + FI.UserLogin + " (" + FI.UserLastName + " " + FI.UserName + ")"; else tn.ToolTipText = null;
        }
        private void AddNewZUDFile(kiCommonType.ALLFileType filetype)
        {
            // The new item is named "Новое дело". Its node is placed according to SortUp and then
            // selected.
            kiCommonType.ALLFileInfoItem FI = new kiCommonType.ALLFileInfoItem(filetype, "Новое дело");
            if ((FI == null)) return;
            TreeNode TN = new TreeNode(FI.dpMainName);
            TN.Tag = FI;
            TN.Name = FI.Id.ToString();
            AddNodeByFileType(TN);
            this.tvFile.SelectedNode = TN;
        }
        private void DelZUDFile()
        {
            kiCommonType.ALLFileInfoItem FI = SelectedFile;
            if ((FI == null)) return;
            // Nothing is deleted unless the user answers Yes.
            if (!(MessageBox.Show("Вместе с делом будут удалены все его документы, проекты и объекты. Вы действительно хотите удалить дело?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)) return;

            // A file that is not already locked must be checked out first, and a failed CheckOut
            // stops the deletion. Removing the node is left to the fiDelete branch of the change
            // handler.
            if (FI.dpCheckState != kiCommonType.ALLFileCheckState.uvCheckedLock)
                if ((!FI.CheckOut())) return;
            FI.Del();
        }
    }
}
