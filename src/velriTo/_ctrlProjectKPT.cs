/*
 * A WinForms page that lists the objects of one project in a property grid and runs commands on
 * the selected rows. The host calls RefreshPage with a project. It stores the project in
 * curProject, refills the grid through FillObjects, selects rows whose Id matches a passed object,
 * and syncs the view/edit radio buttons and the grid's edit mode. Grid actions reach
 * pgObjects_PropEvent, which deletes rows, opens an object page through the parent ctrlTabPage,
 * and enables menu commands when the row changes. Menu handlers act on SelectedObjects: TAB layer
 * export and erase, operation changes, print forms and an XML package. Most handlers dereference
 * curProject, so RefreshPage must have run first.
 */
namespace velriTo
{
    using ellaLix;
    using garveRo;
    using kiCommonType;
    using norviVo;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using xmlKPT2;
    using aldeLia;

    /// <summary>
    /// Элемент управления "Информация о проекте схемы планировочной организации земельного участка"
    /// </summary>
    public class _ctrlProjectKPT : UserControl, IALLPropPage<ALLProjectInfoItem>, IALLDataChange
    {
        /// <summary>
        /// Gray-text view swapped into the grid while the child rows of an EZP object are added. It
        /// is created once in the constructor and reused on every refill.
        /// </summary>
        private SourceGrid.Cells.Views.Cell vEZPCell;
        /// <summary>
        /// Project shown by the page. It is null until the first RefreshPage, and FillObjects,
        /// RefreshControlMode and most handlers read it without a null check.
        /// </summary>
        private ALLProjectInfoItem curProject;

        /// <summary>
        /// Container for the two tooltips. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Each row's tag is the ALLObjectInfoItem it shows. Handlers map selected row indices back
        /// to objects through GetTag, so row order and tags must stay in step with what FillObjects
        /// added.
        /// </summary>
        private ZUDPropGrid pgObjects;
        private Label lbProjName;
        /// <summary>
        /// One dialog shared by the layer export and erase commands. Each handler sets its own
        /// Title before showing it, and the designer limits it to .tab files.
        /// </summary>
        private OpenFileDialog openFileDialog;
        private ToolTip ttRollback;
        private ToolTip ttNext;
        private GroupBox gbMode;
        private RadioButton rbModeEdit;
        private RadioButton rbModeView;
        private Panel panel1;
        private Panel panel2;
        private ToolStrip gbProjectButtons;
        private ToolStripButton btnProject;
        private ToolStrip toolStrip1;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton btnOpenDir;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripDropDownButton tsmiOperation;
        private ToolStripMenuItem btnRestore;
        private ToolStripMenuItem btnErase;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem btnRefreshMI;
        private ToolStripDropDownButton btnMP;
        private ToolStripMenuItem tsXML;   
        private ToolStripSeparator toolStripSeparator1;        
        private ToolStripMenuItem tsPrintMP7;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem tsmiChangeOperation;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem tsPrintAct;
        private ToolStripSeparator toolStripSeparator5;

        public _ctrlProjectKPT()
        {
            // InitializeComponent must run before the lines below, because the scroll minimum
            // reads the designer size it sets (636 x 373).
            InitializeComponent();
            // Fill docking replaces whatever size the designer gave, so the page always takes the
            // host's client area.
            Dock = DockStyle.Fill;
            //
            // Grid cells views
            //
            vEZPCell = new SourceGrid.Cells.Views.Cell();
            vEZPCell.ForeColor = Color.Gray;

            // Keeps the designer size as the scroll minimum, so scrollbars appear when the control
            // is made smaller.
            AutoScrollMinSize = new System.Drawing.Size(Width, Height);
        }

        #region IALLPropPage<ProjectInfoItem> Members

        //набор данных о текущиих проектах
        ALLProjectInfoItem IALLPropPage<ALLProjectInfoItem>.CurZUDObject
        {
            // Returns the project from the last RefreshPage call, or null before the first one.
            get { return curProject; }
        }

        //обновление элементов выбранных проектов
        void IALLPropPage<ALLProjectInfoItem>.RefreshPage(ALLProjectInfoItem pii, object tag)
        {
            // The project is stored before FillObjects, because the fill reads curProject for the
            // label and the object list.
            curProject = pii;

            FillObjects();

            // A null tag only refills the page. A tag of any other type than ALLObjectInfoItem is
            // ignored, so no row gets selected.
            if (tag != null)
            {
                if (tag is ALLObjectInfoItem)
                {
                    // The loop does not stop at the first match. It scans every row and calls
                    // SelectRow for each row whose Id equals the tag's Id.
                    for (int i = 0; i < pgObjects.RowsCount; i++)
                    {
                        // Rows without a tag are skipped before the cast.
                        if (pgObjects.GetTag(i) != null)
                        {
                            // Rows are matched by Id. Child rows carry tags too, so a child object
                            // passed as tag is selected as well.
                            if (((ALLBaseInfoItem)((ALLObjectInfoItem)pgObjects.GetTag(i))).Id == ((ALLBaseInfoItem)(tag as ALLObjectInfoItem)).Id)
                            {
                                pgObjects.SelectRow(i);
                                pgObjects.Focus();
                            }
                        }
                    }
                }
            }

            // The mode controls are refreshed on every call, whether or not a row was selected.
            RefreshControlMode();
        }
        #endregion
        #region IALLdataChange Members
        /// <summary>
        /// This page keeps no unsaved data of its own. It reports no changes, complete data and a
        /// successful save.
        /// </summary>
        bool IALLDataChange.IsDataChanged()
        {
            return false;
        }

        bool IALLDataChange.IsDataComplete()
        {
            return true;
        }

        bool IALLDataChange.SaveData()
        {
            return true;
        }

        void IALLDataChange.CancelDataChange()
        {
        }

        string IALLDataChange.GetDataPageName()
        {
            return string.Empty;
        }
        #endregion

        #region UserControl
        //заполнение грида элементами проектов обработки
        private void FillObjects()
        {
            // Every refill disables the row-dependent commands. Only a RowChanged event turns them
            // back on.
            btnMP.Enabled = btnRestore.Enabled = btnErase.Enabled = btnRefreshMI.Enabled = tsmiChangeOperation.Enabled = false;

            //информация о текущем выбранном проекте
            lbProjName.Text = curProject.FullName;

            //данные о выбранном проекте
            pgObjects.ClearProp();
            // A null list leaves the grid empty after ClearProp, with only the project name label
            // filled.
            ALLObjectInfoItem[] coiis = curProject.GetObjectList(true);            
            if (coiis != null)
            {
                foreach (ALLObjectInfoItem coii in coiis)
                {
                    // The parent row is added with the normal view, before the switch to gray.
                    pgObjects.AddRow(-1, GetObjRowValue(coii), coii);

                    //если объект ЕЗП, то в строках будут указаны обрабатываемые ЕЗ этого ЕЗП
                    SourceGrid.Cells.Views.Cell cBase = pgObjects.CellView;
                    pgObjects.CellView = vEZPCell;
                    // Only EZP objects get extra rows. The gray view is swapped in for every
                    // object, but it only affects rows added while it is set, and those are EZP
                    // children.
                    if (coii.zuName == ALLZUName.EZP)
                    {
                        // Children are listed one level deep. A child's own children are not
                        // added.
                        ALLObjectInfoItem[] coiis2 = coii.GetChildList(false);
                        if (coiis2 != null)
                            foreach (ALLObjectInfoItem coii2 in coiis2)
                                pgObjects.AddRow(-1, GetObjRowValue(coii2), coii2);
                    }
                    // Restore the normal view so the next top-level object row is not drawn gray.
                    pgObjects.CellView = cBase;
                }
            }

        }

        /// <summary>
        /// The value order must match the four header columns set in SetupProjObjects: type,
        /// operation, number, location. UpdateRow calls in the operation handlers reuse this method
        /// so that edited rows keep the same layout.
        /// </summary>
        private object[] GetObjRowValue(ALLObjectInfoItem oii)
        {
            return new object[] { oii.objTypeStr, oii.objOperationStr, oii.oksVellenixlNumber, oii.oksAddressView };
        }

        //настройка стиля + функциональности элемента pgObjects
        private void SetupProjObjects()
        {
            //объекты
            pgObjects.EnableFunctions(true, false);
            // Multi-edit/delete works together with MultiSelect below, so the Del action can
            // receive several selected rows at once.
            pgObjects.EnableMultiEditDel(true);
            // The header text order must match the value order from GetObjRowValue.
            pgObjects.SetupHeader(new string[] { "Тип объекта", "Операция", "Номер", "Местоположение" },
                new int[] { 150, 150, 150, -100 }, -1, false);
            pgObjects.MultiSelect = true;
            pgObjects.AddActionText = "Добавление объекта";
            pgObjects.EditActionText = "Редактирование объекта";
            pgObjects.DelActionText = "Удаление объекта";
            pgObjects.LeaveSelection = true;
        }

        /// <summary>
        /// The single handler for all grid actions. It is wired to PropEvent in
        /// InitializeComponent, and e.Action picks the branch.
        /// </summary>
        private void pgObjects_PropEvent(object sender, ZUDPropControlEventsArg e)
        {
            // For Add the tag can be null. EditObject turns a null into a new object of the
            // project.
            ALLObjectInfoItem obj = (ALLObjectInfoItem)e.Tag;

            switch (e.Action)
            {
                // Adding is not offered from this page.
                case ZUDPropActions.Add:
                    break;
                case ZUDPropActions.Edit:
                    EditObject(obj);
                    break;
                case ZUDPropActions.Del:
                    // Singular or plural wording depends on how many rows are selected.
                    string msg = pgObjects.SelectedRows.Length == 1 ? "объект проекта" : "объекты проекта";
                    // Nothing changes unless the user confirms with Yes.
                    if (MessageBox.Show("Вы действительно хотите удалить " + msg + "?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Copy the selection before any object is deleted, so the loop does not
                        // depend on the grid's live selection.
                        List<int> rows = new List<int>(pgObjects.SelectedRows);
                        // Sorting ascending and then walking backwards visits the rows from the
                        // highest index down. Example: a selection of rows 5, 2, 7 becomes 2, 5,
                        // 7, so the objects in rows 7, 5 and then 2 are deleted.
                        rows.Sort();

                        // Walk the sorted indices from the highest row to the lowest. The grid is
                        // only refilled after the loop, so each index still points at the tag it
                        // had when the user confirmed.
                        for (int i = rows.Count - 1; i >= 0; i--)
                        {                            
                            obj = (ALLObjectInfoItem)pgObjects.GetTag(rows[i]);
                            obj.Del();
                        }

                        // The grid is rebuilt from the project after deletion. The rebuild also
                        // disables the row commands until the next row change.
                        FillObjects();
                    }
                    break;
                // Example for the plan menu: a KPTFile in a NEW project enables it for row 3 but
                // not for row 0. A PMTFile in a project of any other type keeps it disabled.
                case ZUDPropActions.RowChanged:
                    // The plan menu is enabled only for the listed KPT file types or PMT, only in
                    // a NEW project, and only for a row index above zero. The layer commands below
                    // also accept row 0. The single & evaluates every operand.
                    btnMP.Enabled = ((curProject.File.flType == ALLFileType.KPTFile || curProject.File.flType == ALLFileType.KPTFileMP || curProject.File.flType == ALLFileType.KPTFileNpd || curProject.File.flType == ALLFileType.KPTFileMPNpd || curProject.File.flType == ALLFileType.KPTFileMPOtherNpd) 
                        || curProject.File.flType == ALLFileType.PMTFile)
                        & curProject.prjType == ALLProjectType.NEW && e.Row > 0;

                    // A negative row index, with no row current, disables the three layer
                    // commands.
                    btnRestore.Enabled = e.Row >= 0;
                    btnErase.Enabled = e.Row >= 0;
                    btnRefreshMI.Enabled = e.Row >= 0;
                    break;
                // A double click opens the same object page as Edit.
                case ZUDPropActions.ItemDbClicked:
                    EditObject(obj);
                    break;
            }
        }

        //загрузка контрола для просмотра ZU-Объекта
        private void EditObject(ALLObjectInfoItem oii)
        {
            // A null object comes from an action without a row tag. A new object of the project is
            // built, with a type derived from the file type.
            if (oii == null)
            {
                // File types not listed here, KPTFileMPNpd among them, leave the type at 0.
                ALLObjectType objType = 0;
                // These are separate ifs, not else-ifs. Because flType holds one value, at most
                // one of them matches. Example: a PMTFile gives ALLObjectType.PMT.
                if (this.curProject.File.flType == ALLFileType.KPTFileMP)
                    objType = ALLObjectType.MP;
                if (this.curProject.File.flType == ALLFileType.PMTFile)
                    objType = ALLObjectType.PMT;
                if (this.curProject.File.flType == ALLFileType.KPTFileNpd)
                    objType = ALLObjectType.KPTForNpd;
                if (this.curProject.File.flType == ALLFileType.KPTFile)
                    objType = ALLObjectType.KPT;
                if (this.curProject.File.flType == ALLFileType.KPTFileMPOtherNpd)
                    objType = ALLObjectType.KPTMPOtherForNpd;
                // The new object is passed to the object page but is not added to this grid.
                oii = new ALLObjectInfoItem(this.curProject, objType);
            }

            // The parent must be a ctrlTabPage, otherwise this cast throws.
            ctrlTabPage c = (ctrlTabPage)Parent;

            // An object type of -1 opens the "Object" page pair. Every other type opens "ObjectB".
            if ((int)oii.objType != -1)
                c.ChangeZUDControl(new string[] { "ObjectB", "ObjectBTopButtons" });
            else
                c.ChangeZUDControl(new string[] { "Object", "ObjectTopButtons" });

            // The object is passed only after ChangeZUDControl, so the newly shown page pair
            // receives it.
            c.RefreshControl<ALLObjectInfoItem>(oii, null, true);
        }

        //обновить элементы контроля режима
        private void RefreshControlMode()
        {
            // The radio buttons follow the file's CanEdit, while the grid follows the project's
            // CanEdit.
            bool editMode = curProject.File.CanEdit();

            // The mode group is always enabled. Whether the mode can change is decided in the
            // click handlers by the file's check state.
            gbMode.Enabled = true;

            // Both buttons are set explicitly, so the checked one always matches CanEdit after a
            // check-in or check-out.
            rbModeEdit.Checked = editMode;
            rbModeView.Checked = !editMode;

            pgObjects.EnableEditMode(curProject.CanEdit(), true);
        }

        //перейти в режим просмотра
        private void rbModeView_Click(object sender, EventArgs e)
        {
            // Check in only when the file is checked out by the current user. In every other state
            // nothing happens.
            if (curProject.File.dpCheckState == ALLFileCheckState.CheckOutYou)
            {
                // After the check-in, the mode is re-read from the file, so the radio buttons and
                // grid edit mode reflect the new state.
                curProject.File.CheckIn();
                RefreshControlMode();
            }
        }

        //перейти в режим редактирования
        private void rbModeEdit_Click(object sender, EventArgs e)
        {
            // Check out only from one of the two checked-in states.
            if (curProject.File.dpCheckState == ALLFileCheckState.CheckInNotLast ||
                curProject.File.dpCheckState == ALLFileCheckState.CheckInLast)
            {
                // After the check-out, the mode is re-read the same way as after a check-in.
                curProject.File.CheckOut();
                RefreshControlMode();
            }
        }

        /// <summary>
        /// Returns to the project list: it switches the parent to the "Default" page and passes the
        /// project's file to it.
        /// </summary>
        private void btnProject_Click(object sender, EventArgs e)
        {
            ctrlTabPage c = (ctrlTabPage)Parent;
            c.ChangeZUDControl(new string[] { "Default" });
            c.RefreshControl<ALLFileInfoItem>(curProject.File, null, false);
        }

        /// <summary>
        /// Tags of the selected rows as ALLObjectInfoItem. The erase, MI refresh, print, XML and
        /// act handlers all read the selection through this property.
        /// </summary>
        public ALLObjectInfoItem[] SelectedObjects
        {
            get { return pgObjects.GetTagsTypeSel<ALLObjectInfoItem>(); }
        }

        private void btnRestore_Click(object sender, EventArgs e)
        {
            openFileDialog.Title = "Слой, в который необходимо скопировать данные";

            //получить обменные регионы
            ALLObjectInfoItem[] selOIIs = new ALLObjectInfoItem[pgObjects.SelectedRows.Length];
            // jj fills the array in the order SelectedRows returns the indices.
            int jj = 0;
            foreach (int ii in pgObjects.SelectedRows)
                selOIIs[jj++] = (ALLObjectInfoItem)pgObjects.GetTag(ii);

            curProject.File.GetObjectList(false);

            allCommonTypeObmen.actListRegion reg1, reg2;
            // The regions are built from the selected objects in selection order.
            RegCommon.GetRegions(selOIIs, out reg1, out reg2, true);

            //получить каталог карт
            string sMapDir = garveRo.MI.GetMapDirDefaultLocal();

            //экспортировать данные в MIF/MID				
            RegConvert.ExportToMIF(reg1, sMapDir + "tempMIF.mif", false);

            //записать в таблицу
            openFileDialog.InitialDirectory = curProject.File.flDir;
            // On Cancel the temporary MIF file has already been written, but no layer is changed.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Adds the objects from the temporary MIF file to the chosen TAB layer.
                RegConvert.AddObjectToTab(openFileDialog.FileName, sMapDir + "tempMIF.mif");
            }
        }

        private void btnErase_Click(object sender, EventArgs e)
        {
            openFileDialog.Title = "Слой, из которого необходимо удалить данные";

            // The selection is read before the dialog opens, so the erase uses the rows selected
            // when the command was chosen.
            ALLObjectInfoItem[] coiis = SelectedObjects;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                garveRo.RegConvert.EraseObjectToTab(openFileDialog.FileName, coiis, true, true);
            }
        }

        private void btnRefreshMI_Click(object sender, EventArgs e)
        {
            // Passes the current selection to a static method of _ctrlObjectPoints.
            _ctrlObjectPoints.RefreshMI(SelectedObjects);
        }

        private void tsPrintMP_Click(object sender, EventArgs e)
        {
        }

        private void btnOpenDir_Click(object sender, EventArgs e)
        {
            string dir = curProject.File.GetDocDir(true);
            // Make sure the archive folder exists before the shell is asked to open it.
            ALLDocInfoItem.CheckDirectoryAuto(dir);
            // Starting a process with a folder path makes the shell open that folder.
            System.Diagnostics.Process.Start(dir, "");
        }

        private void tsXML4_Click(object sender, EventArgs e)
        {
        }

        private void tsXML5_Click(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// The grid's columns and actions are set up on Load, not in the constructor.
        /// </summary>
        private void ProjectObjects_Load(object sender, EventArgs e)
        {
            SetupProjObjects();
        }

        private void tsmiDeclaration_Click(object sender, EventArgs e)
        {
        }

        private void tsPrintMP7_Click(object sender, EventArgs e)
        {
            // The print runs through two dialogs in turn: the check list first, then the executor
            // and date. Cancelling either one stops the print.
            ALLObjectInfoItem[] coiis = SelectedObjects;
            _PrintKPTDlg dlgCheckList = new _PrintKPTDlg();
            PrintObjKPT8 prntIL = new PrintObjKPT8();
            // The first selected object supplies the check list, the parent file and the end date.
            // The selection must not be empty, or the index throws.
            dlgCheckList.SetCheckList(curProject.File.flType, curProject.File, coiis[0]);
            if (dlgCheckList.ShowDialog() == DialogResult.OK)
            {
                _dlgFileExec dlgExec = new _dlgFileExec();
                dlgExec.File = coiis[0].FileParent;
                // The executor defaults to the logged-in user and the end date to the file's end
                // date. Both are read back from the dialog after OK, so the user's changes reach
                // the print.
                dlgExec.Executor = MSSQLConnections.LoggedUser;
                dlgExec.DateEnd = coiis[0].FileParent.flDateEnd;
                if (dlgExec.ShowDialog() == DialogResult.OK)
                {
                    // The subject chosen in the dialog is stored on the executor that is passed to
                    // the print.
                    dlgExec.Executor.ParentSubject = dlgExec.Subject;

                    // The eight check boxes are passed in this fixed order. Reordering them
                    // changes which print option each flag controls.
                    OKSSostavKTP sostav = new OKSSostavKTP(dlgCheckList.cbOther.Checked, dlgCheckList.cbXY.Checked, dlgCheckList.cbGroup.Checked,
                        dlgCheckList.cbZuOther.Checked, dlgCheckList.cbAllPage.Checked, dlgCheckList.cbEZP.Checked, dlgCheckList.cbPrintUO.Checked, dlgCheckList.cbAllSrc.Checked);

                    // Every selected object is printed, not only the first one.
                    prntIL.PrintTPBuildingDOCX(coiis, sostav, null, dlgExec.Executor, dlgExec.DateEnd, false, dlgCheckList.cbBreak.Checked, dlgCheckList.cbAddGraph.Checked);
                }
            }
        }

        //Исправление
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // The three operation handlers share this pattern and differ only in the operation
            // they set.
            foreach (int i in this.pgObjects.SelectedRows)
            {
                ALLObjectInfoItem objAtt = (ALLObjectInfoItem)this.pgObjects.GetTag(i);
                // Each row is updated in place after its operation changes. The grid is not
                // refilled.
                objAtt.AlterOperation(ALLZUOperation.ObjAmended, true);
                // Only this row's cells are rewritten, so the selection and the other rows stay as
                // they were.
                pgObjects.UpdateRow(i, GetObjRowValue(objAtt));
            }
        }

        //Образование
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            foreach (int i in this.pgObjects.SelectedRows)
            {
                ALLObjectInfoItem objAtt = (ALLObjectInfoItem)this.pgObjects.GetTag(i);
                // This menu item is hidden in the designer.
                objAtt.AlterOperation(ALLZUOperation.ObjCreation, true);
                pgObjects.UpdateRow(i, GetObjRowValue(objAtt));
            }
        }

        //Уточнение
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            foreach (int i in this.pgObjects.SelectedRows)
            {
                ALLObjectInfoItem objAtt = (ALLObjectInfoItem)this.pgObjects.GetTag(i);
                objAtt.AlterOperation(ALLZUOperation.ObjClarification, true);
                pgObjects.UpdateRow(i, GetObjRowValue(objAtt));
            }
        }

        private void tsmiOperation_DropDownOpened(object sender, EventArgs e)
        {
            // hasOp is true exactly when at least one selected row has an ALLObjectInfoItem tag.
            bool hasOp = false;
            ALLObjectInfoItem[] oii = SelectedObjects;
            if (oii.Length > 0)
            {
                hasOp = true;
            }
            // The operation type can be changed only with at least one row selected and the file
            // editable.
            tsmiChangeOperation.Enabled = pgObjects.SelectedRows.Length != 0 && curProject.File.CanEdit() && hasOp;
        }

        //XML
        private void tsXML_Click(object sender, EventArgs e)
        {
            // An empty selection throws at the index below, before any dialog is shown.
            ALLObjectInfoItem[] coiis = SelectedObjects;

            // As with the print form, the first selected object decides the file and its document
            // folder.
            ALLFileInfoItem file = coiis[0].FileParent;

            // The executor dialog is set up as in the print form: logged-in user, the file's end
            // date, and the subject copied onto the executor after OK.
            _dlgFileExec dlgExec = new _dlgFileExec();
            dlgExec.File = file;
            dlgExec.Executor = MSSQLConnections.LoggedUser;
            dlgExec.DateEnd = file.flDateEnd;
            if (dlgExec.ShowDialog() == DialogResult.OK)
            {
                dlgExec.Executor.ParentSubject = dlgExec.Subject;
                try
                {
                    // The try covers the package constructor, the registry reads and the save. An
                    // exception in any of them is shown in a message box instead of propagating.
                    xmlMP.XMLOut6 xmlOut6 = new xmlMP.XMLOut6(coiis);
                    // The stored setting decides the X/Y swap. When the check option is set, the
                    // user is asked instead, with "No" as the default.
                    bool bNeedChangeXY = clsMainRegistry.GetChangeXYParam("rbOutputChangeXY");
                    // Example: with the stored swap on and the check option off, X and Y are
                    // swapped without asking. With the check option on, only a Yes answer swaps
                    // them.
                    if (clsMainRegistry.GetCheckXYParam("rbOutputChangeXY"))
                        bNeedChangeXY = MessageBox.Show("Поменять местами X<->Y?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
                    // The package is written into the file's document folder. The trailing
                    // backslash is needed because the folder string is joined directly with the
                    // names inside.
                    xmlOut6.SavePackage(file.GetDocDir(true) + @"\", dlgExec.Executor, bNeedChangeXY, dlgExec.DateEnd, false);
                }
                catch(Exception ex)
                {
                    // The message box adds the exception text after a line break.
                    MessageBox.Show("При формировании пакета произошли ошибки. " + Environment.NewLine + ex.Message, "Внимание", MessageBoxButtons.OK);
                }
            }
        }
        #endregion

        private void tsPrintAct_Click(object sender, EventArgs e)
        {
            // Prints the act for every selected object, with no dialogs.
            ALLObjectInfoItem[] coiis = SelectedObjects;
            norviVo.PrintObjKPT pKPT = new PrintObjKPT();
            pKPT.PrintActDOCX(coiis);
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Releases the designer container when disposing, then lets the base class dispose the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout and wires every event handler used above, including PropEvent
        /// and Load. The controls are added so that panel1 docks topmost, then toolStrip1, then
        /// lbProjName, and pgObjects fills the rest. Changing the Add order changes this stacking.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_ctrlProjectKPT));
            this.lbProjName = new System.Windows.Forms.Label();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.ttRollback = new System.Windows.Forms.ToolTip(this.components);
            this.ttNext = new System.Windows.Forms.ToolTip(this.components);
            this.gbMode = new System.Windows.Forms.GroupBox();
            this.rbModeEdit = new System.Windows.Forms.RadioButton();
            this.rbModeView = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gbProjectButtons = new System.Windows.Forms.ToolStrip();
            this.btnProject = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnMP = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsPrintMP7 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsXML = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsPrintAct = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiOperation = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.btnErase = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRefreshMI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiChangeOperation = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.btnOpenDir = new System.Windows.Forms.ToolStripButton();
            this.pgObjects = new aldeLia.ZUDPropGrid();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.gbMode.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gbProjectButtons.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbProjName
            // 
            this.lbProjName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbProjName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbProjName.Location = new System.Drawing.Point(0, 65);
            this.lbProjName.Name = "lbProjName";
            this.lbProjName.Size = new System.Drawing.Size(636, 25);
            this.lbProjName.TabIndex = 4;
            this.lbProjName.Text = "Название проекта";
            this.lbProjName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "MapInfo Tab files|*.tab";
            this.openFileDialog.Title = "Слой, в который необходимо скопировать данные";
            // 
            // ttRollback
            // 
            this.ttRollback.AutoPopDelay = 2000;
            this.ttRollback.InitialDelay = 500;
            this.ttRollback.ReshowDelay = 100;
            // 
            // ttNext
            // 
            this.ttNext.AutoPopDelay = 2000;
            this.ttNext.InitialDelay = 500;
            this.ttNext.ReshowDelay = 100;
            // 
            // gbMode
            // 
            this.gbMode.Controls.Add(this.rbModeEdit);
            this.gbMode.Controls.Add(this.rbModeView);
            this.gbMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gbMode.Location = new System.Drawing.Point(0, 0);
            this.gbMode.Margin = new System.Windows.Forms.Padding(2);
            this.gbMode.Name = "gbMode";
            this.gbMode.Padding = new System.Windows.Forms.Padding(2);
            this.gbMode.Size = new System.Drawing.Size(522, 40);
            this.gbMode.TabIndex = 24;
            this.gbMode.TabStop = false;
            this.gbMode.Text = "Режим работы";
            // 
            // rbModeEdit
            // 
            this.rbModeEdit.AutoSize = true;
            this.rbModeEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.rbModeEdit.Location = new System.Drawing.Point(98, 15);
            this.rbModeEdit.Margin = new System.Windows.Forms.Padding(2);
            this.rbModeEdit.Name = "rbModeEdit";
            this.rbModeEdit.Size = new System.Drawing.Size(109, 17);
            this.rbModeEdit.TabIndex = 23;
            this.rbModeEdit.TabStop = true;
            this.rbModeEdit.Text = "Редактирование";
            this.rbModeEdit.UseVisualStyleBackColor = true;
            this.rbModeEdit.Click += new System.EventHandler(this.rbModeEdit_Click);
            // 
            // rbModeView
            // 
            this.rbModeView.AutoSize = true;
            this.rbModeView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.rbModeView.Location = new System.Drawing.Point(4, 15);
            this.rbModeView.Margin = new System.Windows.Forms.Padding(2);
            this.rbModeView.Name = "rbModeView";
            this.rbModeView.Size = new System.Drawing.Size(76, 17);
            this.rbModeView.TabIndex = 22;
            this.rbModeView.TabStop = true;
            this.rbModeView.Text = "Просмотр";
            this.rbModeView.UseVisualStyleBackColor = true;
            this.rbModeView.Click += new System.EventHandler(this.rbModeView_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gbMode);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(636, 40);
            this.panel1.TabIndex = 25;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gbProjectButtons);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(522, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(114, 40);
            this.panel2.TabIndex = 25;
            // 
            // gbProjectButtons
            // 
            this.gbProjectButtons.AutoSize = false;
            this.gbProjectButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbProjectButtons.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.gbProjectButtons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnProject});
            this.gbProjectButtons.Location = new System.Drawing.Point(0, 0);
            this.gbProjectButtons.Name = "gbProjectButtons";
            this.gbProjectButtons.Size = new System.Drawing.Size(114, 40);
            this.gbProjectButtons.TabIndex = 0;
            this.gbProjectButtons.Text = "toolStrip2";
            // 
            // btnProject
            // 
            this.btnProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnProject.Image = ((System.Drawing.Image)(resources.GetObject("btnProject.Image")));
            this.btnProject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnProject.Name = "btnProject";
            this.btnProject.Size = new System.Drawing.Size(106, 37);
            this.btnProject.Text = "Список проектов";
            this.btnProject.Click += new System.EventHandler(this.btnProject_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnMP,
            this.toolStripSeparator4,
            this.tsmiOperation,
            this.toolStripSeparator8,
            this.btnOpenDir});
            this.toolStrip1.Location = new System.Drawing.Point(0, 40);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(636, 25);
            this.toolStrip1.TabIndex = 26;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnMP
            // 
            this.btnMP.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnMP.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsPrintMP7,
            this.toolStripSeparator5,
            this.tsXML,
            this.toolStripSeparator1,
            this.tsPrintAct});
            this.btnMP.ForeColor = System.Drawing.Color.Black;
            this.btnMP.Image = ((System.Drawing.Image)(resources.GetObject("btnMP.Image")));
            this.btnMP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMP.Name = "btnMP";
            this.btnMP.Size = new System.Drawing.Size(117, 22);
            this.btnMP.Text = "План территории";
            // 
            // tsPrintMP7
            // 
            this.tsPrintMP7.Name = "tsPrintMP7";
            this.tsPrintMP7.Size = new System.Drawing.Size(246, 22);
            this.tsPrintMP7.Text = "Печатная форма";
            this.tsPrintMP7.Click += new System.EventHandler(this.tsPrintMP7_Click);
            // 
            // tsXML
            // 
            this.tsXML.ForeColor = System.Drawing.Color.Black;
            this.tsXML.Name = "tsXML";
            this.tsXML.Size = new System.Drawing.Size(246, 22);
            this.tsXML.Text = "XML пакет";
            this.tsXML.Click += new System.EventHandler(this.tsXML_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(243, 6);
            // 
            // tsPrintAct
            // 
            this.tsPrintAct.Name = "tsPrintAct";
            this.tsPrintAct.Size = new System.Drawing.Size(246, 22);
            this.tsPrintAct.Text = "Акт согласования";
            this.tsPrintAct.Click += new System.EventHandler(this.tsPrintAct_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsmiOperation
            // 
            this.tsmiOperation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsmiOperation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnRestore,
            this.btnErase,
            this.toolStripSeparator3,
            this.btnRefreshMI,
            this.toolStripSeparator2,
            this.tsmiChangeOperation});
            this.tsmiOperation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiOperation.Image = ((System.Drawing.Image)(resources.GetObject("tsmiOperation.Image")));
            this.tsmiOperation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmiOperation.Name = "tsmiOperation";
            this.tsmiOperation.Size = new System.Drawing.Size(76, 22);
            this.tsmiOperation.Text = "Операции";
            this.tsmiOperation.DropDownOpened += new System.EventHandler(this.tsmiOperation_DropDownOpened);
            // 
            // btnRestore
            // 
            this.btnRestore.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(262, 22);
            this.btnRestore.Text = "Сохранить в слой";
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // btnErase
            // 
            this.btnErase.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnErase.Name = "btnErase";
            this.btnErase.Size = new System.Drawing.Size(262, 22);
            this.btnErase.Text = "Удалить из слоя";
            this.btnErase.Click += new System.EventHandler(this.btnErase_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(259, 6);
            // 
            // btnRefreshMI
            // 
            this.btnRefreshMI.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnRefreshMI.Name = "btnRefreshMI";
            this.btnRefreshMI.Size = new System.Drawing.Size(262, 22);
            this.btnRefreshMI.Text = "Обновить межевую информацию";
            this.btnRefreshMI.Click += new System.EventHandler(this.btnRefreshMI_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(259, 6);
            // 
            // tsmiChangeOperation
            // 
            this.tsmiChangeOperation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem3,
            this.toolStripMenuItem1,
            this.toolStripMenuItem2});
            this.tsmiChangeOperation.Name = "tsmiChangeOperation";
            this.tsmiChangeOperation.Size = new System.Drawing.Size(262, 22);
            this.tsmiChangeOperation.Text = "Изменить тип операции";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem3.Text = "Образование";
            this.toolStripMenuItem3.Visible = false;
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem1.Text = "Уточнение";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem2.Text = "Исправление";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // btnOpenDir
            // 
            this.btnOpenDir.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnOpenDir.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenDir.Image")));
            this.btnOpenDir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOpenDir.Name = "btnOpenDir";
            this.btnOpenDir.Size = new System.Drawing.Size(102, 22);
            this.btnOpenDir.Text = "Перейти в архив";
            this.btnOpenDir.Click += new System.EventHandler(this.btnOpenDir_Click);
            // 
            // pgObjects
            // 
            this.pgObjects.AutoHeight = false;
            this.pgObjects.AutoSizeRow = true;
            this.pgObjects.DataRowsCount = 0;
            this.pgObjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgObjects.Location = new System.Drawing.Point(0, 90);
            this.pgObjects.MinimumSize = new System.Drawing.Size(0, 90);
            this.pgObjects.MultiSelect = true;
            this.pgObjects.Name = "pgObjects";
            this.pgObjects.Size = new System.Drawing.Size(636, 283);
            this.pgObjects.TabIndex = 5;
            this.pgObjects.TitleColor = System.Drawing.SystemColors.ControlText;
            this.pgObjects.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgObjects.TitleHeight = 20;
            this.pgObjects.TitleText = "Проектируемые объекты";
            this.pgObjects.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.pgObjects_PropEvent);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(243, 6);
            // 
            // _ctrlProjectKPT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pgObjects);
            this.Controls.Add(this.lbProjName);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.panel1);
            this.Name = "_ctrlProjectKPT";
            this.Size = new System.Drawing.Size(636, 373);
            this.Load += new System.EventHandler(this.ProjectObjects_Load);
            this.gbMode.ResumeLayout(false);
            this.gbMode.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.gbProjectButtons.ResumeLayout(false);
            this.gbProjectButtons.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
