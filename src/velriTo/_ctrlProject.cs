/*
 * Edits one project's details (name, number, note, three conclusion memos, a change-type code and
 * a grid of per-section explanations) and reports its edit state to the host through
 * IALLDataChange. A host calls RefreshPage or RefreshProject, which stores the project, loads
 * values with FillReqDB and then applies access rights with RefreshControlMode. The project file's
 * type decides which of the section grid, the tabs and the change field appear. Edit events funnel
 * into CheckData, and SaveData writes the text values and change code in one curProject.Save call.
 * Grid edits do not go through SaveData; they call ALLExplanationsSections directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using kiCommonType;
using alvaVel;
using aldeLia;

namespace velriTo
{
    public partial class _ctrlProject : UserControl, IALLPropPage<ALLProjectInfoItem>, IALLDataChange
    {
        /// <summary>
        /// Must be set by RefreshPage or RefreshProject before any other member runs, since nearly
        /// every method dereferences it and its File.
        /// </summary>
        private ALLProjectInfoItem curProject;                 // текущий проект, по которому заполняется страница реквизитов
        /// <summary>
        /// Set by CheckData and cleared by SaveData and CancelDataChange; IsDataChanged returns it
        /// as is.
        /// </summary>
        private bool bDataChanged;                               // данные изменены!

        public _ctrlProject()
        {
            InitializeComponent();

            // Applied after InitializeComponent so the control fills whatever container it is
            // placed in, overriding the designer's fixed 500x484 size.
            Dock = DockStyle.Fill;
        }

        private void CheckData(bool bChanged)
        {
            // Uses & rather than && so GetOK is called on all six controls even after one returns
            // false. Save is enabled only when all six report OK.
            bool bLocOk =
                ucKIEnd.GetOK() &
                ucEndPM.GetOK() &
                ucVarName.GetOK() &
                ucVarNote.GetOK() &
                ucVarNumber.GetOK() &
                ucSoglas.GetOK();

            btnProjSave.Enabled = bLocOk;

            // The change flag and the Cancel button follow the argument, not the validity result,
            // so invalid edits still enable Cancel.
            bDataChanged = bChanged;
            btnProjCancel.Enabled = bChanged;
        }

        private void tb_ModifiedChanged(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            // Modified is reset after handling so that the next keystroke raises ModifiedChanged
            // again and marks the page changed.
            if (tb.Modified)
            {
                CheckData(true);
                tb.Modified = false;
            }
        }

        #region IALLPropPage<ALLProjectInfoItem> Members

        ALLProjectInfoItem IALLPropPage<ALLProjectInfoItem>.CurZUDObject
        {
            get { return curProject; }
        }

        void IALLPropPage<ALLProjectInfoItem>.RefreshPage(ALLProjectInfoItem pii, object tag)
        {
            // Same sequence as RefreshProject: load values first, then apply access rights to the
            // loaded controls.
            curProject = pii;
            FillReqDB();
            RefreshControlMode();

        }

        public void RefreshProject(ALLProjectInfoItem pii, object tag)
        {
            curProject = pii;
            FillReqDB();
            RefreshControlMode();
        }

        #endregion

        #region IALLDataChange Members

        bool IALLDataChange.IsDataChanged()
        {
            return bDataChanged;
        }

        bool IALLDataChange.IsDataComplete()
        {
            // Reads the Save button, so this reflects the last CheckData result and is false right
            // after loading or saving, even when the data is valid.
            return btnProjSave.Enabled;
        }

        bool IALLDataChange.SaveData()
        {
            bool bNew = curProject.New;


            // Passes the current control texts and the change code; ucChange.ucCODE is the stored
            // code, not the displayed text.
            if (curProject.Save(
                  ucVarName.ucTextValue,
                  ucVarNumber.ucTextValue,
                  ucVarNote.ucTextValue,
                  ucKIEnd.ucTextValue,
                  ucEndPM.ucTextValue,
                  ucSoglas.ucTextValue,
                  ucChange.ucCODE)
                )
            {
                // After a successful save the page counts as unchanged and both buttons turn off
                // until the next edit calls CheckData(true).
                bDataChanged = btnProjCancel.Enabled = btnProjSave.Enabled = false;
                RefreshControlMode();
                return true;
            }
            else
                return false;
        }

        void IALLDataChange.CancelDataChange()
        {
            // Only clears the flag; the controls keep their edited text until FillReqDB reloads
            // them.
            bDataChanged = false;
        }

        string IALLDataChange.GetDataPageName()
        {
            // Builds a genitive phrase quoting the project's FullName, meant for use inside a
            // host's message.
            return "реквизитов проекта \"" + curProject.FullName + "\"";
        }

        #endregion

        private void FillReqDB()
        {
            // Pins the grid's minimum height to its current height before the header and rows are
            // rebuilt.
            pgDostupCad.MinimumSize = new System.Drawing.Size(0, pgDostupCad.Height);
            pgDostupCad.SetupHeader(new string[] { "Раздел", "Пояснение" }, new int[] { 150, -100 }, -1, true);
            pgDostupCad.EnableFunctions(true, false);
            pgDostupCad.MultiSelect = false;

            // A null list leaves the grid without rows; each row's tag is the section object
            // itself, which pgDostupCad_PropEvent reads back.
            ALLExplanationsSections[] eii = ALLExplanationsSections.GetList(curProject.Id);
            if (eii != null)
            {
                foreach (ALLExplanationsSections e in eii)
                    pgDostupCad.AddRow(-1, GetDostupVisProp(e), e);

            }

            //если файл kin - то показываем поля для формирования отчета об выполнении кадастровых работ
            //иначе показываем стандартное представления для проекта межевания или технического плана


            if (curProject.File.flType == ALLFileType.kin)
            {
                // kin files show only the section grid and hide the tab control with the
                // conclusion memos.
                ucKISection.Dock = DockStyle.Fill;
                ucKISection.Visible = true;
                tabControl1.Dock = DockStyle.Fill;
                tabControl1.Visible = false;

            }
            else
            {
                tabControl1.Dock = DockStyle.Fill;
                tabControl1.Visible = true;
                if (curProject.File.flType != ALLFileType.kpm)
                {
                    // Files other than kpm keep only the first tab, the main conclusion; Remove on
                    // a page that is already gone does nothing.
                    tabControl1.TabPages.Remove(tabPage2);
                    tabControl1.TabPages.Remove(tabPage3);
                }
                else
                {
                    // The Contains checks stop duplicate tabs when the page is refreshed again for
                    // another kpm project; re-added pages go at the end in their designer order.
                    if (!tabControl1.TabPages.Contains(tabPage2)) tabControl1.TabPages.Add(tabPage2);
                    if (!tabControl1.TabPages.Contains(tabPage3)) tabControl1.TabPages.Add(tabPage3);
                }
                ucKISection.Dock = DockStyle.Fill;
                ucKISection.Visible = false;
            }

            ucVarName.ucTextValue = curProject.prjName;
            ucVarNumber.ucTextValue = curProject.prjNum;
            ucVarNote.ucTextValue = curProject.prjNote;
            ucKIEnd.ucTextValue = curProject.prjEnd;
            ucEndPM.ucTextValue = curProject.prjEndPM;
            ucSoglas.ucTextValue = curProject.prjSoglas;

            // The signature label text comes from the file, keyed by the file's contractor id.
            ucLabelMemo1.ucTextValue = curProject.File.GetKIZAK(curProject.File.flContractorId);

            // The change dictionary depends on the file type, so the code is turned into display
            // text per type; the same code is also kept in ucCODE for saving.
            dictTypeChange typech = new dictTypeChange(curProject.File.flType);
            ucChange.ucTextValue = typech.GetValuesByCode(curProject.prjChange);
            ucChange.ucCODE = curProject.prjChange;

            // Runs after every value is assigned, so a fresh load counts as unchanged; Save is
            // then forced off whatever the validity check returned.
            CheckData(false);
            btnProjSave.Enabled = false;
        }

        private void pgDostupCad_PropEvent(object sender, ZUDPropControlEventsArg e)
        {
            // The row tag is cast before the switch, but only the edit and delete branches use it.
            ALLExplanationsSections rsii = (ALLExplanationsSections)e.Tag;
            switch (e.Action)
            {
                case ZUDPropActions.AddRecord:
                    // A new section starts with empty name and text; it is created for
                    // curProject.Id and added as a new row only when the dialog returns OK.
                    _frmEditSection frmEditSection = new _frmEditSection();
                    frmEditSection.NameSection = "";
                    frmEditSection.TextSection = "";
                    if (frmEditSection.ShowDialog() == DialogResult.OK)
                    {
                        ALLExplanationsSections eii = new
                            ALLExplanationsSections(curProject.Id, frmEditSection.TextSection, frmEditSection.NameSection);
                        pgDostupCad.AddRow(-1, GetDostupVisProp(eii), eii);
                    }
                    break;
                case ZUDPropActions.EditRecord:
                    _frmEditSection frmEdit = new _frmEditSection();
                    frmEdit.NameSection = rsii.refParagraph;
                    frmEdit.TextSection = rsii.refText;
                    if (frmEdit.ShowDialog() == DialogResult.OK)
                    {
                        // Updates the section object first and then redraws the row from it, so
                        // the grid shows what was stored.
                        rsii.Update(frmEdit.TextSection, frmEdit.NameSection);
                        pgDostupCad.UpdateRow(e.Row, GetDostupVisProp(rsii));
                    }
                    break;
                case ZUDPropActions.DelRecord:
                    // Deletion needs a Yes answer; the object's Del runs before the row is
                    // removed. None of the three grid actions calls CheckData, so they never
                    // enable Save or Cancel.
                    if (MessageBox.Show("Вы действительно хотите удалить пояснение к разделу?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        rsii.Del();
                        pgDostupCad.RemRow(e.Row);
                    }
                    break;
            }
        }

        public object[] GetDostupVisProp(ALLExplanationsSections eii)
        {
            // Column order matches the grid header set in FillReqDB: section name, then
            // explanation text.
            return new object[] {
                eii.refParagraph,
                eii.refText};
        }

        private void RefreshControlMode()
        {
            string[] eii = curProject.GetStatusesString();


            bool bAdmin, bCanEdit, bAccessDenied;
            string strProgrammMode;
            curProject.GetControlsAccessibility(out bAdmin, out bAccessDenied, out bCanEdit, out strProgrammMode);
            // Disabling the button panel turns off Save and Cancel together when the project may
            // not be edited.
            panBtn.Enabled = bCanEdit;
            ucVarName.ucReadOnly = ucVarNote.ucReadOnly = ucVarNumber.ucReadOnly = !bCanEdit;

            ucKIEnd.Enabled = bCanEdit;
            ucEndPM.Enabled = bCanEdit;
            ucSoglas.Enabled = bCanEdit;
            ucChange.ucReadOnly = !bCanEdit;

            // The change field appears only for kmp, kvi, gti, msp and kip files.
            ucChange.Visible = (((curProject.File.flType == ALLFileType.kmp) ||
                (curProject.File.flType == ALLFileType.kvi) || (curProject.File.flType == ALLFileType.gti) ||
                (curProject.File.flType == ALLFileType.msp)) || curProject.File.flType==ALLFileType.kip);
        }

        private void btnProjSave_Click(object sender, EventArgs e)
        {
            ((IALLDataChange)this).SaveData();
            // The SaveData result is not checked; the hosting form is closed either way.
            ParentForm.Close();
        }

        private void btnProjCancel_Click(object sender, EventArgs e)
        {
            // Reloads every value from curProject, which drops unsaved edits and, through
            // CheckData(false), clears the change flag.
            FillReqDB();
            RefreshControlMode();

        }

        private void ucKIEnd_TextSprChangedEvent(object sender, long id, string text)
        {
            // The memo's selection button on the main conclusion opens the menu whose items 4-6
            // append text to ucKIEnd.
            contextMenuStrip2.Show(Cursor.Position);
        }

        private void ucKIEnd_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            // Shared by all text controls except the memos' selection buttons; any text change
            // marks the page changed and rechecks validity.
            CheckData(true);
        }

        private void ucChange_TextSprCODEChangedEvent(object sender, string code, string text)
        {

            dictTypeChange typech = new dictTypeChange(curProject.File.flType);

            EditDictList fdl = new EditDictList();
            // The dialog opens on the current code with the dictionary for this file type, and is
            // editable only if the project allows editing.
            fdl.Init(code, typech, curProject.CanEdit());
            if (fdl.ShowDialog() == DialogResult.OK)
            {
                // Display text and code are updated only on OK; cancelling keeps the previous
                // pair.
                ucChange.ucTextValue = typech.GetValuesByCode(fdl.GetValueCode());
                ucChange.ucCODE = fdl.GetValueCode();
                CheckData(true);
            }

        }

        private void ucEndPM_TextSprChangedEvent(object sender, long id, string text)
        {
            // Opens the menu whose items 1-3 append text to ucEndPM.
            contextMenuStrip1.Show(Cursor.Position);
        }

        private void EndPM_01(ucMemoSpr memo)
        {
            frmSprEnd SelDlg = new frmSprEnd();
            // Dialog size is restored from stored config values; an empty string keeps the
            // dialog's default size, and a non-numeric value makes Convert.ToInt32 throw.
            string strWidth = ucMain.GetConfigVal("SelVellenixlEnd1DlgW");
            if (!string.Empty.Equals(strWidth)) SelDlg.Width = Convert.ToInt32(strWidth);
            string strHeight = AllParamXML.GetConfigParam("SelVellenixlEnd1DlgH");
            if (!string.Empty.Equals(strHeight)) SelDlg.Height = Convert.ToInt32(strHeight);

            SelDlg.Init_End_01("", true);

            if (SelDlg.ShowDialog() == DialogResult.OK)
            {
                // Appends the chosen value after a newline, so for an empty memo the text starts
                // with a line break; for memo "A" and choice "B" the result is "A", newline, "B".
                if (SelDlg.Current != null)
                    memo.ucTextValue = memo.ucTextValue + Environment.NewLine + SelDlg.Current.Value;

                CheckData(true);
            }
            // The size is written back whether the dialog was accepted or cancelled.
            ucMain.SetConfigVal("SelVellenixlEnd1DlgW", SelDlg.Width.ToString());
            ucMain.SetConfigVal("SelVellenixlEnd1DlgH", SelDlg.Height.ToString());
        }

        private void EndPM_02(ucMemoSpr memo)
        {
            frmSprEnd SelDlg = new frmSprEnd();
            string strWidth = ucMain.GetConfigVal("SelVellenixlEnd2DlgW");
            if (!string.Empty.Equals(strWidth)) SelDlg.Width = Convert.ToInt32(strWidth);
            string strHeight = AllParamXML.GetConfigParam("SelVellenixlEnd2DlgH");
            if (!string.Empty.Equals(strHeight)) SelDlg.Height = Convert.ToInt32(strHeight);

            // Same flow as EndPM_01, but the list is loaded with Init_End_02 and the size is kept
            // under its own config keys.
            SelDlg.Init_End_02("", true);

            if (SelDlg.ShowDialog() == DialogResult.OK)
            {
                if (SelDlg.Current != null)
                    memo.ucTextValue = memo.ucTextValue + Environment.NewLine + SelDlg.Current.Value;
                CheckData(true);
            }
            ucMain.SetConfigVal("SelVellenixlEnd2DlgW", SelDlg.Width.ToString());
            ucMain.SetConfigVal("SelVellenixlEnd2DlgH", SelDlg.Height.ToString());
        }

        private void EndPM_03(ucMemoSpr memo)
        {
            SelVellenixlEndDlg SelDlg = new SelVellenixlEndDlg();
            string strWidth = ucMain.GetConfigVal("SelVellenixlEndDlgW");
            if (!string.Empty.Equals(strWidth)) SelDlg.Width = Convert.ToInt32(strWidth);
            string strHeight = AllParamXML.GetConfigParam("SelVellenixlEndDlgH");
            if (!string.Empty.Equals(strHeight)) SelDlg.Height = Convert.ToInt32(strHeight);

            // Appends the dialog's EndText without the null check the other two use, then marks
            // the page changed.
            if (SelDlg.ShowDialog() == DialogResult.OK)
            {
                memo.ucTextValue = memo.ucTextValue + Environment.NewLine + SelDlg.EndText;
                CheckData(true);
            }
            ucMain.SetConfigVal("SelVellenixlEndDlgW", SelDlg.Width.ToString());
            ucMain.SetConfigVal("SelVellenixlEndDlgH", SelDlg.Height.ToString());
        }

        /// <summary>
        /// Menu items 1 and 4 use EndPM_03, items 2 and 5 use EndPM_01, and items 3 and 6 use
        /// EndPM_02; the first three target ucEndPM and the last three ucKIEnd.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            EndPM_03(ucEndPM);
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            EndPM_01(ucEndPM);
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            EndPM_02(ucEndPM);
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            EndPM_03(ucKIEnd);
        }

        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            EndPM_01(ucKIEnd);
        }

        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            EndPM_02(ucKIEnd);
        }

        private void ucMemoSpr1_TextSprChangedEvent(object sender, long id, string text)
        {
            // The default button is No, so pressing Enter leaves the statement unchanged.
            if (MessageBox.Show("Вставить значение по умолчанию?", "Внимание", MessageBoxButtons.YesNo,
                         MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {

                string strKns = string.Empty;

                // objOdb collects the project's spatial objects whose oksVellenixlNumberCheck
                // differs from zuVellenixlNumber. Its count picks singular or plural wording
                // below.
                ALLObjectInfoItem[] oj = curProject.GetObjectList(true);

                List<ALLObjectInfoItem> objOdb =
                    new List<ALLObjectInfoItem>();
                foreach (ALLObjectInfoItem o in oj)
                {
                    if (o.zuOperation == ALLZUOperation.zuSpatial && o.oksVellenixlNumberCheck != o.zuVellenixlNumber)
                        objOdb.Add(o);
                }

                // These are all objects of the file, not only this project's; each is tested
                // against the previous numbers of the objects collected above.
                ALLObjectInfoItem[] ojs = curProject.File.GetObjectList(true);



                string del = string.Empty;
                foreach (ALLObjectInfoItem o in ojs)
                {
                    string prefKN = o.zuVellenixlNumber;
                    string prefOut = o.zuAddressView;
                    bool bHasKn = false;
                    // bHasKn becomes true if the object's number, with spaces trimmed at both
                    // ends, equals any previous number of any collected object.
                    for (int i = 0; i < objOdb.Count; i++)
                    {
                        string[] kns = objOdb[i].zuPrevNumbers.ToArray();

                        foreach (string s in kns)
                            if (s.TrimEnd(' ').TrimStart(' ') == prefKN.TrimEnd(' ').TrimStart(' ')) bHasKn = true;
                    }



                    if (bHasKn)
                    {
                        // Matching numbers are joined with ", "; for matches A then B the result
                        // is "A, B".
                        strKns = strKns + del + prefKN;

                        del = ", ";
                    }
                    else
                    {
                        // For an unmatched object whose parent file has target code "16", strKns
                        // is replaced by that object's number, dropping anything collected before
                        // it; del is not reset.
                        if (o.FileParent.flTargetCode=="16")
                          strKns = prefKN;
                    }

                }

                // Fills in the standard statement, using plural wording when more than one object
                // was collected. The date blanks are left for the user to complete.
                ucSoglas.ucTextValue = "В ходе проведения процедуры согласования проекта межевания " + ((objOdb.Count>1)?"земельных участков, выделяемых":"земельного участка, выделяемого") +" в частную собственность" +
                    " в счет земельных долей из земельного участка с КН "+ strKns +
                    ", в период с ______________ года" +
                    " по ___________ года возражений от участников долевой собственности не поступало." +
                    " " +
                    "Согласно п.12 ст.13.1 Закона «Об обороте земель сельскохозяйственного назначения» 101-ФЗ от 24.07.2002 года проект межевания земельных участков считается согласованным.";
                CheckData(true);

            }
        }
    }
}
