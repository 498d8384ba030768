/*
 * Shows the objects of one file in a grid and runs operations on the selected rows. RefreshPage
 * stores the file, and FillObjectsDB rebuilds the rows, each top-level object followed by its
 * contour children, and binds the three shared operation dialogs to the file. RefreshControlMode
 * and CheckSelection then set the edit mode and which toolbar items are enabled. Grid events send
 * add, edit and double-click to EditObject, which swaps the tab to the object page, and send
 * delete to a guarded multi-row deletion. Toolbar handlers fill a shared dialog from the selected
 * rows' tags, or export regions to map layers, copy, import or bulk-delete, and rebuild the list
 * where they change data.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using kiCommonType;
using alvaVel;
using aldeLia;

namespace velriTo
{
    /// <summary>
    /// Page listing a file's source parcels, with contour parts as gray child rows, plus parcel,
    /// layer, map, copy, import and delete operations on them.
    /// </summary>
    public class ctrlFileParcels : UserControl, IALLPropPage<ALLFileInfoItem>
    {
        /// <summary>
        /// The file whose objects are listed. It is null until RefreshPage sets it, and most
        /// handlers dereference it, so none of them may run before the first refresh.
        /// </summary>
        private ALLFileInfoItem curZUDFile;
        /// <summary>
        /// dlgOp1 serves several operations, chosen through its Operation and ListSource settings.
        /// dlgOp2 and dlgOp4 each take a single object through ObjectSource.
        /// </summary>
        private _ParcelOperationDlg1 dlgOp1;
        private _ParcelOperationDlg2 dlgOp2;
        private _ParcelOperationDlg4 dlgOp4;
        /// <summary>
        /// Gray cell view swapped into the grid while contour child rows are added, so those rows
        /// can be told apart from top-level ones.
        /// </summary>
        private SourceGrid.Cells.Views.Cell vEZPCell;
        #region IALLPropPage<ALLFileInfoItem> Members

        /// <summary>
        /// Returns null until RefreshPage has stored a file.
        /// </summary>
        ALLFileInfoItem IALLPropPage<ALLFileInfoItem>.CurZUDObject
        {
            get { return curZUDFile; }
        }

        /// <summary>
        /// The list is filled before the mode is set; the tag is ignored.
        /// </summary>
        void IALLPropPage<ALLFileInfoItem>.RefreshPage(ALLFileInfoItem fii, object tag)
        {
            curZUDFile = fii;
            // FillObjectsDB already ends with CheckSelection. RefreshControlMode afterwards sets
            // only the radio buttons, the grid edit mode and the top tip.
            FillObjectsDB();
            RefreshControlMode();
        }

        #endregion
        /// <summary>
        /// The operation dialogs are created once and reused for every file shown here.
        /// </summary>
        public ctrlFileParcels()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            AutoScroll = false;
            curZUDFile = null;
            vEZPCell = new SourceGrid.Cells.Views.Cell();
            vEZPCell.ForeColor = System.Drawing.Color.Gray;
            dlgOp1 = new _ParcelOperationDlg1();
            dlgOp2 = new _ParcelOperationDlg2();
            dlgOp4 = new _ParcelOperationDlg4();
        }
        private void FillObjectsDB()
        {
            // Header and grid options are set up again on every fill; ClearProp then drops the old
            // rows.
            SetupFileObjects();
            // The label shows the file's full name above the toolbar.
            lbFileName.Text = curZUDFile.dpFullName;
            // The shared dialogs are rebound to the current file before any operation can open
            // them.
            dlgOp1.File = curZUDFile;
            dlgOp2.File = curZUDFile;
            dlgOp4.File = curZUDFile;
            pgObjects.ClearProp();
            // A null list leaves the grid with no data rows, and CheckSelection below still runs
            // and disables the selection-based items.
            ALLObjectInfoItem[] lst = curZUDFile.GetObjectList(false);
            if (lst != null)
            {
                foreach (ALLObjectInfoItem oii in lst)
                {
                    // The object itself is stored as the row tag. Every handler below recovers
                    // objects from tags rather than from the cell text.
                    pgObjects.AddRow(-1, GetObjRowValue(oii), oii);
                    // Child rows of a contour are drawn with the gray view and placed right after
                    // their parent. The saved view must be restored before the next top-level row,
                    // or every later row would be gray.
                    SourceGrid.Cells.Views.Cell viewindex = pgObjects.CellView;
                    pgObjects.CellView = vEZPCell;
                    if (oii.zuName == ALLZUName.Contour) //! EZP
                    {
                        // Children of children are not expanded, so the grid shows at most two
                        // levels.
                        ALLObjectInfoItem[] lstPt = oii.GetChildList(false);
                        if (lstPt != null)
                            foreach (ALLObjectInfoItem oii1 in lstPt)
                                pgObjects.AddRow(-1, GetObjRowValue(oii1), oii1);
                    }
                    pgObjects.CellView = viewindex;
                }
            }
            // Button states are recomputed because the rebuilt grid changes the selection.
            CheckSelection();
        }
        private object[] GetObjRowValue(ALLObjectInfoItem oii)
        {
            // The order of the values must match the four headers set in SetupFileObjects: number,
            // location, refined area, declared area.
            return new object[] { oii.zuVellenixlNumber, oii.zuAddressView, oii.zuAdjustSquareStr, oii.zuDeclaredSquareStr };
        }

        public ALLObjectInfoItem[] SelectedObjects
        {
            get
            {
                // Returns the tags of the selected rows cast to ALLObjectInfoItem. Layer deletion
                // reads the selection through this property.
                return pgObjects.GetTagsTypeSel<ALLObjectInfoItem>();
            }
        }
        private void SetupFileObjects()
        {
            pgObjects.EnableFunctions(true, false);
            // The four header texts match the four values built by GetObjRowValue.
            pgObjects.SetupHeader(new string[] { "Номер", "Местоположение", "Площадь уточн.", "Площадь декл." }, new int[] { 146, -100, 100, 100 }, -1, false);
            pgObjects.MultiSelect = true;
            pgObjects.AddActionText = "Добавление объекта";
            pgObjects.EditActionText = "Изменение объекта";
            pgObjects.DelActionText = "Удаление объекта";
            pgObjects.PropGrid.Selection.FocusStyle = SourceGrid.FocusStyle.RemoveFocusCellOnLeave | SourceGrid.FocusStyle.FocusFirstCellOnEnter;
            pgObjects.EnableMultiEditDel(true);
            // Keeps the selection when the grid loses focus, so toolbar actions still see it.
            pgObjects.LeaveSelection = true;
        }

        private void pgObjects_PropEvent(object sender, ZUDPropControlEventsArg e)
        {
            // For Add the tag is not used.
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
                    {
                        bool err = false;
                        // This check does not depend on row order, since any hit sets err and the
                        // loop never exits early. Example: if N1 and N2 are selected and one
                        // project object lists N1 among its previous numbers, neither row is
                        // deleted.
                        List<int> lst = new List<int>(pgObjects.SelectedRows);
                        lst.Sort();
                        for (int i = lst.Count - 1; i >= 0; i--)
                        {
                            ALLObjectInfoItem oii1 = (ALLObjectInfoItem)pgObjects.GetTag(lst[i]);
                            // Any selected item whose number appears in the previous numbers of
                            // any object in any project of the parent blocks the whole deletion,
                            // and nothing is deleted.
                            if (oii1.File != null)
                            {
                                // The scan covers every project of the file's parent and every
                                // object those projects return.
                                ALLProjectInfoItem[] lst1 = oii1.FileParent.GetProjectList();
                                foreach (ALLProjectInfoItem pii in lst1)
                                {
                                    ALLObjectInfoItem[] lst2 = pii.GetObjectList(true);
                                    foreach (ALLObjectInfoItem obii1 in lst2)
                                    {
                                        if (obii1.zuPrevNumbers.Contains(oii1.zuVellenixlNumber))
                                            err = true;
                                    }
                                }
                            }
                        }
                        if (err)
                        {
                            MessageBox.Show("Исходный участок используется в проекте", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        string txt;
                        // The prompt uses the singular wording for one selected row and the plural
                        // wording otherwise.
                        if (pgObjects.SelectedRows.Length == 1) txt = "исходный объект";
                        else txt = "исходные объекты";
                        if (MessageBox.Show("Вы действительно хотите удалить " + txt + "?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // Indices are copied and handled from highest to lowest, so if a
                            // deletion shifts grid rows, indices not yet handled still point at
                            // their rows. The grid is rebuilt only after every deletion.
                            List<int> lstd = new List<int>(pgObjects.SelectedRows);
                            lstd.Sort();
                            for (int i = lstd.Count - 1; i >= 0; i--)
                            {
                                ALLObjectInfoItem oii1 = (ALLObjectInfoItem)pgObjects.GetTag(lstd[i]);
                                oii1.Del();
                            }
                            // The rows are rebuilt from the file, then the main form shows the
                            // pages again for the parent of the item that raised the event.
                            FillObjectsDB();
                            ((IALLMainForm)this.ParentForm).ShowPropPages(oii.FileParent);
                        }
                    }
                    break;
                case ZUDPropActions.Focus:
                    // Each focus change recomputes the enabled toolbar items, so they always
                    // follow the current selection.
                    CheckSelection();
                    break;
                case ZUDPropActions.DoubleClick:
                    EditObject(oii);
                    break;
            }
        }

        private void EditObject(ALLObjectInfoItem oii)
        {
            // Add passes null; a new item bound to the current file is created and handed to the
            // object page.
            if (oii == null)
                oii = new ALLObjectInfoItem(curZUDFile, (ALLObjectType)(-1));
            // Parent must be a ctrlTabPage, or the cast throws.
            ctrlTabPage tab = (ctrlTabPage)Parent;
            // The names select the object page and its button bar. RefreshControl then passes the
            // object to that page with a null tag.
            tab.ChangeZUDControl(new string[] { "Object", "ObjectTopButtons" });
            tab.RefreshControl<ALLObjectInfoItem>(oii, null, true);
        }

        private void CheckSelection()
        {
            // Called after every fill and on focus change; it sets which operations are available.
            int c = pgObjects.SelectedRows.Length;
            bool isEZP = false;
            bool isCorr = false;
            foreach (int idx in pgObjects.SelectedRows)
            {
                ALLObjectInfoItem oii = (ALLObjectInfoItem)pgObjects.GetTag(idx);
                // Both flags are ORed over all selected rows, so a single matching row is enough
                // to set either of them.
                isEZP = isEZP || (oii.zuName == ALLZUName.EZPPart || oii.zuName == ALLZUName.EZPPod);
                isCorr = isCorr || oii.zuName == ALLZUName.Contour;
            }
            // A selected EZP part or sub-item disables single-object operations and reallocation,
            // but not uniting (multi1). A selected contour disables only the state-property
            // operation.
            bool single = c == 1 && curZUDFile.CanEdit() && !isEZP;
            bool multi = c > 1 && curZUDFile.CanEdit() && !isEZP;
            // Example: a contour and an EZPPart selected together on an editable file give c = 2,
            // isEZP = true and isCorr = true. Then single and multi are false and multi1 is true,
            // so only unite stays enabled among the parcel operations.
            bool multi1 = c > 1 && curZUDFile.CanEdit();
            // This drop-down holds both "show selected" and "show all", so "show all" is
            // unavailable while nothing is selected.
            btnShowOnMap.Enabled = c > 0;
            // For a file with target code "601", refine, form part, divide and carve out stay
            // disabled even with a valid single selection.
            bool istempchzu = curZUDFile.flTargetCode == "601"; // Временный ЧЗУ
            btnDefinite.Enabled = single && !istempchzu;
            btnUnite.Enabled = multi1;
            btnPartite.Enabled = single && !istempchzu;
            btnDivide.Enabled = single && !istempchzu;
            btnIsolate.Enabled = single && !istempchzu;
            btnReallocate.Enabled = multi;
            btnGS.Enabled = single && !isCorr;

            // Import and bulk delete depend only on edit permission, not on the selection.
            btnImport.Enabled = curZUDFile.CanEdit();
            // Unlike import and bulk delete, the layer drop-down needs only a selection, not edit
            // permission.
            btnRestore.Enabled = c > 0;
            btnDelZU.Enabled = curZUDFile.CanEdit();
            // Enabled only for exactly one row, although the handler copies every selected row.
            btnCopy.Enabled = c == 1;
        }

        private void RefreshControlMode()
        {
            bool edit = curZUDFile.CanEdit();
            // The mode group is always enabled, so the user can switch modes in any state.
            gbMode.Enabled = true;
            // The radio buttons follow CanEdit rather than the click, so a check-out or check-in
            // that leaves the state unchanged puts the buttons back.
            rbModeEdit.Checked = edit;
            rbModeView.Checked = !edit;
            // The grid's edit mode follows the same CanEdit flag as the radio buttons.
            pgObjects.EnableEditMode(edit, true);
            ((IALLMainForm)this.TopLevelControl).SetTopTip("Список исходных объектов");
        }
        private void rbModeView_Click(object sender, EventArgs e)
        {
            // Only a checked-out file is checked in; other states ignore the click.
            if (curZUDFile.dpCheckState == ALLFileCheckState.CheckOut)
            {
                // CheckIn may change CanEdit. RefreshControlMode reads it again, and
                // CheckSelection recomputes the items that depend on it.
                curZUDFile.CheckIn();
                RefreshControlMode();
                CheckSelection();
            }
        }

        private void rbModeEdit_Click(object sender, EventArgs e)
        {
            // Check-out is tried only from NeedRefresh or NotCheckOut.
            if (curZUDFile.dpCheckState == ALLFileCheckState.NeedRefresh || curZUDFile.dpCheckState == ALLFileCheckState.NotCheckOut)
            {
                // Same refresh sequence as for check-in, so the page reflects whatever state
                // CheckOut leaves.
                curZUDFile.CheckOut();
                RefreshControlMode();
                CheckSelection();
            }
        }

        private void btnShowOnMap_Click(object sender, EventArgs e)
        {
            allCommonTypeObmen.actListRegion regs = null;
            allCommonTypeObmen.actListRegion regsedit = null;
            // The array is sized to the selection, one item per selected row.
            ALLObjectInfoItem[] oii = new ALLObjectInfoItem[pgObjects.SelectedRows.Length];
            int cnt = 0;
            foreach (int idx in pgObjects.SelectedRows)
                oii[cnt++] = (ALLObjectInfoItem)pgObjects.GetTag(idx);

#pragma warning disable
            bool ok = RegCommon.GetRegions(oii, out regs, out regsedit, true);
            // Both out lists are dereferenced here, so GetRegions must set both of them.
            regs.Visible = regsedit.Visible = true;
            ok = true;

            // When MapInfo is available, both layers go through the shared wrapper, and nothing is
            // shown if it is null. Otherwise a new built-in map form opens.
            if (garveRo.MI.CheckMapInfo())
            {
                kiCommonType.GeoMapWrapper w = GeoMapWrapper.Wrapper;
                if (w == null)
                    return;
                // Parcel regions go to the parcels layer and part regions to the parts layer.
                w.SetObjectToLayer(regs, "ЗУ_исходные");
                w.SetObjectToLayer(regsedit, "ЧЗУ_исходные");
                // The wrapper is shown with the file's directory, which the fallback form also
                // receives through PathServer.
                w.Show(curZUDFile.flDir);
            }
            else
            {
                // The fallback form is created with a null argument. Its layers and PathServer are
                // set before Show.
                garveRo._formGeom frm = new garveRo._formGeom(null);
                if (frm == null) return;
                frm.mapControl.SetRegionObjecttoLayer(regs, "ЗУ_исходные");
                frm.mapControl.SetRegionObjecttoLayer(regsedit, "ЧЗУ_исходные");
                frm.PathServer = curZUDFile.flDir;
                frm.Show();
            }
        }

        private void btnShowAllOnMap_Click(object sender, EventArgs e)
        {
            allCommonTypeObmen.actListRegion regs = null;
            allCommonTypeObmen.actListRegion regsedit = null;
            // Contour children are added after their parent so that their regions are shown too.
            ALLObjectInfoItem[] lst = curZUDFile.GetObjectList(true);
            List<ALLObjectInfoItem> objlst = new List<ALLObjectInfoItem>();
            foreach (ALLObjectInfoItem oii in lst)
            {
                objlst.Add(oii);
                if (oii.zuName == ALLZUName.Contour)
                {
                    ALLObjectInfoItem[] lst1 = oii.GetChildList(true);
                    foreach (ALLObjectInfoItem oii1 in lst1)
                    {
                        objlst.Add(oii1);
                    }
                }
            }
#pragma warning disable
            // The regions come from the whole flattened list of parents and children. Both out
            // lists are again dereferenced on the next line.
            bool ok = RegCommon.GetRegions(objlst.ToArray(), out regs, out regsedit, true);
            regs.Visible = regsedit.Visible = true;
            ok = true;

            // The display path is the same as in btnShowOnMap_Click, so a change to the layer
            // names must be made in both handlers.
            if (garveRo.MI.CheckMapInfo())
            {
                kiCommonType.GeoMapWrapper w = GeoMapWrapper.Wrapper;
                if (w == null)
                    return;
                w.SetObjectToLayer(regs, "ЗУ_исходные");
                w.SetObjectToLayer(regsedit, "ЧЗУ_исходные");
                w.Show(curZUDFile.flDir);
            }
            else
            {
                garveRo._formGeom frm = new garveRo._formGeom(null);
                if (frm == null) return;
                frm.mapControl.SetRegionObjecttoLayer(regs, "ЗУ_исходные");
                frm.mapControl.SetRegionObjecttoLayer(regsedit, "ЧЗУ_исходные");
                frm.PathServer = curZUDFile.flDir;
                frm.Show();
            }
        }

        private void btnDivide_Click(object sender, EventArgs e)
        {
            // The button is enabled only for exactly one row, so this is reached only if the
            // enabling rules change.
            if (pgObjects.SelectedRows.Length != 1)
                throw new ArgumentException("Для процедуры разделения необходим один объект.");
            // For a contour the dialog gets all its child parts and the count field is enabled.
            // Otherwise only the selected object is passed and DivEZP is reset.
            if (((ALLObjectInfoItem)pgObjects.GetTag(pgObjects.SelectedRows[0])).zuName == ALLZUName.Contour)
            {
                // dlgOp1 is shared by divide, carve out, unite, reallocate and the state-property
                // operation, and keeps whatever was set on it. Each caller clears ListSource and
                // sets Operation before showing it.
                dlgOp1.ListSource.Clear();
                dlgOp1.Operation = ALLZUOperation.Div;
                dlgOp1.DivEZP = true;
                // The contour's children replace the contour itself in ListSource. The contour is
                // not passed to the dialog.
                ALLObjectInfoItem[] lst = ((ALLObjectInfoItem)pgObjects.GetTag(pgObjects.SelectedRows[0])).GetChildList(true);
                // nudCount.Enabled is set only in this branch, so the value stays on the shared
                // dialog for its later uses.
                dlgOp1.nudCount.Enabled = true;
                foreach (ALLObjectInfoItem oii in lst)
                {
                    dlgOp1.ListSource.Add(oii);
                }
                // After a confirmed operation the main form switches to the project tab for this
                // file's type. Cancel leaves this page unchanged.
                if (dlgOp1.ShowDialog() == DialogResult.OK)
                    ((IALLMainForm)pgObjects.ParentForm).SelectProjectTab(curZUDFile.flType);
            }
            else
            {
                // DivEZP is reset here because a previous contour divide may have left it true on
                // the shared dialog.
                dlgOp1.DivEZP = false;
                dlgOp1.ListSource.Clear();
                dlgOp1.Operation = ALLZUOperation.Div;
                dlgOp1.ListSource.Add((ALLObjectInfoItem)pgObjects.GetTag(pgObjects.SelectedRows[0]));
                if (dlgOp1.ShowDialog() == DialogResult.OK)
                    ((IALLMainForm)pgObjects.ParentForm).SelectProjectTab(curZUDFile.flType);
            }
        }

        private void btnIsolate_Click(object sender, EventArgs e)
        {
            if (pgObjects.SelectedRows.Length != 1)
                throw new ArgumentException("Для процедуры выдела необходим один объект.");
            dlgOp1.ListSource.Clear();
            dlgOp1.Operation = ALLZUOperation.Isolate;
            // Only the selected object goes into the list. The enabling rules already exclude EZP
            // parts and sub-items from isolate.
            dlgOp1.ListSource.Add((ALLObjectInfoItem)pgObjects.GetTag(pgObjects.SelectedRows[0]));
            if (dlgOp1.ShowDialog() == DialogResult.OK)
                ((IALLMainForm)pgObjects.ParentForm).SelectProjectTab(curZUDFile.flType);
        }

        private void btnUnite_Click(object sender, EventArgs e)
        {
            // The button is enabled only for more than one row.
            if (pgObjects.SelectedRows.Length < 1)
                throw new ArgumentException("Для процедуры объединения необходимо несколько объектов.");
            // CheckLandCat reads the same selected rows that are added to ListSource below, so the
            // category check and the operation see the same objects.
            bool bl = CheckLandCat();
            if (!(bl == true))
            {
                MessageBox.Show("Нельзя объединять участки с различными категориями земель!", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                dlgOp1.ListSource.Clear();
                dlgOp1.Operation = ALLZUOperation.Unite;
                // Rows are added in the order the grid reports them, with contour children
                // included if they are selected.
                foreach (int idx in pgObjects.SelectedRows)
                    dlgOp1.ListSource.Add((ALLObjectInfoItem)pgObjects.GetTag(idx));
                if (dlgOp1.ShowDialog() == DialogResult.OK)
                    ((IALLMainForm)pgObjects.ParentForm).SelectProjectTab(curZUDFile.flType);
            }
        }

        private void btnReallocate_Click(object sender, EventArgs e)
        {
            // Unlike unite, reallocation runs no land-category check before the dialog opens.
            if (pgObjects.SelectedRows.Length < 1)
                throw new ArgumentException("Для процедуры перераспределения необходимо несколько объектов.");
            dlgOp1.ListSource.Clear();
            dlgOp1.Operation = ALLZUOperation.Reallocate;
            foreach (int idx in pgObjects.SelectedRows)
                dlgOp1.ListSource.Add((ALLObjectInfoItem)pgObjects.GetTag(idx));
            if (dlgOp1.ShowDialog() == DialogResult.OK)
                ((IALLMainForm)pgObjects.ParentForm).SelectProjectTab(curZUDFile.flType);
        }

        /**
         * Проверяет категорию земель объектов, учавствующих в операции
         * */
        private bool CheckLandCat()
        {
            // The first non-empty category becomes the reference. Example: codes "", "A", "A" give
            // true; "A", "", "A" give false; "A", "B" give false. An empty selection gives true.
            string checkCat = string.Empty;
            ALLObjectInfoItem[] oii = pgObjects.GetTagsTypeSel<ALLObjectInfoItem>();
            foreach (ALLObjectInfoItem o in oii)
            {
                // Once checkCat is set, every later object must match it exactly, and the loop
                // returns false at the first mismatch.
                if (checkCat != string.Empty)
                {
                    if (o.zuCategoryCode != checkCat)
                        return false;
                }
                else
                    checkCat = o.zuCategoryCode;
            }
            return true;
        }

        private void btnDefinite_Click(object sender, EventArgs e)
        {
            if (pgObjects.SelectedRows.Length != 1)
                throw new ArgumentException("Для процедуры уточнения необходим один объект.");
            // The dialog's ObjectSource is overwritten on every call, so nothing from an earlier
            // object remains in it.
            dlgOp2.ObjectSource = (ALLObjectInfoItem)pgObjects.GetTag(pgObjects.SelectedRows[0]);
            if (dlgOp2.ShowDialog() == DialogResult.OK)
                ((IALLMainForm)pgObjects.ParentForm).SelectProjectTab(curZUDFile.flType);
        }

        private void btnPartite_Click(object sender, EventArgs e)
        {
            if (pgObjects.SelectedRows.Length != 1)
                throw new ArgumentException("Для процедуры формирования ЧЗУ необходим один объект.");
            // Same pattern as refine, with dlgOp4 bound to the current file by FillObjectsDB.
            dlgOp4.ObjectSource = (ALLObjectInfoItem)pgObjects.GetTag(pgObjects.SelectedRows[0]);
            if (dlgOp4.ShowDialog() == DialogResult.OK)
                ((IALLMainForm)pgObjects.ParentForm).SelectProjectTab(curZUDFile.flType);
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            // The selection dialog is built for this file's type and starts on the current file.
            // Its File after OK is the copy target.
            SelFileDlg frm = new SelFileDlg(curZUDFile.flType);
            frm.File = curZUDFile;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // If OK comes back with no file chosen, nothing is copied, but the success message
                // is still shown.
                if (frm.File != null)
                {
                    foreach (int idx in pgObjects.SelectedRows)
                    {
                        // The copy is made by the constructor call into the chosen file; the local
                        // is not used afterwards.
                        ALLObjectInfoItem oii = new ALLObjectInfoItem(frm.File, (ALLObjectInfoItem)pgObjects.GetTag(idx), -2147483648L);
                    }
                }
                MessageBox.Show("Операция завершена успешно.", "Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // Runs whether or not the dialog was confirmed.
            frm.Dispose();
        }

        private void btnGS_Click(object sender, EventArgs e)
        {
            // Uses the same single-item ListSource pattern as isolate. CheckSelection also
            // disables this item while a contour is selected.
            if (pgObjects.SelectedRows.Length != 1)
                throw new ArgumentException("Для процедуры разделения необходим один объект.");
            dlgOp1.ListSource.Clear();
            dlgOp1.Operation = ALLZUOperation.GSObj;
            dlgOp1.ListSource.Add((ALLObjectInfoItem)pgObjects.GetTag(pgObjects.SelectedRows[0]));
            if (dlgOp1.ShowDialog() == DialogResult.OK)
                ((IALLMainForm)pgObjects.ParentForm).SelectProjectTab(curZUDFile.flType);
        }

        private void LayerAddObject()
        {
            // The title is reset on every call because this dialog is shared with layer deletion.
            openFileDialog.Title = "Слой, в который необходимо скопировать данные";
            allCommonTypeObmen.actListRegion regs = null;
            allCommonTypeObmen.actListRegion regsedit = null;
            // The array keeps the grid's selection order. The same array is used for the regions
            // export and for erasing from the layer.
            kiCommonType.ALLObjectInfoItem[] oii = new kiCommonType.ALLObjectInfoItem[pgObjects.SelectedRows.Length];
            int cnt = 0;
            foreach (int idx in pgObjects.SelectedRows)
                oii[cnt++] = (ALLObjectInfoItem)pgObjects.GetTag(idx);
#pragma warning disable
            // Both out lists are dereferenced on the next line, so GetRegions must set both of
            // them.
            bool ok = RegCommon.GetRegions(oii, out regs, out regsedit, true);
            regs.Visible = regsedit.Visible = true;
            ok = true;
            // The temporary file path is mapdir joined to a fixed name by plain concatenation, so
            // mapdir must end with a directory separator.
            String mapdir = garveRo.MI.GetMapDirDefaultLocal();
            // With no regions the method returns before the layer dialog opens.
            if (regs.CountRegion == 0)
            {
                MessageBox.Show("Отсутствует межевая информация!");
                return;
            }
            // The temporary MIF in the map directory is overwritten on every call.
            garveRo.RegConvert.ExportToMIF(regs, mapdir + "tempMIF.mif", false);
            // The layer dialog starts in the file's directory on every call.
            openFileDialog.InitialDirectory = curZUDFile.flDir;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Existing copies of these objects are erased from the chosen layer before the MIF
                // is appended, so saving twice replaces them rather than duplicating them.
                garveRo.RegConvert.EraseObjectToTab(openFileDialog.FileName, oii, false, false);
                // Only the parcel regions in regs are written to the MIF and appended. The part
                // regions in regsedit are not written to the layer.
                garveRo.RegConvert.AddObjectToTab(openFileDialog.FileName, mapdir + "tempMIF.mif");
            }
        }

        private void LayerDelObject()
        {
            openFileDialog.Title = "Слой, из которого необходимо удалить данные";
            // Layer deletion needs no regions and erases by the selected objects directly. With
            // nothing selected it passes an empty array.
            kiCommonType.ALLObjectInfoItem[] oii = SelectedObjects;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The two true flags differ from the false, false that LayerAddObject passes
                // before appending.
                garveRo.RegConvert.EraseObjectToTab(openFileDialog.FileName, oii, true, true);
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

        private void btnDelZU_Click(object sender, EventArgs e)
        {
            // Works on the file's whole object list, not the grid selection; the user picks the
            // items in the dialog.
            ALLObjectInfoItem[] lst = curZUDFile.GetObjectList(false);
            clsRegister._frmDelKPT frm = new clsRegister._frmDelKPT();
            // The dialog receives the file's full object list and returns the chosen items through
            // GetObjLst.
            frm.InitData(lst);
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                allWaitNoBorder wc = new allWaitNoBorder();
                // Only the returned items are deleted. An empty array deletes nothing, but the
                // grid is still rebuilt.
                ALLObjectInfoItem[] objLst = frm.GetObjLst();
                foreach (ALLObjectInfoItem oii in objLst)
                {
                    // The wait text names the number of the item being deleted.
                    wc.ShowText("Удаление участка " + oii.zuVellenixlNumber, "Выполнение операции");
                    oii.Del();
                    // Lets the wait window repaint between deletions.
                    Application.DoEvents();
                }
                wc.Hide();
                // The grid is rebuilt once after all deletions, not after each one.
                FillObjectsDB();
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            if (openXML.ShowDialog() == DialogResult.OK)
            {
                // Imports into the current file, then rebuilds the list and the property pages so
                // the new objects appear.
                XMLImport._GetXMLImport().XMLImportObject(openXML.FileName, _ctrlObjectPoints.lmMPPoint, curZUDFile.Id, curZUDFile);
                // The list is rebuilt first so the grid shows the imported objects before the
                // property pages are shown again.
                FillObjectsDB();
                // Parent must be a ctrlTabPage here too, or the cast throws.
                ctrlTabPage tab = (ctrlTabPage)Parent;
                ((IALLMainForm)tab.TopLevelControl).ShowPropPages(curZUDFile);
                GC.Collect();
            }
        }

        private void tsKN_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void tsKN_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter runs the search. Other keys just edit the box.
            if (e.KeyCode == Keys.Enter)
            {
                // An empty search box leaves the current selection untouched.
                if (tsKN.Text != string.Empty)
                {
                    // The old selection is cleared before the scan, so a search with no match
                    // leaves nothing selected.
                    pgObjects.UnSelectAll();
                    for (int i = 1; i < pgObjects.RowsCount; i++)
                    {
                        // Rows without an object tag are skipped by the as-cast. Example: typing
                        // 12 selects the first row whose number contains 12 and stops there.
                        ALLObjectInfoItem oii = pgObjects.GetTag(i) as ALLObjectInfoItem;
                        if (oii != null)
                        {
                            // The vellenixl number is upper-cased but the typed text is not, so a
                            // query with lowercase letters never matches. Only the first matching
                            // row is selected. Data rows start at 1, so the focus call takes i -
                            // 1.
                            if (oii.zuVellenixlNumber.ToUpper().Contains(tsKN.Text))
                            {
                                pgObjects.SelectRow(i);
                                pgObjects.FocusedSelectRow(i - 1);
                                break;
                            }
                        }
                    }
                }
            }
        }
        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlFileParcels));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton8 = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnDefinite = new System.Windows.Forms.ToolStripMenuItem();
            this.btnUnite = new System.Windows.Forms.ToolStripMenuItem();
            this.btnPartite = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDivide = new System.Windows.Forms.ToolStripMenuItem();
            this.btnIsolate = new System.Windows.Forms.ToolStripMenuItem();
            this.btnReallocate = new System.Windows.Forms.ToolStripMenuItem();
            this.btnGS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRestore = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmiAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnShowOnMap = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmiViewSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiViewAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnCopy = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnImport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btnDelZU = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.lbFileName = new System.Windows.Forms.Label();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.openXML = new System.Windows.Forms.OpenFileDialog();
            this.gbMode = new System.Windows.Forms.GroupBox();
            this.rbModeEdit = new System.Windows.Forms.RadioButton();
            this.rbModeView = new System.Windows.Forms.RadioButton();
            this.pgObjects = new aldeLia.ZUDPropGrid();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tsKN = new System.Windows.Forms.ToolStripTextBox();
            this.toolStrip1.SuspendLayout();
            this.gbMode.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton8,
            this.toolStripSeparator1,
            this.btnRestore,
            this.toolStripSeparator2,
            this.btnShowOnMap,
            this.toolStripSeparator3,
            this.btnCopy,
            this.toolStripSeparator4,
            this.btnImport,
            this.toolStripSeparator5,
            this.btnDelZU,
            this.toolStripSeparator6,
            this.tsKN});
            this.toolStrip1.Location = new System.Drawing.Point(0, 65);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(881, 25);
            this.toolStrip1.TabIndex = 13;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton8.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnDefinite,
            this.btnUnite,
            this.btnPartite,
            this.btnDivide,
            this.btnIsolate,
            this.btnReallocate,
            this.btnGS});
            this.toolStripButton8.ForeColor = System.Drawing.SystemColors.WindowText;
            this.toolStripButton8.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton8.Image")));
            this.toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new System.Drawing.Size(146, 22);
            this.toolStripButton8.Text = "Операции с участками";
            // 
            // btnDefinite
            // 
            this.btnDefinite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDefinite.Name = "btnDefinite";
            this.btnDefinite.Size = new System.Drawing.Size(282, 22);
            this.btnDefinite.Text = "Уточнить";
            this.btnDefinite.Click += new System.EventHandler(this.btnDefinite_Click);
            // 
            // btnUnite
            // 
            this.btnUnite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnUnite.Name = "btnUnite";
            this.btnUnite.Size = new System.Drawing.Size(282, 22);
            this.btnUnite.Text = "Объединить";
            this.btnUnite.Click += new System.EventHandler(this.btnUnite_Click);
            // 
            // btnPartite
            // 
            this.btnPartite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPartite.Name = "btnPartite";
            this.btnPartite.Size = new System.Drawing.Size(282, 22);
            this.btnPartite.Text = "Сформировать ЧЗУ";
            this.btnPartite.Click += new System.EventHandler(this.btnPartite_Click);
            // 
            // btnDivide
            // 
            this.btnDivide.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDivide.Name = "btnDivide";
            this.btnDivide.Size = new System.Drawing.Size(282, 22);
            this.btnDivide.Text = "Разделить";
            this.btnDivide.Click += new System.EventHandler(this.btnDivide_Click);
            // 
            // btnIsolate
            // 
            this.btnIsolate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnIsolate.Name = "btnIsolate";
            this.btnIsolate.Size = new System.Drawing.Size(282, 22);
            this.btnIsolate.Text = "Выделить";
            this.btnIsolate.Click += new System.EventHandler(this.btnIsolate_Click);
            // 
            // btnReallocate
            // 
            this.btnReallocate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnReallocate.Name = "btnReallocate";
            this.btnReallocate.Size = new System.Drawing.Size(282, 22);
            this.btnReallocate.Text = "Перераспределить";
            this.btnReallocate.Click += new System.EventHandler(this.btnReallocate_Click);
            // 
            // btnGS
            // 
            this.btnGS.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnGS.Name = "btnGS";
            this.btnGS.Size = new System.Drawing.Size(282, 22);
            this.btnGS.Text = "Сформировать из гос. собственности";
            this.btnGS.Click += new System.EventHandler(this.btnGS_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btnRestore
            // 
            this.btnRestore.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnRestore.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAdd,
            this.tsmiDel});
            this.btnRestore.Image = ((System.Drawing.Image)(resources.GetObject("btnRestore.Image")));
            this.btnRestore.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(137, 22);
            this.btnRestore.Text = "Операции со слоями";
            // 
            // tsmiAdd
            // 
            this.tsmiAdd.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiAdd.Name = "tsmiAdd";
            this.tsmiAdd.Size = new System.Drawing.Size(172, 22);
            this.tsmiAdd.Text = "Сохранить в слой";
            this.tsmiAdd.Click += new System.EventHandler(this.tsmiAdd_Click);
            // 
            // tsmiDel
            // 
            this.tsmiDel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiDel.Name = "tsmiDel";
            this.tsmiDel.Size = new System.Drawing.Size(172, 22);
            this.tsmiDel.Text = "Удалить из слоя";
            this.tsmiDel.Click += new System.EventHandler(this.tsmiDel_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // btnShowOnMap
            // 
            this.btnShowOnMap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnShowOnMap.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiViewSelect,
            this.tsmiViewAll});
            this.btnShowOnMap.Image = ((System.Drawing.Image)(resources.GetObject("btnShowOnMap.Image")));
            this.btnShowOnMap.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShowOnMap.Name = "btnShowOnMap";
            this.btnShowOnMap.Size = new System.Drawing.Size(119, 22);
            this.btnShowOnMap.Text = "Показать на карте";
            // 
            // tsmiViewSelect
            // 
            this.tsmiViewSelect.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiViewSelect.Name = "tsmiViewSelect";
            this.tsmiViewSelect.Size = new System.Drawing.Size(191, 22);
            this.tsmiViewSelect.Text = "Показать выбранные";
            this.tsmiViewSelect.Click += new System.EventHandler(this.btnShowOnMap_Click);
            // 
            // tsmiViewAll
            // 
            this.tsmiViewAll.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiViewAll.Name = "tsmiViewAll";
            this.tsmiViewAll.Size = new System.Drawing.Size(191, 22);
            this.tsmiViewAll.Text = "Показать все";
            this.tsmiViewAll.Click += new System.EventHandler(this.btnShowAllOnMap_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // btnCopy
            // 
            this.btnCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy.Image")));
            this.btnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(114, 22);
            this.btnCopy.Text = "Копировать в дело";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // btnImport
            // 
            this.btnImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnImport.Image = ((System.Drawing.Image)(resources.GetObject("btnImport.Image")));
            this.btnImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(55, 22);
            this.btnImport.Text = "Импорт";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // btnDelZU
            // 
            this.btnDelZU.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnDelZU.Image = ((System.Drawing.Image)(resources.GetObject("btnDelZU.Image")));
            this.btnDelZU.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelZU.Name = "btnDelZU";
            this.btnDelZU.Size = new System.Drawing.Size(63, 22);
            this.btnDelZU.Text = "Удаление";
            this.btnDelZU.Click += new System.EventHandler(this.btnDelZU_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // lbFileName
            // 
            this.lbFileName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbFileName.Location = new System.Drawing.Point(0, 40);
            this.lbFileName.Name = "lbFileName";
            this.lbFileName.Size = new System.Drawing.Size(881, 25);
            this.lbFileName.TabIndex = 6;
            this.lbFileName.Text = "Название дела";
            this.lbFileName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "MapInfo Tab files|*.tab";
            this.openFileDialog.Title = "Слой, в который необходимо скопировать данные";
            // 
            // openXML
            // 
            this.openXML.Filter = "XML|*.xml";
            // 
            // gbMode
            // 
            this.gbMode.Controls.Add(this.rbModeEdit);
            this.gbMode.Controls.Add(this.rbModeView);
            this.gbMode.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gbMode.Location = new System.Drawing.Point(0, 0);
            this.gbMode.Margin = new System.Windows.Forms.Padding(2);
            this.gbMode.Name = "gbMode";
            this.gbMode.Padding = new System.Windows.Forms.Padding(2);
            this.gbMode.Size = new System.Drawing.Size(881, 40);
            this.gbMode.TabIndex = 23;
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
            this.rbModeEdit.Text = "Редактирование";
            this.rbModeEdit.UseVisualStyleBackColor = true;
            this.rbModeEdit.Click += new System.EventHandler(this.rbModeEdit_Click);
            // 
            // rbModeView
            // 
            this.rbModeView.AutoSize = true;
            this.rbModeView.Checked = true;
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
            // pgObjects
            // 
            this.pgObjects.AutoHeight = false;
            this.pgObjects.AutoSizeRow = true;
            this.pgObjects.DataRowsCount = 0;
            this.pgObjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgObjects.Location = new System.Drawing.Point(3, 16);
            this.pgObjects.MinimumSize = new System.Drawing.Size(0, 90);
            this.pgObjects.MultiSelect = true;
            this.pgObjects.Name = "pgObjects";
            this.pgObjects.Size = new System.Drawing.Size(875, 289);
            this.pgObjects.TabIndex = 10;
            this.pgObjects.TitleColor = System.Drawing.SystemColors.ControlText;
            this.pgObjects.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgObjects.TitleHeight = 20;
            this.pgObjects.TitleText = "";
            this.pgObjects.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.pgObjects_PropEvent);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pgObjects);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 90);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(881, 308);
            this.groupBox1.TabIndex = 24;
            this.groupBox1.TabStop = false;
            // 
            // tsKN
            // 
            this.tsKN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tsKN.Name = "tsKN";
            this.tsKN.Size = new System.Drawing.Size(150, 25);
            this.tsKN.ToolTipText = "Поиск по кадастровому номеру";
            this.tsKN.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tsKN_KeyDown);
            this.tsKN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tsKN_KeyPress);
            // 
            // ctrlFileParcels
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.lbFileName);
            this.Controls.Add(this.gbMode);
            this.Name = "ctrlFileParcels";
            this.Size = new System.Drawing.Size(881, 398);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.gbMode.ResumeLayout(false);
            this.gbMode.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Grid whose row tags hold the listed objects. Row 0 is not scanned by the search loop.
        /// </summary>
        private aldeLia.ZUDPropGrid pgObjects;
        private Label lbFileName;
        private OpenFileDialog openFileDialog;
        private OpenFileDialog openXML;
        private GroupBox gbMode;
        private RadioButton rbModeEdit;
        private RadioButton rbModeView;
        private ToolStrip toolStrip1;
        /// <summary>
        /// Drop-down holding the seven parcel operations whose enabled states CheckSelection sets.
        /// </summary>
        private ToolStripDropDownButton toolStripButton8;
        private ToolStripMenuItem btnDefinite;
        private ToolStripMenuItem btnUnite;
        private ToolStripMenuItem btnPartite;
        private ToolStripMenuItem btnDivide;
        private ToolStripMenuItem btnIsolate;
        private ToolStripMenuItem btnReallocate;
        private ToolStripMenuItem btnGS;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton btnCopy;
        private ToolStripButton btnImport;
        private ToolStripButton btnDelZU;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator6;
        private GroupBox groupBox1;
        /// <summary>
        /// btnRestore is the layer-operations drop-down with the save and delete items.
        /// CheckSelection enables it by selection alone.
        /// </summary>
        private ToolStripDropDownButton btnRestore;
        private ToolStripMenuItem tsmiAdd;
        private ToolStripMenuItem tsmiDel;
        private ToolStripDropDownButton btnShowOnMap;
        private ToolStripMenuItem tsmiViewSelect;
        private ToolStripMenuItem tsmiViewAll;
        /// <summary>
        /// Search box read by tsKN_KeyDown when Enter is pressed.
        /// </summary>
        private ToolStripTextBox tsKN;
    }
}
