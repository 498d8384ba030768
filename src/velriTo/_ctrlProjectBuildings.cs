/*
 * Lists the objects of one project in a grid and routes the user's grid and menu actions for those
 * objects. RefreshPage stores the project in curProject and must run before the handlers, since
 * most of them read it. FillObjects then rebuilds the rows, and RefreshControlMode matches the
 * mode radios and grid editing to the file's check state. Each row's tag is its ALLObjectInfoItem,
 * so handlers read the selection back as objects. They pass those objects, with executor details
 * from a dialog, to package builders, printers or layer tools in other libraries. Navigation
 * handlers cast Parent to ctrlTabPage, so the control must be hosted in one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using aldeLia;
using SourceGrid.Cells.Views;
using kiCommonType;

namespace velriTo
{
	/// <summary>
	/// Project page listing a project's objects. Objects are changed directly through their own
	/// methods or through the object page, so the IALLDataChange members below hold no pending
	/// state.
	/// </summary>
	public class _ctrlProjectBuildings : UserControl , IALLPropPage<ALLProjectInfoItem>, IALLDataChange
	{		
		/// <summary>
		/// Set only in RefreshPage. Until then it is null, and any handler that reads it would
		/// throw.
		/// </summary>
		private ALLProjectInfoItem curProject;
		/// <summary>
		/// InitializeComponent must run before the lines below, because they use the menu items and
		/// the size that the designer code creates.
		/// </summary>
		public _ctrlProjectBuildings()
		{			
            InitializeComponent();
            Dock = DockStyle.Fill;

            // Grey view used only for the child rows of Unit objects, so they stand apart from
            // top-level objects.
            vEZPCell = new Cell();
            vEZPCell.ForeColor = System.Drawing.Color.Gray;

            // Taken from the designer size (636 x 373) before the control is placed in a parent,
            // so scroll bars appear once the page is shrunk below that size.
            this.AutoScrollMinSize = new System.Drawing.Size(this.Width, this.Height);

            // The entries that build version 3, 6 and 7 packages are disabled for a demo login.
            tsXML5.Enabled = tsXML6.Enabled = tsXML7.Enabled = !(xmlType.AllParamItem.dbLoginDemo);
		}

		/// <summary>
		/// Returns the project last passed to RefreshPage, or null if RefreshPage has not run yet.
		/// </summary>
		ALLProjectInfoItem IALLPropPage<ALLProjectInfoItem>.CurZUDObject
		{
			get
			{
				return curProject;
			}
		}

        /// <summary>
        /// When tag is an ALLObjectInfoItem, it names the object to preselect. Any other tag is
        /// ignored.
        /// </summary>
        void IALLPropPage<ALLProjectInfoItem>.RefreshPage(ALLProjectInfoItem pii, object tag)
		{
			// Stored before FillObjects runs, because FillObjects and RefreshControlMode read
			// curProject rather than the pii argument.
			curProject = pii;
			
			// The grid is rebuilt first, so the row search below runs against the current object
			// list.
			FillObjects();
			// With a null tag, or a tag of any other type, only the rebuild and the mode refresh
			// take place, so the grid is left with no selection.
			if (!(tag == null))
			{
				if (tag is ALLObjectInfoItem)
				{
					// The loop also visits the child rows of Unit objects, so a tag naming a child
					// object finds that child's row as well.
					for (int i = 0; i < pgObjects.RowsCount; i++)
					{
						// A row with no tag is skipped before its tag is cast, which keeps the Id
						// comparison from dereferencing null.
						if (!(pgObjects.GetTag(i) == null))
						{
							// Rows are matched by Id rather than by reference. The loop does not
							// stop at the first hit, so each row with a matching Id is selected in
							// turn.
							if (((pgObjects.GetTag(i) as ALLObjectInfoItem)).Id == ((tag as ALLObjectInfoItem)).Id)
							{
								pgObjects.SelectRow(i);
								pgObjects.Focus();
							}
						}
					}
				}
			}
			// Runs after filling so the edit mode applies to the freshly added rows.
			RefreshControlMode();
		}

		/// <summary>
		/// This page keeps no edits of its own, so it always reports unchanged, complete and saved.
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

		/// <summary>
		/// The page reports an empty name, consistent with having no pending changes to describe.
		/// </summary>
		string IALLDataChange.GetDataPageName()
		{
			return string.Empty;
		}
		


        

        SourceGrid.Cells.Views.Cell vEZPCell;
        /// <summary>
        /// Each data row carries its ALLObjectInfoItem as its tag. Handlers read the selection back
        /// through GetTag with a row index, or through GetTagsTypeSel.
        /// </summary>
        private ZUDPropGrid pgObjects;
        private Label lbProjName;
        /// <summary>
        /// InitializeComponent filters it to .tab layer files. Its title and initial directory are
        /// set by the layer handlers that use it.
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
        /// <summary>
        /// Starts each fill disabled. Only the SelectRow branch of pgObjects_PropEvent turns it on,
        /// and only for the file types, project type and row index checked there.
        /// </summary>
        private ToolStripDropDownButton btnMP;
        private ToolStripMenuItem tsXML;
        /// <summary>
        /// The constructor disables it for a demo login. tsXML_DropDownOpened then sets its Enabled
        /// again from the file type alone each time the submenu opens.
        /// </summary>
        private ToolStripMenuItem tsXML5;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem tsmiDeclaration;
        private ToolStripMenuItem tsPrintMP7;
        private ToolStripMenuItem tsXML6;
        private ToolStripButton tsFlatCopy;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem tsXML5Check;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem tsPrintMP8;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem tsXML7;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem6;
		
		/// <summary>
		/// Owns the two tool tips, so Dispose releases them together with the container.
		/// </summary>
		private IContainer components = null;
		
		/// <summary>
		/// Rebuilds every row from curProject. Anything selected before is lost, so a caller that
		/// needs a selection restores it afterwards, as RefreshPage does with its tag.
		/// </summary>
		private void FillObjects()
		{
			ALLObjectInfoItem[] ooList;
            // Clearing the grid drops the selection, so actions that need a selected row stay off
            // until the next SelectRow event.
            this.btnErase.Enabled = btnRefreshMI.Enabled = btnMP.Enabled = btnRestore.Enabled = false;
			
			lbProjName.Text = curProject.FullName;
			
			// All existing rows are cleared first, so refilling never duplicates rows.
			pgObjects.ClearProp();
			
			ooList = curProject.GetObjectList(true);
			
			// A null list leaves the grid empty. Only the project name label and the disabled
			// buttons show that the fill took place.
			if (ooList != null)
			{
				foreach(ALLObjectInfoItem oii in ooList)
				{
					// Each top-level row carries its object as tag, and its Unit children follow
					// directly beneath it.
					pgObjects.AddRow(-1, GetObjRowValue(oii), oii);
					Cell c = pgObjects.CellView;
                    // The view is swapped after the parent row is added, so only child rows use
                    // the grey view. The previous view is restored for the next object.
                    pgObjects.CellView = vEZPCell;
					// Only Unit objects get child rows. For example, a Unit with two children adds
					// three rows: the Unit in the normal view, then its two children in grey.
					if (oii.zuName == ALLZUName.Unit)
					{
						ALLObjectInfoItem[] oiiU = oii.GetChildList(false);
						// A null child list leaves the Unit row on its own, and the view is still
						// restored below.
						if (oiiU != null)
						{
							foreach(ALLObjectInfoItem oiiu in oiiU)
								pgObjects.AddRow(-1, GetObjRowValue(oiiu), oiiu);
						}
					}
                    pgObjects.CellView = c;
				}
					
			}
		}
		
		/// <summary>
		/// Builds the three cell values for one row. It is used for parent and child rows alike, so
		/// both show the same columns.
		/// </summary>
		private object[] GetObjRowValue(ALLObjectInfoItem oii)
		{
			// The order must match the header columns set in SetupProjObjects: type, number,
			// location.
			return new object[] {oii.objTypeStr, oii.oksVellenixlNumber, oii.oksAddressView};
		}
		
		/// <summary>
		/// Called from the Load handler. It sets the columns, multi-select and the grid's action
		/// texts once; FillObjects only adds and clears rows.
		/// </summary>
		private void SetupProjObjects()
		{
            pgObjects.EnableFunctions(true, false);
            pgObjects.EnableMultiEditDel(true);

            // The three headers match the three values from GetObjRowValue.
            pgObjects.SetupHeader(
                new string[] { "Тип объекта", "Номер", "Местоположение" },
                new int[] { 150, 150, -100 }, -1, false
            );
            // Multi-select lets Delete, the layer operations and the package builds act on several
            // rows at once.
            pgObjects.MultiSelect = true;

            pgObjects.AddActionText = "Добавление объекта";
            pgObjects.EditActionText = "Редактирование объекта";
            pgObjects.DelActionText = "Удаление объекта";
            pgObjects.LeaveSelection = true;
		}
		
		/// <summary>
		/// Single dispatcher for every grid action. Add opens a blank object. Edit and OtherAction
		/// open the acting row's object. Delete removes the selected objects, and SelectRow enables
		/// or disables the toolbar entries that need a selection.
		/// </summary>
		private void pgObjects_PropEvent(object sender, ZUDPropControlEventsArg e)
		{
            // e.Tag is cast before the switch. A null tag passes through as null, which the Add
            // and SelectRow branches depend on.
            ALLObjectInfoItem oii = (ALLObjectInfoItem)e.Tag;
			switch(e.Action)
			{
				case ZUDPropActions.Add:
					EditObject(null);
					break;
				
				case ZUDPropActions.Edit:
					EditObject(oii);
					break;
				
				case ZUDPropActions.Delete:
					
					// The prompt uses singular or plural wording depending on how many rows are
					// selected.
					string what = pgObjects.SelectedRows.Length == 1? "объект проекта" : "объекты проекта";
                    // Answering No leaves the objects and the grid as they were.
                    if (MessageBox.Show("Вы действительно хотите удалить " + what + "?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						// Indexes are sorted and visited from the highest down, so if a deletion
						// removes its row, the lower indexes still point at the same objects.
						// Child Unit rows are rows too, so selecting one calls Del on that child.
						List<int> ltr = new List<int>(pgObjects.SelectedRows);
						// Example: selected rows 4, 1 and 3 sort to 1, 3, 4, and are then deleted
						// in the order 4, 3, 1.
						ltr.Sort();
						
						for (int i = ltr.Count - 1; i >= 0; i--)
						{
							ALLObjectInfoItem objItem = (ALLObjectInfoItem)pgObjects.GetTag(ltr[i]);
							objItem.Del();							
						}
						
						// The grid is rebuilt once, after every selected object has been deleted.
						FillObjects();
					}
					break;
				
				case ZUDPropActions.SelectRow:
					bool isPoint = false;
					// oii is null when no row is selected, which leaves isPoint false.
					if (oii != null)
						isPoint = ((int)(oii.objType) == (int)ALLObjectType.PointStart);
					
					// Technical-plan output needs a ZU project with a building, construction,
					// unfinished or multiple file, or a scheme file with a PointStart object
					// selected. It also needs e.Row above 0, whereas the layer operations below
					// accept row 0.
					btnMP.Enabled = (((curProject.File.flType == ALLFileType.MP_Building ||
					   curProject.File.flType == ALLFileType.MP_Construction ||
					   curProject.File.flType == ALLFileType.MP_Unfinished ||
					   curProject.File.flType == ALLFileType.MP_Multiple)) ||
					   ((curProject.File.flType == ALLFileType.MP_Scheme) && isPoint)) &&
					   (curProject.prjType == ALLProjectType.ZU) && (e.Row > 0);
					// A negative e.Row turns these three entries off; any row from 0 upward turns
					// them on.
					btnRestore.Enabled = (e.Row >= 0);
					this.btnErase.Enabled = (e.Row >= 0);
					this.btnRefreshMI.Enabled = (e.Row >= 0);
					
					break;

                // Handled the same way as Edit, by opening the object page for the acting row's
                // object.
                case ZUDPropActions.OtherAction:
                    EditObject(oii);
                    break;
			}
    	}

        /// <summary>
        /// Opens the object page for oii. A null oii means a new object, whose type follows the
        /// file type. Target codes 71, 72 and 73 turn a construction into NetConstruction, and a
        /// file type not listed here leaves NoObject.
        /// </summary>
        private void EditObject(ALLObjectInfoItem oii)
		{
			// flType holds one value, so at most one of the checks below changes ot. Example: a
			// scheme file gives PointStart.
			if (oii == null)
			{
				ALLObjectType ot = ALLObjectType.NoObject;

                if (curProject.File.flType == ALLFileType.MP_Scheme)
                    ot = ALLObjectType.PointStart;

                if (curProject.File.flType == ALLFileType.MP_Building)
                    ot = ALLObjectType.Building;

                if (curProject.File.flType == ALLFileType.MP_Construction)
                {
                    ot = ALLObjectType.Construction;
                    // Example: a construction file with target code 72 gives NetConstruction,
                    // while target code 70 keeps Construction.
                    if (curProject.File.flTargetCode == "71" || curProject.File.flTargetCode == "72" ||
                        curProject.File.flTargetCode == "73")
                        ot = ALLObjectType.NetConstruction;
                }

                if (curProject.File.flType == ALLFileType.MP_Unfinished)
                    ot = ALLObjectType.Unfinished;

                if (curProject.File.flType == ALLFileType.MP_Multiple)
                    ot = ALLObjectType.Unit; 

                // The new object belongs to curProject and goes to the object page the same way an
                // existing one does.
                oii = new ALLObjectInfoItem(curProject, ot);
			}
			
			// Parent must be a ctrlTabPage, or the cast throws InvalidCastException. The page is
			// switched before the object is loaded into it.
			ctrlTabPage parent = (ctrlTabPage)Parent;
			parent.ChangeZUDControl(new string[] {"Object", "ObjectTopButtons"});
            // Passes true here, whereas btnProject_Click passes false when it loads the file page.
            parent.RefreshControl<ALLObjectInfoItem>(oii, null, true);
		}
		
		/// <summary>
		/// Called after each fill and after each successful check-in or check-out, so the radios
		/// and the copy button follow the latest file state.
		/// </summary>
		private void RefreshControlMode()
		{
            // The radio buttons follow the file's edit state, while the grid's edit mode follows
            // the project's own CanEdit.
            bool canEdit = curProject.File.CanEdit();
			// The mode group is re-enabled on every refresh, whatever the file state.
			gbMode.Enabled = true;
            rbModeEdit.Checked = canEdit;
            rbModeView.Checked = !canEdit;

            // Copying is offered only for construction files and only while the file is editable.
            tsFlatCopy.Visible = curProject.File.flType == ALLFileType.MP_Construction;
			tsFlatCopy.Enabled = canEdit;
           

			pgObjects.EnableEditMode(curProject.CanEdit(), true);
		}

        /// <summary>
        /// Handled on Click rather than on CheckedChanged, so setting Checked in RefreshControlMode
        /// does not call back into this handler.
        /// </summary>
        private void rbModeView_Click(object sender, EventArgs e)
        {
            // Checking in applies only to a Locked file. In any other state the file is left as
            // is.
            if (curProject.File.dpCheckState == ALLFileCheckState.Locked)
            {
                curProject.File.CheckIn();
                RefreshControlMode();
            }
        }

        /// <summary>
        /// Uses the same Click-based pattern as rbModeView_Click. RefreshControlMode then sets both
        /// radios from the file's new state.
        /// </summary>
        private void rbModeEdit_Click(object sender, EventArgs e)
        {
            // Checking out is allowed only from the Unlocked or Saved state.
            if ((curProject.File.dpCheckState == ALLFileCheckState.Unlocked) ||
                (curProject.File.dpCheckState == ALLFileCheckState.Saved))
            {
                curProject.File.CheckOut();
                RefreshControlMode();
            }
        }
		
		/// <summary>
		/// Returns to the project list: the host switches to its Default control and loads the file
		/// that owns this project.
		/// </summary>
		void btnProject_Click(object sender, System.EventArgs e)
		{
            ctrlTabPage pp = (ctrlTabPage)Parent;		
			pp.ChangeZUDControl(new string[] {"Default"});
			pp.RefreshControl<ALLFileInfoItem>(curProject.File, null, false);   			
		}

        /// <summary>
        /// Returns the tags of the selected rows, typed as objects.
        /// </summary>
        public ALLObjectInfoItem[] SelectedObjects
        {
            get { return pgObjects.GetTagsTypeSel<ALLObjectInfoItem>(); }
        }
		
		/// <summary>
		/// Copies the selected objects into a layer the user picks. Regions built from the objects
		/// are exported to a MIF file, and that file is then appended to the chosen TAB layer.
		/// </summary>
		void btnRestore_Click(object sender, EventArgs e)
		{
            // The dialog is shared with btnErase_Click, so each handler sets its own title first.
            openFileDialog.Title = "Слой, в который необходимо скопировать данные";
            // The array has one slot per selected row, so an empty selection gives an empty array.
            ALLObjectInfoItem[] objs = new ALLObjectInfoItem[pgObjects.SelectedRows.Length];
            int j = 0;
            // Objects are collected in selection order, one per selected row.
            foreach (int i in pgObjects.SelectedRows)
                objs[j++] = (ALLObjectInfoItem)pgObjects.GetTag(i);
            
            allCommonTypeObmen.actListRegion lstOpredlit, lstZU;

            curProject.File.GetObjectList(false);
            // GetRegions fills both lists from the objects, but only lstZU is exported below.
            RegCommon.GetRegions(objs, out lstZU, out lstOpredlit, true);

            string tempDir = garveRo.MI.GetMapDirDefaultLocal();
           
            // The regions are written to a fixed file name in the local map directory before the
            // layer is chosen, so the export happens even when the dialog is cancelled.
            garveRo.RegConvert.ExportToMIF(lstZU, tempDir + "tempMIF.mif", false);

            // The dialog opens in the project file's directory.
            openFileDialog.InitialDirectory = curProject.File.flDir;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                garveRo.RegConvert.AddObjectToTab(openFileDialog.FileName,
                    tempDir + "tempMIF.mif");
            }
		    
		}
		
		/// <summary>
		/// Removes the selected objects from a TAB layer the user picks. Unlike btnRestore_Click,
		/// nothing is exported first and InitialDirectory is not set here, so the dialog keeps
		/// whatever directory it had last.
		/// </summary>
		void btnErase_Click(object sender, EventArgs e)
		{
			openFileDialog.Title = "Слой, из которого необходимо удалить данные";
            // The selection is read before the dialog opens, so it holds the rows that were
            // selected when the menu entry was chosen.
            ALLObjectInfoItem[] oii1 = this.SelectedObjects;
            
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                garveRo.RegConvert.EraseObjectToTab(openFileDialog.FileName, 
                    oii1, true, true);
            }
		}
		
		/// <summary>
		/// Passes the selected objects to _ctrlObjectPoints.RefreshMI; the call is made through the
		/// type name, not through an instance.
		/// </summary>
		void btnRefreshMI_Click(object sender, EventArgs e)
		{
            ALLObjectInfoItem[] objs = this.SelectedObjects;            
            _ctrlObjectPoints.RefreshMI(objs);

		}
		
		void tsPrintMP_Click(object sender, EventArgs e)
		{
		}
		
		/// <summary>
		/// Finds the project file's document directory, calls CheckDirectoryAuto on it, and then
		/// opens it.
		/// </summary>
		void btnOpenDir_Click(object sender, EventArgs e)
		{
            string dir = curProject.File.GetDocDir(true);
            ALLDocInfoItem.CheckDirectoryAuto(dir);
            // Starting a process on a directory path opens it in the shell's file browser.
            System.Diagnostics.Process.Start(dir, "");
		}
		
		void tsXML4_Click(object sender, EventArgs e)
        {
		}
		
		/// <summary>
		/// Builds a version 3 package. At least one row must be selected, and the file, executor
		/// and end date come from the first selected object.
		/// </summary>
		void tsXML5_Click(object sender, EventArgs e)
		{
            ALLObjectInfoItem[] objs = this.SelectedObjects;
            ALLFileInfoItem fii = objs[0].FileParent;
            _dlgFileExec dlg = new _dlgFileExec();
            dlg.File = fii;
            dlg.Executor = MSSQLConnections.LoggedUser;
            dlg.DateEnd = fii.flDateEnd;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Only an OK on the executor dialog leads here. The subject chosen there becomes
                // the executor's ParentSubject before any package is built.
                dlg.Executor.ParentSubject = dlg.Subject;

                try
                {
                    // The registry gives the default X/Y swap. When the check parameter is set,
                    // the user is asked instead, with No as the default button.
                    bool xy = clsMainRegistry.GetChangeXYParam("rbOutputChangeXY");
                    if (clsMainRegistry.GetCheckXYParam("rbOutputChangeXY"))
                        xy = (MessageBox.Show("Поменять местами X<->Y?", "Внимание",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes);

                    // Target code 101 packs all selected objects as lines. Code 102 packs the
                    // first selected object with every other object of its project, excluded by
                    // Id. Any other code uses the version 3 building format.
                    if (fii.flTargetCode == "101")
                    {
                        xmlTP_line.XMLOKS3L xo = new xmlTP_line.XMLOKS3L(objs);
                        // The last argument is false for the build-and-sign menu entries and true
                        // for the check entries, as wired in InitializeComponent.
                        xo.SavePackage(fii.GetDocDir(true) + "\\", dlg.Executor, xy, dlg.DateEnd, false);
                    }
                     else
                    if(fii.flTargetCode == "102")
                    {
                        // Reads the selection again; it gives the same first object as objs[0].
                        // Example: with objects A, B and C in the project and A selected, the
                        // package is built from A plus B and C.
                        ALLObjectInfoItem oii = SelectedObjects[0];
                        List<ALLObjectInfoItem> l = new List<ALLObjectInfoItem>();
                        ALLObjectInfoItem[] o = oii.Project.GetObjectList(true);
                        foreach (ALLObjectInfoItem oii2 in o)
                            if (oii2.Id != oii.Id)
                                l.Add(oii2);
                        xmlTP_line.XMLOKS3L x = new xmlTP_line.XMLOKS3L(oii, l.ToArray());
                        x.SavePackage(fii.GetDocDir(true) + "\\", dlg.Executor, xy, dlg.DateEnd, false);
                    }
                    else
                    {
                        xmlTP.XMLOKS3 xo = new xmlTP.XMLOKS3(objs);
                        xo.SavePackage(fii.GetDocDir(true) + "\\", dlg.Executor, xy, dlg.DateEnd, false);
                    }
                       

                }
                catch(Exception ex)
                {
                    // A failure while building the package is reported in a message box, and
                    // nothing else is done.
                    MessageBox.Show("При формировании пакета произошли ошибки. "
                        + Environment.NewLine + ex.Message, "Внимание", MessageBoxButtons.OK);
                }
            }
        }
		
		/// <summary>
		/// Runs when the control is first loaded and sets up the grid's columns before rows are
		/// shown.
		/// </summary>
		void ProjectObjects_Load(object sender, EventArgs e)
		{
			SetupProjObjects();
		}

        /// <summary>
        /// Wired to toolStripMenuItem1 in InitializeComponent, not to tsmiDeclaration. It prints a
        /// declaration for the first selected object only.
        /// </summary>
        void tsmiDeclaration_Click(object sender, EventArgs e)
        {
            norviVo.PrintObjDeclaration7 d = new norviVo.PrintObjDeclaration7();

            ALLObjectInfoItem[] objs = this.SelectedObjects;

            d.PrintDekDOCX(objs[0]);
        }

        /// <summary>
        /// Wired to tsmiDeclaration. It prints with the older declaration method, also for the
        /// first selected object only.
        /// </summary>
        void tsmiDeclarationOld_Click(object sender, EventArgs e)
        {
            norviVo.PrintObjDeclaration7 d = new norviVo.PrintObjDeclaration7();

            ALLObjectInfoItem[] objs = this.SelectedObjects;

            d.PrintDekDOCXOLD(objs[0]);
        }

        void tsPrintMP7_Click(object sender, EventArgs e)
        {
            ALLObjectInfoItem[] objs = this.SelectedObjects;
            norviVo._PrintTP7Dlg dlg = new norviVo._PrintTP7Dlg();
            norviVo.PrintObjOKS7 printObj = new norviVo.PrintObjOKS7();
            // The check list is filled from the file type and the first selected object, but all
            // selected objects are printed.
            dlg.SetCheckList(curProject.File.flType, curProject.File, objs[0]);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // As in the package builders, the executor defaults come from the first selected
                // object's file and the logged-in user.
                _dlgFileExec dlgF = new _dlgFileExec();
                dlgF.File = objs[0].FileParent;
                dlgF.Executor = MSSQLConnections.LoggedUser;
                dlgF.DateEnd = objs[0].FileParent.flDateEnd;
                if (dlgF.ShowDialog() == DialogResult.OK)
                {
                    dlgF.Executor.ParentSubject = dlgF.Subject;

                    // Print settings come from the dialog's check boxes. The executor dialog must
                    // also be confirmed before anything is printed.
                    OKSSostavTP ss = new OKSSostavTP(dlg.cbDoc, dlg.cbOther.Checked, dlg.cbXY.Checked, dlg.cbGroup.Checked, dlg.cbZuOther.Checked, dlg.cbAllPage.Checked, dlg.cbEZP.Checked, dlg.cbPrintUO.Checked, dlg.cbAllSrc.Checked);
                    // Prints every selected object with the settings collected above.
                    printObj.PrintTPBuildingDOCX(objs, ss, dlg.cbDoc, dlgF.Executor, dlgF.DateEnd, false, dlg.cbBreak.Checked);
                }
            }

        }

        /// <summary>
        /// Wired to tsXML6 in InitializeComponent, which the constructor disables for a demo login.
        /// </summary>
        void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ALLObjectInfoItem[] objs = this.SelectedObjects;
            ALLFileInfoItem fii = objs[0].FileParent;
            _dlgFileExec dlg = new _dlgFileExec();
            dlg.File = fii;
            dlg.Executor = MSSQLConnections.LoggedUser;
            dlg.DateEnd = fii.flDateEnd;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                dlg.Executor.ParentSubject = dlg.Subject;

                try
                {
                    bool xy = clsMainRegistry.GetChangeXYParam("rbOutputChangeXY");
                    if (clsMainRegistry.GetCheckXYParam("rbOutputChangeXY"))
                        xy = (MessageBox.Show("Поменять местами X<->Y?", "Внимание",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes);

                    // Builds a version 6 package for all selected objects. The false flag matches
                    // the build-and-sign entry.
                    xmlTP6.XMLOKS6 xo = new xmlTP6.XMLOKS6(objs);
                    xo.SavePackage(fii.GetDocDir(true) + "\\", dlg.Executor, xy, dlg.DateEnd, false);

                }
                catch (Exception ex)
                {
                    MessageBox.Show("При формировании пакета произошли ошибки. "
                        + Environment.NewLine + ex.Message, "Внимание", MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// Returns at once when nothing is selected, before the count dialog opens.
        /// </summary>
        void tsFlatCopy_Click(object sender, EventArgs e)
        {
            if (pgObjects.SelectedRows.Length == 0)
                return;
            _frmCountObjectDlg dlg = new _frmCountObjectDlg();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Copies are made from the first selected row only. A NumCount of 3 gives three
                // copies, and zero or less gives none.
                ALLObjectInfoItem oii = (ALLObjectInfoItem)(pgObjects.GetTag(pgObjects.SelectedRows[0]));
                for (int i = 1; i <= dlg.NumCount; i++)
                {
                    ALLObjectInfoItem oiiNew = new ALLObjectInfoItem(oii.Project, oii);
                }
                // The grid is rebuilt so the new copies appear.
                FillObjects();
            }
        }

        /// <summary>
        /// Wired to tsXML5Check in InitializeComponent. Like tsXML5, that entry is enabled or
        /// disabled only by file type when the submenu opens.
        /// </summary>
        void toolStripMenuItem1_Click_1(object sender, EventArgs e)
        {
            ALLObjectInfoItem[] objs = this.SelectedObjects;
            ALLFileInfoItem fii = objs[0].FileParent;
            _dlgFileExec dlg = new _dlgFileExec();
            dlg.File = fii;
            dlg.Executor = MSSQLConnections.LoggedUser;
            dlg.DateEnd = fii.flDateEnd;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                dlg.Executor.ParentSubject = dlg.Subject;

                try
                {
                    bool xy = clsMainRegistry.GetChangeXYParam("rbOutputChangeXY");
                    if (clsMainRegistry.GetCheckXYParam("rbOutputChangeXY"))
                        xy = (MessageBox.Show("Поменять местами X<->Y?", "Внимание",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes);

                    if (fii.flTargetCode == "101")
                    {
                        xmlTP_line.XMLOKS3L xo = new xmlTP_line.XMLOKS3L(objs);
                        // Follows the same flow as tsXML5_Click, but with the check flag set.
                        xo.SavePackage(fii.GetDocDir(true) + "\\", dlg.Executor, xy, dlg.DateEnd, true);
                    }
                    else if (fii.flTargetCode == "102")
                    {
                        ALLObjectInfoItem oii = SelectedObjects[0];
                        List<ALLObjectInfoItem> l = new List<ALLObjectInfoItem>();
                        ALLObjectInfoItem[] o = oii.Project.GetObjectList(true);
                        foreach (ALLObjectInfoItem oii2 in o)
                            if (oii2.Id != oii.Id)
                                l.Add(oii2);
                        xmlTP_line.XMLOKS3L x = new xmlTP_line.XMLOKS3L(oii, l.ToArray());
                        x.SavePackage(fii.GetDocDir(true) + "\\", dlg.Executor, xy, dlg.DateEnd, true);
                    }
                    else
                    {
                        xmlTP.XMLOKS3 xo = new xmlTP.XMLOKS3(objs);
                        xo.SavePackage(fii.GetDocDir(true) + "\\", dlg.Executor, xy, dlg.DateEnd, true);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("При формировании пакета произошли ошибки. "
                        + Environment.NewLine + ex.Message, "Внимание", MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// Wired to toolStripMenuItem2, the version 6 check entry. It follows
        /// toolStripMenuItem1_Click but passes true to SavePackage.
        /// </summary>
        void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            ALLObjectInfoItem[] objs = this.SelectedObjects;
            ALLFileInfoItem fii = objs[0].FileParent;
            _dlgFileExec dlg = new _dlgFileExec();
            dlg.File = fii;
            dlg.Executor = MSSQLConnections.LoggedUser;
            dlg.DateEnd = fii.flDateEnd;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                dlg.Executor.ParentSubject = dlg.Subject;

                try
                {
                    bool xy = clsMainRegistry.GetChangeXYParam("rbOutputChangeXY");
                    if (clsMainRegistry.GetCheckXYParam("rbOutputChangeXY"))
                        xy = (MessageBox.Show("Поменять местами X<->Y?", "Внимание",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes);

                    xmlTP6.XMLOKS6 xo = new xmlTP6.XMLOKS6(objs);
                    xo.SavePackage(fii.GetDocDir(true) + "\\", dlg.Executor, xy, dlg.DateEnd, true);

                }
                catch (Exception ex)
                {
                    MessageBox.Show("При формировании пакета произошли ошибки. "
                        + Environment.NewLine + ex.Message, "Внимание", MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// Recomputed on each opening from the current file type. Scheme files get neither version
        /// 3 entry.
        /// </summary>
        private void tsXML_DropDownOpened(object sender, EventArgs e)
        {
            // tsXML5Check is left alone by the constructor's demo check, so only this line sets
            // its Enabled state.
            tsXML5.Enabled = tsXML5Check.Enabled = (!(curProject.File.flType == ALLFileType.MP_Scheme));
        }

        void tsPrintMP8_Click(object sender, EventArgs e)
        {
            ALLObjectInfoItem[] objs = this.SelectedObjects;
            norviVo._PrintTP7Dlg dlg = new norviVo._PrintTP7Dlg();
            norviVo.PrintObjOKS8 printObj = new norviVo.PrintObjOKS8();
            // Follows the same flow as tsPrintMP7_Click, but with the version 8 check list and
            // printer.
            dlg.SetCheckList8(curProject.File.flType, curProject.File, objs[0]);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                _dlgFileExec dlgF = new _dlgFileExec();
                dlgF.File = objs[0].FileParent;
                dlgF.Executor = MSSQLConnections.LoggedUser;
                dlgF.DateEnd = objs[0].FileParent.flDateEnd;
                if (dlgF.ShowDialog() == DialogResult.OK)
                {
                    dlgF.Executor.ParentSubject = dlgF.Subject;

                    OKSSostavTP ss = new OKSSostavTP(dlg.cbDoc, dlg.cbOther.Checked, dlg.cbXY.Checked, dlg.cbGroup.Checked, dlg.cbZuOther.Checked, dlg.cbAllPage.Checked, dlg.cbEZP.Checked, dlg.cbPrintUO.Checked, dlg.cbAllSrc.Checked);
                    printObj.PrintTPBuildingDOCX(objs, ss, dlg.cbDoc, dlgF.Executor, dlgF.DateEnd, false, dlg.cbBreak.Checked);
                }
            }
        }

        void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            ALLObjectInfoItem[] objs = this.SelectedObjects;
            ALLFileInfoItem fii = objs[0].FileParent;
            _dlgFileExec dlg = new _dlgFileExec();
            dlg.File = fii;
            dlg.Executor = MSSQLConnections.LoggedUser;
            dlg.DateEnd = fii.flDateEnd;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                dlg.Executor.ParentSubject = dlg.Subject;

                try
                {
                    bool xy = clsMainRegistry.GetChangeXYParam("rbOutputChangeXY");
                    if (clsMainRegistry.GetCheckXYParam("rbOutputChangeXY"))
                        xy = (MessageBox.Show("Поменять местами X<->Y?", "Внимание",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes);

                    // Builds the version 7 check package. tsXML7_Click builds the signed one,
                    // passing false.
                    xmlTP7.XMLOKS7 xo = new xmlTP7.XMLOKS7(objs);
                    xo.SavePackage(fii.GetDocDir(true) + "\\", dlg.Executor, xy, dlg.DateEnd, true);

                }
                catch (Exception ex)
                {
                    MessageBox.Show("При формировании пакета произошли ошибки. "
                        + Environment.NewLine + ex.Message, "Внимание", MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// Wired to tsXML7, which the constructor disables for a demo login. The flow matches
        /// toolStripMenuItem4_Click except for the flag passed to SavePackage.
        /// </summary>
        void tsXML7_Click(object sender, EventArgs e)
        {
            ALLObjectInfoItem[] objs = this.SelectedObjects;
            ALLFileInfoItem fii = objs[0].FileParent;
            _dlgFileExec dlg = new _dlgFileExec();
            dlg.File = fii;
            dlg.Executor = MSSQLConnections.LoggedUser;
            dlg.DateEnd = fii.flDateEnd;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                dlg.Executor.ParentSubject = dlg.Subject;

                try
                {
                    bool xy = clsMainRegistry.GetChangeXYParam("rbOutputChangeXY");
                    if (clsMainRegistry.GetCheckXYParam("rbOutputChangeXY"))
                        xy = (MessageBox.Show("Поменять местами X<->Y?", "Внимание",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes);

                    xmlTP7.XMLOKS7 xo = new xmlTP7.XMLOKS7(objs);
                    xo.SavePackage(fii.GetDocDir(true) + "\\", dlg.Executor, xy, dlg.DateEnd, false);

                }
                catch (Exception ex)
                {
                    MessageBox.Show("При формировании пакета произошли ошибки. "
                        + Environment.NewLine + ex.Message, "Внимание", MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// Wired to toolStripMenuItem3. It prints a declaration for the first selected object
        /// through a third printer method of the same class.
        /// </summary>
        void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            norviVo.PrintObjDeclaration7 d = new norviVo.PrintObjDeclaration7();

            ALLObjectInfoItem[] objs = this.SelectedObjects;

            d.PrintDekDOCX_0412(objs[0]);
        }

        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            norviVo.PrintObjDeclaration7 d = new norviVo.PrintObjDeclaration7();
            // Uses only the project file, so no row needs to be selected.
            d.PrintSoglasDOCX(curProject.File);
        }

        /// <summary>
        /// Goes through the same two dialogs as tsPrintMP8_Click, then prints with PrintObjOKS9.
        /// </summary>
        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            ALLObjectInfoItem[] objs = this.SelectedObjects;
            norviVo._PrintTP7Dlg dlg = new norviVo._PrintTP7Dlg();
            norviVo.PrintObjOKS9 printObj = new norviVo.PrintObjOKS9();
            // Uses the same check list as the version 8 printout.
            dlg.SetCheckList8(curProject.File.flType, curProject.File, objs[0]);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                _dlgFileExec dlgF = new _dlgFileExec();
                dlgF.File = objs[0].FileParent;
                dlgF.Executor = MSSQLConnections.LoggedUser;
                dlgF.DateEnd = objs[0].FileParent.flDateEnd;
                if (dlgF.ShowDialog() == DialogResult.OK)
                {
                    dlgF.Executor.ParentSubject = dlgF.Subject;

                    OKSSostavTP ss = new OKSSostavTP(dlg.cbDoc, dlg.cbOther.Checked, dlg.cbXY.Checked, dlg.cbGroup.Checked, dlg.cbZuOther.Checked, dlg.cbAllPage.Checked, dlg.cbEZP.Checked, dlg.cbPrintUO.Checked, dlg.cbAllSrc.Checked);
                    printObj.PrintTPBuildingDOCX(objs, ss, dlg.cbDoc, dlgF.Executor, dlgF.DateEnd, false, dlg.cbBreak.Checked);
                }
            }
        }


        #region Windows Forms Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			// Only when disposing is true is the components container disposed, releasing the tool
			// tips. base.Dispose is called in either case.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_ctrlProjectBuildings));
            this.lbProjName = new System.Windows.Forms.Label();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.ttRollback = new System.Windows.Forms.ToolTip(this.components);
            this.ttNext = new System.Windows.Forms.ToolTip(this.components);
            this.gbMode = new System.Windows.Forms.GroupBox();
            this.rbModeEdit = new System.Windows.Forms.RadioButton();
            this.rbModeView = new System.Windows.Forms.RadioButton();
            this.pgObjects = new aldeLia.ZUDPropGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gbProjectButtons = new System.Windows.Forms.ToolStrip();
            this.btnProject = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnMP = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsPrintMP7 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsPrintMP8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsXML = new System.Windows.Forms.ToolStripMenuItem();
            this.tsXML5 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsXML5Check = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsXML6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsXML7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiDeclaration = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiOperation = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.btnErase = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRefreshMI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.btnOpenDir = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsFlatCopy = new System.Windows.Forms.ToolStripButton();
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
            this.btnOpenDir,
            this.toolStripSeparator2,
            this.tsFlatCopy});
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
            this.tsPrintMP8,
            this.toolStripMenuItem6,
            this.tsXML,
            this.toolStripSeparator1,
            this.tsmiDeclaration,
            this.toolStripMenuItem1,
            this.toolStripMenuItem3,
            this.toolStripSeparator7,
            this.toolStripMenuItem5});
            this.btnMP.ForeColor = System.Drawing.Color.Black;
            this.btnMP.Image = ((System.Drawing.Image)(resources.GetObject("btnMP.Image")));
            this.btnMP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMP.Name = "btnMP";
            this.btnMP.Size = new System.Drawing.Size(121, 22);
            this.btnMP.Text = "Технический план";
            // 
            // tsPrintMP7
            // 
            this.tsPrintMP7.Name = "tsPrintMP7";
            this.tsPrintMP7.Size = new System.Drawing.Size(474, 22);
            this.tsPrintMP7.Text = "Печатная форма по Приказу № 953 (до 19.06.2022)";
            this.tsPrintMP7.Click += new System.EventHandler(this.tsPrintMP7_Click);
            // 
            // tsPrintMP8
            // 
            this.tsPrintMP8.Name = "tsPrintMP8";
            this.tsPrintMP8.Size = new System.Drawing.Size(474, 22);
            this.tsPrintMP8.Text = "Печатная форма по Приказу № П/0082";
            this.tsPrintMP8.Click += new System.EventHandler(this.tsPrintMP8_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(474, 22);
            this.toolStripMenuItem6.Text = "Печатная форма по Приказу № П/0082  (ред от 24.07.2025)";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
            // 
            // tsXML
            // 
            this.tsXML.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsXML5,
            this.tsXML5Check,
            this.toolStripSeparator5,
            this.tsXML6,
            this.toolStripMenuItem2,
            this.toolStripSeparator6,
            this.tsXML7,
            this.toolStripMenuItem4});
            this.tsXML.ForeColor = System.Drawing.Color.Black;
            this.tsXML.Name = "tsXML";
            this.tsXML.Size = new System.Drawing.Size(474, 22);
            this.tsXML.Text = "XML пакет";
            this.tsXML.DropDownOpened += new System.EventHandler(this.tsXML_DropDownOpened);
            // 
            // tsXML5
            // 
            this.tsXML5.ForeColor = System.Drawing.Color.Black;
            this.tsXML5.Name = "tsXML5";
            this.tsXML5.Size = new System.Drawing.Size(312, 22);
            this.tsXML5.Text = "XML 3 версии (сформировать и подписать)";
            this.tsXML5.Visible = false;
            this.tsXML5.Click += new System.EventHandler(this.tsXML5_Click);
            // 
            // tsXML5Check
            // 
            this.tsXML5Check.Name = "tsXML5Check";
            this.tsXML5Check.Size = new System.Drawing.Size(312, 22);
            this.tsXML5Check.Text = "XML 3 версии (проверить)";
            this.tsXML5Check.Visible = false;
            this.tsXML5Check.Click += new System.EventHandler(this.toolStripMenuItem1_Click_1);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(309, 6);
            this.toolStripSeparator5.Visible = false;
            // 
            // tsXML6
            // 
            this.tsXML6.Name = "tsXML6";
            this.tsXML6.Size = new System.Drawing.Size(312, 22);
            this.tsXML6.Text = "XML 6 версии (сформировать и подписать)";
            this.tsXML6.Visible = false;
            this.tsXML6.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(312, 22);
            this.toolStripMenuItem2.Text = "XML 6 версии (проверить)";
            this.toolStripMenuItem2.Visible = false;
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(309, 6);
            this.toolStripSeparator6.Visible = false;
            // 
            // tsXML7
            // 
            this.tsXML7.Name = "tsXML7";
            this.tsXML7.Size = new System.Drawing.Size(312, 22);
            this.tsXML7.Text = "XML 7 версии (сформировать и подписать)";
            this.tsXML7.Click += new System.EventHandler(this.tsXML7_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(312, 22);
            this.toolStripMenuItem4.Text = "XML 7 версии (проверить)";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(471, 6);
            // 
            // tsmiDeclaration
            // 
            this.tsmiDeclaration.Name = "tsmiDeclaration";
            this.tsmiDeclaration.Size = new System.Drawing.Size(474, 22);
            this.tsmiDeclaration.Text = "Декларации об объекте недвижимости по Приказу № 953 (до 19.06.2022)";
            this.tsmiDeclaration.Visible = false;
            this.tsmiDeclaration.Click += new System.EventHandler(this.tsmiDeclarationOld_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(474, 22);
            this.toolStripMenuItem1.Text = "Декларации об объекте недвижимости по Приказу П/0072";
            this.toolStripMenuItem1.Visible = false;
            this.toolStripMenuItem1.Click += new System.EventHandler(this.tsmiDeclaration_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(474, 22);
            this.toolStripMenuItem3.Text = "Декларации об объекте недвижимости по Приказу П/0412";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(471, 6);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(474, 22);
            this.toolStripMenuItem5.Text = "Согласие на обработку ПД";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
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
            this.btnRefreshMI});
            this.tsmiOperation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiOperation.Image = ((System.Drawing.Image)(resources.GetObject("tsmiOperation.Image")));
            this.tsmiOperation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmiOperation.Name = "tsmiOperation";
            this.tsmiOperation.Size = new System.Drawing.Size(76, 22);
            this.tsmiOperation.Text = "Операции";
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
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsFlatCopy
            // 
            this.tsFlatCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsFlatCopy.Image = ((System.Drawing.Image)(resources.GetObject("tsFlatCopy.Image")));
            this.tsFlatCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsFlatCopy.Name = "tsFlatCopy";
            this.tsFlatCopy.Size = new System.Drawing.Size(76, 22);
            this.tsFlatCopy.Text = "Копировать";
            this.tsFlatCopy.Click += new System.EventHandler(this.tsFlatCopy_Click);
            // 
            // _ctrlProjectBuildings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pgObjects);
            this.Controls.Add(this.lbProjName);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.panel1);
            this.Name = "_ctrlProjectBuildings";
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
		#endregion		
	}
}
