/*
 * Shows the documents of one case file in a grid and lets the user add, edit, delete, reorder and
 * copy them, open a document's image, and import a document from an XML extract. RefreshPage
 * stores the file in curZUDFile, renumbers clashing orders, fills the grid, then sets the mode and
 * toolbar; every handler reads that field, so RefreshPage must run before any of them. Grid
 * actions arrive through pgFileDocs_PropEvent, which drives the dialog held in RegDialogs.EditDoc,
 * while selection changes go through RefreshMenuMode to enable the buttons. View and edit mode
 * check the file in or out, and RefreshControlMode then mirrors CanEdit in the radio buttons, the
 * import button and the grid. The XML import makes two passes over one loaded document, each
 * choosing a type text and reading organ, date and number before it imports objects and adds a
 * record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using kiCommonType;
using SourceGrid;
using System.IO;
using System.Xml;
using alvaVel;

namespace velriTo
{
    /// <summary>
    /// Property page for one case file. Each grid row shows one document and carries that
    /// ALLDocInfoItem as its tag, which the handlers use to go from a selected row back to its
    /// document.
    /// </summary>
    public class ctrlFileDocuments : UserControl, IALLPropPage<ALLFileInfoItem>
    {
        /// <summary>
        /// Builds the designer controls and configures the grid, but reads no file. curZUDFile
        /// stays null until the first RefreshPage, so nothing here may touch it.
        /// </summary>
        public ctrlFileDocuments()
		{
			// Creates pgObjects, the toolbar buttons and the mode radio buttons that every later
			// method enables, disables or fills.
			InitializeComponent();
			// Filling the host lets the docked group box around the grid take all the space left
			// below the top panel, the file name label and the toolbar panel.
			Dock = DockStyle.Fill;
			AutoScroll = false;
            // Must follow InitializeComponent, because pgObjects is created there.
            SetupFileDocs();
		}


        #region IALLPropPage

        /// <summary>
        /// Shared state for the whole page. Only RefreshPage assigns it, and ReOrder, FillDocs, the
        /// menu and mode refreshes, and every click handler dereference it without a null check.
        /// </summary>
        private ALLFileInfoItem curZUDFile;

        /// <summary>
        /// Holds the file last passed to RefreshPage, and null before the first call.
        /// </summary>
        ALLFileInfoItem IALLPropPage<ALLFileInfoItem>.CurZUDObject
        {
            get { return curZUDFile; }
        }

        /// <summary>
        /// ReOrder runs before FillDocs so the grid is filled after any renumbering.
        /// RefreshControlMode comes last because it reads the grid selection and the file's check
        /// state to set the toolbar.
        /// </summary>
        void IALLPropPage<ALLFileInfoItem>.RefreshPage(ALLFileInfoItem fii, object tag)
        {
            // Assigned first, because ReOrder, FillDocs and RefreshControlMode all read the field
            // and would otherwise work on the previous file.
            curZUDFile = fii;
            ReOrder();
            FillDocs();
            RefreshControlMode();
        }

        /// <summary>
        /// Перестановка порядка документов
        /// </summary>
        public void ReOrder()
        {
            //перестановка очереди предоставления документов
            ALLDocInfoItem[] lst = curZUDFile.GetDocList();
            // Orders are renumbered 1..n in GetDocList order only when at least two different
            // documents share a doOrder value. Otherwise existing values, gaps included, are left
            // unchanged. For example, orders 1, 3, 3 become 1, 2, 3, while 1, 3, 5 stay as they
            // are. An empty or single-document list never triggers renumbering.
            bool bAlter = false;
            // Every pair is compared, including each document with itself, so n documents cost n*n
            // checks. For three documents that is nine comparisons, three of which the Id test
            // rejects.
            foreach (ALLDocInfoItem doc in lst)
            {
                ALLDocInfoItem doR = doc;
                foreach (ALLDocInfoItem doc1 in lst)
                {
                    ALLDocInfoItem doR1 = doc1;
                    // The Id check keeps a document from matching itself in the nested loop over
                    // the same array.
                    if ((doR.doOrder == doR1.doOrder) & (doR.Id != doR1.Id))
                    {
                        // The loops do not stop at the first clash. Later matching pairs only set
                        // the same flag again, so one clash and many clashes lead to the same
                        // renumbering.
                        bAlter = true;
                    }
                }
            }
            if (bAlter)
            {
                // Numbering starts at 1 and follows GetDocList order, not the old doOrder values.
                // With orders 2, 2, 7 in list order, the three documents end with 1, 2 and 3.
                int o = 1;
                foreach (ALLDocInfoItem doc in lst)
                {
                    // The instance form of AlterOrder is used because the document objects are at
                    // hand. tsCopyDoc_Click uses the static form with an id, because there only
                    // the copy's id is known.
                    doc.AlterOrder(o); o++;
                }
            }

        }


        #endregion

        #region Файловые документы/ Вкладка список документов

        /// <summary>
        /// Clearing the grid also clears the selection, so the image and copy buttons are disabled
        /// until a SelectRow event runs RefreshMenuMode again.
        /// </summary>
        private void FillDocs()
        {
            // The grid is emptied first, so the rows added below replace the old list instead of
            // following it.
            pgObjects.ClearProp();
            tsbImage.Enabled = 
            tsCopyDoc.Enabled = false;
            // The label above the grid shows the file's dpFullName and replaces the designer
            // placeholder text.
            lbFileName.Text = curZUDFile.dpFullName;

            // Rows follow GetDocList order. The up and down buttons move documents by grid row
            // index, so this order is the one they act on.
            ALLDocInfoItem[] lst = curZUDFile.GetDocList();
            foreach (ALLDocInfoItem lm1 in lst)
            {
                // Cells come from GetObjRowValue and the tag is the document itself. GetTag,
                // GetTagType and GetTagsTypeSel later return it for the selected rows.
                pgObjects.AddRow(-1, GetObjRowValue(lm1), lm1);
            }
        }

        /// <summary>
        /// The icon column shows Image when the path is non-null and non-empty, and Empty
        /// otherwise. A path made only of spaces still counts as having an image.
        /// </summary>
        private object[] GetObjRowValue(ALLDocInfoItem oii)
        {
            // Only a path that is both non-null and non-empty sets the flag, the same test
            // RefreshMenuMode uses to enable the image button.
            bool bHasImg = false;
            if (oii.doDocImagePath != null)
                if (oii.doDocImagePath != String.Empty) bHasImg = true;
            // A new array is built on each call, with cells in the header order from
            // SetupFileDocs: icon, name, number, date.
            object[] ret =
                                new object[]{
                                    (bHasImg ?Properties.Resources.Image: Properties.Resources.Empty),
                                                    oii.doDocName,
                                                    oii.doDocNum,
                                                    oii.dpDocDateStr};
            return ret;
        }

        /// <summary>
        /// Fills the grid the same way as FillDocs().
        /// </summary>
        private void FillDocs(ALLDocInfoItem cur)
        {
            pgObjects.ClearProp();
            tsbImage.Enabled =
            tsCopyDoc.Enabled = false;
            lbFileName.Text = curZUDFile.dpFullName;

            // The list is read from the file again here, so documents added or deleted since the
            // last fill show up.
            ALLDocInfoItem[] lst = curZUDFile.GetDocList();
            foreach (ALLDocInfoItem lm1 in lst)
            {
                pgObjects.AddRow(-1, GetObjRowValue(lm1), lm1);
            }
        }

        /// <summary>
        /// Runs once, from the constructor. Everything set here stays in force for every file that
        /// RefreshPage later shows.
        /// </summary>
        private void SetupFileDocs()
        {
            pgObjects.EnableFunctions(true, false);
            // The header texts and widths must stay in the same order and count as the cells built
            // by GetObjRowValue: icon, name, number, date.
            pgObjects.SetupHeader(new string[] {"Файл", "Наименование", "Номер", "Дата" }, new int[] { 40, -100, 150, 80 }, -1, false);
            // With several rows selectable, delete and copy can work on the whole selection, while
            // the move and image buttons respond only when exactly one row is selected.
            pgObjects.MultiSelect = true;


            pgObjects.AddActionText = "Добавление документа";
            pgObjects.EditActionText = "Изменение документа";
            pgObjects.DelActionText = "Удаление документа";

            // The two SourceGrid focus flags are joined with a bitwise OR, so both apply at the
            // same time.
            pgObjects.PropGrid.Selection.FocusStyle = FocusStyle.FocusFirstCellOnEnter | FocusStyle.RemoveSelectionOnLeave;
            // Several rows can be selected for deletion, but editing and moving work on a single
            // row only.
            pgObjects.EnableMultiEdit(false);
            pgObjects.EnableMultiDel(true);
            pgObjects.LeaveSelection = true;
        }

        /// <summary>
        /// One handler serves every grid action. The action decides whether the dialog adds or
        /// edits a document, whether the selected documents are deleted, or whether only the
        /// toolbar is refreshed.
        /// </summary>
        void pgFileDocs_PropEvent(object sender, ZUDPropControlEventsArg e)
        {
            // A fresh dialog for the file's type is created on every grid event, including
            // selection changes, and stored in RegDialogs.EditDoc.
            RegDialogs.EditDoc = new _EditDocDlg(curZUDFile.flType);
            // The parent file is set before the switch. The add and edit cases set it once more
            // before their dialogs open.
            RegDialogs.EditDoc.ZUDParent = curZUDFile;
            // Casting a null tag succeeds, so events without a row still reach the switch. The
            // cast throws only when the tag holds some other type.
            ALLDocInfoItem oi = (ALLDocInfoItem)e.Tag;
            // DblClick and any action not listed leave the page unchanged, apart from the dialog
            // created above.
            switch (e.Action)
            {
                case ZUDPropActions.propAdd:
                    RegDialogs.EditDoc.ZUDParent = curZUDFile;
                    // After OK, the dialog's Document is read back as the new item and becomes the
                    // tag of the appended row.
                    RegDialogs.EditDoc.Document = null;

                    // A row is appended only on OK. Any other result adds nothing to the grid.
                    if (RegDialogs.EditDoc.ShowDialog() == DialogResult.OK)
                    {

                        // The new row goes to the end of the grid without a refill. ParentForm
                        // must implement IALLMainForm, because the cast that follows throws
                        // otherwise, after the row has been added.
                        pgObjects.AddRow(-1, GetObjRowValue(RegDialogs.EditDoc.Document), RegDialogs.EditDoc.Document);
                        ((IALLMainForm)ParentForm).ShowPropPages(curZUDFile);
                    }
                    break;
                // Edit and view share one branch, so a view action on an editable file opens the
                // same dialog as an edit action, and a view action on a read-only file does
                // nothing.
                case ZUDPropActions.propEdit:
                case ZUDPropActions.propView:
                    // Edit and view do nothing unless the file is editable.
                    if (curZUDFile.CanEdit())
                    {
                        RegDialogs.EditDoc.ZUDParent = curZUDFile;
                        // The row's tag is handed to the dialog. After OK, the cells are rebuilt
                        // from whatever Document the dialog then holds.
                        RegDialogs.EditDoc.Document = oi;
                        if (RegDialogs.EditDoc.ShowDialog() == DialogResult.OK)
                        {
                            // Only the cells are refreshed; the row tag is not replaced and still
                            // refers to oi.
                            pgObjects.UpdateRow(e.Row, GetObjRowValue(RegDialogs.EditDoc.Document));
                        }
                    }
                    break;
                // A single confirmation covers the whole selection. Answering No deletes nothing
                // and leaves the grid as it was.
                case ZUDPropActions.propDel:
                    // Chooses the singular or plural word from the number of selected rows.
                    string msg = (pgObjects.SelectedRows.Length == 1 ? "документ" : "документы");
                    // Only Yes deletes. The question text is built from the singular or plural
                    // word chosen just above.
                    if (MessageBox.Show("Вы действительно хотите удалить " + msg + "?",
                            "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The loop only calls Del on the tagged items and removes no grid rows, so
                        // the indexes stay valid. FillDocs then rebuilds the whole list.
                        List<int> lst = new List<int>(pgObjects.SelectedRows);
                        for (int i = lst.Count - 1; i >= 0; i--)
                        {
                            // GetTag returns the stored tag, which is cast back to a document. A
                            // row whose tag is some other type would throw here, before the
                            // remaining rows are handled.
                            ALLDocInfoItem doc = (ALLDocInfoItem)pgObjects.GetTag(lst[i]);
                            doc.Del();
                        }
                        // The grid is rebuilt from the file, so the deleted documents disappear.
                        // The refill also clears the selection, which leaves the image and copy
                        // buttons disabled.
                        FillDocs();
                        ((IALLMainForm)ParentForm).ShowPropPages(curZUDFile);
                    }
                    break;
                // A change of selection only recomputes the toolbar. The dialog created at the top
                // of the handler is not shown.
                case ZUDPropActions.SelectRow:
                    RefreshMenuMode();
                    break;
                case ZUDPropActions.DblClick:
                    break;
            }
        }

        /// <summary>
        /// Recomputes the toolbar from the selected row count and the file's edit state. It runs on
        /// each SelectRow event and at the end of RefreshControlMode.
        /// </summary>
        private void RefreshMenuMode()
        {
            // The XML separator is hidden for KP and PK files. The import button is always
            // visible; whether it is enabled is decided by RefreshControlMode.
            tsSeparatorXML.Visible = !((curZUDFile.flType == ALLFileType.IsObjectKP)
                || (curZUDFile.flType == ALLFileType.IsObjectPK));
            tsImport.Visible = true;
            // This holds the number of selected rows, not a row index.
            int rowIndex = pgObjects.SelectedRows.Length;
            // Single-row editing needs exactly one selected row and an editable file. With two
            // rows selected, or a read-only file, bEdit is false and both move buttons end
            // disabled.
            bool bEdit = ((rowIndex == 1) && curZUDFile.CanEdit());
            bool bMEdit = ((rowIndex > 1) && curZUDFile.CanEdit());

            // doc stays null when zero rows or several rows are selected. It is used only for the
            // image-path check.
            ALLDocInfoItem doc = null;
            bool HasImg = false;
            // The image button is enabled only when exactly one row is selected and its document
            // has a non-empty image path.
            if (rowIndex == 1)
            {
                // With exactly one row selected, the first tag returned for the selection is that
                // row's document.
                doc = pgObjects.GetTagsTypeSel<ALLDocInfoItem>()[0];
                if (doc.doDocImagePath != null)
                    if (doc.doDocImagePath != String.Empty) HasImg = true;
            }
            tsbImage.Enabled = HasImg;
            // Copy is enabled for any non-empty selection, whatever the edit mode.
            tsCopyDoc.Enabled = (rowIndex > 0);

            // Both move buttons start from bEdit. When bEdit is true, the block below narrows them
            // by the row's position.
            tsbUp.Enabled = bEdit;
            tsbDown.Enabled = bEdit;
            if (bEdit)
            {
                // Row 1 is treated as the first movable row and RowsCount - 1 as the last. With
                // three documents in rows 1 to 3, Up is enabled for rows 2 and 3, and Down for
                // rows 1 and 2.
                tsbUp.Enabled = bEdit && (pgObjects.SelectedRows[0] > 1);
                tsbDown.Enabled = bEdit && (pgObjects.SelectedRows[0] < pgObjects.RowsCount - 1);
            }
        }

        /// <summary>
        /// The radio buttons are set from CanEdit rather than from the user's click, so after
        /// CheckIn or CheckOut they show the state the file actually ended in.
        /// </summary>
        private void RefreshControlMode()
        {
            // CanEdit is read once and drives the import button, both radio buttons and the grid's
            // edit mode, so these four always agree after the call.
            bool bEdit = curZUDFile.CanEdit();
            // The import button stays visible but can be clicked only while the file is editable.
            tsImport.Enabled = bEdit;
            rbModeEdit.Checked = bEdit;
            rbModeView.Checked = !bEdit;
            pgObjects.EnableEditMode(bEdit, false);
            ((IALLMainForm)TopLevelControl).SetTopTip("Список документов дела");
            // Runs last, so the move buttons reflect the edit state that was just applied to the
            // grid.
            RefreshMenuMode();
        }

        /// <summary>
        /// Leaves edit mode. In any other check state the click changes nothing in the file, and
        /// RefreshControlMode is not called.
        /// </summary>
        private void rbModeView_Click(object sender, EventArgs e)
        {
            // Returning to view mode checks the file in only when the current employee holds the
            // checkout.
            if (curZUDFile.dpCheckState == ALLFileCheckState.CheckedByMyEmployee)
            {
                // CheckIn changes the file's check state. RefreshControlMode then reads CanEdit to
                // show the state the file ended in.
                curZUDFile.CheckIn();
                RefreshControlMode();
            }
        }

        /// <summary>
        /// Enters edit mode. A file already checked out by the current employee is left alone, and
        /// RefreshControlMode is not called.
        /// </summary>
        private void rbModeEdit_Click(object sender, EventArgs e)
        {
            // Edit mode checks the file out from the standard view or from another employee's
            // checkout. Whether editing is then allowed is decided by CanEdit in
            // RefreshControlMode.
            if ((curZUDFile.dpCheckState == ALLFileCheckState.StandardView) ||
                (curZUDFile.dpCheckState == ALLFileCheckState.CheckedByAnotherEmployee))
            {
                // CheckOut is followed by a full mode refresh, so the grid, the import button and
                // the move buttons follow the new CanEdit result.
                curZUDFile.CheckOut();
                RefreshControlMode();
            }
        }

        /// <summary>
        /// Opens the first selected document's image through the shell's file association. A
        /// missing file or a missing associated program is reported in a message box instead of
        /// being thrown.
        /// </summary>
        private void tsbImage_Click(object sender, EventArgs e)
        {
            // The selection is read once. With several rows selected only the first tag is opened,
            // although RefreshMenuMode enables this button only for a single selection.
            ALLDocInfoItem[] doc = SelectedObjects;
            if (doc.Length != 0)
            {
                // Only a null path is skipped. Any other path goes to Process.Start, and any
                // exception it raises is handled by the catch below.
                if (doc[0].doDocImagePath != null)
                {
                    try
                    {
                        System.Diagnostics.Process.Start(doc[0].doDocImagePath);
                    }
                    catch (Exception ex)
                    {
                        // The message includes the path that failed and the exception's own text.
                        MessageBox.Show("При открытии образа " + doc[0].doDocImagePath
                            + " произошла ошибка!" + Environment.NewLine + ex.Message,
                            "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Tags of the selected rows, in the form returned by GetTagsTypeSel.
        /// </summary>
        public ALLDocInfoItem[] SelectedObjects
        {
            get
            {
                return pgObjects.GetTagsTypeSel<ALLDocInfoItem>();
            }
        }

        /// <summary>
        /// Copies each selected document into a file chosen in SelFileDlg. Duplicates found by name
        /// are copied only if the user confirms, and each copy is moved to the end of the target's
        /// order.
        /// </summary>
        private void tsCopyDoc_Click(object sender, EventArgs e)
        {
            // The target dialog starts on the file of the first selected document.
            SelFileDlg sf = new SelFileDlg(curZUDFile.flType);
            // Indexing element 0 needs at least one selected row. RefreshMenuMode enables the copy
            // button only when the selected row count is above zero.
            sf.File = SelectedObjects[0].File;

            // The selection is read again into docs, and this array is the list that gets copied.
            ALLDocInfoItem[] docs = SelectedObjects;

            // Any result other than OK copies nothing.
            if (sf.ShowDialog() == DialogResult.OK)
            {
                // When the dialog returns OK with no file chosen, nothing is copied either.
                if (sf.File != null)
                {
                    foreach (ALLDocInfoItem doc in docs)
                    {
                        //проверка наличия документа в файле
                        bool hasDoc = false;
                        // The target's list is read again for each document. A document copied
                        // earlier in this loop is therefore matched by later documents that have
                        // the same dpFillDocName.
                        ALLDocInfoItem[] lm = sf.File.GetDocList();
                        foreach (ALLDocInfoItem doc1 in lm)
                        {
                            // Duplicates are matched only by dpFillDocName. The user is asked once
                            // per duplicate and can copy it anyway.
                            if (doc1.dpFillDocName == doc.dpFillDocName)
                                hasDoc = true;
                        }
                        if (hasDoc)
                        {
                            if (MessageBox.Show("Документ " + doc.dpFillDocName + " уже существует. Продолжить копирование?",
                                "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // Yes clears the flag so this document is copied. No skips only
                                // this document, and the loop goes on with the next one.
                                hasDoc = false;
                            }
                        }
                        if (!hasDoc) //копирование документа
                        {
                            string sImg = string.Empty;
                            if (doc.doDocImagePath != null)
                            {
                                // The image is copied into the target first, and the returned path
                                // is stored with the copy. With no image path, an empty string is
                                // passed.
                                sImg = ALLDocInfoItem.CopyImageToFile(sf.File, doc.doDocImagePath);
                            }
                            // Copy takes the target file's id, the source document's id and the
                            // image string, and returns an id. That id is then used to set the
                            // copy's order.
                            long idd = ALLDocInfoItem.Copy(sf.File.Id, doc.Id, sImg);
                            // The copy is moved to the target's next order value. A negative
                            // result leaves the order that Copy gave it.
                            int newOrder = ALLDocInfoItem.GetNextMaxOrder(sf.File);
                            // The page's own grid is not refilled here. A copy appears in a file's
                            // list only when that list is read again.
                            if (newOrder >= 0)
                                ALLDocInfoItem.AlterOrder(newOrder, idd);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves the one selected document up one place. RefreshMenuMode enables this button only
        /// for a single row on an editable file that is not the first movable row.
        /// </summary>
        private void tsbUp_Click(object sender, EventArgs e)
        {
            // The two documents swap their doOrder values, and then the cells and tags of the two
            // rows are swapped in place, so the grid matches the new order without being refilled.
            if (pgObjects.SelectedRows[0] > 1)
            {
                // doc1 is the selected row and doc2 the row above. Both orders are read before
                // either AlterOrder call, so the swap uses the old values. With the selected row
                // at 5 and the row above at 4, doc1 ends at 4 and doc2 at 5.
                ALLDocInfoItem doc1 = pgObjects.GetTagType<ALLDocInfoItem>(pgObjects.SelectedRows[0]);
                int o1 = doc1.doOrder;
                ALLDocInfoItem doc2 = pgObjects.GetTagType<ALLDocInfoItem>(pgObjects.SelectedRows[0] - 1);
                int o2 = doc2.doOrder;
                doc1.AlterOrder(o2);
                doc2.AlterOrder(o1);

                // The selected row now shows doc2 and the row above shows doc1. Cells and tags
                // change together, so a later GetTag returns the document whose cells are shown.
                pgObjects.UpdateRow(pgObjects.SelectedRows[0], GetObjRowValue(doc2));
                pgObjects.SetTag(pgObjects.SelectedRows[0], doc2);
                pgObjects.UpdateRow(pgObjects.SelectedRows[0] - 1, GetObjRowValue(doc1));
                pgObjects.SetTag(pgObjects.SelectedRows[0] - 1, doc1);
                // The index is read before UnSelectAll, and the selection then moves up one row to
                // stay on the moved document.
                int rIdx = pgObjects.SelectedRows[0];
                pgObjects.UnSelectAll();
                // The selection lands on the row that now holds doc1, so pressing Up again keeps
                // moving the same document.
                pgObjects.SelectRow(rIdx - 1);

            }
        }

        /// <summary>
        /// Moves the one selected document down one place. The button is enabled only when the
        /// selected row is below RowsCount - 1.
        /// </summary>
        private void tsbDown_Click(object sender, EventArgs e)
        {
            // Mirror of tsbUp_Click: swaps with the next row and moves the selection down one row.
            if (pgObjects.SelectedRows[0] < (pgObjects.RowsCount - 1))
            {
                // doc1 is the selected row and doc2 the row below. With orders 2 and 3, doc1 ends
                // at 3 and doc2 at 2.
                ALLDocInfoItem doc1 = pgObjects.GetTagType<ALLDocInfoItem>(pgObjects.SelectedRows[0]);
                int o1 = doc1.doOrder;
                ALLDocInfoItem doc2 = pgObjects.GetTagType<ALLDocInfoItem>(pgObjects.SelectedRows[0] + 1);
                int o2 = doc2.doOrder;
                doc1.AlterOrder(o2);
                doc2.AlterOrder(o1);

                pgObjects.UpdateRow(pgObjects.SelectedRows[0], GetObjRowValue(doc2));
                pgObjects.SetTag(pgObjects.SelectedRows[0], doc2);
                pgObjects.UpdateRow(pgObjects.SelectedRows[0] + 1, GetObjRowValue(doc1));
                pgObjects.SetTag(pgObjects.SelectedRows[0] + 1, doc1);
                // The index is read before UnSelectAll clears the selection, as in tsbUp_Click.
                int rIdx = pgObjects.SelectedRows[0];
                pgObjects.UnSelectAll();
                pgObjects.SelectRow(rIdx + 1);
            }
        }

        /// <summary>
        /// Loads the chosen XML file and makes two independent passes over it. Each pass picks a
        /// type text and reads organ, date and number, then imports objects and adds a document
        /// record. Any exception from either pass ends in one error box.
        /// </summary>
        private void tsImport_Click(object sender, EventArgs e)
        {

            // Any result other than OK ends the handler without loading anything.
            if (openXML.ShowDialog() == DialogResult.OK)
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, Load does not fetch external DTDs or entities named in the
                // file.
                doc.XmlResolver = null;
                try
                {
                    // bNode records that the first pass found a requisites block, and bImp that
                    // the second pass did. The three strings collect organ, date and number, and
                    // they start empty.
                    bool bNode = false;
                    bool bImp = false;
                    string sOrgn = "";
                    string sDate = "";
                    string sNum = "";
                    // Load throws on a missing file or malformed XML. The catch then shows the
                    // message, and no document is added.
                    doc.Load(openXML.FileName);
                    // This is the default type text. It is kept when none of the later checks
                    // change it.
                    string extrType = "Кадастровый план территории";

                    // bNode is already false at this point. Assigning it again changes nothing.
                    bNode = false;
                    // Each lookup searches the whole document for that tag name. Only the first
                    // match of each list (index 0) is read below, and only its direct children and
                    // grandchildren are examined.
                    XmlNodeList nl = doc.GetElementsByTagName("KPT");
                    XmlNodeList nl1 = doc.GetElementsByTagName("KVZU");
                    XmlNodeList nl2 = doc.GetElementsByTagName("KPZU");
                    XmlNodeList nl3 = doc.GetElementsByTagName("KVOKS");
                    XmlNodeList nl4 = doc.GetElementsByTagName("KPOKS");
                    XmlNodeList nl5 = doc.GetElementsByTagName("extract_vellenixl_plan_territory");
                    XmlNodeList nl6 = doc.GetElementsByTagName("extract_about_property_land");
                    // nl6 is reused. If extract_about_property_land is absent, it is reassigned to
                    // extract_base_params_land, and the requisites block further down reads
                    // whichever of the two was found.
                    if (nl6.Count > 0) extrType = "Выписка из Единого государственного реестра недвижимости об объекте недвижимости";
                    if (nl6.Count == 0)
                    {
                        // extract_base_params_land is looked up only when
                        // extract_about_property_land is absent. If both are present, only the
                        // first one is read.
                        nl6 = doc.GetElementsByTagName("extract_base_params_land");
                        if (nl6.Count > 0) extrType = "Выписка из Единого государственного реестра недвижимости об основных характеристиках и зарегистрированных правах на объект недвижимости";
                    }
                    XmlNodeList nl7 = doc.GetElementsByTagName("extract_base_params_build");
                    XmlNodeList nl8 = doc.GetElementsByTagName("extract_base_params_construction");
                    XmlNodeList nl9 = doc.GetElementsByTagName("extract_about_property_build");
                    XmlNodeList nl10 = doc.GetElementsByTagName("extract_about_property_room");
                    XmlNodeList nl11 = doc.GetElementsByTagName("extract_base_params_room");
                    XmlNodeList nl12 = doc.GetElementsByTagName("extract_about_boundary");
                    XmlNodeList nl13 = doc.GetElementsByTagName("extract_about_zone");
                    XmlNodeList nl14 = doc.GetElementsByTagName("borders_register");
                    XmlNodeList nl15 = doc.GetElementsByTagName("extract_about_property_under_construction");
                    XmlNodeList nl16 = doc.GetElementsByTagName("extract_about_property_construction");
                    XmlNodeList nl17 = doc.GetElementsByTagName("extract_about_property_unified_real_estate_complex");
                    // The order of these checks decides the document type. Later checks override
                    // earlier ones, so if several root tags are present, the last matching line
                    // wins. For example, a file containing both KVZU and borders_register ends as
                    // "Кадастровая выписка" from the borders_register check. nl5 never changes
                    // extrType, so a plain extract_vellenixl_plan_territory keeps the initial
                    // "Кадастровый план территории".
                    if (nl1.Count > 0) extrType = "Кадастровая выписка";
                    if (nl2.Count > 0) extrType = "Кадастровая выписка";
                    if (nl3.Count > 0) extrType = "Кадастровая выписка";
                    // KPOKS is the only older tag that gives the Кадастровый паспорт text. A file
                    // with both KVZU and KPOKS ends with that text unless a later check also
                    // matches.
                    if (nl4.Count > 0) extrType = "Кадастровый паспорт";
                    if (nl7.Count > 0) extrType = "Выписка из Единого государственного реестра недвижимости об основных характеристиках и зарегистрированных правах на объект недвижимости";
                    if (nl8.Count > 0) extrType = "Выписка из Единого государственного реестра недвижимости об основных характеристиках и зарегистрированных правах на объект недвижимости";
                    if (nl11.Count > 0) extrType = "Выписка из Единого государственного реестра недвижимости об основных характеристиках и зарегистрированных правах на объект недвижимости";
                    // These checks run after the base_params checks. A file with both
                    // extract_base_params_build and extract_about_property_build therefore gets
                    // the about_property text.
                    if (nl9.Count > 0) extrType = "Выписка из Единого государственного реестра недвижимости об объекте недвижимости";
                    if (nl10.Count > 0) extrType = "Выписка из Единого государственного реестра недвижимости об объекте недвижимости";
                    if (nl16.Count > 0) extrType = "Выписка из Единого государственного реестра недвижимости об объекте недвижимости";
                    if (nl15.Count > 0) extrType = "Выписка из Единого государственного реестра недвижимости об объекте недвижимости";
                    // The boundary, zone and borders_register checks come last, so they override
                    // every earlier choice, including the one made from
                    // extract_about_property_land.
                    if (nl12.Count > 0) extrType = "Кадастровая выписка";
                    if (nl13.Count > 0) extrType = "Кадастровая выписка";
                    if (nl14.Count > 0) extrType = "Кадастровая выписка";

                    // The blocks for the older formats (KPT, KVZU, KPZU, KVOKS, KPOKS) and the
                    // newer ones all write into the same sOrgn, sDate and sNum. Blocks run in the
                    // order written, so the last block that finds data supplies the values.
                    if (nl.Count > 0)
                    {
                        foreach (XmlNode xn in nl[0].ChildNodes)
                        {
                            if (xn.Name == "CertificationDoc")
                            {
                                // bNode is set as soon as CertificationDoc exists, even when none
                                // of its children match. sDate can then stay empty, and the later
                                // Convert.ToDateTime throws into the catch.
                                bNode = true;
                                foreach (XmlNode xn1 in xn.ChildNodes)
                                {
                                    // Names are matched with Contains, not equality. Any child
                                    // whose tag name includes "Organization", "Date" or "Number"
                                    // is taken, and when several match, the last one in document
                                    // order wins.
                                    if (xn1.Name.Contains("Organization"))
                                    {
                                        // Because the match uses Contains, a single child whose
                                        // name includes two of the words, such as both Date and
                                        // Number, fills both strings with the same text.
                                        sOrgn = xn1.InnerText;
                                    }
                                    if (xn1.Name.Contains("Date"))
                                    {
                                        sDate = xn1.InnerText;
                                    }
                                    if (xn1.Name.Contains("Number"))
                                    {
                                        sNum = xn1.InnerText;
                                    }
                                }
                            }
                        }
                        // This pass runs after the CertificationDoc pass. Values from a
                        // ReestrExtract DeclarAttribute therefore override those from
                        // CertificationDoc. ExtractTypeText can also replace the extrType chosen
                        // from the root tag. Attributes that are absent leave the earlier value in
                        // place.
                        foreach (XmlNode xn in nl[0].ChildNodes)
                        {
                            if (xn.Name == "ReestrExtract")
                            {
                                bNode = true;
                                foreach (XmlNode xn1 in xn.ChildNodes)
                                {
                                    if (xn1.Name.Contains("DeclarAttribute"))
                                    {
                                        // The attribute indexer returns null for an absent
                                        // attribute, which is why each lookup is tested before
                                        // Value is read.
                                        if (xn1.Attributes["Registrator"] != null)
                                            sOrgn = xn1.Attributes["Registrator"].Value;
                                        if (xn1.Attributes["ExtractTypeText"] != null)
                                            extrType = xn1.Attributes["ExtractTypeText"].Value;
                                        if (xn1.Attributes["ExtractDate"] != null)
                                            sDate = xn1.Attributes["ExtractDate"].Value;
                                        if (xn1.Attributes["ExtractNumber"] != null)
                                            sNum = xn1.Attributes["ExtractNumber"].Value;
                                    }
                                }
                            }
                        }

                    }

                    // KVZU gets the same two passes as KPT, on its first element. Because this
                    // block runs later, any values it finds replace those read from KPT.
                    if (nl1.Count > 0)
                    {
                        foreach (XmlNode xn in nl1[0].ChildNodes)
                        {
                            if (xn.Name == "CertificationDoc")
                            {
                                bNode = true;
                                foreach (XmlNode xn1 in xn.ChildNodes)
                                {
                                    if (xn1.Name.Contains("Organization"))
                                    {
                                        sOrgn = xn1.InnerText;
                                    }
                                    if (xn1.Name.Contains("Date"))
                                    {
                                        sDate = xn1.InnerText;
                                    }
                                    if (xn1.Name.Contains("Number"))
                                    {
                                        sNum = xn1.InnerText;
                                    }
                                }
                            }
                        }
                        foreach (XmlNode xn in nl1[0].ChildNodes)
                        {
                            if (xn.Name == "ReestrExtract")
                            {
                                bNode = true;
                                foreach (XmlNode xn1 in xn.ChildNodes)
                                {
                                    if (xn1.Name.Contains("DeclarAttribute"))
                                    {
                                        if (xn1.Attributes["Registrator"] != null)
                                            sOrgn = xn1.Attributes["Registrator"].Value;
                                        if (xn1.Attributes["ExtractTypeText"] != null)
                                            extrType = xn1.Attributes["ExtractTypeText"].Value;
                                        if (xn1.Attributes["ExtractDate"] != null)
                                            sDate = xn1.Attributes["ExtractDate"].Value;
                                        if (xn1.Attributes["ExtractNumber"] != null)
                                            sNum = xn1.Attributes["ExtractNumber"].Value;
                                    }
                                }
                            }
                        }

                    }

                    // KPZU gets the same treatment, and its values replace those from the KPT and
                    // KVZU blocks.
                    if (nl2.Count > 0)
                    {
                        foreach (XmlNode xn in nl2[0].ChildNodes)
                        {
                            if (xn.Name == "CertificationDoc")
                            {
                                bNode = true;
                                foreach (XmlNode xn1 in xn.ChildNodes)
                                {
                                    if (xn1.Name.Contains("Organization"))
                                    {
                                        sOrgn = xn1.InnerText;
                                    }
                                    if (xn1.Name.Contains("Date"))
                                    {
                                        sDate = xn1.InnerText;
                                    }
                                    if (xn1.Name.Contains("Number"))
                                    {
                                        sNum = xn1.InnerText;
                                    }
                                }
                            }
                        }
                        foreach (XmlNode xn in nl2[0].ChildNodes)
                        {
                            if (xn.Name == "ReestrExtract")
                            {
                                bNode = true;
                                foreach (XmlNode xn1 in xn.ChildNodes)
                                {
                                    if (xn1.Name.Contains("DeclarAttribute"))
                                    {
                                        if (xn1.Attributes["Registrator"] != null)
                                            sOrgn = xn1.Attributes["Registrator"].Value;
                                        if (xn1.Attributes["ExtractTypeText"] != null)
                                            extrType = xn1.Attributes["ExtractTypeText"].Value;
                                        if (xn1.Attributes["ExtractDate"] != null)
                                            sDate = xn1.Attributes["ExtractDate"].Value;
                                        if (xn1.Attributes["ExtractNumber"] != null)
                                            sNum = xn1.Attributes["ExtractNumber"].Value;
                                    }
                                }
                            }
                        }

                    }

                    // KVOKS gets the same treatment, and its values replace those from the three
                    // blocks before it.
                    if (nl3.Count > 0)
                    {
                        foreach (XmlNode xn in nl3[0].ChildNodes)
                        {
                            if (xn.Name == "CertificationDoc")
                            {
                                bNode = true;
                                foreach (XmlNode xn1 in xn.ChildNodes)
                                {
                                    if (xn1.Name.Contains("Organization"))
                                    {
                                        sOrgn = xn1.InnerText;
                                    }
                                    if (xn1.Name.Contains("Date"))
                                    {
                                        sDate = xn1.InnerText;
                                    }
                                    if (xn1.Name.Contains("Number"))
                                    {
                                        sNum = xn1.InnerText;
                                    }
                                }
                            }
                        }
                        foreach (XmlNode xn in nl3[0].ChildNodes)
                        {
                            if (xn.Name == "ReestrExtract")
                            {
                                bNode = true;
                                foreach (XmlNode xn1 in xn.ChildNodes)
                                {
                                    if (xn1.Name.Contains("DeclarAttribute"))
                                    {
                                        if (xn1.Attributes["Registrator"] != null)
                                            sOrgn = xn1.Attributes["Registrator"].Value;
                                        if (xn1.Attributes["ExtractTypeText"] != null)
                                            extrType = xn1.Attributes["ExtractTypeText"].Value;
                                        if (xn1.Attributes["ExtractDate"] != null)
                                            sDate = xn1.Attributes["ExtractDate"].Value;
                                        if (xn1.Attributes["ExtractNumber"] != null)
                                            sNum = xn1.Attributes["ExtractNumber"].Value;
                                    }
                                }
                            }
                        }

                    }

                    // KPOKS is the last of the older formats, so its requisites win over all four
                    // blocks before it.
                    if (nl4.Count > 0)
                    {
                        foreach (XmlNode xn in nl4[0].ChildNodes)
                        {
                            if (xn.Name == "CertificationDoc")
                            {
                                bNode = true;
                                foreach (XmlNode xn1 in xn.ChildNodes)
                                {
                                    if (xn1.Name.Contains("Organization"))
                                    {
                                        sOrgn = xn1.InnerText;
                                    }
                                    if (xn1.Name.Contains("Date"))
                                    {
                                        sDate = xn1.InnerText;
                                    }
                                    if (xn1.Name.Contains("Number"))
                                    {
                                        sNum = xn1.InnerText;
                                    }
                                }
                            }
                        }
                        foreach (XmlNode xn in nl4[0].ChildNodes)
                        {
                            if (xn.Name == "ReestrExtract")
                            {
                                bNode = true;
                                foreach (XmlNode xn1 in xn.ChildNodes)
                                {
                                    if (xn1.Name.Contains("DeclarAttribute"))
                                    {
                                        if (xn1.Attributes["Registrator"] != null)
                                            sOrgn = xn1.Attributes["Registrator"].Value;
                                        if (xn1.Attributes["ExtractTypeText"] != null)
                                            extrType = xn1.Attributes["ExtractTypeText"].Value;
                                        if (xn1.Attributes["ExtractDate"] != null)
                                            sDate = xn1.Attributes["ExtractDate"].Value;
                                        if (xn1.Attributes["ExtractNumber"] != null)
                                            sNum = xn1.Attributes["ExtractNumber"].Value;
                                    }
                                }
                            }
                        }

                    }

                    // The newer formats keep the requisites three levels down: details_statement,
                    // then group_top_requisites, then three named children.
                    if (nl5.Count > 0)
                    {
                        foreach (XmlNode xn in nl5[0].ChildNodes)
                        {
                            // Only direct children of the first extract element are examined, so a
                            // details_statement nested deeper is not seen.
                            if (xn.Name == "details_statement")
                            {
                                foreach (XmlNode xn1 in xn.ChildNodes)
                                {
                                    if (xn1.Name == "group_top_requisites")
                                    {
                                        // bNode is set as soon as group_top_requisites exists,
                                        // even if it has no date child. sDate then stays empty,
                                        // Convert.ToDateTime throws a FormatException, and the
                                        // user sees the error box from the catch.
                                        bNode = true;
                                        foreach (XmlNode xn2 in xn1.ChildNodes)
                                        {
                                            // Here the child names must match exactly, unlike the
                                            // Contains checks used for the older formats.
                                            if (xn2.Name == "organ_registr_rights")
                                            {
                                                sOrgn = xn2.InnerText;
                                            }
                                            if (xn2.Name == "date_formation")
                                            {
                                                sDate = xn2.InnerText;
                                            }
                                            if (xn2.Name == "registration_number")
                                            {
                                                sNum = xn2.InnerText;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // nl6 holds whichever of extract_about_property_land or
                    // extract_base_params_land was found, and both are read in the same
                    // three-level walk.
                    if (nl6.Count > 0)
                    {
                        foreach (XmlNode xn in nl6[0].ChildNodes)
                        {
                            if (xn.Name == "details_statement")
                            {
                                foreach (XmlNode xn1 in xn.ChildNodes)
                                {
                                    if (xn1.Name == "group_top_requisites")
                                    {
                                        bNode = true;
                                        foreach (XmlNode xn2 in xn1.ChildNodes)
                                        {
                                            if (xn2.Name == "organ_registr_rights")
                                            {
                                                sOrgn = xn2.InnerText;
                                            }
                                            if (xn2.Name == "date_formation")
                                            {
                                                sDate = xn2.InnerText;
                                            }
                                            if (xn2.Name == "registration_number")
                                            {
                                                sNum = xn2.InnerText;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Buildings with base parameters use the same walk. Values found here replace
                    // those from the land and territory blocks.
                    if (nl7.Count > 0)
                    {
                        foreach (XmlNode xn in nl7[0].ChildNodes)
                        {
                            if (xn.Name == "details_statement")
                            {
                                foreach (XmlNode xn1 in xn.ChildNodes)
                                {
                                    if (xn1.Name == "group_top_requisites")
                                    {
                                        bNode = true;
                                        foreach (XmlNode xn2 in xn1.ChildNodes)
                                        {
                                            if (xn2.Name == "organ_registr_rights")
                                            {
                                                sOrgn = xn2.InnerText;
                                            }
                                            if (xn2.Name == "date_formation")
                                            {
                                                sDate = xn2.InnerText;
                                            }
                                            if (xn2.Name == "registration_number")
                                            {
                                                sNum = xn2.InnerText;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Building extracts about property come next, so their requisites win over the
                    // base-parameter building block.
                    if (nl9.Count > 0)
                    {
                        foreach (XmlNode xn in nl9[0].ChildNodes)
                        {
                            if (xn.Name == "details_statement")
                            {
                                foreach (XmlNode xn1 in xn.ChildNodes)
                                {
                                    if (xn1.Name == "group_top_requisites")
                                    {
                                        bNode = true;
                                        foreach (XmlNode xn2 in xn1.ChildNodes)
                                        {
                                            if (xn2.Name == "organ_registr_rights")
                                            {
                                                sOrgn = xn2.InnerText;
                                            }
                                            if (xn2.Name == "date_formation")
                                            {
                                                sDate = xn2.InnerText;
                                            }
                                            if (xn2.Name == "registration_number")
                                            {
                                                sNum = xn2.InnerText;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // The under-construction extract is read before the construction extract, so
                    // when both are present the construction values win.
                    if (nl15.Count > 0)
                    {
                        foreach (XmlNode xn in nl15[0].ChildNodes)
                        {
                            if (xn.Name == "details_statement")
                            {
                                foreach (XmlNode xn1 in xn.ChildNodes)
                                {
                                    if (xn1.Name == "group_top_requisites")
                                    {
                                        bNode = true;
                                        foreach (XmlNode xn2 in xn1.ChildNodes)
                                        {
                                            if (xn2.Name == "organ_registr_rights")
                                            {
                                                sOrgn = xn2.InnerText;
                                            }
                                            if (xn2.Name == "date_formation")
                                            {
                                                sDate = xn2.InnerText;
                                            }
                                            if (xn2.Name == "registration_number")
                                            {
                                                sNum = xn2.InnerText;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Construction extracts about property use the same three-level walk as the
                    // other newer formats.
                    if (nl16.Count > 0)
                    {
                        foreach (XmlNode xn in nl16[0].ChildNodes)
                        {
                            if (xn.Name == "details_statement")
                            {
                                foreach (XmlNode xn1 in xn.ChildNodes)
                                {
                                    if (xn1.Name == "group_top_requisites")
                                    {
                                        bNode = true;
                                        foreach (XmlNode xn2 in xn1.ChildNodes)
                                        {
                                            if (xn2.Name == "organ_registr_rights")
                                            {
                                                sOrgn = xn2.InnerText;
                                            }
                                            if (xn2.Name == "date_formation")
                                            {
                                                sDate = xn2.InnerText;
                                            }
                                            if (xn2.Name == "registration_number")
                                            {
                                                sNum = xn2.InnerText;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Room extracts about property are read before the base-parameter room block
                    // that follows.
                    if (nl10.Count > 0)
                    {
                        foreach (XmlNode xn in nl10[0].ChildNodes)
                        {
                            if (xn.Name == "details_statement")
                            {
                                foreach (XmlNode xn1 in xn.ChildNodes)
                                {
                                    if (xn1.Name == "group_top_requisites")
                                    {
                                        bNode = true;
                                        foreach (XmlNode xn2 in xn1.ChildNodes)
                                        {
                                            if (xn2.Name == "organ_registr_rights")
                                            {
                                                sOrgn = xn2.InnerText;
                                            }
                                            if (xn2.Name == "date_formation")
                                            {
                                                sDate = xn2.InnerText;
                                            }
                                            if (xn2.Name == "registration_number")
                                            {
                                                sNum = xn2.InnerText;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // The base-parameter room block runs after the room block before it, so its
                    // values win when both are present.
                    if (nl11.Count > 0)
                    {
                        foreach (XmlNode xn in nl11[0].ChildNodes)
                        {
                            if (xn.Name == "details_statement")
                            {
                                foreach (XmlNode xn1 in xn.ChildNodes)
                                {
                                    if (xn1.Name == "group_top_requisites")
                                    {
                                        bNode = true;
                                        foreach (XmlNode xn2 in xn1.ChildNodes)
                                        {
                                            if (xn2.Name == "organ_registr_rights")
                                            {
                                                sOrgn = xn2.InnerText;
                                            }
                                            if (xn2.Name == "date_formation")
                                            {
                                                sDate = xn2.InnerText;
                                            }
                                            if (xn2.Name == "registration_number")
                                            {
                                                sNum = xn2.InnerText;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Boundary extracts use the same walk. Both the type text and the requisites
                    // from the earlier building and room blocks are overridden here.
                    if (nl12.Count > 0)
                    {
                        foreach (XmlNode xn in nl12[0].ChildNodes)
                        {
                            if (xn.Name == "details_statement")
                            {
                                foreach (XmlNode xn1 in xn.ChildNodes)
                                {
                                    if (xn1.Name == "group_top_requisites")
                                    {
                                        bNode = true;
                                        foreach (XmlNode xn2 in xn1.ChildNodes)
                                        {
                                            if (xn2.Name == "organ_registr_rights")
                                            {
                                                sOrgn = xn2.InnerText;
                                            }
                                            if (xn2.Name == "date_formation")
                                            {
                                                sDate = xn2.InnerText;
                                            }
                                            if (xn2.Name == "registration_number")
                                            {
                                                sNum = xn2.InnerText;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Zone extracts come after boundary extracts, so a file containing both takes
                    // the zone requisites.
                    if (nl13.Count > 0)
                    {
                        foreach (XmlNode xn in nl13[0].ChildNodes)
                        {
                            if (xn.Name == "details_statement")
                            {
                                foreach (XmlNode xn1 in xn.ChildNodes)
                                {
                                    if (xn1.Name == "group_top_requisites")
                                    {
                                        bNode = true;
                                        foreach (XmlNode xn2 in xn1.ChildNodes)
                                        {
                                            if (xn2.Name == "organ_registr_rights")
                                            {
                                                sOrgn = xn2.InnerText;
                                            }
                                            if (xn2.Name == "date_formation")
                                            {
                                                sDate = xn2.InnerText;
                                            }
                                            if (xn2.Name == "registration_number")
                                            {
                                                sNum = xn2.InnerText;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The base-parameter construction block runs after the boundary and zone
                    // blocks. When both kinds are present, its requisites win, while the type text
                    // comes from the boundary or zone checks.
                    if (nl8.Count > 0)
                    {
                        foreach (XmlNode xn in nl8[0].ChildNodes)
                        {
                            if (xn.Name == "details_statement")
                            {
                                foreach (XmlNode xn1 in xn.ChildNodes)
                                {
                                    if (xn1.Name == "group_top_requisites")
                                    {
                                        bNode = true;
                                        foreach (XmlNode xn2 in xn1.ChildNodes)
                                        {
                                            if (xn2.Name == "organ_registr_rights")
                                            {
                                                sOrgn = xn2.InnerText;
                                            }
                                            if (xn2.Name == "date_formation")
                                            {
                                                sDate = xn2.InnerText;
                                            }
                                            if (xn2.Name == "registration_number")
                                            {
                                                sNum = xn2.InnerText;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // borders_register has no requisites to read. Placeholders are used: "-" for
                    // the organ and the number, and today's date formatted as dd.MM.yyyy. That
                    // date string is then parsed back with Convert.ToDateTime, which uses the
                    // current culture.
                    if (nl14.Count > 0)
                    {
                        // This block comes after every other block except the unified-complex one.
                        // Its placeholders therefore replace requisites read earlier, and only the
                        // block below can override them.
                        bNode = true;
                        sOrgn = "-";
                        sDate = DateTime.Now.ToString("dd.MM.yyyy");
                        sNum = "-";
                    }
                    // No check above sets extrType for this tag. A unified-complex file therefore
                    // keeps the type chosen earlier, or the initial extrType value.
                    if (nl17.Count > 0)
                    {
                        foreach (XmlNode xn in nl17[0].ChildNodes)
                        {
                            if (xn.Name == "details_statement")
                            {
                                foreach (XmlNode xn1 in xn.ChildNodes)
                                {
                                    if (xn1.Name == "group_top_requisites")
                                    {
                                        bNode = true;
                                        foreach (XmlNode xn2 in xn1.ChildNodes)
                                        {
                                            if (xn2.Name == "organ_registr_rights")
                                            {
                                                sOrgn = xn2.InnerText;
                                            }
                                            if (xn2.Name == "date_formation")
                                            {
                                                sDate = xn2.InnerText;
                                            }
                                            if (xn2.Name == "registration_number")
                                            {
                                                sNum = xn2.InnerText;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    if (bNode)
                    {
                        // Convert.ToDateTime parses with the current thread culture. A date that
                        // does not fit that culture throws and ends in the catch, and then no
                        // document is added.
                        DateTime dt = Convert.ToDateTime(sDate);
                        // The point type follows the file type: MP files get lmMPPoint, KP files
                        // get lmKPPoint, and every other type gets lmTPPoint.
                        int gObjType = _ctrlObjectPoints.lmTPPoint;
                        if (curZUDFile.flType == ALLFileType.IsObjectMP)
                            gObjType = _ctrlObjectPoints.lmMPPoint;
                        else
                        if (curZUDFile.flType == ALLFileType.IsObjectKP)
                            gObjType = _ctrlObjectPoints.lmKPPoint;

                        // The document record is added only when the object import reports
                        // success. The page refresh and FillDocs still run when it returns false.
                        if (XMLImport._GetXMLImport().
                                XMLImportObject(openXML.FileName, gObjType, curZUDFile.Id, curZUDFile))
                            ALLDocInfoItem.Add(curZUDFile, 1,
                           extrType, int.MinValue, sOrgn, sNum, string.Empty, dt,
                           DateTime.MinValue, 1, string.Empty,
                           true, 10079, string.Empty, DateTime.MinValue, DateTime.MinValue,
                           false, false, false, true, false, false, false, false, false, false, true);
                        // Parent must be a ctrlTabPage here. Any other host makes the cast throw,
                        // which ends in the catch's error box after the import has already been
                        // attempted.
                        ctrlTabPage ctp = (ctrlTabPage)Parent;
                        ((IALLMainForm)ctp.TopLevelControl).ShowPropPages(curZUDFile);
                        // The refill also clears the selection, so the image and copy buttons stay
                        // disabled until the next row click.
                        FillDocs();
                    }
                    // Clearing these locals has no effect on the organ, date, number or type
                    // values already collected for the second pass.
                    nl = null;
                    nl1 = null;
                    nl2 = null;
                    nl3 = null;
                    nl4 = null;
                    nl5 = null;
                    nl6 = null;
                    nl7 = null;
                    nl8 = null;
                    nl9 = null;
                    nl10 = null;
                    nl11 = null;
                    nl12 = null;
                    nl13 = null;
                    nl14 = null;
                    nl15 = null;
                    nl16 = null;


                    // This second pass handles Region_Cadastr files and runs whether or not the
                    // first pass found anything. A file that satisfies both passes produces two
                    // added documents.
                    XmlNodeList nl18 = doc.GetElementsByTagName("Region_Cadastr");
                    // Region_Cadastr_Vidimus_KV alone is enough to enter the block below. Its
                    // presence also decides the type text.
                    XmlNodeList nl19 = doc.GetElementsByTagName("Region_Cadastr_Vidimus_KV");
                    bImp = false;

                    // extrType is reset here, so a type chosen in the first pass never carries
                    // into this one.
                    if (nl19.Count > 0) extrType = "Кадастровая выписка";
                    else extrType = "Кадастровый план территории";

                    // Certification_Doc is searched for across the whole document, and only its
                    // first occurrence is read.
                    if (nl18.Count > 0 || nl19.Count>0)
                    {
                        XmlNodeList nl20 = doc.GetElementsByTagName("Certification_Doc");
                        if (nl20.Count > 0)
                        {
                            // sOrgn, sDate and sNum are not reset before this pass. A child
                            // missing here keeps the first pass's value; for example, a
                            // Certification_Doc without Date reuses the date read earlier.
                            bImp = true;
                            foreach (XmlNode xn in nl20[0].ChildNodes)
                            {
                                // Unlike the first pass, these tag names must match exactly.
                                if (xn.Name == "Organization")
                                {
                                    sOrgn = xn.InnerText;
                                }
                                if (xn.Name == "Date")
                                {
                                    sDate = xn.InnerText;
                                }
                                if (xn.Name == "Number")
                                {
                                    sNum = xn.InnerText;
                                }
                            }
                        }
                    }

                    if (bImp)
                    {
                        // Parsed with the current culture, as in the first pass. A failure jumps
                        // to the catch, and any document added by the first pass stays.
                        DateTime dt = Convert.ToDateTime(sDate);
                        {
                            // Only MP and KP files import objects from the file. Other file types
                            // receive only the document record.
                            if (curZUDFile.flType == ALLFileType.IsObjectMP ||
                                curZUDFile.flType == ALLFileType.IsObjectKP)
                            {
                                // Both MP and KP files pass lmMPPoint here, unlike the first pass,
                                // where KP files get lmKPPoint.
                                if (XMLImport._GetXMLImport().
                                                XMLImportObject(
                                                    openXML.FileName,
                                                    _ctrlObjectPoints.lmMPPoint,
                                                    curZUDFile.Id, 
                                                    curZUDFile))
                                    ALLDocInfoItem.Add(curZUDFile, 1,
                                        extrType, int.MinValue,
                                         sOrgn, sNum, string.Empty, dt,
                                        DateTime.MinValue, 1, string.Empty,
                                         true, 10079, string.Empty, DateTime.MinValue, DateTime.MinValue,
                                         false, false, false, true, false, false, false, false, false, false, true);
                                // Parent must be a ctrlTabPage here too. Otherwise the cast throws
                                // after the import call has run.
                                ctrlTabPage ctp = (ctrlTabPage)Parent;
                                ((IALLMainForm)ctp.TopLevelControl).ShowPropPages(curZUDFile);

                            }
                            else
                            {
                                // Other file types get the record without calling XMLImportObject
                                // or ShowPropPages. Only the FillDocs below refreshes the view for
                                // them.
                                ALLDocInfoItem.Add(curZUDFile, 1,
                                    extrType, int.MinValue,
                                     sOrgn, sNum, string.Empty, dt,
                                    DateTime.MinValue, 1, string.Empty,
                                     true, 10079, string.Empty, DateTime.MinValue, DateTime.MinValue,
                                     false, false, false, true, false, false, false, false, false, false, true);
                            }
                        }
                        // Runs for both branches, so the grid shows any record this pass added.
                        FillDocs();
                    }
                    nl18 = null;
                    nl19 = null;

                    // The "no data" message appears only when neither pass found a requisites
                    // block.
                    if ((!bImp) && (!bNode))
                        MessageBox.Show("Данные для импорта отсутствуют.");
                }
                catch (Exception ex)
                {
                    // The catch covers Load, both date parses, the casts and the import calls.
                    // Work finished before the exception, such as a document added in the first
                    // pass, is kept.
                    MessageBox.Show("Произошла ошибка!" + Environment.NewLine + ex.Message,
                        "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // The finally block runs after success and after the catch.
                    doc = null;
                    // Pending finalizers are awaited before a full collection is requested. Both
                    // run on the UI thread, so the handler returns only after both finish.
                    GC.WaitForPendingFinalizers();
                    GC.Collect();
                }
            }
        }

        #endregion

        #region Component Designer generated code

        private System.Windows.Forms.Panel panTop;
        private System.Windows.Forms.Label lbFileName;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip tsSubjects;
        private System.Windows.Forms.ImageList imList;
        private System.Windows.Forms.ToolStripButton tsbImage;
        private System.Windows.Forms.ToolStripButton tsCopyDoc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.GroupBox gbMode;
        private System.Windows.Forms.RadioButton rbModeEdit;
        private System.Windows.Forms.RadioButton rbModeView;
        private System.Windows.Forms.ToolStripButton tsbUp;
        private System.Windows.Forms.ToolStripButton tsbDown;
        private System.Windows.Forms.ToolStripButton tsImport;
        /// <summary>
        /// The filter offers only .xml files, and both import passes read FileName from this
        /// dialog.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openXML;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// Grid wrapper used by every handler for rows, tags, selection and edit mode.
        /// </summary>
        private aldeLia.ZUDPropGrid pgObjects;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// RefreshMenuMode hides this separator for KP and PK files.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator tsSeparatorXML;
        private System.Windows.Forms.GroupBox groupBox1;

        /// <summary>
        /// Created in InitializeComponent. It holds designer components such as imList so that
        /// Dispose can release them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The designer container is disposed only on explicit disposal, and base.Dispose then
        /// releases the control and its child controls.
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
        /// Docked controls are laid out from the last one added: panTop at the top, then the file
        /// name label, then the toolbar panel, and the grid's group box fills the remaining space.
        /// Changing the order of the Controls.Add calls changes this stacking.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlFileDocuments));
            this.panTop = new System.Windows.Forms.Panel();
            this.gbMode = new System.Windows.Forms.GroupBox();
            this.rbModeEdit = new System.Windows.Forms.RadioButton();
            this.rbModeView = new System.Windows.Forms.RadioButton();
            this.lbFileName = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tsSubjects = new System.Windows.Forms.ToolStrip();
            this.tsbImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsCopyDoc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbUp = new System.Windows.Forms.ToolStripButton();
            this.tsbDown = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsImport = new System.Windows.Forms.ToolStripButton();
            this.tsSeparatorXML = new System.Windows.Forms.ToolStripSeparator();
            this.imList = new System.Windows.Forms.ImageList(this.components);
            this.openXML = new System.Windows.Forms.OpenFileDialog();
            this.pgObjects = new aldeLia.ZUDPropGrid();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panTop.SuspendLayout();
            this.gbMode.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tsSubjects.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panTop
            // 
            this.panTop.Controls.Add(this.gbMode);
            this.panTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTop.Location = new System.Drawing.Point(0, 0);
            this.panTop.Name = "panTop";
            this.panTop.Size = new System.Drawing.Size(740, 40);
            this.panTop.TabIndex = 2;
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
            this.gbMode.Size = new System.Drawing.Size(740, 40);
            this.gbMode.TabIndex = 22;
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
            // lbFileName
            // 
            this.lbFileName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbFileName.Location = new System.Drawing.Point(0, 40);
            this.lbFileName.Name = "lbFileName";
            this.lbFileName.Size = new System.Drawing.Size(740, 24);
            this.lbFileName.TabIndex = 3;
            this.lbFileName.Text = "Название дела";
            this.lbFileName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tsSubjects);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 64);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(740, 26);
            this.panel1.TabIndex = 6;
            // 
            // tsSubjects
            // 
            this.tsSubjects.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsSubjects.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbImage,
            this.toolStripSeparator1,
            this.tsCopyDoc,
            this.toolStripSeparator2,
            this.tsbUp,
            this.tsbDown,
            this.toolStripSeparator3,
            this.tsImport,
            this.tsSeparatorXML});
            this.tsSubjects.Location = new System.Drawing.Point(0, 0);
            this.tsSubjects.Name = "tsSubjects";
            this.tsSubjects.Size = new System.Drawing.Size(740, 25);
            this.tsSubjects.TabIndex = 1;
            this.tsSubjects.Text = "Субъекты права";
            // 
            // tsbImage
            // 
            this.tsbImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbImage.Enabled = false;
            this.tsbImage.Image = global::velriTo.Properties.Resources.Image;
            this.tsbImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbImage.Name = "tsbImage";
            this.tsbImage.Size = new System.Drawing.Size(68, 22);
            this.tsbImage.Text = "Просмотр";
            this.tsbImage.Click += new System.EventHandler(this.tsbImage_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsCopyDoc
            // 
            this.tsCopyDoc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsCopyDoc.Image = ((System.Drawing.Image)(resources.GetObject("tsCopyDoc.Image")));
            this.tsCopyDoc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsCopyDoc.Name = "tsCopyDoc";
            this.tsCopyDoc.Size = new System.Drawing.Size(76, 22);
            this.tsCopyDoc.Text = "Копировать";
            this.tsCopyDoc.Click += new System.EventHandler(this.tsCopyDoc_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbUp
            // 
            this.tsbUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbUp.Enabled = false;
            this.tsbUp.Image = ((System.Drawing.Image)(resources.GetObject("tsbUp.Image")));
            this.tsbUp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUp.Name = "tsbUp";
            this.tsbUp.Size = new System.Drawing.Size(23, 22);
            this.tsbUp.Text = "Вверх";
            this.tsbUp.Click += new System.EventHandler(this.tsbUp_Click);
            // 
            // tsbDown
            // 
            this.tsbDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDown.Enabled = false;
            this.tsbDown.Image = ((System.Drawing.Image)(resources.GetObject("tsbDown.Image")));
            this.tsbDown.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDown.Name = "tsbDown";
            this.tsbDown.Size = new System.Drawing.Size(23, 22);
            this.tsbDown.Text = "Вниз";
            this.tsbDown.Click += new System.EventHandler(this.tsbDown_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsImport
            // 
            this.tsImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsImport.Image = global::velriTo.Properties.Resources.Import;
            this.tsImport.ImageTransparentColor = System.Drawing.Color.White;
            this.tsImport.Name = "tsImport";
            this.tsImport.Size = new System.Drawing.Size(82, 22);
            this.tsImport.Text = "Импорт XML";
            this.tsImport.Click += new System.EventHandler(this.tsImport_Click);
            // 
            // tsSeparatorXML
            // 
            this.tsSeparatorXML.Name = "tsSeparatorXML";
            this.tsSeparatorXML.Size = new System.Drawing.Size(6, 25);
            // 
            // imList
            // 
            this.imList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imList.ImageStream")));
            this.imList.TransparentColor = System.Drawing.Color.Black;
            this.imList.Images.SetKeyName(0, "Empty.png");
            this.imList.Images.SetKeyName(1, "Image.png");
            this.imList.Images.SetKeyName(2, "EmptyL.PNG");
            this.imList.Images.SetKeyName(3, "Down.png");
            // 
            // openXML
            // 
            this.openXML.Filter = "XML|*.xml";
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
            this.pgObjects.Size = new System.Drawing.Size(734, 320);
            this.pgObjects.TabIndex = 11;
            this.pgObjects.TitleColor = System.Drawing.SystemColors.ControlText;
            this.pgObjects.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgObjects.TitleHeight = 20;
            this.pgObjects.TitleText = "";
            this.pgObjects.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.pgFileDocs_PropEvent);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pgObjects);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 90);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(740, 339);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            // 
            // ctrlFileDocuments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lbFileName);
            this.Controls.Add(this.panTop);
            this.Name = "ctrlFileDocuments";
            this.Size = new System.Drawing.Size(740, 429);
            this.panTop.ResumeLayout(false);
            this.gbMode.ResumeLayout(false);
            this.gbMode.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tsSubjects.ResumeLayout(false);
            this.tsSubjects.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
