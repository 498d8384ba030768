/*
 * Shows the project variants of one file as rows in a property grid and keeps those rows in step
 * with project changes. A host passes the file through RefreshPage, which reloads the grid from
 * the file's project list and sets view or edit mode from whether the file can be edited. Grid
 * actions open an edit form, delete after confirmation, or switch the parent tab page to the
 * project's objects. Project changes arrive through a static event and add, update or remove
 * single rows instead of reloading. The mode radio buttons check the file in or out and then
 * re-read the mode.
 */
using System;
using System.Windows.Forms;

using kiCommonType;


namespace velriTo
{
    public partial class _ctrlProjectVariants : UserControl, IALLPropPage<ALLFileInfoItem>
    {
        /// <summary>
        /// Null until RefreshPage runs; FillVarsDB, RefreshControlMode and both mode click handlers
        /// read its members directly, so they need RefreshPage to have set it first.
        /// </summary>
        ALLFileInfoItem curZUDFile;
        /// <summary>
        /// Stays _NULL until SetProjectType is called; the change handler drops every project whose
        /// type differs, and EditVar gives new projects this type.
        /// </summary>
        ALLProjectType projectType;
        /// <summary>
        /// Last project touched by a grid action, passed back into RefreshStatus on each refresh.
        /// </summary>
        ALLProjectInfoItem _activeProject;

        public _ctrlProjectVariants()
        {
            InitializeComponent();

            // The event is static, so changes to projects of every open file reach this control.
            // The handler keeps those of the shown file and its project type.
            ALLProjectInfoItem.ItemChangedEvent += new ALLProjectInfoItem.ChangedEventHandler(ZUDProjectInfoItem_ItemChangedEvent);
            // The static event holds a delegate to this control, so it is removed on dispose; a
            // new delegate for the same target and method compares equal, which lets the removal
            // match.
            this.Disposed += delegate { ALLProjectInfoItem.ItemChangedEvent -= new ALLProjectInfoItem.ChangedEventHandler(ZUDProjectInfoItem_ItemChangedEvent); };

            this.Dock = DockStyle.Fill;
            this.AutoScrollMinSize = new System.Drawing.Size(Width, Height);//if we resize the control to a smaller size this enables scrollbars!
            this.curZUDFile = null;
            this.projectType = ALLProjectType._NULL;
            this._activeProject = null;

            SetupProjVar();
        }

        public void SetProjectType(ALLProjectType type)
        {
            this.projectType = type;
        }

        ALLFileInfoItem IALLPropPage<ALLFileInfoItem>.CurZUDObject { get { return curZUDFile; } }

        void IALLPropPage<ALLFileInfoItem>.RefreshPage(ALLFileInfoItem fii, object tag)
        {
            // Stored before both helpers run because each of them reads curZUDFile.
            curZUDFile = fii;
            FillVarsDB();

            RefreshControlMode();
        }

        /// <summary>
        /// Заполнение варзиантов проектов
        /// </summary>
        private void FillVarsDB()
        {
            lbFileName.Text = curZUDFile.dpFullName;

            // Clearing first means repeated RefreshPage calls rebuild the rows rather than append
            // to them; a null project list leaves the grid empty.
            pgProjVar.ClearProp();

            ALLProjectInfoItem[] list = curZUDFile.GetProjectList();
            if (list != null)
            {
              foreach (ALLProjectInfoItem pii in list)
                pgProjVar.AddRow(-1, GetProjRowValue(pii), pii);
            }

            RefreshStatus(_activeProject);
        }

        private object[] GetProjRowValue(ALLProjectInfoItem pii)
        {
            string t = pii.prjEnd;
            // A conclusion of 45 characters shows its first 30 plus "...", 33 characters in all;
            // the three values match the three header columns set in SetupProjVar.
            if (t.Length > 30) t = t.Substring(0, 30) + "...";

            return new object[] { pii.FullName, pii.prjNote, t };
        }

        /// <summary>
        /// Установка шапки и необходимых режимов таблицы
        /// </summary>
        private void SetupProjVar()
        {
            pgProjVar.EnableFunctions(true, false);
            pgProjVar.SetupHeader(new string[] { "Наименование", "Примечание", "Заключение" }, new int[] { -50, -50, 250 }, -1, false);
            pgProjVar.MultiSelect = false;
            pgProjVar.FitWidth();

            pgProjVar.AddActionText = "Добавление варианта проекта";
            pgProjVar.EditActionText = "Свойства варианта проекта";
            pgProjVar.DelActionText = "Удаление варианта проекта";
            pgProjVar.LeaveSelection = true;
        }

        /// <summary>
        /// Обработка событий таблицы проектов
        /// </summary>
        private void pgProjVar_PropEvent(object sender, ZUDPropControlEventsArg e)
        {
            ALLProjectInfoItem pii = (ALLProjectInfoItem)e.Tag;
            // Every action first records the row's project as active, whatever the action turns
            // out to be.
            _activeProject = pii;
            RefreshStatus(_activeProject);
            switch (e.Action)
            {
                case ZUDPropActions.Add:
                    MessageBox.Show("Добавление проектов возможно только при выполнении операций", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    break;
                case ZUDPropActions.Edit:
                    EditVar(pii);
                    break;
                case ZUDPropActions.Del:
                    // Approved variants can never be deleted; any other status is deleted only
                    // after a Yes answer. No row is removed here; rows leave the grid only in
                    // OnDelProject on a Deleted change.
                    if (pii.prjStatus == ALLProjectStatus.ptApproved)
                    {
                        MessageBox.Show("Удаление утвержденных вариантов проектов запрещено.", "Внимание!",
                      MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    else
                    if (MessageBox.Show("Вы действительно хотите удалить вариант проекта?", "Выбор",
                      MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        pii.Del();
                    break;
                case ZUDPropActions.Tag: //это у нас открытие информации об объектах проекта
                    EditObjects(pii);
                    break;
                case ZUDPropActions.Other:
                    break;
            }
        }

        private void EditVar(ALLProjectInfoItem pii)
        {
            // Without a row project, a new one of the current file and project type is built with
            // a default name and empty texts.
            if (pii == null)
                pii = new ALLProjectInfoItem(curZUDFile, projectType, "Новый проект", string.Empty, string.Empty, string.Empty);

            _frmEditProject frm = new _frmEditProject(pii);
            // A saved width or height replaces the form's default size; an empty setting keeps the
            // default. Show is modeless, so this method returns while the form is still open.
            string sw = AllParamXML.GetConfigParam("frmEditProjectW");
            if (sw != string.Empty) frm.Width = Convert.ToInt32(sw);

            string sh = AllParamXML.GetConfigParam("frmEditProjectH");
            if (sh != string.Empty) frm.Height = Convert.ToInt32(sh);

            frm.Show();
        }

        private void EditObjects(ALLProjectInfoItem pii)
        {
            if (pii != null)
            {
                // Assumes the parent is a ctrlTabPage; the cast throws otherwise.
                ctrlTabPage tp = (ctrlTabPage)this.Parent;
                // For a project whose Id is int.MinValue the tab page keeps its current control
                // but is still refreshed with the project.
                if (!(pii.Id == int.MinValue))
                    tp.ChangeZUDControl(new string[] { "ProjectObjects" });

                tp.RefreshControl<ALLProjectInfoItem>(pii, null, false);
            }
        }

        private void ZUDProjectInfoItem_ItemChangedEvent(ALLProjectInfoItem item, ALLICReason reason)
        {
            // The null check on curZUDFile comes before its Id is read, so events arriving before
            // RefreshPage are ignored.
            if (projectType != item.prjType || curZUDFile == null || item.File.Id != curZUDFile.Id) return;
            switch (reason)
            {
                case ALLICReason.Added:
                    OnAddProject(item);
                    break;
                case ALLICReason.Altered:
                    OnAlterProject(item);
                    break;
                case ALLICReason.Deleted:
                    OnDelProject(item);
                    break;
            }
        }

        private void OnAddProject(ALLProjectInfoItem pii)
        {
            pgProjVar.AddRow(-1, GetProjRowValue(pii), pii);
        }

        private void OnAlterProject(ALLProjectInfoItem pii)
        {
            // A project with no row gives -1 and the update is skipped.
            int row = FindRowProject(pii);
            if (row >= 0)
                pgProjVar.UpdateRow(row, GetProjRowValue(pii));
        }

        private void OnDelProject(ALLProjectInfoItem pii)
        {
            int row = FindRowProject(pii);
            if (row >= 0)
                pgProjVar.RemRow(row);
        }

        private int FindRowProject(ALLProjectInfoItem pii)
        {
            // Scans only data rows after the header; with 1 header row and 4 rows in all, rows 1
            // to 3 are compared by Equals.
            for (int ri = pgProjVar.HeadRowsCount; ri < pgProjVar.RowsCount; ri++)
            {
                ALLProjectInfoItem p = (ALLProjectInfoItem)pgProjVar.GetTag(ri);
                if (p.Equals(pii))
                    return ri;
            }
            return -1;
        }

        private void RefreshControlMode()
        {
            // Both radio buttons and the grid's edit mode follow CanEdit, so a file that cannot be
            // edited shows View checked and a read-only grid.
            bool bee = curZUDFile.CanEdit();
            gbMode.Enabled = true;
            rbModeEdit.Checked = bee;
            rbModeView.Checked = !bee;

            pgProjVar.EnableEditMode(curZUDFile.CanEdit(), true, false);

            ((IALLMainForm)TopLevelControl).SetTopTip("Список вариантов проектов");
            RefreshStatus(_activeProject);
        }

        public ALLProjectInfoItem SelectedProject
        {
            get
            {
                // Only the first selected row counts; SetupProjVar turns multi-select off.
                if (pgProjVar.SelectedRows.Length == 0)
                  return null;
                return (ALLProjectInfoItem)pgProjVar.GetTag(pgProjVar.SelectedRows[0]);
            }
        }

        private void RefreshStatus(ALLProjectInfoItem curProject)
        {
            _activeProject = curProject;
            if (curProject != null)
            {
                string[] statuses = curProject.GetStatusesString();
                bool canNext, canRollback, canOther;
                string message;
                curProject.GetControlsAccessibility(out canNext, out canRollback, out canOther, out message);
            }
        }

        private void rbModeView_Click(object sender, EventArgs e)
        {
            // Going to view mode checks the file in only when it is checked out; any other state
            // leaves the mode unchanged.
            if (curZUDFile.dpCheckState == ALLFileCheckState.CheckOut)
            {
                curZUDFile.CheckIn();
                RefreshControlMode();
            }
        }

        private void rbModeEdit_Click(object sender, EventArgs e)
        {
            // Going to edit mode checks the file out from either CheckIn or ReadOnly, then
            // RefreshControlMode shows whether editing is now allowed.
            if (curZUDFile.dpCheckState == ALLFileCheckState.CheckIn || curZUDFile.dpCheckState == ALLFileCheckState.ReadOnly)
            {
                curZUDFile.CheckOut();
                RefreshControlMode();
            }
        }

        private void ProjectVariants_Load(object sender, EventArgs e)
        {
        }
    }
}
