using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using allCommonTypeObmen;
using garveRo;
using kiCommonType;
using aldeLia;

namespace velriTo
{
    public class ctrlFilePlans : UserControl, IALLPropPage<ALLFileInfoItem>
    {
        #region Defenition
        private ALLFileInfoItem curZUDFile;

        _PlanOperationDlg1 dlgOp1;
        _PlanOperationDlg2 dlgOp2;

        public ctrlFilePlans()
        {

            InitializeComponent();
            Dock = DockStyle.Fill;
            AutoScroll = false;

            curZUDFile = null;
            dlgOp1 = new _PlanOperationDlg1();
            dlgOp2 = new _PlanOperationDlg2();
        }

        #endregion

        #region IALLPropPage<ALLFileInfoItem> Members

        ALLFileInfoItem IALLPropPage<ALLFileInfoItem>.CurZUDObject
        {
            get
            {
                return curZUDFile;
            }
        }

        void IALLPropPage<ALLFileInfoItem>.RefreshPage(ALLFileInfoItem fii, object tag)
        {
            curZUDFile = fii;
            FillObjectsDB();
            RefreshControlMode();

        }
        #endregion

        #region Objects
        private void FillObjectsDB()
        {
            SetupFileObjects();
            lbFileName.Text = curZUDFile.dpFullName;

            dlgOp1.File = curZUDFile;
            dlgOp2.File = curZUDFile;

            pgObjects.ClearProp();
            ALLObjectInfoItem[] oiiList = curZUDFile.GetObjectList(false);
            if (oiiList != null)
                foreach (ALLObjectInfoItem oii in oiiList)
                    pgObjects.AddRow(-1, GetObjRowValue(oii), oii);
            CheckSelection();
        }
        private object[] GetObjRowValue(ALLObjectInfoItem oii)
        {
            return new object[] { oii.kpNumber, oii.kpDescriptionGridView, oii.kpAddressView, oii.kpSquareStr };
        }
        /// <summary>
        /// Получить выбранные Объекты
        /// </summary>
        public ALLObjectInfoItem[] SelectedObjects
        {
            get { return pgObjects.GetTagsTypeSel<ALLObjectInfoItem>(); }
        }
        private void SetupFileObjects()
        {
            pgObjects.EnableFunctions(true, false);

            pgObjects.SetupHeader(new String[] { "Номер", "Наименование объекта землеустройства", "Местоположение", "Площадь" },
                new int[] { 146, -50, -50, 100 }, -1, false);

            pgObjects.MultiSelect = true;
            pgObjects.AddActionText = "Добавление объекта";
            pgObjects.EditActionText = "Изменение объекта";
            pgObjects.DelActionText = "Удаление объекта";
            pgObjects.PropGrid.Selection.FocusStyle = SourceGrid.FocusStyle.FocusFirstCellOnEnter | SourceGrid.FocusStyle.RemoveSelectionOnLeave;
            pgObjects.EnableMultiEditDel(true);
            pgObjects.LeaveSelection = true;
        }
        private void pgObjects_PropEvent(object sender, ZUDPropControlEventsArg e)
        {
            ALLObjectInfoItem oii = (ALLObjectInfoItem)e.Tag;
            switch (e.Action)
            {
                case ZUDPropActions.Add: EditObject(null); break;
                case ZUDPropActions.Edit: EditObject(oii); break;
                case ZUDPropActions.Del:
                    //Проверяем, используются ли исходные в проекте
                    Boolean isUsed = false;
                    List<int> selRows = new List<int>(pgObjects.SelectedRows);
                    selRows.Sort();
                    for (int i = selRows.Count - 1; i >= 0; i--)
                    {
                        ALLObjectInfoItem oiiSrc = ((ALLObjectInfoItem)pgObjects.GetTag(selRows[i]));
                        if (oiiSrc.File != null)
                        {
                            ALLProjectInfoItem[] proList = oiiSrc.FileParent.GetProjectList();
                            foreach (ALLProjectInfoItem pro in proList)
                            {
                                ALLObjectInfoItem[] proObjs = pro.GetObjectList(true);
                                foreach (ALLObjectInfoItem proObj in proObjs)
                                {
                                    if (proObj.zuPrevNumbers.Contains(oiiSrc.zuVellenixlNumber)) 
                                        isUsed = true;
                                }
                            }
                        }
                    }
                    if (isUsed)
                    {
                        MessageBox.Show("Исходный объект используется в проекте", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    //Удаляем
                   
                    string msg = pgObjects.SelectedRows.Length == 1 ? "исходный объект" : "исходные объекты";
                    DialogResult cm = MessageBox.Show("Вы действительно хотите удалить " + msg + "?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (cm == DialogResult.Yes)
                    {
                        List<int> selRows2 = new List<int>(pgObjects.SelectedRows);
                        selRows2.Sort();
                        for (int i = selRows2.Count - 1; i >= 0; i--)
                        {
                            ALLObjectInfoItem oiiSrc = ((ALLObjectInfoItem)pgObjects.GetTag(selRows2[i]));
                            oiiSrc.Del();
                        }
                        FillObjectsDB();
                        ((this.ParentForm as IALLMainForm)).ShowPropPages(oii.FileParent);
                    }
                    break;
                case ZUDPropActions.SelChange: CheckSelection(); break;
                case ZUDPropActions.DoubleClick: EditObject(oii); break;
            }
        }
        /// <summary>
        /// Просмотр/Добавление/редактирование Объекта - установка каталога формы
        /// </summary>
        /// <param name="oii">Документ для редактирования. В случае добавления параметр == Null</param>
        private void EditObject(ALLObjectInfoItem oii)
        {
            if (oii == null)
                oii = new ALLObjectInfoItem(curZUDFile, ALLObjectType.PROP_OBJECT);

            ctrlTabPage ct = (ctrlTabPage)Parent;
            //Установка каталога формы
            ct.ChangeZUDControl(new String[] { "Object", "ObjectTopButtons" });
            ct.RefreshControl<ALLObjectInfoItem>(oii, null, true);
        }
        private void CheckSelection()
        {
            int selCount = pgObjects.SelectedRows.Length;
            bool isEdActive = selCount == 1 && curZUDFile.CanEdit();
            bool isEdsActive = selCount > 1 && curZUDFile.CanEdit();

            btnShowOnMap.Enabled = selCount > 0;
            btnDefinite.Enabled = isEdActive;
            btnRestore.Enabled = selCount > 0;
            btnDelZU.Enabled = curZUDFile.CanEdit();
            btnCopy.Enabled = selCount == 1;
            btnPartite.Enabled = curZUDFile.CanEdit();
        }
        private void RefreshControlMode()
        {
            Boolean isWrite = curZUDFile.CanEdit();

            gbMode.Enabled = true;
            rbModeEdit.Checked = isWrite;
            rbModeView.Checked = !isWrite;

            pgObjects.EnableEditMode(isWrite, true);

            ((IALLMainForm)(this.TopLevelControl)).SetTopTip("Список исходных объектов");
        }

        private void rbModeView_Click(object sender, EventArgs e)
        {
            if (curZUDFile.dpCheckState == ALLFileCheckState.COWrite)
            {
                curZUDFile.CheckIn();
                RefreshControlMode();
                CheckSelection();
            }
        }

        private void rbModeEdit_Click(object sender, EventArgs e)
        {
            if (curZUDFile.dpCheckState == ALLFileCheckState.None || curZUDFile.dpCheckState == ALLFileCheckState.CORead)
            {
                curZUDFile.CheckOut();
                RefreshControlMode();
                CheckSelection();
            }
        }

        private void btnShowOnMap_Click(object sender, EventArgs e)
        {
            ALLObjectInfoItem[] objSel = new ALLObjectInfoItem[pgObjects.SelectedRows.Length];
            int i = 0;
            foreach (int row in pgObjects.SelectedRows)
                objSel[i++] = (ALLObjectInfoItem)pgObjects.GetTag(row);

            actListRegion lst, lstpoint;
            Boolean b = RegCommon.GetRegions(objSel, out lst, out lstpoint, true);

            lst.Visible = lstpoint.Visible = true;

            if (MI.CheckMapInfo())
            {
                GeoMapWrapper mp = GeoMapWrapper.Wrapper;
                if (mp == null) return;
                mp.SetObjectToLayer(lst, "ЗУ_исходные");
                mp.SetObjectToLayer(lstpoint, "ЧЗУ_исходные");
                mp.Show(curZUDFile.flDir);
            }
            else
            {
                _formGeom frm = new _formGeom((ALLObjectInfoItem[])null);
                if (frm == null) return;
                frm.mapControl.SetRegionObjecttoLayer(lst, "ЗУ_исходные");
                frm.mapControl.SetRegionObjecttoLayer(lstpoint, "ЧЗУ_исходные");
                frm.PathServer = curZUDFile.flDir;
                frm.Show();
            }
        }

        private void btnShowAllOnMap_Click(object sender, EventArgs e)
        {
            ALLObjectInfoItem[] objSel = curZUDFile.GetObjectList(true);
            List<ALLObjectInfoItem> objList = new List<ALLObjectInfoItem>();
            //Делаем плоский список объектов
            foreach (ALLObjectInfoItem item in objSel)
            {
                objList.Add(item);
                if (item.zuName == ALLZUName.IncludeParts)
                {
                    ALLObjectInfoItem[] chldList = item.GetChildList(true);
                    foreach (ALLObjectInfoItem chld in chldList)
                        objList.Add(chld);
                }
            }

            actListRegion lst, lstpoint;
            Boolean b = RegCommon.GetRegions(objList.ToArray(), out lst, out lstpoint, true);

            lst.Visible = lstpoint.Visible = true;

            if (MI.CheckMapInfo())
            {
                GeoMapWrapper mp = GeoMapWrapper.Wrapper;
                if (mp == null) return;
                mp.SetObjectToLayer(lst, "ЗУ_исходные");
                mp.SetObjectToLayer(lstpoint, "ЧЗУ_исходные");
                mp.Show(curZUDFile.flDir);
            }
            else
            {
                _formGeom frm = new _formGeom((ALLObjectInfoItem[])null);
                if (frm == null) return;
                frm.mapControl.SetRegionObjecttoLayer(lst, "ЗУ_исходные");
                frm.mapControl.SetRegionObjecttoLayer(lstpoint, "ЧЗУ_исходные");
                frm.PathServer = curZUDFile.flDir;
                frm.Show();
            }
        }

        private Boolean CheckLandCat()
        {
            string category = String.Empty;
            foreach (ALLObjectInfoItem oii in pgObjects.GetTagsTypeSel<ALLObjectInfoItem>())
            {
                if (category != String.Empty)
                {
                    if (oii.zuCategoryCode != category)
                        return false;
                }
                else
                    category = oii.zuCategoryCode;
            }
            return true;
        }
        #endregion
        #region Операции

        private void btnDefinite_Click(object sender, EventArgs e)
        {
            if (pgObjects.SelectedRows.Length != 1)
                throw new ArgumentException("Для процедуры уточнения необходим один объект.");
            dlgOp2.ObjectSource = (ALLObjectInfoItem)pgObjects.GetTag(pgObjects.SelectedRows[0]);
            if (dlgOp2.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                ((pgObjects.ParentForm as IALLMainForm)).SelectProjectTab(curZUDFile.flType);
        }

        private void btnPartite_Click(object sender, EventArgs e)
        {
            List<ALLObjectInfoItem> objSel = new List<ALLObjectInfoItem>();
            foreach (int row in pgObjects.SelectedRows)
                objSel.Add((ALLObjectInfoItem)pgObjects.GetTag(row));
            dlgOp1.ObjectSource = objSel.ToArray();
            if (dlgOp1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                ((pgObjects.ParentForm as IALLMainForm)).SelectProjectTab(curZUDFile.flType);
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            SelFileDlg Editor = new SelFileDlg(curZUDFile.flType);
            Editor.File = curZUDFile;

            if (Editor.ShowDialog() == DialogResult.OK)
            {
                //Копируем исходные
                if (Editor.File != null)
                    foreach (int row in pgObjects.SelectedRows)
                    {
                        ALLObjectInfoItem oii = new ALLObjectInfoItem(Editor.File, ((ALLObjectInfoItem)pgObjects.GetTag(row)),
                            -2147483648L);
                    }
                MessageBox.Show("Операция завершена успешно.", "Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            Editor.Dispose();
        }

        private void LayerAddObject()
        {
            openFileDialog.Title = "Слой, в который необходимо скопировать данные";

            ALLObjectInfoItem[] objSel = new ALLObjectInfoItem[pgObjects.SelectedRows.Length];
            int i = 0;
            foreach (int row in pgObjects.SelectedRows)
                objSel[i++] = (ALLObjectInfoItem)pgObjects.GetTag(row);

            actListRegion lst, lstpoint;
            Boolean b = RegCommon.GetRegions(objSel, out lst, out lstpoint, true);

            lst.Visible = lstpoint.Visible = true;

            String name = MI.GetMapDirDefaultLocal();

            if (lst.CountRegion == 0)
                MessageBox.Show("Отсутствует межевая информация!");
            else
            {
                RegConvert.ExportToMIF(lst, name + "tempMIF.mif", false);
                openFileDialog.InitialDirectory = curZUDFile.flDir;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    RegConvert.AddObjectToTab(openFileDialog.FileName, name + "tempMIF.mif");
                }
            }
        }

        private void LayerDelObject()
        {
            openFileDialog.Title = "Слой, из которого необходимо удалить данные";
            ALLObjectInfoItem[] objSel = this.SelectedObjects;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                garveRo.RegConvert.EraseObjectToTab(openFileDialog.FileName, objSel, true, true);

            }
        }

        #region Контекстные меню
        private void tsmiAdd_Click(object sender, EventArgs e)
        {
            LayerAddObject();
        }

        private void tsmiDel_Click(object sender, EventArgs e)
        {
            LayerDelObject();
        }
        #endregion


        #endregion

        #region Удаление ЗУ
        private void btnDelZU_Click(object sender, EventArgs e)
        {
            ALLObjectInfoItem[] oiiArray = curZUDFile.GetObjectList(false);

            clsRegister._frmDelKPT frm = new clsRegister._frmDelKPT();
            frm.InitData(oiiArray);

            if (frm.ShowDialog() == DialogResult.OK)
            {
                allWaitNoBorder w = new allWaitNoBorder();
                ALLObjectInfoItem[] curZu = frm.GetObjLst();

                foreach (ALLObjectInfoItem proj in curZu)
                {
                    w.ShowText("Удаление объекта " + proj.zuVellenixlNumber, "Выполнение операции");
                    proj.Del();
                    Application.DoEvents();
                }

                w.Hide();
                FillObjectsDB();

            }
        }

        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private ZUDPropGrid pgObjects;
        private Label lbFileName;
        private OpenFileDialog openFileDialog;
        private OpenFileDialog openXML;
        private GroupBox gbMode;
        private RadioButton rbModeEdit;
        private RadioButton rbModeView;
        private ToolStrip toolStrip1;
        private ToolStripDropDownButton toolStripButton8;
        private ToolStripMenuItem btnDefinite;
        private ToolStripMenuItem btnPartite;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton btnCopy;
        private ToolStripButton btnDelZU;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator6;
        private GroupBox groupBox1;
        private ToolStripDropDownButton btnRestore;
        private ToolStripMenuItem tsmiAdd;
        private ToolStripMenuItem tsmiDel;
        private ToolStripDropDownButton btnShowOnMap;
        private ToolStripMenuItem tsmiViewSelect;
        private ToolStripMenuItem tsmiViewAll;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlFilePlans));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton8 = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnDefinite = new System.Windows.Forms.ToolStripMenuItem();
            this.btnPartite = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnCopy = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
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
            this.btnRestore = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmiAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDel = new System.Windows.Forms.ToolStripMenuItem();
            this.btnShowOnMap = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmiViewSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiViewAll = new System.Windows.Forms.ToolStripMenuItem();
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
            this.btnDelZU,
            this.toolStripSeparator6});
            this.toolStrip1.Location = new System.Drawing.Point(0, 65);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(786, 25);
            this.toolStrip1.TabIndex = 13;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton8.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnDefinite,
            this.btnPartite});
            this.toolStripButton8.ForeColor = System.Drawing.SystemColors.WindowText;
            this.toolStripButton8.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton8.Image")));
            this.toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new System.Drawing.Size(148, 22);
            this.toolStripButton8.Text = "Операции с объектами";
            // 
            // btnDefinite
            // 
            this.btnDefinite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDefinite.Name = "btnDefinite";
            this.btnDefinite.Size = new System.Drawing.Size(158, 22);
            this.btnDefinite.Text = "Уточнить";
            this.btnDefinite.Click += new System.EventHandler(this.btnDefinite_Click);
            // 
            // btnPartite
            // 
            this.btnPartite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPartite.Name = "btnPartite";
            this.btnPartite.Size = new System.Drawing.Size(158, 22);
            this.btnPartite.Text = "Сформировать";
            this.btnPartite.Click += new System.EventHandler(this.btnPartite_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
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
            this.lbFileName.Size = new System.Drawing.Size(786, 25);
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
            this.gbMode.Size = new System.Drawing.Size(786, 40);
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
            // pgObjects
            // 
            this.pgObjects.AutoHeight = false;
            this.pgObjects.DataRowsCount = 0;
            this.pgObjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgObjects.Location = new System.Drawing.Point(3, 16);
            this.pgObjects.MinimumSize = new System.Drawing.Size(0, 90);
            this.pgObjects.MultiSelect = true;
            this.pgObjects.Name = "pgObjects";
            this.pgObjects.Size = new System.Drawing.Size(780, 289);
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
            this.groupBox1.Size = new System.Drawing.Size(786, 308);
            this.groupBox1.TabIndex = 24;
            this.groupBox1.TabStop = false;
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
            this.tsmiAdd.Size = new System.Drawing.Size(171, 22);
            this.tsmiAdd.Text = "Сохранить в слой";
            this.tsmiAdd.Click += new System.EventHandler(this.tsmiAdd_Click);
            // 
            // tsmiDel
            // 
            this.tsmiDel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiDel.Name = "tsmiDel";
            this.tsmiDel.Size = new System.Drawing.Size(171, 22);
            this.tsmiDel.Text = "Удалить из слоя";
            this.tsmiDel.Click += new System.EventHandler(this.tsmiDel_Click);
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
            // ctrlFilePlans
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.lbFileName);
            this.Controls.Add(this.gbMode);
            this.Name = "ctrlFilePlans";
            this.Size = new System.Drawing.Size(786, 398);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.gbMode.ResumeLayout(false);
            this.gbMode.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


    }
}
