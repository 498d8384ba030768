/*
 * Lists one file's source objects in a property grid and starts operations on them. A host calls
 * RefreshPage with the file. FillObjectsDB then rebuilds the grid, tagging each row with its
 * object, and CheckSelection and RefreshControlMode set the toolbar and edit mode from the
 * selection and from whether the file can be edited. Handlers read the selected objects back from
 * the row tags and pass them to the four operation dialogs, to layer export and erase routines, to
 * a map view, or to the delete and import paths. Handlers that change the object list call
 * FillObjectsDB again to rebuild the rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Views;
using kiCommonType;
using clsRegister;
using aldeLia;

namespace velriTo
{
    /// <summary>
    /// Страница по манипуляции над ОКС
    /// </summary>
    public partial class ctrlFileBuildings : UserControl, IALLPropPage<ALLFileInfoItem>
    {
        // текущий ZUD-файл
        private ALLFileInfoItem curZUDFile;

        /// <summary>
        /// The four operation dialogs are built once in the constructor and reused. FillObjectsDB
        /// gives each one the current file, and a handler sets its source objects just before
        /// ShowDialog.
        /// </summary>
        private _BuildingOperationDlg1 dlgOp1;
        private _BuildingOperationDlg3 dlgOp3;
        private _BuildingOperationDlg2 dlgOp2;
        private _BuildingOperationDlg4 dlgOp4;

        #region конструктор

        public ctrlFileBuildings()
        {
            InitializeComponent();

            this.Dock = DockStyle.Fill;
            this.AutoScroll = false;

            // Stays null until RefreshPage runs. CheckSelection, RefreshControlMode and the
            // handlers read it without a null check, so the page must be refreshed before it is
            // used.
            curZUDFile = null;

            // A gray cell view that FillObjectsDB swaps in while it adds the child rows of a Unit
            // object, so those rows look different from top-level rows.
            vEZPCell = new SourceGrid.Cells.Views.Cell();
            vEZPCell.ForeColor = Color.Gray;

            dlgOp1 = new _BuildingOperationDlg1();
            dlgOp3 = new _BuildingOperationDlg3();
            dlgOp2 = new _BuildingOperationDlg2();
            dlgOp4 = new _BuildingOperationDlg4();

        }

        #endregion конструктор

        #region IALLPropPage Members

        /// <summary>
        /// Returns the file last passed to RefreshPage, or null before the first refresh.
        /// </summary>
        ALLFileInfoItem IALLPropPage<ALLFileInfoItem>.CurZUDObject
        {
            get
            {
                return curZUDFile;
            }
        }

        /// <summary>
        /// The file is stored first because both FillObjectsDB and RefreshControlMode read
        /// curZUDFile. The tag argument is not used.
        /// </summary>
        void IALLPropPage<ALLFileInfoItem>.RefreshPage(ALLFileInfoItem fii, object tag)
        {
            curZUDFile = fii;
            FillObjectsDB();

            RefreshControlMode();
        }

        private SourceGrid.Cells.Views.Cell vEZPCell;


        /// <summary>
        /// Rebuilds everything that depends on the current file: the grid header and options, the
        /// caption, the file shared by the dialogs, and the rows. It ends with CheckSelection so
        /// the toolbar matches the new rows.
        /// </summary>
        private void FillObjectsDB()
        {
            SetupFileObjects();
            lbFileName.Text = curZUDFile.dpFullName;

            dlgOp1.File = curZUDFile;
            dlgOp3.File = curZUDFile;
            dlgOp2.File = curZUDFile;
            dlgOp4.File = curZUDFile;
            pgObjects.ClearProp();

            ALLObjectInfoItem[] a = curZUDFile.GetObjectList(false);

            if (a != null)
            {
                foreach (ALLObjectInfoItem item in a)
                {
                    pgObjects.AddRow(-1, GetObjRowValue(item), item);
                    SourceGrid.Cells.Views.Cell cv_1 = pgObjects.CellView;
                    pgObjects.CellView = vEZPCell;
                    // Only Unit objects have their children listed, directly under them and one
                    // level deep. Children of children are not expanded.
                    if (item.zuName == ALLZUName.Unit)
                    {
                        ALLObjectInfoItem[] ai = item.GetChildList(false);
                        if (ai != null)
                        {
                            foreach (ALLObjectInfoItem ibase in ai)
                                pgObjects.AddRow(-1, GetObjRowValue(ibase), ibase);
                        }
                    }
                    pgObjects.CellView = cv_1;
                }
            }

            CheckSelection();

        }

        /// <summary>
        /// The values follow the column order set in SetupFileObjects: type, number, location.
        /// </summary>
        private object[] GetObjRowValue(ALLObjectInfoItem oii)
        {
            return new object[] { oii.objTypeStr, oii.oksVellenixlNumber, oii.oksAddressView };
        }

        /// <summary>
        /// Maps each selected row back to the object stored as its tag.
        /// </summary>
        public ALLObjectInfoItem[] SelectedObjects
        {
            get
            {
                return pgObjects.GetTagsTypeSel<ALLObjectInfoItem>();
            }
        }

        private void SetupFileObjects()
        {
            pgObjects.EnableFunctions(true, false);
            // Sets up three columns whose order matches the array built by GetObjRowValue.
            pgObjects.SetupHeader(new string[] { "Тип объекта", "Номер", "Местоположение" }, new int[] { 150, 146, -100 }, -1, false);
            pgObjects.MultiSelect = true;

            pgObjects.AddActionText = "Добавление объекта";
            pgObjects.EditActionText = "Изменение объекта";
            pgObjects.DelActionText = "Удаление объекта";

            pgObjects.PropGrid.Selection.FocusStyle = FocusStyle.RemoveFocusCellOnLeave | FocusStyle.FocusFirstCellOnEnter;
            pgObjects.EnableMultiEditDel(true);
            pgObjects.LeaveSelection = true;
        }

        /// <summary>
        /// e.Tag is cast to an object for every action. Add ignores it and creates a new object
        /// through EditObject(null). Edit and DblClick open the tagged object.
        /// </summary>
        private void pgObjects_PropEvent(object sender, ZUDPropControlEventsArg e)
        {
            ALLObjectInfoItem oii = (ALLObjectInfoItem)e.Tag;

            switch (e.Action)
            {
                case ZUDPropActions.Add:
                    EditObject(null);
                    break;
                case ZUDPropActions.Edit:
                    EditObject(oii);
                    break;
                case ZUDPropActions.Del:

                    // Before anything is deleted, the selected rows are sorted and walked from the
                    // highest index down, and each selected object is checked for use in a
                    // project.
                    bool has = false;
                    List<int> lst = new List<int>(pgObjects.SelectedRows);
                    lst.Sort();
                    for (int i = lst.Count - 1; i >= 0; i--)
                    {
                        ALLObjectInfoItem oii_sel = (ALLObjectInfoItem)pgObjects.GetTag(lst[i]);
                        // Objects whose File is null are left out of the usage check.
                        if (oii_sel.File != null)
                        {
                            ALLProjectInfoItem[] p = oii_sel.FileParent.GetProjectList();
                            foreach (ALLProjectInfoItem item in p)
                            {
                                ALLObjectInfoItem[] o = item.GetObjectList(true);
                                foreach (ALLObjectInfoItem item2 in o)
                                {
                                    // A selected object counts as used when any object of any
                                    // project under its parent file lists its vellenixl number
                                    // among its previous numbers. One such hit blocks deleting the
                                    // whole selection, not just that object.
                                    if (item2.zuPrevNumbers.Contains(oii_sel.zuVellenixlNumber))
                                        has = true;
                                }

                            }

                        }

                    }

                    // If any selected object is in use, the whole delete is refused and nothing is
                    // removed.
                    if (has)
                    {
                        MessageBox.Show("Исходный объект используется в проекте", "Внимание", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        // The question uses the singular wording for one selected row and the
                        // plural for more.
                        string ss = pgObjects.SelectedRows.Length == 1 ? "исходный объект" : "исходные объекты";
                        System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Вы действительно хотите удалить " + ss + "?", "Выбор", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                        if (dr == System.Windows.Forms.DialogResult.Yes)
                        {
                            // Objects are deleted through their own Del method, walking the sorted
                            // selection from the highest row index down. The grid is not changed
                            // until FillObjectsDB rebuilds it afterwards.
                            List<int> lst1 = new List<int>(pgObjects.SelectedRows);
                            lst1.Sort();
                            for (int i = lst1.Count - 1; i >= 0; i--)
                            {
                                ALLObjectInfoItem oii_del = (ALLObjectInfoItem)pgObjects.GetTag(lst1[i]);
                                oii_del.Del();
                            }
                            // After the rebuild, the main form shows property pages again for the
                            // parent file of the tagged row's object.
                            FillObjectsDB();

                            (this.ParentForm as IALLMainForm).ShowPropPages(oii.FileParent);
                        }


                    }

                    break;

                case ZUDPropActions.SelChange:
                    CheckSelection();
                    break;

                case ZUDPropActions.DblClick:
                    EditObject(oii);
                    break;
            }

        }

        /// <summary>
        /// A null argument means "create new". The new object's type follows the file type, and
        /// each check is separate, so at most one of them matches. Example: a Partition file with
        /// target code "72" gives JKO_ChZU_Allocation, while any other target code gives
        /// JKO_ChZU_Partition. If no file type matches, the type stays 0.
        /// </summary>
        private void EditObject(ALLObjectInfoItem oii)
        {
            if (oii == null)
            {
                ALLObjectType zt = 0;
                if (curZUDFile.flType == ALLFileType.File_Buildings)
                    zt = ALLObjectType.JKO_Building;
                if (curZUDFile.flType == ALLFileType.File_frmUnitsZU)
                    zt = ALLObjectType.JKO_Unit;

                if (curZUDFile.flType == ALLFileType.File_Partition)
                {
                    zt = ALLObjectType.JKO_ChZU_Partition;
                    if (curZUDFile.flTargetCode == "71" || curZUDFile.flTargetCode == "72" || curZUDFile.flTargetCode == "73")
                        zt = ALLObjectType.JKO_ChZU_Allocation;
                }

                if (curZUDFile.flType == ALLFileType.File_Enter)
                    zt = ALLObjectType.JKO_ChZU_Entry;

                if (curZUDFile.flType == ALLFileType.File_Alloc)
                    zt = ALLObjectType.JKO_ChZU_Alloc;

                oii = new ALLObjectInfoItem(curZUDFile, zt);
            }
            
            // The parent must be a ctrlTabPage, otherwise the cast throws. The tab switches to the
            // object editor controls and loads the object into them.
            ctrlTabPage ctrlTabPage = (ctrlTabPage)this.Parent;
            ctrlTabPage.ChangeZUDControl(new string[] { "Object", "ObjectTopButtons" });
            ctrlTabPage.RefreshControl(oii, null, true);
        }


        #endregion IALLPropPage Members

        #region состояние

        /// <summary>
        /// Recomputes which toolbar items are enabled from the selected rows. has_spec is set when
        /// any selected object is ISP or ISX. Such a selection turns off Definite, Partite and
        /// UnitExist even when the file can be edited.
        /// </summary>
        private void CheckSelection()
        {
            int cnt = pgObjects.SelectedRows.Length;

            bool has_spec = false;
            bool has_un = false;
            foreach (int item in pgObjects.SelectedRows)
            {
                ALLObjectInfoItem oii = (ALLObjectInfoItem)pgObjects.GetTag(item);
                has_spec |= (oii.zuName == ALLZUName.ISP || oii.zuName == ALLZUName.ISX);
                has_un |= (oii.zuName == ALLZUName.Unit);
            }

            // cd means exactly one row is selected, the file can be edited and no ISP or ISX
            // object is selected. cd_sel is the same but for more than one row. Example: two plain
            // rows in an editable file give cd false and cd_sel true, so only btnUnitExist is
            // enabled among the three.
            bool cd = cnt == 1 && curZUDFile.CanEdit() && has_spec == false;
            bool cd_sel = cnt > 1 && curZUDFile.CanEdit() && has_spec == false;

            btnShowOnMap.Enabled = cnt > 0;
            // The item follows CanEdit and ignores the selection: the dialog forms objects from
            // the selected rows, or blank ones when nothing is selected.
            btnUnite.Enabled = curZUDFile.CanEdit();
            btnDefinite.Enabled = cd;
            btnImport.Enabled = curZUDFile.CanEdit();
            btnRestore.Enabled = cnt > 0;
            btnDelZU.Enabled = curZUDFile.CanEdit();
            btnCopy.Enabled = cnt == 1;
            btnPartite.Enabled = cd;
            btnUnitExist.Enabled = cd || cd_sel;
            // Forming from existing objects is offered only for Buildings files.
            btnUnitExist.Visible = curZUDFile.flType == ALLFileType.File_Buildings;
        }

        /// <summary>
        /// The radio buttons and the grid's edit mode all follow CanEdit, so the page mirrors the
        /// file's state rather than the last radio button clicked.
        /// </summary>
        private void RefreshControlMode()
        {
            bool cE = curZUDFile.CanEdit();
            this.gbMode.Enabled = true;
            this.rbModeEdit.Checked = cE;
            this.rbModeView.Checked = !cE;
            this.pgObjects.EnableEditMode(cE, true);

            (this.TopLevelControl as IALLMainForm).SetTopTip("Список исходных объектов");
        }

        /// <summary>
        /// The file is checked in only from the CheckOut state. Mode and toolbar are then refreshed
        /// because CanEdit may have changed.
        /// </summary>
        private void rbModeView_Click(object sender, EventArgs e)
        {
            if (curZUDFile.dpCheckState == ALLFileCheckState.CheckOut)
            {
                curZUDFile.CheckIn();
                RefreshControlMode();
                CheckSelection();
            }
        }

        /// <summary>
        /// The file is checked out only from the NoCheck or CheckIn state, followed by the same
        /// refresh as in view mode.
        /// </summary>
        private void rbModeEdit_Click(object sender, EventArgs e)
        {
            if (curZUDFile.dpCheckState == ALLFileCheckState.NoCheck || curZUDFile.dpCheckState == ALLFileCheckState.CheckIn)
            {
                curZUDFile.CheckOut();
                RefreshControlMode();
                CheckSelection();
            }
        }

        #endregion состояние
        /// <summary>
        /// Gets two sets of regions for the selected objects from RegCommon.GetRegions and shows
        /// them as two named layers. It uses the MapInfo wrapper when CheckMapInfo succeeds and the
        /// built-in map form otherwise. Both paths point the map at the file's directory.
        /// </summary>
        private void btnShowOnMap_Click(object sender, EventArgs e)
        {
            allCommonTypeObmen.actListRegion region;
            allCommonTypeObmen.actListRegion chzuregion;
            //Загрузка выбранных объектов
            ALLObjectInfoItem[] oiiSelect = new ALLObjectInfoItem[pgObjects.SelectedRows.Length];
            int ai = 0;
            foreach (int item in pgObjects.SelectedRows)
                oiiSelect[ai++] = (ALLObjectInfoItem)pgObjects.GetTag(item);

            //Загрузка геоданных
            bool has = RegCommon.GetRegions(oiiSelect, out region, out chzuregion, true);
            region.Visible = chzuregion.Visible = true;
            has = true;
            if (garveRo.MI.CheckMapInfo())
            {
                GeoMapWrapper gmw = GeoMapWrapper.Wrapper;
                if (gmw == null)
                    return;
                gmw.SetObjectToLayer(region, "ЗУ_исходные");
                gmw.SetObjectToLayer(chzuregion, "ЧЗУ_исходные");
                gmw.Show(curZUDFile.flDir);
            }
            else
            {
                garveRo._formGeom frmMap = new garveRo._formGeom((ALLObjectInfoItem[])null);
                if (frmMap == null)
                    return;
                frmMap.mapControl.SetRegionObjecttoLayer(region, "ЗУ_исходные");
                frmMap.mapControl.SetRegionObjecttoLayer(chzuregion, "ЧЗУ_исходные");
                frmMap.PathServer = curZUDFile.flDir;
                frmMap.Show();
            }

        }

        /// <summary>
        /// Does the same as btnShowOnMap_Click for every object of the file, adding the children of
        /// each Unit object one level deep. The list is built before the regions are requested.
        /// </summary>
        private void btnShowAllOnMap_Click(object sender, EventArgs e)
        {
            allCommonTypeObmen.actListRegion region;
            allCommonTypeObmen.actListRegion chzuregion;
            //Загрузка  всех объектов
            ALLObjectInfoItem[] oiiSelect = curZUDFile.GetObjectList(true);
            List<ALLObjectInfoItem> oiiSave = new List<ALLObjectInfoItem>();
            foreach (ALLObjectInfoItem oii in oiiSelect)
            {
                oiiSave.Add(oii);
                if (oii.zuName == ALLZUName.Unit)
                {
                    ALLObjectInfoItem[] c = oii.GetChildList(true);
                    foreach (ALLObjectInfoItem item in c)
                    {
                        oiiSave.Add(item);
                    }
                }
            }

            //Загрузка геоданных
            bool has = RegCommon.GetRegions(oiiSave.ToArray(), out region, out chzuregion, true);
            region.Visible = chzuregion.Visible = true;
            has = true;
            if (garveRo.MI.CheckMapInfo())
            {
                GeoMapWrapper gmw = GeoMapWrapper.Wrapper;
                if (gmw == null)
                    return;
                gmw.SetObjectToLayer(region, "ЗУ_исходные");
                gmw.SetObjectToLayer(chzuregion, "ЧЗУ_исходные");
                gmw.Show(curZUDFile.flDir);
            }
            else
            {
                garveRo._formGeom frmMap = new garveRo._formGeom((ALLObjectInfoItem[])null);
                if (frmMap == null)
                    return;
                frmMap.mapControl.SetRegionObjecttoLayer(region, "ЗУ_исходные");
                frmMap.mapControl.SetRegionObjecttoLayer(chzuregion, "ЧЗУ_исходные");
                frmMap.PathServer = curZUDFile.flDir;
                frmMap.Show();
            }
        }

        /// <summary>
        /// Passes every selected row to the unite dialog, even an empty selection. On OK, the main
        /// form switches to the project tab that matches the file type.
        /// </summary>
        private void btnUnite_Click(object sender, EventArgs e)
        {
            List<ALLObjectInfoItem> fii_All = new List<ALLObjectInfoItem>();
            foreach (int item in pgObjects.SelectedRows)
                fii_All.Add((ALLObjectInfoItem)pgObjects.GetTag(item));
                
            dlgOp1.ObjectSource = fii_All.ToArray();
            if (dlgOp1.ShowDialog() == DialogResult.OK)
                (pgObjects.ParentForm as IALLMainForm).SelectProjectTab(curZUDFile.flType);
        }

        /// <summary>
        /// Throws ArgumentException unless exactly one row is selected. CheckSelection enables this
        /// item only in that case.
        /// </summary>
        private void btnDefinite_Click(object sender, EventArgs e)
        {
            if (pgObjects.SelectedRows.Length != 1)
                throw new ArgumentException("Для процедуры уточнения необходим один объект.");

            dlgOp2.ObjectSource = (ALLObjectInfoItem)pgObjects.GetTag(pgObjects.SelectedRows[0]);
            if (dlgOp2.ShowDialog() == DialogResult.OK)
                (pgObjects.ParentForm as IALLMainForm).SelectProjectTab(curZUDFile.flType);
        }

        /// <summary>
        /// Same rule as refining: exactly one selected object goes to the part-forming dialog,
        /// otherwise ArgumentException.
        /// </summary>
        private void btnPartite_Click(object sender, EventArgs e)
        {
            if (pgObjects.SelectedRows.Length != 1)
                throw new ArgumentException("Для процедуры формирования ЧЗУ необходим один объект.");

            dlgOp4.ObjectSource = (ALLObjectInfoItem)pgObjects.GetTag(pgObjects.SelectedRows[0]);
            if (dlgOp4.ShowDialog() == DialogResult.OK)
                (pgObjects.ParentForm as IALLMainForm).SelectProjectTab(curZUDFile.flType);
        }

        /// <summary>
        /// The user picks a target file in a dialog that starts on the current file. For each
        /// selected row, an object is constructed from the target file and the source object. The
        /// success message appears whenever the dialog returns OK, and the dialog is disposed on
        /// every path.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            SelFileDlg frm = new SelFileDlg(curZUDFile.flType);
            frm.File = curZUDFile;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                if (frm.File != null)
                {
                    foreach (int item in pgObjects.SelectedRows)
                    {
                        ALLObjectInfoItem fii = (ALLObjectInfoItem)pgObjects.GetTag(item);
                        ALLObjectInfoItem fii1 = new ALLObjectInfoItem(frm.File, fii, -2147483648L);

                    }
                }
                System.Windows.Forms.MessageBox.Show("Операция завершена успешно.", "Информация", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            frm.Dispose();
        }

        /// <summary>
        /// Exports the selected objects' regions to a temporary MIF file in the local map
        /// directory, then writes them into a TAB layer the user picks. If there are no regions, it
        /// shows a message and returns before any file is written or dialog opened.
        /// </summary>
        private void LayerAddObject()
        {
            openFileDialog.Title = "Слой, в который необходимо скопировать данные";

            allCommonTypeObmen.actListRegion region;
            allCommonTypeObmen.actListRegion chzuregion;
            //Загрузка выбранных объектов
            ALLObjectInfoItem[] oiiSelect = new ALLObjectInfoItem[pgObjects.SelectedRows.Length];
            int ai = 0;
            foreach (int item in pgObjects.SelectedRows)
                oiiSelect[ai++] = (ALLObjectInfoItem)pgObjects.GetTag(item);

            //Загрузка геоданных
            bool has = RegCommon.GetRegions(oiiSelect, out region, out chzuregion, true);
            region.Visible = chzuregion.Visible = true;
            has = true;
            string regTabFileName = garveRo.MI.GetMapDirDefaultLocal();
            if (region.CountRegion == 0)
            {
                MessageBox.Show("Отсутствует межевая информация!");
                return;
            }

            garveRo.RegConvert.ExportToMIF(region, regTabFileName + "tempMIF.mif", false);
            openFileDialog.InitialDirectory = curZUDFile.flDir;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Entries for the selected objects are erased from the chosen layer before the
                // temporary MIF is appended to it.
                garveRo.RegConvert.EraseObjectToTab(openFileDialog.FileName, oiiSelect, false, false);
                garveRo.RegConvert.AddObjectToTab(openFileDialog.FileName, regTabFileName + "tempMIF.mif");
            }
        }

        /// <summary>
        /// Only erases the selected objects from the chosen layer. Both flags are true here, unlike
        /// the false, false passed in LayerAddObject.
        /// </summary>
        private void LayerDelObject()
        {
            openFileDialog.Title = "Слой, из которого необходимо удалить данные";

            ALLObjectInfoItem[] oiiSelect = SelectedObjects;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                garveRo.RegConvert.EraseObjectToTab(openFileDialog.FileName, oiiSelect, true, true);
            }
        }

        private void tsmiAdd_Click(object sender, EventArgs e)
        {
            LayerAddObject();
        }

        private void tsmiDel_Click(object sender, EventArgs e)
        {
            LayerDelObject();
        }

        /// <summary>
        /// Shows the whole object list of the file in a selection dialog and deletes whatever
        /// objects it returns, one by one. A wait window shows each number, and DoEvents keeps the
        /// window repainting during the loop. The grid is rebuilt once, at the end.
        /// </summary>
        private void btnDelZU_Click(object sender, EventArgs e)
        {
            ALLObjectInfoItem[] objL = curZUDFile.GetObjectList(false);

            _frmDelKPT frm = new _frmDelKPT();
            frm.InitData(objL);

            if (frm.ShowDialog() == DialogResult.OK)
            {
                allWaitNoBorder wt = new allWaitNoBorder();
                ALLObjectInfoItem[] objDel = frm.GetObjLst();

                foreach (ALLObjectInfoItem obj in objDel)
                {
                    wt.ShowText("Удаление объекта " + obj.zuVellenixlNumber, "Выполнение операции");
                    obj.Del();
                    System.Windows.Forms.Application.DoEvents();
                }

                wt.Hide();

                this.FillObjectsDB();
            }

        }

        /// <summary>
        /// Cancelling the file dialog leaves everything unchanged. Otherwise the XML is imported
        /// into the current file, identified by its Id. The grid is then rebuilt, and the main form
        /// shows the file's pages again.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            if (openXML.ShowDialog() != DialogResult.OK)
                return;

            string importFile = openXML.FileName;

            XMLImport import = XMLImport._GetXMLImport();
            import.XMLImportObject(importFile, _ctrlObjectPoints.lmTPPoint, curZUDFile.Id, curZUDFile);

            FillObjectsDB();

            ctrlTabPage ctrlTabPage = (ctrlTabPage)this.Parent;
            (ctrlTabPage.TopLevelControl as IALLMainForm).ShowPropPages(curZUDFile);

        }

        /// <summary>
        /// Requires at least one selected row and throws ArgumentException if there is none.
        /// CheckSelection enables this item for one or more rows in an editable file with no ISP or
        /// ISX object, and shows it only for Buildings files.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (pgObjects.SelectedRows.Length == 0)
                throw new ArgumentException("Для процедуры необходим минимум один объект.");

            List<ALLObjectInfoItem> fii_All = new List<ALLObjectInfoItem>();
            foreach (int item in pgObjects.SelectedRows)
                fii_All.Add((ALLObjectInfoItem)pgObjects.GetTag(item));

            dlgOp3.ObjectSource = fii_All.ToArray();
            if (dlgOp3.ShowDialog() == DialogResult.OK)
                (pgObjects.ParentForm as IALLMainForm).SelectProjectTab(curZUDFile.flType);
        }
    }
}
