/*
 * Shows a project's objects in a grid and runs actions on the selected rows: opening the object
 * editor, deleting, copying geometry into or removing it from a layer file, refreshing data,
 * printing, and writing or checking XML packages. RefreshPage stores the project in curProject,
 * rebuilds the grid with FillObjects and syncs the view/edit radio buttons with
 * RefreshControlMode. Every handler afterwards reads curProject, so RefreshPage must run before
 * any click. Selection changes arrive through pgObjects_PropEvent, which enables the toolbar. The
 * export handlers read the selection through SelectedObjects and take the parent file from its
 * first item. Navigation to other pages goes through the parent ctrlTabPage.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using ellaLix;
using garveRo;
using kiCommonType;
using alvaVel;
using norviVo;

using System.Security.Cryptography;

using System.Xml.Schema;
using System.Xml.Serialization;
using xmlType;
using allCommonTypeObmen;
using aldeLia;

namespace velriTo
{
    public partial class _ctrlProjectPlans : System.Windows.Forms.UserControl, IALLPropPage<ALLProjectInfoItem>, IALLDataChange
    {
        /// <summary>
        /// Exposes the project given to the last RefreshPage call; it is null before the first
        /// call.
        /// </summary>
        ALLProjectInfoItem IALLPropPage<ALLProjectInfoItem>.CurZUDObject
        { get { return curProject; } }

        /// <summary>
        /// Set only in RefreshPage. The handlers dereference it without a null check.
        /// </summary>
        ALLProjectInfoItem curProject;
        /// <summary>
        /// A gray cell view. FillObjects swaps it into the grid while child rows are added, so
        /// child rows draw in gray and parent rows keep the normal view.
        /// </summary>
        SourceGrid.Cells.Views.Cell vEZPCell;

        public _ctrlProjectPlans()
        {
            InitializeComponent();
            // The control fills its parent page.
            this.Dock = DockStyle.Fill;

            vEZPCell = new SourceGrid.Cells.Views.Cell();
            vEZPCell.ForeColor = Color.Gray;

            // After InitializeComponent, Width and Height are the designer size, 636 by 373, so
            // that becomes the minimum scroll area.
            this.AutoScrollMinSize = new System.Drawing.Size(this.Width, this.Height);
            // Only the three package-generation items are disabled for a demo login.
            // btnMP_DropDownOpening reassigns tsBoundariesV2.Enabled each time the menu opens.
            this.tsXML3.Enabled = this.tsXML5.Enabled = this.tsBoundariesV2.Enabled = !AllParamItem.dbLoginDemo;
        }


        void IALLPropPage<ALLProjectInfoItem>.RefreshPage(ALLProjectInfoItem pii, object tag)
        {
            // The project is stored before FillObjects, which reads curProject.
            curProject = pii;
            FillObjects();

            // The tag is optional. When it is an object, rows whose tag has the same Id are
            // selected and the grid gets focus.
            if (tag != null)
            {
                if (tag is ALLObjectInfoItem)
                {
                    // Поиск по объекту в списке
                    for (int i = 0; i < pgObjects.RowsCount; i++)
                    {
                        // The null check guards rows that carry no tag.
                        if (pgObjects.GetTag(i) != null)
                        {
                            // The loop does not stop at a match, so SelectRow is called for every
                            // row with an equal Id.
                            if ((pgObjects.GetTag(i) as ALLObjectInfoItem).Id == (tag as ALLObjectInfoItem).Id)
                            {
                                pgObjects.SelectRow(i);
                                pgObjects.Focus();
                            }
                        }
                    }
                }
            }

            // Режимы работы
            RefreshControlMode();
        }

        #region Реализация интерфейса IALLDataChange
        /// <summary>
        /// Возвращает признак было ли изменение данных
        /// </summary>
        /// <returns>Флаг - было или нет</returns>
        bool IALLDataChange.IsDataChanged()
        { return false; }

        /// <summary>
        /// Возвращает признак правильности введенных данных
        /// </summary>
        /// <returns>Флаг - верно или нет</returns>
        bool IALLDataChange.IsDataComplete()
        { return true; }

        /// <summary>
        /// Сохранение измененных данных
        /// </summary>
        bool IALLDataChange.SaveData()
        { return true; }

        /// <summary>
        /// Отмена изменений
        /// </summary>
        void IALLDataChange.CancelDataChange()
        {}

        /// <summary>
        /// Returns an empty page name. With IsDataChanged returning false, this page never reports
        /// unsaved edits to its host.
        /// </summary>
        string IALLDataChange.GetDataPageName()
        { return ""; }
        #endregion

        // Список объектов
        //=================================
        private void FillObjects()
        {
            // All four buttons stay disabled after each refill until a SelectionChanged event
            // re-enables them for the new selection.
            btnMP.Enabled = btnRestore.Enabled = btnErase.Enabled =  btnRefreshMI.Enabled  = false;
            
            lbProjName.Text = curProject.FullName;
            // Clears the grid so repeated refreshes do not duplicate rows.
            pgObjects.ClearProp();
                      
            // все Объекты проекта
            ALLObjectInfoItem[] oiiArr = curProject.GetObjectList(true);
            // A null list leaves the grid empty, with only the project name shown.
            if (oiiArr != null)
            {
                foreach (ALLObjectInfoItem oii in oiiArr)
                {
                    // The object itself is stored as the row tag. GetTag, SelectedObjects and the
                    // delete loop read it back from there.
                    pgObjects.AddRow(-1, GetObjRowValue(oii), oii);

                    // Saves the current view so it can be restored after the child rows are added.
                    SourceGrid.Cells.Views.Cell bv = pgObjects.CellView;
                    pgObjects.CellView = vEZPCell;

                    // для ЧЗУ дочерние точки контуров
                    if (oii.zuName == ALLZUName.WPT)
                    {
                        // For WPT objects the children are inserted directly after their parent.
                        // Their tags are the child objects, so selecting a child row acts on the
                        // child.
                        ALLObjectInfoItem[] childOiiArr = oii.GetChildList(false);
                        if (childOiiArr != null)
                            foreach (ALLObjectInfoItem child_oii in childOiiArr) pgObjects.AddRow(-1, GetObjRowValue(child_oii), child_oii);
                    }
                    
                    // Restores the normal view so the next parent row is not drawn in gray.
                    pgObjects.CellView = bv;
                }
            }
        }

        /// <summary>
        /// The value order must match the four headers in SetupProjObjects: number, name, location
        /// and area.
        /// </summary>
        private Object[] GetObjRowValue(ALLObjectInfoItem oii) { return new Object[] { oii.kpNumber, oii.kpDescriptionGridView, oii.kpAddressView, oii.kpSquareStr }; }

        /// <summary>
        /// Configures the grid once, from the Load handler. The header array and the width array
        /// are paired by position, so any new column needs an entry in both and in GetObjRowValue.
        /// </summary>
        private void SetupProjObjects()
        {
            pgObjects.EnableFunctions(true, false);
            pgObjects.EnableMultiEditDel(true);
            pgObjects.SetupHeader(new string[] { "Номер", "Наименование объекта землеустройства", "Местоположение", "Площадь" }, new int[] { 146, 0 - 50, 0 - 50, 100 }, -1, false);
            pgObjects.MultiSelect = true;
            pgObjects.AddActionText = "Добавление объекта";
            pgObjects.EditActionText = "Редактирование объекта";
            pgObjects.DelActionText = "Удаление объекта";
            pgObjects.LeaveSelection = true;
        }

        /// <summary>
        /// Receives every grid action and routes it to editing, deletion or button enabling.
        /// </summary>
        private void pgObjects_PropEvent(object sender, ZUDPropControlEventsArg e)
        {
            // This is a direct cast. A null tag, as with a new object, gives null, and EditObject
            // then creates a fresh object.
            ALLObjectInfoItem oii = (ALLObjectInfoItem)e.Tag;
            switch (e.Action)
            {
                case ZUDPropActions.NewObj:
                    EditObject(null);
                    break;
                case ZUDPropActions.EditObj:
                    EditObject(oii);
                    break;
                case ZUDPropActions.DelObj:
                    
                    // The confirmation text is singular for one selected row and plural otherwise.
                    String strInfo = pgObjects.SelectedRows.Length == 1 ? "объект проекта" : "объекты проекта";
                    if (MessageBox.Show("Вы действительно хотите удалить " + strInfo + "?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Row indexes are copied and sorted, then read from the largest down. The
                        // grid is rebuilt only by FillObjects, after all Del calls finish.
                        List<int> sortedList = new List<int>(pgObjects.SelectedRows);
                        sortedList.Sort();
                        for (int i = sortedList.Count - 1; i >= 0; i--)
                        {
                            ALLObjectInfoItem delOii = (ALLObjectInfoItem)pgObjects.GetTag(sortedList[i]);
                            delOii.Del();
                        }
                        // Refilling also disables the toolbar buttons again until the next
                        // selection event.
                        FillObjects();
                    }
                    break;
                case ZUDPropActions.SelectionChanged:
                    // The map-plan menu needs an XML vellenixl package file, a Plans project and a
                    // row above 0. The layer operations need only a non-negative row.
                    this.btnMP.Enabled = curProject.File.flType == ALLFileType.XmlCADPackage
                        && curProject.prjType == ALLProjectType.Plans
                        && e.Row > 0;
                    // The layer operations accept row 0, while btnMP needs a row above 0. For
                    // example, Row = 0 enables these three items but leaves btnMP disabled.
                    this.btnRestore.Enabled = e.Row >= 0;
                    this.btnErase.Enabled = e.Row >= 0;
                    this.btnRefreshMI.Enabled = e.Row >= 0;

                    break;
                case ZUDPropActions.SelectObject:
                    EditObject(oii);
                    break;
            }
        }


        /// <summary>
        /// Opens the object editor in the parent tab page. A null argument becomes a new object of
        /// undefined type bound to curProject.
        /// </summary>
        private void EditObject(ALLObjectInfoItem oii)
        {
            if (oii == null)
            {
                oii = new ALLObjectInfoItem(curProject, ALLObjectType.Undefined);
            }
            // The parent must be a ctrlTabPage, or the cast throws InvalidCastException.
            ctrlTabPage tp = (ctrlTabPage)this.Parent;
            // The page switches to the object controls before the object is loaded into them.
            tp.ChangeZUDControl(new string[] { "Object", "ObjectTopButtons" });
            tp.RefreshControl<ALLObjectInfoItem>(oii, null, true);
        }

        /// <summary>
        /// Формирование интерфейса - режимы работы
        /// </summary>
        private void RefreshControlMode()
        {
            // The radio buttons follow the file's check-out state. Grid editing follows the
            // project's own CanEdit, which is a separate check.
            bool isCheckedOut = curProject.File.CanEdit();

            gbMode.Enabled = true;
            rbModeEdit.Checked = isCheckedOut;
            rbModeView.Checked = !isCheckedOut;

            pgObjects.EnableEditMode(curProject.CanEdit(), true);
        }

        private void rbModeView_Click(object sender, EventArgs e)
        {
            // Checks the file in only when the current user holds it. In any other state nothing
            // is called and the mode is not refreshed.
            if (curProject.File.dpCheckState == ALLFileCheckState.CheckedOutMe)
            {
                curProject.File.CheckIn();
                RefreshControlMode();
            }
        }
        private void rbModeEdit_Click(object sender, EventArgs e)
        {
            // Checks out from either the free state or the state held by another user.
            // RefreshControlMode then reads CanEdit to show whether the check-out took effect.
            if (curProject.File.dpCheckState == ALLFileCheckState.NotCheckedOut || curProject.File.dpCheckState == ALLFileCheckState.CheckedOutNotMe)
            {
                curProject.File.CheckOut();
                RefreshControlMode();
            }
        }

        private void btnProject_Click(object sender, EventArgs e)
        {
            // Returns to the project list by switching the parent page to its default control,
            // loaded with the project's file.
            ctrlTabPage tp = (ctrlTabPage)this.Parent;
            tp.ChangeZUDControl(new string[] { "Default" });
            tp.RefreshControl<ALLFileInfoItem>(curProject.File, null, false);
        }

        public ALLObjectInfoItem[] SelectedObjects
        {
            get 
            {
                // Returns the typed tags of the selected rows. Every export handler reads this,
                // and most of them index element 0.
                return pgObjects.GetTagsTypeSel<ALLObjectInfoItem>();
            }
        }

        private void btnRestore_Click(object sender, EventArgs e)
        {
            // openFileDialog is shared with btnErase_Click, so each handler sets its own title.
            openFileDialog.Title = "Слой, в который необходимо скопировать данные";

            actListRegion frm, nez;
            ALLObjectInfoItem[] aoii = new ALLObjectInfoItem[this.pgObjects.SelectedRows.Length];
            int i = 0;

            // Collects row tags in the order SelectedRows reports them.
            foreach (int row in this.pgObjects.SelectedRows)
                aoii[i++] = (ALLObjectInfoItem)this.pgObjects.GetTag(row);

            // GetRegions gives two outputs. Only frm is exported here.
            RegCommon.GetRegions(aoii, out frm, out nez, true);
            string defMIFTAB = garveRo.MI.GetMapDirDefaultLocal();
            // The temporary MIF file has a fixed name in the default local map folder. Each call
            // overwrites it, and it is written before the dialog opens, so it is written even if
            // the user cancels.
            RegConvert.ExportToMIF(frm, defMIFTAB + "tempMIF.mif", false);
            openFileDialog.InitialDirectory = curProject.File.flDir;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Adds the exported geometry to the layer the user picked.
                RegConvert.AddObjectToTab(openFileDialog.FileName, defMIFTAB + "tempMIF.mif");
            }
        }

        private void btnErase_Click(object sender, EventArgs e)
        {
            // InitialDirectory is set only by btnRestore_Click, so this dialog opens in whatever
            // folder it last used.
            openFileDialog.Title = "Слой, из которого необходимо удалить данные";
            ALLObjectInfoItem[] aoii = this.SelectedObjects;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                RegConvert.EraseObjectToTab(openFileDialog.FileName, aoii, true, true);
            }
        }

        private void btnRefreshMI_Click(object sender, EventArgs e)
        {
            // Passes the current selection to the static refresh on _ctrlObjectPoints.
            _ctrlObjectPoints.RefreshMI(SelectedObjects);
             
        }

        private void tsPrintMP_Click(object sender, EventArgs e)
        {
            ALLObjectInfoItem[] oii_list = SelectedObjects;
            PrintKPDlg dlg = new PrintKPDlg();
            PrintObjKP print = new PrintObjKP();

            // The print dialog's checklist is built from the project file. The executor dialog is
            // prefilled from the first selected object's parent file.
            dlg.SetCheckList(curProject.File);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                _dlgFileExec dlgFileExec = new _dlgFileExec();
                dlgFileExec.File = oii_list[0].FileParent;
                // The executor starts as the logged-in user, and after OK its ParentSubject is set
                // from the subject chosen in the dialog.
                dlgFileExec.Executor = MSSQLConnections.LoggedUser;
                dlgFileExec.DateEnd = oii_list[0].FileParent.flDateEnd;

                if (dlgFileExec.ShowDialog() == DialogResult.OK)
                {
                    dlgFileExec.Executor.ParentSubject = dlgFileExec.Subject;
                    
                    // The document choice and the coordinate checkbox from the print dialog feed
                    // the print settings together with fixed flags.
                    OKSSostavKP pkp = new OKSSostavKP(dlg.cbDoc, false, dlg.cbXY.Checked, false, false, true, false, false, false);

                    print._PrintKPDOCX(oii_list, pkp, dlg.cbDoc, dlgFileExec.Executor, dlgFileExec.DateEnd);
                }
            }
        }


        private void btnOpenDir_Click(object sender, EventArgs e)
        {
            // GetDocDir is called with true, and CheckDirectoryAuto runs before Process.Start,
            // which opens the folder through the shell.
            String DocDir = curProject.File.GetDocDir(true);
            ALLDocInfoItem.CheckDirectoryAuto(DocDir);
            Process.Start(DocDir, "");
        }

        // 5.0 сформировать пакет
        private void tsXML5_Click(object sender, EventArgs e)
        {
            // Only these six target codes pass. Any other code shows the message that no schema is
            // approved.
            if (curProject.File.flTargetCode == "201" || curProject.File.flTargetCode == "202" || curProject.File.flTargetCode == "203" || 
                curProject.File.flTargetCode == "204" || curProject.File.flTargetCode == "501" || curProject.File.flTargetCode == "502")
            {
                ALLObjectInfoItem[] oii_list = SelectedObjects;
                ALLFileInfoItem fi = oii_list[0].FileParent;
                _dlgFileExec dlgFileExec = new _dlgFileExec();
                dlgFileExec.File = fi;
                dlgFileExec.Executor = MSSQLConnections.LoggedUser;
                dlgFileExec.DateEnd = fi.flDateEnd;
                if (dlgFileExec.ShowDialog() == DialogResult.OK)
                {
                    dlgFileExec.Executor.ParentSubject = dlgFileExec.Subject;
                    try
                    {
                        // The registry supplies the default for swapping X and Y. When the check
                        // parameter is set, the user is asked, and No is the default button.
                        bool changeXY = clsMainRegistry.GetChangeXYParam("rbOutputChangeXY");
                        if (clsMainRegistry.GetCheckXYParam("rbOutputChangeXY"))
                            changeXY = (MessageBox.Show("Поменять местами X<->Y?", "Внимание",
                               MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes);
                        // выбор схемы
                        String schemaCode = oii_list[0].FileParent.flTargetCode;
                        // The schema code comes from the first selected object's parent file. Of
                        // the six codes that pass the outer check, only "203" and "204" reach the
                        // v4 writer. For example, "201" goes to v5 and "203" goes to v4.
                        bool bOutV4Format = schemaCode == "203" || schemaCode == "204" || schemaCode == "303" || schemaCode == "304";
                        if (bOutV4Format)
                        {
                            xmlKP_v4.XMLOut xmlOut = new xmlKP_v4.XMLOut(oii_list);
                            // The final argument false marks generation. The check handlers pass
                            // true.
                            xmlOut.SavePackage(fi.GetDocDir(true) + "\\", dlgFileExec.Executor, changeXY, dlgFileExec.DateEnd, false);
                        }
                        else
                        {
                            xmlKP_v5.XMLOut xmlOut = new xmlKP_v5.XMLOut(oii_list);
                            xmlOut.SavePackage(fi.GetDocDir(true) + "\\", dlgFileExec.Executor, changeXY, dlgFileExec.DateEnd, false);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only exceptions thrown while the package is built are caught and shown.
                        // The dialogs before the try are outside it.
                        MessageBox.Show("При формировании пакета произошли ошибки. " + Environment.NewLine + ex.Message, "Внимание", System.Windows.Forms.MessageBoxButtons.OK);
                    }
                }

            }
            else
            {
                MessageBox.Show("Для выбранного вида работ XML схема не утверждена.", "Внимание", System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        private void ProjectObjects_Load(object sender, EventArgs e)
        {
            // Grid columns and actions are configured when the control loads.
            SetupProjObjects();
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {

            // Handles the version 3.0 generate item. It uses the same code filter and dialogs as
            // tsXML5_Click but always writes with the v4 writer and passes false.
            if (curProject.File.flTargetCode == "201" || curProject.File.flTargetCode == "202" || curProject.File.flTargetCode == "203" ||
               curProject.File.flTargetCode == "204" || curProject.File.flTargetCode == "501" || curProject.File.flTargetCode == "502")
            {
                ALLObjectInfoItem[] oii_list = SelectedObjects;
                ALLFileInfoItem fi = oii_list[0].FileParent;
                _dlgFileExec dlgFileExec = new _dlgFileExec();
                dlgFileExec.File = fi;
                dlgFileExec.Executor = MSSQLConnections.LoggedUser;
                dlgFileExec.DateEnd = fi.flDateEnd;
                if (dlgFileExec.ShowDialog() == DialogResult.OK)
                {
                    dlgFileExec.Executor.ParentSubject = dlgFileExec.Subject;
                    try
                    {
                        bool changeXY = clsMainRegistry.GetChangeXYParam("rbOutputChangeXY");
                        if (clsMainRegistry.GetCheckXYParam("rbOutputChangeXY"))
                            changeXY = (MessageBox.Show("Поменять местами X<->Y?", "Внимание",
                               MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes);
                        xmlKP_v4.XMLOut xmlOut = new xmlKP_v4.XMLOut(oii_list);
                        xmlOut.SavePackage(fi.GetDocDir(true) + "\\", dlgFileExec.Executor, changeXY, dlgFileExec.DateEnd, false);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("При формировании пакета произошли ошибки. " + Environment.NewLine + ex.Message, "Внимание", System.Windows.Forms.MessageBoxButtons.OK);
                    }
                }

            }
            else
            {
                MessageBox.Show("Для выбранного вида работ XML схема не утверждена.", "Внимание", System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // Prints the location description without the print or executor dialogs. The only
            // prompt is the optional X/Y question.
            ALLObjectInfoItem[] oii_list = SelectedObjects;
            PrintObjKP print = new PrintObjKP();
            bool changeXY = clsMainRegistry.GetChangeXYParam("rbOutputChangeXY");
            if (clsMainRegistry.GetCheckXYParam("rbOutputChangeXY"))
                changeXY = (MessageBox.Show("Поменять местами X<->Y?", "Внимание",
                   MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes);
            // changeXY is the second constructor argument here, while tsPrintMP_Click passes the
            // print dialog's coordinate checkbox in the third position.
            OKSSostavKP pkp =  new OKSSostavKP(false, changeXY, false, false, true, false, false, false);
            print._PrintKP3DOCX(oii_list, pkp);
        }

       /// <summary>
        /// 3.0 проверить пакет
       /// </summary>
        private void toolStripMenuItem1_Click_1(object sender, EventArgs e)
        {
            // Handles the version 3.0 check item. It matches toolStripMenuItem1_Click except that
            // the last SavePackage argument is true.
            if (curProject.File.flTargetCode == "201" || curProject.File.flTargetCode == "202" || curProject.File.flTargetCode == "203" ||
               curProject.File.flTargetCode == "204" || curProject.File.flTargetCode == "501" || curProject.File.flTargetCode == "502")
            {
                ALLObjectInfoItem[] oii_list = SelectedObjects;
                ALLFileInfoItem fi = oii_list[0].FileParent;
                _dlgFileExec dlgFileExec = new _dlgFileExec();
                dlgFileExec.File = fi;
                dlgFileExec.Executor = MSSQLConnections.LoggedUser;
                dlgFileExec.DateEnd = fi.flDateEnd;
                if (dlgFileExec.ShowDialog() == DialogResult.OK)
                {
                    dlgFileExec.Executor.ParentSubject = dlgFileExec.Subject;
                    try
                    {
                        bool changeXY = clsMainRegistry.GetChangeXYParam("rbOutputChangeXY");
                        if (clsMainRegistry.GetCheckXYParam("rbOutputChangeXY"))
                            changeXY = (MessageBox.Show("Поменять местами X<->Y?", "Внимание",
                               MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes);
                        xmlKP_v4.XMLOut xmlOut = new xmlKP_v4.XMLOut(oii_list);
                        xmlOut.SavePackage(fi.GetDocDir(true) + "\\", dlgFileExec.Executor, changeXY, dlgFileExec.DateEnd, true);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("При формировании пакета произошли ошибки. " + Environment.NewLine + ex.Message, "Внимание", System.Windows.Forms.MessageBoxButtons.OK);
                    }
                }

            }
            else
            {
                MessageBox.Show("Для выбранного вида работ XML схема не утверждена.", "Внимание", System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        // 5.0
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            // Handles the version 5.0 check item. It uses the same v4/v5 branching as
            // tsXML5_Click, with true passed as the last argument.
            if (curProject.File.flTargetCode == "201" || curProject.File.flTargetCode == "202" || curProject.File.flTargetCode == "203" ||
               curProject.File.flTargetCode == "204" || curProject.File.flTargetCode == "501" || curProject.File.flTargetCode == "502")
            {
                ALLObjectInfoItem[] oii_list = SelectedObjects;
                ALLFileInfoItem fi = oii_list[0].FileParent;
                _dlgFileExec dlgFileExec = new _dlgFileExec();
                dlgFileExec.File = fi;
                dlgFileExec.Executor = MSSQLConnections.LoggedUser;
                dlgFileExec.DateEnd = fi.flDateEnd;
                if (dlgFileExec.ShowDialog() == DialogResult.OK)
                {
                    dlgFileExec.Executor.ParentSubject = dlgFileExec.Subject;
                    try
                    {
                        bool changeXY = clsMainRegistry.GetChangeXYParam("rbOutputChangeXY");
                        if (clsMainRegistry.GetCheckXYParam("rbOutputChangeXY"))
                            changeXY = (MessageBox.Show("Поменять местами X<->Y?", "Внимание",
                               MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes);
                        String schemaCode = oii_list[0].FileParent.flTargetCode;
                        bool bOutV4Format = schemaCode == "203" || schemaCode == "204" || schemaCode == "303" || schemaCode == "304";
                        if (bOutV4Format)
                        {
                            xmlKP_v4.XMLOut xmlOut = new xmlKP_v4.XMLOut(oii_list);
                            xmlOut.SavePackage(fi.GetDocDir(true) + "\\", dlgFileExec.Executor, changeXY, dlgFileExec.DateEnd, true);
                        }
                        else
                        {
                            xmlKP_v5.XMLOut xmlOut = new xmlKP_v5.XMLOut(oii_list);
                            xmlOut.SavePackage(fi.GetDocDir(true) + "\\", dlgFileExec.Executor, changeXY, dlgFileExec.DateEnd, true);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("При формировании пакета произошли ошибки. " + Environment.NewLine + ex.Message, "Внимание", System.Windows.Forms.MessageBoxButtons.OK);
                    }
                }

            }
            else
            {
                MessageBox.Show("Для выбранного вида работ XML схема не утверждена.", "Внимание", System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Shared body for the boundaries and map-plan items, using the v7 writer. V2 chooses
        /// SavePackageV2 over SavePackage, and checkonly is passed as the last argument. Unlike the
        /// v3 and v5 handlers, it applies no target-code filter.
        /// </summary>
        private void SaveXML(bool V2, bool checkonly)
        {
            ALLObjectInfoItem[] oii_list = SelectedObjects;
            // The parent file is taken from the first selected object.
            ALLFileInfoItem fi = oii_list[0].FileParent;
            _dlgFileExec dlgFileExec = new _dlgFileExec();
            dlgFileExec.File = fi;
            dlgFileExec.Executor = MSSQLConnections.LoggedUser;
            dlgFileExec.DateEnd = fi.flDateEnd;
            if (dlgFileExec.ShowDialog() == DialogResult.OK)
            {
                dlgFileExec.Executor.ParentSubject = dlgFileExec.Subject;
                try
                {
                    bool changeXY = clsMainRegistry.GetChangeXYParam("rbOutputChangeXY");
                    if (clsMainRegistry.GetCheckXYParam("rbOutputChangeXY"))
                        changeXY = (MessageBox.Show("Поменять местами X<->Y?", "Внимание",
                           MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes);
                    xmlKP_v7.XMLOut xmlOut = new xmlKP_v7.XMLOut(oii_list);
                    if (V2)
                    {
                        xmlOut.SavePackageV2(fi.GetDocDir(true) + "\\", dlgFileExec.Executor, changeXY, dlgFileExec.DateEnd, checkonly);
                    }
                    else
                    {
                        xmlOut.SavePackage(fi.GetDocDir(true) + "\\", dlgFileExec.Executor, changeXY, dlgFileExec.DateEnd, checkonly);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("При формировании пакета произошли ошибки. " + Environment.NewLine + ex.Message, "Внимание", System.Windows.Forms.MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// Boundaries generate item: it calls SaveXML(false, false), the same call as
        /// tsMapPlanV1_Click.
        /// </summary>
        private void toolStripMenuItem4_Click(object sender, EventArgs e) { SaveXML(false, false); }

        /// <summary>
        /// Boundaries check item: it calls SaveXML(false, true), the same call as
        /// tsMapPlanV1Check_Click.
        /// </summary>
        private void toolStripMenuItem5_Click(object sender, EventArgs e) { SaveXML(false, true); }


        /// <summary>
        /// Runs each time the map-plan menu opens. The first selected object's kpBoundType picks
        /// one group of items and disables the other.
        /// </summary>
        private void btnMP_DropDownOpening(object sender, EventArgs e)
        {
            ALLObjectInfoItem[] oii_list = SelectedObjects;
            // "02" enables the map-plan items and disables the boundaries items. Any other value
            // does the reverse. Items hidden in the designer stay hidden whichever way they are
            // enabled.
            if (oii_list[0].kpBoundType =="02")
            {
                tsBoundariesV2.Enabled = false;
                tsBoundariesV2Check.Enabled = false;
                tsMapPlanV1.Enabled = true;
                tsMapPlanV1Check.Enabled = true;
                tsMapPlanV2.Enabled = true;
                tsMapPlanV2Check.Enabled = true;
            }
            else
            {
                tsBoundariesV2.Enabled = true;
                tsBoundariesV2Check.Enabled = true;
                tsMapPlanV1.Enabled = false;
                tsMapPlanV1Check.Enabled = false;
                tsMapPlanV2.Enabled = false;
                tsMapPlanV2Check.Enabled = false;
            }
        }


        private void tsMapPlanV1_Click(object sender, EventArgs e)
        {
            // Map-plan v1 generate item: V2 is false and checkonly is false.
            SaveXML(false, false);
        }

        private void tsMapPlanV1Check_Click(object sender, EventArgs e)
        {
            // Map-plan v1 check item: V2 is false and checkonly is true.
            SaveXML(false, true);
        }

        private void tsMapPlanV2_Click(object sender, EventArgs e)
        {
            // Map-plan v2 generate item: V2 selects SavePackageV2.
            SaveXML(true, false);
        }

        private void tsMapPlanV2Check_Click(object sender, EventArgs e)
        {
            // Map-plan v2 check item: SavePackageV2 is called with checkonly set to true.
            SaveXML(true, true);
        }
    }
}
