/*
 * Shows subject records from itSubjectItem as children of one root tree node, edits the selected
 * one in a tabbed panel, and writes the edits back. On load, RefreshSubj calls FillSubjList to
 * rebuild the children from the list and the current filter. Selecting a child passes through
 * tvSubj_BeforeSelect, which guards unsaved edits, and then ChangeSelection, which calls
 * FillSubjData to load the fields and picks a tab. Field change events funnel into CheckData,
 * which decides whether the save button is enabled. Saving calls SaveSubjData, which either adds a
 * new record or alters an existing one. nSelId, bDataChanged and prEnableCheckData are shared
 * across these steps; the host hears about choose and cancel through SubjectEvent only after
 * EnableButtons(true).
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using kiCommonType;

namespace aldeLia
    {
    public partial class refMainOrganization : UserControl
        {

        /// <summary>
        /// Type code of the selected subject, taken from its parent node's Tag; -1 when no level-1
        /// node is selected.
        /// </summary>
        private int                    nTypeSubject = -1;//тип субъекта 

        /// <summary>
        /// The single root node. Its Tag is the boxed int 8, while its children carry long ids or
        /// null, so code tells root from child by Tag type or by Level.
        /// </summary>
        private TreeNode               tnPubPer;//организации
        /// <summary>
        /// Set by CheckData; when true, RefreshSubj and tvSubj_BeforeSelect ask before discarding
        /// edits.
        /// </summary>
        private bool                   bDataChanged;//данные о субъекте изменены
        /// <summary>
        /// true appends rebuilt nodes in list order, false inserts each at index 0, which reverses
        /// the order.
        /// </summary>
        private bool                   SortUp = true;
        /// <summary>
        /// One dialog instance reused for every "issued by" pick.
        /// </summary>
        private SelOrganizationDlg     dlgSelOrg;//выбор организации

        /// <summary>
        /// Id of the subject to reselect after a rebuild; Int32.MinValue means none.
        /// </summary>
        private Int64                  nSelId;//выделенный документ
        /// <summary>
        /// Bit mask; only bit 8 is tested, and it decides whether the root node is shown.
        /// </summary>
        private int                    nTypeFilter;
        /// <summary>
        /// Gates both the choose/cancel buttons and the raising of SubjectEvent.
        /// </summary>
        private bool                   bEnableButtons;//вызывать событие при активации документа
        /// <summary>
        /// Cleared while FillSubjData writes into the fields, so CheckData cannot enable saving
        /// during a load.
        /// </summary>
        private bool                   prEnableCheckData = true;
        private dictPersonDocument     dictPersonDoc;//удостоверяющие документы персон
        private dictGovernanceCode     dictGoverCode;//виды муниципального 

        /// <summary>
        /// Raised by OnSubjActivated with BtnOk or BtnCancel; it carries no record, so the host
        /// reads SelectedId, SelectedType or SelectedName instead.
        /// </summary>
        public event ZUDRefControlEventHandler SubjectEvent;

        public refMainOrganization()
            {
            InitializeComponent();
            Dock = DockStyle.Fill;
            // Hides btnOk and panBtnRight and turns off event raising until the host calls
            // EnableButtons(true).
            EnableButtons(false);
            nSelId                       = Int32.MinValue;
            nTypeFilter                  = 8;
            dlgSelOrg                    = new SelOrganizationDlg();
            tnPubPer                     = new TreeNode("ОРГАНИЗАЦИИ");
            // An int Tag of 8, matching the type code passed to GetSubjectList in FillSubjList and
            // the case 8 in AddNewSubj.
            tnPubPer.Tag                 = 8;
            tvSubj.Nodes.Add(tnPubPer);
            bDataChanged                 = false;
            SortUp                       = true;
            dictPersonDoc                = new dictPersonDocument();
            dictGoverCode                = new dictGovernanceCode();
            }

        private void Subjects_Load(object sender, EventArgs e)
            {
            // Without a data connection the tree keeps only the empty root.
            if (MSSQLConnections.MSSQL_DATA == null) return;
            tsFilter.Text = String.Empty;
            // The filter is empty here, so every record passes the filter test in FillSubjList.
            RefreshSubj();
            }


        //выбрали в дереве
        private void ChangeSelection(TreeNode tnSel)
            {
            // Reset first so that any path not reaching a level-1 node leaves -1.
            nTypeSubject = -1;
            if (tnSel != null)
                {
                tsbSubjAdd.Enabled = true;
                // Level 0 is the root, so only a child node can be loaded into the editor.
                if (tnSel.Level == 1)//проверяем, что выделен документ
                    {
                    // The parent is always tnPubPer here, whose Tag is an int, so the cast holds.
                    int sTypeSubj = (int)tnSel.Parent.Tag;
                    nTypeSubject = sTypeSubj;
                    // FillSubjData returns true on both of its paths, so this branch runs for
                    // every level-1 node.
                    if (FillSubjData(tnSel))
                        {
                        switch (sTypeSubj)
                            {
                            case itSubjectItem.cns_TYPESUBJECT_FIZPERSON:
                                // Both pages are removed and one is re-added, so exactly one tab
                                // is visible. A type matching no case leaves the tabs as they
                                // were.
                                tabControl1.TabPages.Remove(tbFIZ);
                                tabControl1.TabPages.Remove(tbUR);
                                tabControl1.TabPages.Add(tbFIZ);
                                break;
                            case itSubjectItem.cns_TYPESUBJECT_INORGANIZATION:
                                tabControl1.TabPages.Remove(tbFIZ);
                                tabControl1.TabPages.Remove(tbUR);
                                tabControl1.TabPages.Add(tbUR);

                                urTypeOrg.Visible = false;
                                break;
                            case 4:
                                tabControl1.TabPages.Remove(tbFIZ);
                                tabControl1.TabPages.Remove(tbUR);
                                tabControl1.TabPages.Add(tbUR);

                                urTypeOrg.Visible = true;
                                break;
                            case 8:
                                tabControl1.TabPages.Remove(tbFIZ);
                                tabControl1.TabPages.Remove(tbUR);
                                tabControl1.TabPages.Add(tbUR);

                                urTypeOrg.Visible = true;
                                break;
                            }
                        // Chained assignment: panelAll, panBtn and the delete button all receive
                        // true.
                        panelAll.Visible = panBtn.Visible = tsbSubjDel.Enabled = true;
                        tsbSubjDel.Enabled = true;
                        // Passing false clears bDataChanged, so change events raised while the
                        // fields were filled do not count as user edits.
                        CheckData(false);
                        // Runs after CheckData so a freshly loaded record always starts with
                        // saving disabled, even when every field passes its check.
                        btnSubjSave.Enabled = false;
                        return;
                        }
                    }
                }
            else tsbSubjAdd.Enabled = false;
            // Reached when nothing, the root, or no level-1 node is selected: choosing is
            // disabled, the remembered id is cleared, and the editor is hidden.
            btnOk.Enabled = false;
            nSelId = Int32.MinValue;
            panelAll.Visible = panBtn.Visible = false;
            }

        /// <summary>
        /// Attaches or detaches a node according to bEnable. A node already in a tree is not moved,
        /// and a pos past the end appends. For example, pos 0 with three root nodes inserts it
        /// first.
        /// </summary>
        public void EnableNode(TreeNode tn, bool bEnable, int pos)
            {
            if (bEnable)
                {
                if (tn.TreeView == null)
                    {
                    if (pos < tvSubj.Nodes.Count) tvSubj.Nodes.Insert(pos, tn);
                    else tvSubj.Nodes.Add(tn);
                    }
                }
            else
                {
                if (tn.TreeView != null) tn.Remove();
                }
            }

        public void RefreshSubj()
            {
            // Answering No keeps both the edits and the current tree; answering Yes drops the
            // edits.
            if (bDataChanged && MessageBox.Show("Введенные данные о субъекте будут потеряны. Продолжить?", "Выбор!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            bDataChanged = false;
            // With the default nTypeFilter of 8, 8 & 8 == 8 keeps the root shown; a mask without
            // bit 8 removes it.
            EnableNode(tnPubPer, (nTypeFilter & 8) == 8, 0);
            TreeNode tn = FillSubjList(tsFilter.Text);
            // Selecting the matched node raises AfterSelect, which runs ChangeSelection. Otherwise
            // ChangeSelection is called directly, because the rebuild may have removed the node
            // that was selected.
            if (tn != null) tvSubj.SelectedNode = tn;
            else ChangeSelection(tvSubj.SelectedNode);
            }

        private void tvSubj_BeforeSelect(object sender, TreeViewCancelEventArgs e)
            {
            TreeNode tnSel = tvSubj.SelectedNode;
            if (tnSel == null) return;
            // Only leaving a loaded child can lose edits; leaving the root needs no check.
            if (tnSel.Level != 1) return;
            // One answer sets both values: No cancels the move and keeps bDataChanged true, Yes
            // lets it proceed and clears the flag.
            if (bDataChanged) e.Cancel = bDataChanged = MessageBox.Show("Введенные данные о субъекте будут потеряны. Продолжить?", "Выбор!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No;
            // A null Tag marks a "Новый" node that was never saved, so leaving it discards the
            // placeholder.
            if (!e.Cancel && tnSel.Tag == null) tnSel.Remove();
            }

        private void tvSubj_AfterSelect(object sender, TreeViewEventArgs e)
            {
            ChangeSelection(tvSubj.SelectedNode);
            }

        private void tvSubj_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
            {
            // Moves the selection to the right-clicked node so the context menu acts on it; this
            // also passes through the unsaved-edit check.
            if ((e.Button & MouseButtons.Right) == MouseButtons.Right) tvSubj.SelectedNode = e.Node;
            }

        private void AddNewSubj(TreeNode tnSel)
            {
            // Resolves the group from the clicked node: a child's parent Tag, or the root's own
            // Tag. Both are the int 8 in this tree.
            int tg = Int32.MinValue;
            if (tnSel != null) 
                {
                if (tnSel.Parent != null) tg = (int)tnSel.Parent.Tag;
                else tg = (int)tnSel.Tag;
                }
            else return;
            // The new node has a null Tag. Selecting it makes FillSubjData clear the form, and
            // saving later gives it a real id.
            TreeNode tn = new TreeNode("Новый");
            switch (tg)
                {
                case 8: tnPubPer.Nodes.Add(tn); break;
                // Any other group adds nothing.
                default: return;
                }
            tvSubj.SelectedNode = tn;
            }

        //Проверка ОК или нет
        private void CheckData(bool bChanged)
            {
            // Stays false unless the selected node belongs to tnPubPer, so saving stays disabled
            // elsewhere.
            bool bOk = false;
            // Reads SelectedNode.Parent directly, so a node must be selected whenever this runs.
            if (tvSubj.SelectedNode.Parent == tnPubPer)
                {
                // The non-short-circuit & calls GetOK on every field even after one has already
                // failed.
                bOk = urContact.GetOK() &
                urCountry.GetOK() &
                urDolgnost.GetOK() &
                urEGRUL.GetOK() &
                urEGRULDate.GetOK() &
                urEmail.GetOK() &
                urFIO.GetOK() &
                urFullName.GetOK() &
                urINN.GetOK() &
                urOGRN.GetOK() &
                urOGRNDate.GetOK() &
                urOKOGU.GetOK() &
                urOKPO.GetOK() &
                urShortName.GetOK() &
                urTelefon.GetOK() &
                urTypeOrg.GetOK();
                }
            bDataChanged = bChanged;
            // Saving needs both valid fields and no load in progress.
            btnSubjSave.Enabled = bOk & prEnableCheckData;
            }

            //выбрали кнопками
        private void tsSubjects_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
            {
            TreeNode tn = tvSubj.SelectedNode;
            // Dispatches on the Tag strings set in the designer. The search button also carries
            // "Refresh", so it reloads the list as well.
            switch (e.ClickedItem.Tag.ToString())
                {
                case "Add":     AddNewSubj(tn);     break;
                case "Del":     DelSubj(tn);        break;
                case "Refresh": RefreshSubj();      break;
                }
            }

        private void cmsSubj_Opening(object sender, CancelEventArgs e)
            {
            // With no selection the menu does not open at all.
            TreeNode tn = tvSubj.SelectedNode;
            if (tn != null)
                {
                if (tn.Parent != null)
                    {
                    tsmiDelSubj.Visible = true;
                    // "Select" is offered only when the control was set up for choosing.
                    tsmiSelSubj.Visible = bEnableButtons;
                    }
                else
                    {
                    tsmiDelSubj.Visible = false;
                    tsmiSelSubj.Visible = false;
                    }
                }
            else e.Cancel = true;
            }

        private void tsmiAddSubj_Click(object sender, EventArgs e)
            {
            AddNewSubj(tvSubj.SelectedNode);
            }

        private void tsmiDelSubj_Click(object sender, EventArgs e)
            {
            DelSubj(tvSubj.SelectedNode);
            }

        private void tsmiSelSubj_Click(object sender, EventArgs e)
            {
            // Same result as btnOk; the host is notified only when bEnableButtons is true.
            OnSubjActivated(ZUDRefActions.BtnOk);
            }

        //из  справочника
        public static int GetSubjectId(string name)
            {
            int nId = -1;
            return nId;
            }

        //заполняем дерево
        private TreeNode FillSubjList(string filter)
            {
            //очищаем и заполняем субъекты
            tnPubPer.Nodes.Clear();
            // Fetches subjects of type 8. The filter is then applied on the client against each
            // item's display text.
            itSubjectItem[] sil = itSubjectItem.GetSubjectList(8);
            TreeNode tnSel = null;
            foreach (itSubjectItem si in sil)
                {
                long nId = si.nSubjectID;
                // This local hides the field of the same name, so the field is untouched here.
                int nTypeSubject = si.nTypeSubject;
                string s = si.ToString();
                // Case-insensitive substring test; an empty filter matches every item.
                if (s.ToUpper().Contains(filter.ToUpper()))
                    {
                    TreeNode tnNew = new TreeNode(s);
                    // Tag holds a long, which DelSubj, FillSubjData and SaveSubjData all rely on.
                    tnNew.Tag = nId;
                    if ((nTypeSubject & 8) == 8)
                        {
                        // Example: items A, B, C come back in that order. Appending gives A, B, C,
                        // while inserting at 0 each time gives C, B, A.
                        if (SortUp) tnPubPer.Nodes.Add(tnNew); else tnPubPer.Nodes.Insert(0, tnNew);
                        }
                    // Remembers the node of the previously selected id so the caller can reselect
                    // it after the rebuild.
                    if (nSelId == nId) tnSel = tnNew;
                    }
                }
            return tnSel;
            }

        private void SetKLADRElements1(DataRow r)
            {
            }


        //Заполняем поля 
        private bool FillSubjData(TreeNode tn)
            {
            // A null Tag is an unsaved node added by AddNewSubj, so the form is cleared instead of
            // loaded.
            if (tn.Tag == null)//новый субъект
                {
                prEnableCheckData = false;
                kcFIZ.ClearAll();
                kcUR.ClearAll();
                // Both address editors start from the same setup value.
                kcFIZ.Init(SetupParams.GetValue("cAddress", true));
                kcUR.Init(SetupParams.GetValue("cAddress", true));
                btnOk.Enabled = false;
                nSelId = Int32.MinValue;

                fizDocDate.ucDateValue = DateTime.MinValue;
                fizDocIssue.ucTextValue = String.Empty;
                // Int64.MinValue stands for "no issuing organization" in the value passed on to
                // itSubjectItem.Add.
                fizDocIssue.ucValue = Int64.MinValue;
                fizDocType.ucTextValue = String.Empty;
                fizDocType.ucCODE = String.Empty;
                fizDocNum.ucTextValue = String.Empty;
                fizDocSeries.ucTextValue = String.Empty;
                fizDolgnost.ucTextValue = String.Empty;
                fizEmail.ucTextValue = String.Empty;
                fizFirstName.ucTextValue = String.Empty;
                fizINN.ucTextValue = String.Empty;
                fizLastName.ucTextValue = String.Empty;
                fizPatronymic.ucTextValue = String.Empty;
                fizSNILS.ucTextValue = String.Empty;
                fizTelefon.ucTextValue = String.Empty;

                urContact.ucTextValue = String.Empty;
                urCountry.ucTextValue = String.Empty;
                urDolgnost.ucTextValue = String.Empty;
                urEGRUL.ucTextValue = String.Empty;
                urEGRULDate.ucDateValue = DateTime.MinValue;
                urEmail.ucTextValue = String.Empty;
                urFIO.ucTextValue = String.Empty;
                urFullName.ucTextValue = String.Empty;
                urINN.ucTextValue = String.Empty;
                urOGRN.ucTextValue = String.Empty;
                urOGRNDate.ucDateValue = DateTime.MinValue;
                urOKOGU.ucTextValue = String.Empty;
                urOKPO.ucTextValue = String.Empty;
                urShortName.ucTextValue = String.Empty;
                urTelefon.ucTextValue = String.Empty;
                urTypeOrg.ucTextValue = String.Empty;
                urTypeOrg.ucCODE = String.Empty;

                prEnableCheckData = true;
                return true;
                }
            bool bOk = true;
            // Loads the record by its long id. Both tabs are filled whatever the type, since a
            // record carries fields for both.
            itSubjectItem si = itSubjectItem.GetSubject((long)tn.Tag);
            prEnableCheckData = false;
            fizDocDate.ucDateValue = si.fizDocDate;
            fizDocIssue.ucTextValue = si.fizDocIssueName;
            fizDocIssue.ucValue = si.fizDocIssueID;
            // The stored value is a code; its display text is looked up in the dictionary and the
            // code itself is kept in ucCODE.
            fizDocType.ucTextValue = dictPersonDoc.GetValueByCode(si.fizDocType);
            fizDocType.ucCODE = si.fizDocType;
            fizDocNum.ucTextValue = si.fizDocNum;
            fizDocSeries.ucTextValue = si.fizDocSeries;
            fizDolgnost.ucTextValue = si.fizDolgnost;
            fizEmail.ucTextValue = si.fizEmail;
            fizFirstName.ucTextValue = si.fizFirstName;
            fizINN.ucTextValue = si.fizINN;
            fizLastName.ucTextValue = si.fizLastName;
            fizPatronymic.ucTextValue = si.fizPatronymic;
            fizSNILS.ucTextValue = si.fizSNILS;
            fizTelefon.ucTextValue = si.fizTelefon;
            // Both address editors receive the same stored address, and SaveSubjData reads back
            // from one of them according to type.
            kcFIZ.Init(si.Adres);

            urContact.ucTextValue = si.urContact;
            urCountry.ucTextValue = si.urCountry;
            urDolgnost.ucTextValue = si.urDolgnost;
            urEGRUL.ucTextValue = si.urEGRUL;
            urEGRULDate.ucDateValue = si.urEGRULDate;
            urEmail.ucTextValue = si.urEmail;
            urFIO.ucTextValue = si.urFIO;
            urFullName.ucTextValue = si.urFullName;
            urINN.ucTextValue = si.urINN;
            urOGRN.ucTextValue = si.urOGRN;
            urOGRNDate.ucDateValue = si.urOGRNDate;
            urOKOGU.ucTextValue = si.urOKOGU;
            urOKPO.ucTextValue = si.urOKPO;
            urShortName.ucTextValue = si.urShortName;
            urTelefon.ucTextValue = si.urTelefon;
            urTypeOrg.ucTextValue = dictGoverCode.GetValueByCode(si.urTypeOrg);
            urTypeOrg.ucCODE = si.urTypeOrg;
            kcUR.Init(si.Adres);
            prEnableCheckData = true;
            // Convert.ToInt32 on the boxed long throws OverflowException if the id is outside the
            // Int32 range.
            nSelId = Convert.ToInt32(tn.Tag);
            btnOk.Enabled = true;
            return bOk;
            }

       //Сохранить субъекта
        private bool SaveSubjData(int nSubjTypeId, TreeNode tn)
            {
            long nSubjId = 0;
            string sAdres = "";
            // A person reads its address from kcFIZ; every other type reads from kcUR.
            if (nSubjTypeId == itSubjectItem.cns_TYPESUBJECT_FIZPERSON)
                {
                sAdres = kcFIZ.GetAddress();
                }
            else
                {
                sAdres = kcUR.GetAddress();
                }
            if (tn.Tag == null)
                {
                // A new record sends every field from both tabs. The returned id and text then
                // turn the placeholder node into a saved one.
                itSubjectItem si = itSubjectItem.Add(nSubjTypeId,
                fizLastName.ucTextValue,
                fizFirstName.ucTextValue,
                fizPatronymic.ucTextValue,
                fizDocType.ucCODE,
                fizDocSeries.ucTextValue,
                fizDocNum.ucTextValue,
                fizDocDate.ucDateValue,
                fizDocIssue.ucValue,
                fizDocIssue.ucTextValue,
                fizSNILS.ucTextValue,
                fizINN.ucTextValue,
                fizEmail.ucTextValue,
                fizTelefon.ucTextValue,
                fizDolgnost.ucTextValue,
                urFullName.ucTextValue,
                urShortName.ucTextValue,
                urINN.ucTextValue,
                urOKOGU.ucTextValue,
                urOKPO.ucTextValue,
                urOGRN.ucTextValue,
                urOGRNDate.ucDateValue,
                urEGRUL.ucTextValue,
                urEGRULDate.ucDateValue,
                urEmail.ucTextValue,
                urTelefon.ucTextValue,
                urContact.ucTextValue,
                urFIO.ucTextValue,
                urDolgnost.ucTextValue,
                urCountry.ucTextValue,
                urTypeOrg.ucCODE,
                sAdres);
                tn.Tag = si.nSubjectID;
                tn.Text = si.ToString();
                }
            else
                {
                nSubjId = (long)tn.Tag;
                itSubjectItem si = itSubjectItem.GetSubject(nSubjId);
                // Existing records are fetched again by id and altered with the same full field
                // set. Only the node text is refreshed, since the id stays the same.
                si.Alter(nSubjTypeId,
                fizLastName.ucTextValue,
                fizFirstName.ucTextValue,
                fizPatronymic.ucTextValue,
                fizDocType.ucCODE,
                fizDocSeries.ucTextValue,
                fizDocNum.ucTextValue,
                fizDocDate.ucDateValue,
                fizDocIssue.ucValue,
                fizDocIssue.ucTextValue,
                fizSNILS.ucTextValue,
                fizINN.ucTextValue,
                fizEmail.ucTextValue,
                fizTelefon.ucTextValue,
                fizDolgnost.ucTextValue,
                urFullName.ucTextValue,
                urShortName.ucTextValue,
                urINN.ucTextValue,
                urOKOGU.ucTextValue,
                urOKPO.ucTextValue,
                urOGRN.ucTextValue,
                urOGRNDate.ucDateValue,
                urEGRUL.ucTextValue,
                urEGRULDate.ucDateValue,
                urEmail.ucTextValue,
                urTelefon.ucTextValue,
                urContact.ucTextValue,
                urFIO.ucTextValue,
                urDolgnost.ucTextValue,
                urCountry.ucTextValue,
                urTypeOrg.ucCODE,
                sAdres);
                tn.Text = si.ToString();
                }
            // Returns true on both paths; btnSubjSave_Click turns this into bDataChanged = false.
            return true;
            }

        //Удалить субъекта
        private bool DelSubj(TreeNode tn)
            {
            bool bSuccess = false;
            // Only a saved child carries a long Tag; the root's int Tag and a new node's null Tag
            // are refused.
            if (tn == null || !(tn.Tag is long)) return bSuccess;
            if (MessageBox.Show("Вы действительно хотите удалить субъекта \"" + tn.Text + "\"?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return bSuccess;
            itSubjectItem.Del((long)tn.Tag);
            // The record is deleted before the node is removed; removing a selected node can move
            // the selection and run ChangeSelection.
            tn.Remove();
            bSuccess = true;
            return bSuccess;
            }

            //нажали кнопку применить
        private void btnSubjSave_Click(object sender, EventArgs e)
            {
            TreeNode tn = tvSubj.SelectedNode;
            bool bAdd = tn.Tag == null;
            // The parent's Tag gives the type code. After a successful save the flags leave choose
            // enabled and save disabled.
            bDataChanged = !SaveSubjData(Convert.ToInt32(tn.Parent.Tag), tn);
            btnOk.Enabled = !bDataChanged;
            btnSubjSave.Enabled = bDataChanged;
            // Keeps the saved id so later rebuilds reselect this record; for a new record this is
            // the id returned by Add.
            nSelId = tn.Tag != null ? Convert.ToInt32(tn.Tag) : Int32.MinValue;
            }

        //Событие 
        private void OnSubjActivated(ZUDRefActions action)
            {
            // Does nothing unless a handler is attached and the control is in choose mode.
            if (SubjectEvent != null && bEnableButtons) SubjectEvent(this, new ZUDRefControlEventsArg(null, action));
            }

        private void tvSubj_KeyPress(object sender, KeyPressEventArgs e)
            {
            if (e.KeyChar == '\r')
                {
                if (tvSubj.SelectedNode != null)
                    if (tvSubj.SelectedNode.Level == 1 && tvSubj.SelectedNode.Tag != null) OnSubjActivated(ZUDRefActions.BtnOk);
                }
            }

        private void tvSubj_DoubleClick(object sender, EventArgs e)
            {
            // Applies the same rule as Enter: only a saved level-1 node raises BtnOk.
            if (tvSubj.SelectedNode != null && tvSubj.SelectedNode.Level == 1 && tvSubj.SelectedNode.Tag != null) OnSubjActivated(ZUDRefActions.BtnOk);
            }

        private void btnOk_Click(object sender, EventArgs e)
            {
            OnSubjActivated(ZUDRefActions.BtnOk);
            }

        private void btnCancel_Click(object sender, EventArgs e)
            {
            OnSubjActivated(ZUDRefActions.BtnCancel);
            }

        /// <summary>
        /// Switches choose mode on or off; the save button's panel is not affected.
        /// </summary>
        public void EnableButtons(bool bEnable)
            {
            bEnableButtons = bEnable;
            btnOk.Visible = panBtnRight.Visible = bEnable;
            }

        /// <summary>
        /// Int32.MinValue means nothing is selected. Setting it before RefreshSubj makes that
        /// record the one reselected.
        /// </summary>
        public int SelectedId { get { return Convert.ToInt32(nSelId); } set { nSelId = value; } }

        public int SelectedType
            {
            get
                {
                // Returns the parent's type code for a child node; the root or no selection gives
                // Int32.MinValue.
                if (tvSubj.SelectedNode != null)
                    if (tvSubj.SelectedNode.Level == 1) return Convert.ToInt32(tvSubj.SelectedNode.Parent.Tag);
                    else return Int32.MinValue;
                return Int32.MinValue;
                }
            }

        /// <summary>
        /// Only bit 8 is read, in RefreshSubj, and only when the list is refreshed.
        /// </summary>
        public int TypeFilter { get { return nTypeFilter; } set { nTypeFilter = value; } }

        public string SelectedName
            {
            get
                {
                // Organization types return the full name. A person joins last, first and
                // patronymic names: "A" + " " + "" + " " + "C" becomes "A  C", then "A C";
                // trailing spaces are trimmed.
                if (SelectedType == itSubjectItem.cns_TYPESUBJECT_INORGANIZATION) return urFullName.ucTextValue;
                if (SelectedType == 4) return urFullName.ucTextValue;
                if (SelectedType == 8) return urFullName.ucTextValue;
                if (SelectedType == itSubjectItem.cns_TYPESUBJECT_FIZPERSON) return (fizLastName.ucTextValue + " " + fizFirstName.ucTextValue + " " + fizPatronymic.ucTextValue).Replace("  ", " ").TrimEnd(' ');
                return String.Empty;
                }
            }

        public string GetAddressView()
            {
            return "";
            }

        public string FullInfoSmeg()
            {
            string sRet = string.Empty;
            return sRet;
            }


        //ФУНКЦИИ
        public string FullInfo()
            {
            string sRet = string.Empty;
            return sRet;
            }

        private void tsmiSortA_Click(object sender, EventArgs e)
            {
            // Rebuilds with the current filter text and reselects the remembered record if it is
            // still listed.
            SortUp = true;
            TreeNode tn = FillSubjList(tsFilter.Text);
            if (tn != null) tvSubj.SelectedNode = tn;
            }

        private void tsmiSortD_Click(object sender, EventArgs e)
            {
            SortUp = false;
            TreeNode tn = FillSubjList(tsFilter.Text);
            if (tn != null) tvSubj.SelectedNode = tn;
            }

        private void tsFilter_TextChanged(object sender, EventArgs e)
            {
            //РЕФРЕШ
            RefreshSubj();
            }


        //DATA CHANGED

        private void cbTypePP_SelectedIndexChanged(object sender, EventArgs e)
            {
            CheckData(true);
            }

        private void dbSubjDocReg_ValidChange(object sender, EventArgs e)
            {
            CheckData(true);
            }
        public static string GetIdentitie(string s1, int s2)
            {
            string sRet = string.Empty;
            return sRet;
            }

        private void fizDocIssue_TextSprClearEvent(object sender)
            {
            }

        private void fizDocIssue_TextSprChangedEvent(object sender, long id, string text)
            {
            // Only OK copies the chosen organization's name and id into the field and marks the
            // data changed.
            if (dlgSelOrg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                fizDocIssue.ucTextValue = dlgSelOrg.OrgName;
                fizDocIssue.ucValue = dlgSelOrg.OrgId;
                CheckData(true);
                }
            }

        private void fizDocIssue_TextChangedEvent(object sender, bool chahged, bool ok)
            {

            }

        private void fizDocName_TextSprCODEChangedEvent(object sender, string code, string text)
            {
            // A fresh picker is opened on the person-document dictionary, starting at the current
            // code.
            alvaVel.frmSprCODE frmSprCode = new alvaVel.frmSprCODE();
            frmSprCode.InitData(dictPersonDoc, code, "Наименование", "name");
            if (frmSprCode.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                fizDocType.ucTextValue = frmSprCode.Current.Value;
                // The text is shown to the user, while the code is what SaveSubjData sends.
                fizDocType.ucCODE = frmSprCode.Current.Code;
                CheckData(true);
                }
            }

        private void urTypeOrg_TextSprCODEChangedEvent(object sender, string code, string text)
            {
            // Same flow as the document-type picker, but on the organization-type dictionary.
            alvaVel.frmSprCODE frmSprCode = new alvaVel.frmSprCODE();
            frmSprCode.InitData(dictGoverCode, code, "Наименование", "name");
            if (frmSprCode.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                urTypeOrg.ucTextValue = frmSprCode.Current.Value;
                urTypeOrg.ucCODE = frmSprCode.Current.Code;
                CheckData(true);
                }
            }


        //Something Changed Checkdata
        private void Object_TextChangedEvent(object sender, bool chahged, bool ok)
            {
            // Shared by every text field. Its flags are ignored, and CheckData checks all fields
            // again.
            CheckData(true);
            }

        /// <summary>
        /// Wired to both kcFIZ and kcUR despite its name.
        /// </summary>
        private void kcFIZ_DataChangedEvent(object sender, bool checkdata, EventArgs e)
            {
            CheckData(true);
            }

        private void tsFilter_KeyDown(object sender, KeyEventArgs e)
            {
            // Enter applies the filter text by reloading the list, asking first about unsaved
            // edits.
            if (e.KeyCode == Keys.Return)
                {
                RefreshSubj();
                }
            }
        }
    }
