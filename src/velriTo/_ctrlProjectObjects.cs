/*
 * Shows the land parcels of one project in a grid and sends the user to other pages of the hosting
 * ctrlTabPage to add or edit them, while deletion happens here. RefreshPage stores the project,
 * refills the grid, reselects an object and reads the edit mode. Every later handler works on that
 * stored project, so RefreshPage must run before any click. Parcels of the EZP use are followed by
 * their member parcels in gray rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using aldeLia;
using kiCommonType;

namespace velriTo
{
    /// <summary>
    /// Objects of a project variant of land parcels: the parcels being formed or refined, with
    /// the members of a single land use shown gray under it. A parcel opens on the "Object" page
    /// with the parcel header.
    /// </summary>
    public class _ctrlProjectObjects : UserControl, IALLPropPage<ALLProjectInfoItem>, IALLDataChange
    {
        /// <summary>
        /// Gray view, put into the grid only while the member rows of an EZP parcel are added.
        /// </summary>
        private SourceGrid.Cells.Views.Cell vEZPCell;
        /// <summary>
        /// Set by RefreshPage and null before it; the fill, mode and click handlers all read it
        /// without a check.
        /// </summary>
        private ALLProjectInfoItem curProject;

        private Panel panel1;
        private GroupBox gbMode;
        private RadioButton rbModeEdit;
        private RadioButton rbModeView;
        private ToolStrip gbProjectButtons;
        private ToolStripButton btnProject;
        private Label lbProjName;
        private ZUDPropGrid pgObjects;

        public _ctrlProjectObjects()
        {
            // Must come first, because SetupProjObjects configures the pgObjects grid that it
            // creates.
            InitializeComponent();
            Dock = DockStyle.Fill;
            vEZPCell = new SourceGrid.Cells.Views.Cell();
            vEZPCell.ForeColor = Color.Gray;
            SetupProjObjects();
        }

        ALLProjectInfoItem IALLPropPage<ALLProjectInfoItem>.CurZUDObject { get { return curProject; } }

        /// <summary>
        /// pii must not be null, because FillObjects reads its name at once. Objects are matched by
        /// Id, not by reference, so a newly loaded instance of the same object still finds its row,
        /// gray member rows included.
        /// </summary>
        void IALLPropPage<ALLProjectInfoItem>.RefreshPage(ALLProjectInfoItem pii, object tag)
        {
            curProject = pii;
            FillObjects();
            // An object passed as tag is selected again.
            ALLObjectInfoItem sel = tag as ALLObjectInfoItem;
            if (sel != null)
                for (int i = 0; i < pgObjects.RowsCount; i++)
                {
                    ALLObjectInfoItem oii = pgObjects.GetTag(i) as ALLObjectInfoItem;
                    if (oii != null && oii.Id == sel.Id) pgObjects.SelectRow(i);
                }
            RefreshControlMode();
        }

        /// <summary>
        /// Objects are changed through their own pages, so this page holds nothing pending.
        /// </summary>
        bool IALLDataChange.IsDataChanged() { return false; }

        bool IALLDataChange.IsDataComplete() { return true; }

        bool IALLDataChange.SaveData() { return true; }

        void IALLDataChange.CancelDataChange() { }

        string IALLDataChange.GetDataPageName() { return string.Empty; }

        public ALLObjectInfoItem[] SelectedObjects
        {
            get { return pgObjects.GetTagsTypeSel<ALLObjectInfoItem>(); }
        }

        /// <summary>
        /// Clears and rebuilds the grid from the project; a null list leaves it empty with only the
        /// name shown. For the list P1, EZP with two members, P2 the rows are P1, EZP, member 1 and
        /// member 2 in gray, then P2.
        /// </summary>
        private void FillObjects()
        {
            lbProjName.Text = curProject.FullName;
            pgObjects.ClearProp();
            ALLObjectInfoItem[] oiis = curProject.GetObjectList(true);
            if (oiis == null) return;
            foreach (ALLObjectInfoItem oii in oiis)
            {
                pgObjects.AddRow(-1, GetObjRowValue(oii), oii);
                if (oii.zuName != ALLZUName.EZP) continue;
                // The grid's view is saved and put back after the members, so the rows that follow
                // are drawn normally again.
                SourceGrid.Cells.Views.Cell cBase = pgObjects.CellView;
                pgObjects.CellView = vEZPCell;
                ALLObjectInfoItem[] childs = oii.GetChildList(false);
                if (childs != null)
                    foreach (ALLObjectInfoItem child in childs)
                        pgObjects.AddRow(-1, GetObjRowValue(child), child);
                pgObjects.CellView = cBase;
            }
        }

        private object[] GetObjRowValue(ALLObjectInfoItem oii)
        {
            return new object[] { oii.zuVellenixlNumber, oii.objOperationStr, oii.zuSquareStr, oii.zuAddressView };
        }

        private void SetupProjObjects()
        {
            pgObjects.EnableFunctions(true, false);
            pgObjects.EnableMultiEditDel(true);
            pgObjects.SetupHeader(new string[] { "Обозначение", "Операция", "Площадь", "Местоположение" },
                new int[] { 150, 150, 100, -100 }, -1, false);
            pgObjects.MultiSelect = true;
            pgObjects.AddActionText = "Добавление участка";
            pgObjects.EditActionText = "Редактирование участка";
            pgObjects.DelActionText = "Удаление участка";
            pgObjects.LeaveSelection = true;
        }

        private void pgObjects_PropEvent(object sender, ZUDPropControlEventsArg e)
        {
            ALLObjectInfoItem obj = (ALLObjectInfoItem)e.Tag;
            switch (e.Action)
            {
                case ZUDPropActions.Add:
                    EditObject(null);
                    break;
                case ZUDPropActions.Edit:
                case ZUDPropActions.ItemDbClicked:
                    EditObject(obj);
                    break;
                case ZUDPropActions.Del:
                    string msg = pgObjects.SelectedRows.Length == 1 ? "участок проекта" : "участки проекта";
                    if (MessageBox.Show("Вы действительно хотите удалить " + msg + "?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Sorted indices are taken from the highest down, so selected rows 5, 2, 7
                        // delete their objects in the order 7, 5, 2. A selected gray row deletes
                        // that member object. The grid is refilled afterwards to show the list as
                        // it now stands.
                        List<int> rows = new List<int>(pgObjects.SelectedRows);
                        rows.Sort();
                        for (int i = rows.Count - 1; i >= 0; i--)
                            ((ALLObjectInfoItem)pgObjects.GetTag(rows[i])).Del();
                        FillObjects();
                    }
                    break;
            }
        }

        /// <summary>
        /// The control must sit directly in a ctrlTabPage, or the cast throws InvalidCastException.
        /// The page is switched first and then told to show the object.
        /// </summary>
        private void EditObject(ALLObjectInfoItem oii)
        {
            // A new parcel of the project is made when none is given.
            if (oii == null) oii = new ALLObjectInfoItem(curProject, ALLObjectType.otParcel);
            ctrlTabPage c = (ctrlTabPage)Parent;
            c.ChangeZUDControl("Object", "ObjectTopButtons");
            c.RefreshControl<ALLObjectInfoItem>(oii, null, true);
        }

        /// <summary>
        /// The radio buttons follow the file's edit right, while grid editing follows the project's
        /// own CanEdit, so the two can differ.
        /// </summary>
        private void RefreshControlMode()
        {
            rbModeEdit.Checked = curProject.File.CanEdit();
            rbModeView.Checked = !rbModeEdit.Checked;
            pgObjects.EnableEditMode(curProject.CanEdit(), true);
        }

        /// <summary>
        /// Only a file checked out by this user is checked in; in any other state the click changes
        /// nothing and the mode is not re-read.
        /// </summary>
        private void rbModeView_Click(object sender, EventArgs e)
        {
            if (curProject.File.dpCheckState == ALLFileCheckState.CheckOutYou)
            {
                curProject.File.CheckIn();
                RefreshControlMode();
            }
        }

        /// <summary>
        /// Checks out only from the two checked-in states; other states leave the file and the
        /// shown mode unchanged.
        /// </summary>
        private void rbModeEdit_Click(object sender, EventArgs e)
        {
            if (curProject.File.dpCheckState == ALLFileCheckState.CheckInNotLast || curProject.File.dpCheckState == ALLFileCheckState.CheckInLast)
            {
                curProject.File.CheckOut();
                RefreshControlMode();
            }
        }

        private void btnProject_Click(object sender, EventArgs e)
        {
            ctrlTabPage c = (ctrlTabPage)Parent;
            c.ChangeZUDControl("Default");
            c.RefreshControl<ALLFileInfoItem>(curProject.File, null, false);
        }

        /// <summary>
        /// Docked controls are laid out in reverse order of adding, so panel1 sits on top, the name
        /// label below it, and the grid fills the rest. The radio buttons are wired to Click, not
        /// CheckedChanged, so setting Checked in RefreshControlMode never starts a check-in or
        /// check-out.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbMode = new System.Windows.Forms.GroupBox();
            this.rbModeEdit = new System.Windows.Forms.RadioButton();
            this.rbModeView = new System.Windows.Forms.RadioButton();
            this.gbProjectButtons = new System.Windows.Forms.ToolStrip();
            this.btnProject = new System.Windows.Forms.ToolStripButton();
            this.lbProjName = new System.Windows.Forms.Label();
            this.pgObjects = new aldeLia.ZUDPropGrid();
            this.panel1.SuspendLayout();
            this.gbMode.SuspendLayout();
            this.gbProjectButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gbMode);
            this.panel1.Controls.Add(this.gbProjectButtons);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(700, 40);
            // 
            // gbMode
            // 
            this.gbMode.Controls.Add(this.rbModeEdit);
            this.gbMode.Controls.Add(this.rbModeView);
            this.gbMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gbMode.Name = "gbMode";
            this.gbMode.Text = "Режим работы";
            this.rbModeEdit.Location = new System.Drawing.Point(110, 15);
            this.rbModeEdit.Name = "rbModeEdit";
            this.rbModeEdit.Size = new System.Drawing.Size(120, 20);
            this.rbModeEdit.Text = "Редактирование";
            this.rbModeEdit.Click += new System.EventHandler(this.rbModeEdit_Click);
            this.rbModeView.Location = new System.Drawing.Point(10, 15);
            this.rbModeView.Name = "rbModeView";
            this.rbModeView.Size = new System.Drawing.Size(90, 20);
            this.rbModeView.Text = "Просмотр";
            this.rbModeView.Click += new System.EventHandler(this.rbModeView_Click);
            // 
            // gbProjectButtons
            // 
            this.gbProjectButtons.Dock = System.Windows.Forms.DockStyle.Right;
            this.gbProjectButtons.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.gbProjectButtons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.btnProject });
            this.gbProjectButtons.Name = "gbProjectButtons";
            this.btnProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnProject.Name = "btnProject";
            this.btnProject.Text = "Варианты проекта";
            this.btnProject.Click += new System.EventHandler(this.btnProject_Click);
            // 
            // lbProjName
            // 
            this.lbProjName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbProjName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbProjName.Name = "lbProjName";
            this.lbProjName.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.lbProjName.Size = new System.Drawing.Size(700, 22);
            this.lbProjName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pgObjects
            // 
            this.pgObjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgObjects.Name = "pgObjects";
            this.pgObjects.TabIndex = 0;
            this.pgObjects.TitleText = "Земельные участки проекта";
            this.pgObjects.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.pgObjects_PropEvent);
            // 
            // _ctrlProjectObjects
            // 
            this.Controls.Add(this.pgObjects);
            this.Controls.Add(this.lbProjName);
            this.Controls.Add(this.panel1);
            this.Name = "_ctrlProjectObjects";
            this.Size = new System.Drawing.Size(700, 400);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbMode.ResumeLayout(false);
            this.gbProjectButtons.ResumeLayout(false);
            this.gbProjectButtons.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
