/*
 * Shows the source objects of one case in a property grid and runs toolbar operations on them:
 * editing, deleting, copying to another case, map display, map-layer updates, XML import and
 * check-in/check-out. RefreshPage stores the case in curZUDFile. FillObjectsDB then rebuilds the
 * grid, listing each building's children under it, and CheckSelection sets the buttons from the
 * selection; RefreshControlMode sets the mode radio buttons from CanEdit. Every grid row's tag
 * holds its ALLObjectInfoItem, and the handlers read the selected rows' tags back. Most handlers
 * dereference curZUDFile, so they need RefreshPage to have run with a non-null case.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SourceGrid;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Views;
using SourceGrid.Selection;
using kiCommonType;
using garveRo;
using allCommonTypeObmen;
using aldeLia;

namespace velriTo
{
    public partial class ctrlFileKPT : UserControl, IALLPropPage<ALLFileInfoItem>
    {
#region Страницу представления

        // Текущее дело
        private ALLFileInfoItem curZUDFile;
        /// <summary>
        /// Created once in the constructor and reused for every case. FillObjectsDB sets its File
        /// and btnUnite_Click sets its ObjectSource before it is shown.
        /// </summary>
        private _KPTOperationDlg1 dlgOp1;
        /// <summary>
        /// Gray-text cell view, swapped in only while a building's child rows are added, so those
        /// rows look different from top-level objects.
        /// </summary>
        private Cell vEZPCell;

        #region Общее для всех типов ДЕЛа
        public ctrlFileKPT()
        {
            InitializeComponent();
            Dock = DockStyle.Fill;
            AutoScroll = false;

            // Stays null until RefreshPage gives the control a case; the handlers below read it
            // without a null check.
            curZUDFile = null;

            vEZPCell = new Cell();
            vEZPCell.ForeColor = System.Drawing.Color.Gray;
            dlgOp1 = new _KPTOperationDlg1();
        }

        /// <summary>
        /// Получить текущее Дело
        /// </summary>
        ALLFileInfoItem IALLPropPage<ALLFileInfoItem>.CurZUDObject
        {
            get { return curZUDFile; }
        }

        /// <summary>
        /// Обновить страницу по информации о дел.
        /// </summary>
        /// <param name="fii">Дело для обновления. Если равно null - очистить страницу</param>
        /// <param name="tag">-</param>
        void IALLPropPage<ALLFileInfoItem>.RefreshPage(ALLFileInfoItem fii, object tag)
        {
            // A null case clears only the grid and the label. The mode group and the toolbar
            // buttons keep whatever state they had before.
            curZUDFile = fii;
            if (fii == null)
            {
                pgObjects.ClearProp();
                lbFileName.Text = "";
                return;
            }
            // The grid is filled first so that the edit mode applied by RefreshControlMode covers
            // the rows just added.
            FillObjectsDB();
            RefreshControlMode();
        }

        /// <summary>
        /// Заполнить список образованных объектов
        /// </summary>
        private void FillObjectsDB()
        {
            // Проекты объекта недвижимости
            SetupFileObjects();
            lbFileName.Text = curZUDFile.dpFullName;
            // Keeps the operations dialog pointed at the case now shown, so Unite works on this
            // case.
            dlgOp1.File = curZUDFile;

            // Clearing first lets this method run again after a delete or an import without
            // duplicating rows.
            pgObjects.ClearProp();

            // With a null list the grid stays empty, and CheckSelection still runs to update the
            // buttons.
            ALLObjectInfoItem[] objs = curZUDFile.GetObjectList(false);
            if (objs != null)
                foreach (ALLObjectInfoItem o in objs)
                {
                    // The object itself is the row tag, so GetTag on any row later returns it for
                    // the handlers.
                    pgObjects.AddRow(-1, GetObjRowValue(o), o);

                    // The current view is saved and restored around the child rows. The next
                    // top-level object is then drawn normally, while a building's children get the
                    // gray view.
                    Cell oldCell = pgObjects.CellView;
                    pgObjects.CellView = vEZPCell;
                    if (o.zuName == ALLZUName.cnBuilding)
                    {
                        ALLObjectInfoItem[] cobjs = o.GetChildList(false);
                        if (cobjs != null)
                            foreach (ALLObjectInfoItem co in cobjs)
                                pgObjects.AddRow(-1, GetObjRowValue(co), co);
                    }
                    pgObjects.CellView = oldCell;
                }
            CheckSelection();
        }

        /// <summary>
        /// Подготовить значение строки для отображения ОКС или ИЕОН
        /// </summary>
        /// <param name="oii">ОКС или ИЕОН</param>
        /// <returns>Возвращаемое значение</returns>
        private object[] GetObjRowValue(ALLObjectInfoItem oii)
        {
            // Values must stay in the order of the header set in SetupFileObjects: type, number,
            // location, area.
            return new object[] { oii.objTypeStr, oii.oksVellenixlNumber, oii.oksAddressView, oii.SquareStr };
        }

        #endregion Общее для всех типов ДЕЛа

        #region Определение списка ОБЪЕКТОВ недвижимости

        /// <summary>
        /// Получить выделенные описания объектов
        /// </summary>
        public ALLObjectInfoItem[] SelectedObjects
        {
            // Returns the tags of the selected rows, typed as objects, for the layer operations.
            get { return pgObjects.GetTagsTypeSel<ALLObjectInfoItem>(); }
        }

        /// <summary>
        /// Задать начальные условия заполнения объекта
        /// </summary>
        private void SetupFileObjects()
        {
            pgObjects.EnableFunctions(true, false);
            // The header captions and widths must match the four values from GetObjRowValue,
            // column for column.
            pgObjects.SetupHeader(new string[] { "Тип объекта", "Номер", "Местоположение", "Площадь" },
                                   new int[] { 150, 146, -100, 150 }, -1, false);
            pgObjects.MultiSelect = true;

            pgObjects.AddActionText = "Добавление объекта";
            pgObjects.EditActionText = "Изменение объекта";
            pgObjects.DelActionText = "Удаление объекта";

            pgObjects.PropGrid.Selection.FocusStyle = FocusStyle.Default;
            pgObjects.EnableMultiEditDel(true);
            pgObjects.LeaveSelection = true;
        }

        /// <summary>
        /// Есть события от объекта PropControl
        /// </summary>
        /// <param name="sender">Источник события</param>
        /// <param name="e">Аргументы события</param>
        private void pgObjects_PropEvent(object sender, ZUDPropControlEventsArg e)
        {
            // The tag of the row that raised the event. The delete branch uses it only to choose
            // the case whose pages are refreshed, and re-reads the selection itself.
            ALLObjectInfoItem oii = (ALLObjectInfoItem)e.Tag;
            switch (e.Action)
            {
                case ZUDPropActions.pcaAdd:
                    // Для сведений о дополнительно сформированном объекте операции добавления нет
                    break;

                case ZUDPropActions.pcaEdit:
                    EditObject(oii);
                    break;

                case ZUDPropActions.pcaDel:
                    bool bUsed = false;
                    // The selected row indices are sorted and walked from the last one. The in-use
                    // check only sets a flag, so it visits every selected row.
                    List<int> rows = new List<int>(pgObjects.SelectedRows); rows.Sort();
                    for (int i = rows.Count - 1; i >= 0; i--)
                    {
                        ALLObjectInfoItem oiiC = (ALLObjectInfoItem)pgObjects.GetTag(rows[i]);
                        // An object counts as in use when any project of its parent case lists its
                        // vellenixl number among its previous numbers. One such object blocks
                        // deletion of the whole selection.
                        if (oiiC.File != null)
                        {
                            ALLProjectInfoItem[] projs = oiiC.FileParent.GetProjectList();
                            foreach (ALLProjectInfoItem proj in projs)
                            {
                                ALLObjectInfoItem[] objs = proj.GetObjectList(true);
                                foreach (ALLObjectInfoItem obj in objs)
                                    if (obj.zuPrevNumbers.Contains(oiiC.zuVellenixlNumber))
                                        bUsed = true;
                            }
                        }
                    }
                    // A single object in use stops the whole deletion: the message is shown and
                    // nothing is deleted.
                    if (bUsed)
                    {
                        MessageBox.Show("Исходный объект используется в проекте", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {

                        // The question uses the singular or plural wording depending on whether
                        // exactly one row is selected.
                        string ss = pgObjects.SelectedRows.Length == 1 ? "исходный объект" : "исходные объекты";
                        if (MessageBox.Show(String.Format("Вы действительно хотите удалить {0}?", ss), "Выбор", 
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // The selection is read again and deleted in descending row order. For
                            // example, selected rows 5, 2, 7 are sorted to 2, 5, 7 and deleted as
                            // 7, 5, 2.
                            List<int> rowA = new List<int>(pgObjects.SelectedRows); rowA.Sort();
                            for (int i = rowA.Count - 1; i >= 0; i--)
                            {
                                ALLObjectInfoItem oiiC = (ALLObjectInfoItem)pgObjects.GetTag(rowA[i]);
                                oiiC.Del();
                            }
                            // The grid is rebuilt from the stored data, then the main form
                            // redisplays the property pages of the parent case of the object that
                            // raised the event.
                            FillObjectsDB();
                            (ParentForm as IALLMainForm).ShowPropPages(oii.FileParent);
                        }
                    }
                    break;

                case ZUDPropActions.pcaChecked:
                    // A change of the row check marks re-evaluates which toolbar buttons are
                    // enabled.
                    CheckSelection();
                    break;

                case ZUDPropActions.pcaDblClick:
                    {
                        // Double-click leads to the same editor as the edit action.
                        EditObject(oii);
                    } break;
            }
        }

        /// <summary>
        /// Редактировать данные об исходном объекте
        /// </summary>
        /// <param name="oii"></param>
        private void EditObject(ALLObjectInfoItem oii)
        {
            // A null object means a new one for the current case. Its type comes from the case
            // type: a ctZONE case gives ctZONE, and a ctSCHEMETERR case gives ctBOUNDSEG. A case
            // type not listed leaves the type at 0.
            if (oii == null)
            {
                ALLObjectType ot = 0;
                if (curZUDFile.flType == ALLFileType.ctOKN) ot = ALLObjectType.ctConstruction;
                if (curZUDFile.flType == ALLFileType.ctZONE) ot = ALLObjectType.ctZONE;
                if (curZUDFile.flType == ALLFileType.ctTERRZONE) ot = ALLObjectType.ctTERRZONE;
                if (curZUDFile.flType == ALLFileType.ctTERRBOUND) ot = ALLObjectType.ctTERRBOUND;
                if (curZUDFile.flType == ALLFileType.ctSCHEMETERR) ot = ALLObjectType.ctBOUNDSEG;
                if (curZUDFile.flType == ALLFileType.ctOBJECTBOUND) ot = ALLObjectType.ctOBJECTBOUND;

                oii = new ALLObjectInfoItem(curZUDFile, ot);
            }
            // The cast expects the control to sit directly in a ctrlTabPage; any other parent
            // throws an InvalidCastException.
            ctrlTabPage ctrlParent = (ctrlTabPage)this.Parent;

            // Заменить контроллер закладки
            if (oii.objType != ALLObjectType.ctOBJECTBOUND)
                ctrlParent.ChangeZUDControl(new string[] { "ObjectB", "ObjectBTopButtons" });
            else
                ctrlParent.ChangeZUDControl(new string[] { "Object", "ObjectTopButtons" });

            // The object is loaded into the controls that ChangeZUDControl has just put on the tab
            // page.
            ctrlParent.RefreshControl<ALLObjectInfoItem>(oii, null, true);
        }

        #endregion Определение списка ОБЪЕКТОВ недвижимости


        /// <summary>
        /// Проверить состояние выбора
        /// </summary>
        private void CheckSelection()
        {
            // Button states depend on how many rows are selected and on whether the case can be
            // edited.
            int cnt = pgObjects.SelectedRows.Length;
            bool bUsedInTP = false;
            bool hasChild = false;
            foreach (int i in pgObjects.SelectedRows)
            {
                ALLObjectInfoItem obj = (ALLObjectInfoItem)pgObjects.GetTag(i);
                bUsedInTP = bUsedInTP || obj.zuName == ALLZUName.cnInventoryWork || obj.zuName == ALLZUName.cnEntryParcel;
                hasChild = hasChild || obj.zuName == ALLZUName.cnBuilding;
            }

            bool enEdit = cnt == 1 && curZUDFile.CanEdit() && !bUsedInTP;
            bool enDel = cnt > 1 && curZUDFile.CanEdit() && !bUsedInTP;

            // The map button is hidden at design time; here it is only enabled when at least one
            // row is selected.
            btnShowOnMap.Enabled = cnt > 0;
            // Unite, import and delete depend only on CanEdit and not on the selection. Delete
            // opens its own picker over all objects of the case.
            btnUnite.Enabled = curZUDFile.CanEdit();
            btnImport.Enabled = curZUDFile.CanEdit();
            btnRestore.Enabled = cnt > 0;

            btnDelZU.Enabled = curZUDFile.CanEdit();
            // Copying to another case is allowed for exactly one selected row.
            btnCopy.Enabled = cnt == 1;
        }

        #region взаимодействие с картой

        /// <summary>
        /// Кнопка показа объектов на карте в слое
        /// </summary>
        private void btnShowOnMap_Click(object sender, EventArgs e)
        {
            actListRegion regs, leaks;
            ALLObjectInfoItem[] objs = new ALLObjectInfoItem[pgObjects.SelectedRows.Length];
            int ii = 0;
            // The selected rows' tags are gathered in selection order and passed to GetRegions,
            // which produces the two region lists shown below.
            foreach (int r in pgObjects.SelectedRows) objs[ii++] = (ALLObjectInfoItem)pgObjects.GetTag(r);
            bool ok = RegCommon.GetRegions(objs, out regs, out leaks, true);
            regs.Visible = leaks.Visible = true;
            ok = true;

            // Вывод объекта в окно карты
            if (MI.CheckMapInfo())
            {
                GeoMapWrapper wrapper = GeoMapWrapper.Wrapper;
                if (wrapper == null) return;
                wrapper.SetObjectToLayer(regs, "ЗУ_исходные");
                wrapper.SetObjectToLayer(leaks, "ЧЗУ_исходные");
                // The case directory is passed so the map opens with this case's files.
                wrapper.Show(curZUDFile.flDir);
            }
            else
            {
                // The form is built without objects; the region lists are then put into its layers
                // directly.
                _formGeom frmGeom = new _formGeom((ALLObjectInfoItem[])null);
                frmGeom.mapControl.SetRegionObjecttoLayer(regs, "ЗУ_исходные");
                frmGeom.mapControl.SetRegionObjecttoLayer(leaks, "ЧЗУ_исходные");
                frmGeom.PathServer = curZUDFile.flDir;
                frmGeom.Show();
            }
        }

        /// <summary>
        /// Кнопка показа объектов на карте в слое
        /// </summary>
        private void btnShowAllOnMap_Click(object sender, EventArgs e)
        {
            actListRegion regs, leaks;
            // Collects every object of the case and each building's children in the order the grid
            // shows them, without regard to the selection.
            ALLObjectInfoItem[] objs1 = curZUDFile.GetObjectList(true);
            List<ALLObjectInfoItem> objs = new List<ALLObjectInfoItem>();
            foreach (ALLObjectInfoItem o1 in objs1)
            {
                objs.Add(o1);
                if (o1.zuName == ALLZUName.cnBuilding)
                {
                    ALLObjectInfoItem[] o2 = o1.GetChildList(true);
                    foreach (ALLObjectInfoItem o in o2)
                    {
                        objs.Add(o);
                    }
                }
            }
            bool ok = RegCommon.GetRegions(objs.ToArray(), out regs, out leaks, true);
            regs.Visible = leaks.Visible = true;
            ok = true;

            // Вывод объекта в окно карты
            if (MI.CheckMapInfo())
            {
                GeoMapWrapper wrapper = GeoMapWrapper.Wrapper;
                if (wrapper == null) return;
                wrapper.SetObjectToLayer(regs, "ЗУ_исходные");
                wrapper.SetObjectToLayer(leaks, "ЧЗУ_исходные");
                wrapper.Show(curZUDFile.flDir);
            }
            else
            {
                _formGeom frmGeom = new _formGeom((ALLObjectInfoItem[])null);
                frmGeom.mapControl.SetRegionObjecttoLayer(regs, "ЗУ_исходные");
                frmGeom.mapControl.SetRegionObjecttoLayer(leaks, "ЧЗУ_исходные");
                frmGeom.PathServer = curZUDFile.flDir;
                frmGeom.Show();
            }
        }

        #endregion

        #region Формирование проектов функциями из внешних источников (КПТ 6.х)

        /// <summary>
        /// Кнопка OPERATIONS - Объединить объекты в проект ДВИЖИМОГО объекта
        /// </summary>
        private void btnUnite_Click(object sender, EventArgs e)
        {
            List<ALLObjectInfoItem> objs = new List<ALLObjectInfoItem>();
            foreach (int i in this.pgObjects.SelectedRows)
                objs.Add((ALLObjectInfoItem)pgObjects.GetTag(i));
            // The selected objects become the dialog's source. After OK, the main form switches to
            // the project tab for this case's type.
            dlgOp1.ObjectSource = objs.ToArray();
            if (dlgOp1.ShowDialog() == DialogResult.OK)
                (this.pgObjects.ParentForm as IALLMainForm).SelectProjectTab(curZUDFile.flType);
        }

        /// <summary>
        /// Кнопка OPERATIONS - Копирование в ДЕЛО
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            SelFileDlg frm = new SelFileDlg(curZUDFile.flType);
            // The picker starts with the current case. On OK, each selected object is copied into
            // the chosen case through the three-argument constructor.
            frm.File = curZUDFile;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                if (frm.File != null)
                {
                    foreach (int i in pgObjects.SelectedRows)
                    {
                        new ALLObjectInfoItem(frm.File, (ALLObjectInfoItem)pgObjects.GetTag(i), long.MinValue);
                    }
                }
                // The success message follows any OK result, including one where no target case
                // was chosen.
                MessageBox.Show("Операция завершена успешно.", "Информация", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // explicitly.
            frm.Dispose();
        }

        /// <summary>
        /// Функция работы с объектами в слое графической карты
        /// </summary>
        private void LayerAddObject()
        {
            // The same file dialog serves both layer operations, so each one sets its own title
            // before it is shown.
            openFileDialog.Title = "Слой, в который необходимо скопировать данные";
            ALLObjectInfoItem[] objs = new ALLObjectInfoItem[pgObjects.SelectedRows.Length];
            int ii = 0;
            foreach (int r in pgObjects.SelectedRows) objs[ii++] = (ALLObjectInfoItem)pgObjects.GetTag(r);
            
            actListRegion regs, leaks;
            bool ok = RegCommon.GetRegions(objs, out regs, out leaks, true);
            regs.Visible = leaks.Visible = true;
            ok = true;

            // The file name is appended to this directory without a separator, so the returned
            // path must already end with one.
            string tmpDir = MI.GetMapDirDefaultLocal();
            // Without regions, only a message appears and no layer is picked.
            if (regs.CountRegion == 0)
                MessageBox.Show("Отсутствует межевая информация!");
            else
            {
                // The regions are written to a temporary MIF file. The selected objects are then
                // erased from the chosen TAB layer before the MIF is appended, so objects already
                // in the layer are replaced rather than added twice.
                RegConvert.ExportToMIF(regs, tmpDir + "tempMIF.mif", false);

                openFileDialog.InitialDirectory = curZUDFile.flDir;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    RegConvert.EraseObjectToTab(openFileDialog.FileName, objs, false, false);
                    RegConvert.AddObjectToTab(openFileDialog.FileName, tmpDir + "tempMIF.mif");
                }
            }
        }

        private void LayerDelObject()
        {
            openFileDialog.Title = "Слой, из которого необходимо удалить данные";

            ALLObjectInfoItem[] objs = SelectedObjects;

            // Removes the selected objects from the chosen TAB layer; this call passes different
            // flags from the erase step in LayerAddObject.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
                RegConvert.EraseObjectToTab(openFileDialog.FileName, objs, true, true);
        }

        private void tsmiAdd_Click(object sender, EventArgs e)
        {
            LayerAddObject();
        }

        private void tsmiDel_Click(object sender, EventArgs e)
        {
            LayerDelObject();
        }

        #endregion

        #region работа с объектами недвижимости дела

        /// <summary>
        /// Кнопка удаления объекта недвижимости
        /// </summary>
        private void btnDelZU_Click(object sender, EventArgs e)
        { 
            // Every object of the case, not the grid selection, is offered to the deletion form,
            // and the user chooses which ones to remove there.
            ALLObjectInfoItem[] objs = curZUDFile.GetObjectList(false);

            clsRegister._frmDelKPT del = new clsRegister._frmDelKPT();
            del.InitData(objs);

            if (del.ShowDialog() == DialogResult.OK)
            {
                // Форма ожидания начала выполнения операций СУБД
                allWaitNoBorder frmWaitDlg = new allWaitNoBorder();

                ALLObjectInfoItem[] lst = del.GetObjLst();
                foreach (ALLObjectInfoItem oii in lst)
                {
                    // The wait form names each object as it is deleted, and DoEvents lets the UI
                    // repaint between the deletions.
                    frmWaitDlg.ShowText("Удаление объекта " + oii.zuVellenixlNumber, "Выполнение операции");
                    oii.Del();
                    Application.DoEvents();
                }
                frmWaitDlg.Hide();
                // The grid is rebuilt after all deletions so that removed objects disappear from
                // it.
                FillObjectsDB();
            }
        }

        /// <summary>
        /// Кнопка IMPORT импорта данных об объекте недвижимости
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {

            if (openXML.ShowDialog() == DialogResult.OK)
            {
                // The chosen XML file is imported into the current case, which is identified both
                // by its Id and by the object itself.
                XMLImport._GetXMLImport().XMLImportObject(openXML.FileName, _ctrlObjectPoints.lmTPPoint, curZUDFile.Id, curZUDFile);

                FillObjectsDB();

                // The grid is reloaded, then the top-level form redisplays the case pages, since
                // the import may change more than this list.
                ctrlTabPage parent = (ctrlTabPage)this.Parent;
                (parent.TopLevelControl as IALLMainForm).ShowPropPages(curZUDFile);
            }
        }

        #endregion

        #endregion Страницу представления

        #region Режимы работы элементов при изменении состояния дела

        /// <summary>
        /// Режим работы с дополнительным делом
        /// </summary>
        private void RefreshControlMode()
        {
            // The radio buttons and the grid's edit mode follow CanEdit, so they reflect the check
            // state of the case and not only the last click.
            bool isEdit = curZUDFile.CanEdit();

            gbMode.Enabled = true;
            rbModeEdit.Checked = isEdit;
            rbModeView.Checked = !isEdit;
            pgObjects.EnableEditMode(isEdit, true);
            ((IALLMainForm)TopLevelControl).SetTopTip("Список исходных объектов");
        }

        /// <summary>
        /// Режим Просмотр
        /// </summary>
        private void rbModeView_Click(object sender, EventArgs e)
        {
            // Only a case in the ctTempOut state is checked in; in any other state the case is
            // left as it is.
            if (curZUDFile.dpCheckState == ALLFileCheckState.ctTempOut)
            {
                curZUDFile.CheckIn();
                RefreshControlMode();
                CheckSelection();
            }
        }

        /// <summary>
        /// Режим Редактирование
        /// </summary>
        private void rbModeEdit_Click(object sender, EventArgs e)
        {
            // The case is checked out from the ctCheckOut or ctFileUsed state. The mode and the
            // buttons are then refreshed, because CanEdit may have changed.
            if (curZUDFile.dpCheckState == ALLFileCheckState.ctCheckOut || curZUDFile.dpCheckState == ALLFileCheckState.ctFileUsed)
            {
                curZUDFile.CheckOut();
                RefreshControlMode();
                CheckSelection();
            }
        }
        #endregion Режимы работы элементов при изменении состояния дела

    }
}
