/*
 * Windows Forms user control that lists requests in the lstStrax grid and lets the user filter,
 * edit, add, delete, archive, restore, copy and import them. RefreshData is the central reload: it
 * reads every request, keeps those matching typeFilter, builds one five-column row per request and
 * reselects a request by id, and most handlers end by calling it or by patching a single row.
 * Selection flows from lstStrax_SprChangedEvent into curRequest, which the archive, restore and
 * copy handlers read. ImportData and ImportDataA pull a case from an external database through
 * kiCommonType, match or create the declarants, and build a new request with its statement,
 * objects, documents and attached package.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using xmlControl;
using alvaVel;
using xmlType;
using kiCommonType;
using XMLRequest.Properties;
using PortalRequest;

namespace XMLRequest
{
    public partial class ucRequest : UserControl
    {
        /// <summary>
        /// Statement-type dictionary, created once in the constructor; each row cast to recArray
        /// and looked up by (long)StatementType to fill the "Заявление" column.
        /// </summary>
        private dictStatementType dict;
        /// <summary>
        /// Dictionary looked up by (long)StatementGKUType to fill the third column, the same way
        /// dict fills the second.
        /// </summary>
        private dictStatementGKUType dictGKU;
        /// <summary>
        /// A value of -1 means no status filter. Any other value is compared numerically with a
        /// request's StatusReq in RefreshData, and only the three filter menu handlers change it.
        /// </summary>
        private reqFilterType typeFilter = (reqFilterType)(-1);
        /// <summary>
        /// Request behind the currently selected grid row, written by lstStrax_SprChangedEvent and
        /// also by tsCopy_Click after a copy; null when no row is selected or the row's Tag is not
        /// a reqRequest.
        /// </summary>
        private reqRequest curRequest;

        /// <summary>
        /// Yields -1 when nothing is selected. RefreshData(-1) uses this to put the selection back
        /// on the same request after reloading.
        /// </summary>
        public long CurrentRequestId { get { return curRequest == null ? -1 : curRequest.Title.Id_Request; } }

        /// <summary>
        /// Sets up the grid so that, of its own buttons, only Edit, Delete and Add are shown. Those
        /// three raise euActionType.atEdit, atDel and atAdd in lstStrax_SprActionEvent.
        /// </summary>
        public ucRequest()
        {
            InitializeComponent();
            lstStrax.btnSave.Visible = false;
            lstStrax.btnUndo.Visible = false;
            lstStrax.btnEdit.Visible = true;
            lstStrax.btnView.Visible = false;
            lstStrax.btnSort.Visible = false;
            lstStrax.btnRefresh.Visible = false;
            lstStrax.btnDel.Visible = true;
            lstStrax.btnAdd.Visible = true;
            lstStrax.ucDockMenu = DockStyle.Right;
            lstStrax.ucViewMenu = true;

            // Defines the five columns with an empty recArray: headers in the first array, field
            // names in the second. The field name dtDate1 contains the dtDate marker that
            // lstStrax_SprSortedEvent looks for. Every row built later in this class must supply
            // its values in this same order: date, statement type, GKU type, declarant, status.
            lstStrax.FillData(new recArray(), -1, new string[] { "Дата", "Заявление", "Вид учета", "Заявитель", "Статус" }, new string[] { "dtDate1", "name2", "name1", "name3", "name4" }, true);
            // Gives the date column (index 0) a width of 120 and the status column (index 4) a
            // width of 160.
            lstStrax.SetWidth(120, 0);
            lstStrax.SetWidth(160, 4);
            // Both dictionaries are built once here and reused for every row, so RefreshData does
            // not reload them per request.
            dict = new dictStatementType();
            dictGKU = new dictStatementGKUType();
        }

        /// <summary>
        /// Reloads the list, then applies viewbutton to both the view button and double-click
        /// selection, so the caller turns picking a request by double click on or off together with
        /// the button.
        /// </summary>
        public void InitData(long currentId, bool viewbutton)
        {
            RefreshData();
            lstStrax.ucViewButton = viewbutton;
            lstStrax.ucDblClickSelect = viewbutton;
        }

        /// <summary>
        /// Passing -1 tells the overload to keep whatever request is currently selected.
        /// </summary>
        public void RefreshData()
        {
            RefreshData(-1);
        }

        /// <summary>
        /// Reloads every request from storage, applies typeFilter, fills the grid and selects
        /// id_cur. A new request id can be passed to select it right after it is created.
        /// </summary>
        public void RefreshData(long id_cur)
        {
            long currentId = id_cur;
            // A negative id is replaced by the current selection. With request 42 selected,
            // RefreshData(-1) reselects 42 and RefreshData(57) selects 57. If nothing is selected,
            // currentId stays -1.
            if (id_cur < 0) currentId = CurrentRequestId;

            // The drop-down caption shows the active filter. These are three independent checks,
            // so a filter value other than the three shown leaves the previous caption unchanged.
            if (typeFilter == (reqFilterType)(-1)) tsSetupView.Text = "Фильтр заявлений (Все)";
            if (typeFilter == reqFilterType.OnlyArxive) tsSetupView.Text = "Фильтр заявлений (Архивные)";
            if (typeFilter == reqFilterType.OnlyActual) tsSetupView.Text = "Фильтр заявлений (Актуальные)";

            // Lets pending window messages, such as the closing menu, be processed before the wait
            // form appears and the blocking load starts.
            Application.DoEvents();
            frmWait w = new frmWait();
            // Shows the wait form at once with a total of 1 and a position of 0, so it is visible
            // before the request count is known.
            w.ShowText("Загрузка данных", 1, 0);

            // Fetches all requests regardless of filter and keeps the array in curStraxArr.
            // Filtering is done row by row in the loop below.
            curStraxArr = reqRequest.GetRequests();

            recArray arr = new recArray();

            // max and index drive the progress shown in the wait form. index counts every request,
            // including those the filter skips, so the progress covers the whole array.
            int max = curStraxArr.Length;
            int index = 0;

            foreach (reqRequest p in curStraxArr)
            {
                w.ShowText("Загрузка данных", max, index);
                // The filter and the status are compared as ints, so each reqFilterType value must
                // equal the numeric value of the reqStatusReq it selects. For example, OnlyArxive
                // keeps only the rows whose StatusReq has the same number.
                if (typeFilter == (reqFilterType)(-1) || (int)p.Title.StatusReq == (int)typeFilter)
                {
                    // The statement is loaded only for rows that pass the filter. Its
                    // StatementType and StatementGKUType feed the second and third columns through
                    // dict and dictGKU.
                    p.Statement = reqStatementItem.StatementGet(p.Title.Id_Request);
                    // The row is keyed by Id_Request and its Tag holds the reqRequest itself,
                    // which the other handlers read back from lstStrax.Current.Tag. Actual
                    // requests are drawn white and every other status silver. The same five values
                    // are built again in the edit, add and copy paths.
                    arr.Add(p.Title.Id_Request, new string[]
                        {
                            NullConvertorMS.DTtoSTR(p.Title.Date, true),
                            ((recArray)dict).GetRecById((long)p.Statement.StatementType).Value[0],
                            ((recArray)dictGKU).GetRecById((long)p.Statement.StatementGKUType).Value[0],
                            reqDeclarantItem.DeclarantGetText(p.Title.Id_Request),
                            reqPortalRequest.GetLastStatus(p.Title.Id_User , p.Title.Id_Request)
                         },
                         p,
                         p.Title.StatusReq == reqStatusReq.Actual ? System.Drawing.Color.White : System.Drawing.Color.Silver
                        );
                }
                // Incremented outside the filter test so it stays in step with max.
                index++;
            }
            // Replaces the grid contents and selects currentId. RefreshView then repaints, and
            // only after that is the wait form hidden.
            lstStrax.FillData(arr, currentId);
            lstStrax.RefreshView();
            w.HideText();
        }

        /// <summary>
        /// Handles the grid's Edit, Add and Delete actions. The three checks are independent ifs,
        /// each keyed to one euActionType value.
        /// </summary>
        private void lstStrax_SprActionEvent(euActionType action)
        {
            if (action == euActionType.atEdit)
            {
                // Edit needs a selected row; without one the user gets a warning and nothing else
                // happens.
                if (lstStrax.Current != null)
                {
                    frmEditStatement frm = new frmEditStatement();
                    // The row's Tag is the reqRequest placed there by RefreshData, AddData or
                    // EditData.
                    reqRequest item = lstStrax.Current.Tag as reqRequest;
                    frm.InitData(item);

                    // After OK the statement is read again from storage so the row shows what the
                    // dialog saved. EditData then replaces the row that has the same Id_Request
                    // with freshly built column values.
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        item.Statement = reqStatementItem.StatementGet(item.Title.Id_Request);

                        lstStrax.EditData(new recRecord(
                            item.Title.Id_Request,
                            new string[]
                            {
                                NullConvertorMS.DTtoSTR(item.Title.Date, true),
                                ((recArray)dict).GetRecById((long)item.Statement.StatementType).Value[0],
                                ((recArray)dictGKU).GetRecById((long)item.Statement.StatementGKUType).Value[0],
                                reqDeclarantItem.DeclarantGetText(item.Title.Id_Request),
                                reqPortalRequest.GetLastStatus(item.Title.Id_User , item.Title.Id_Request)
                            },
                            item,
                            item.Title.StatusReq == reqStatusReq.Actual ? System.Drawing.Color.White : System.Drawing.Color.Silver
                            ));
                    }
                }
                else
                {
                    MessageBox.Show("Выберите заявление", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            if (action == euActionType.atAdd)
            {
                // AddNew creates the request first, so it already has an Id_Request when its
                // statement is fetched and the row is added.
                reqRequest item = reqRequest.AddNew();
                item.Statement = reqStatementItem.StatementGet(item.Title.Id_Request);

                // The row is added before the edit dialog opens, so the new request is visible in
                // the list while it is being filled in.
                lstStrax.AddData(new recRecord(
                    item.Title.Id_Request,
                    new string[]
                            {
                                NullConvertorMS.DTtoSTR(item.Title.Date, true),
                                ((recArray)dict).GetRecById((long)item.Statement.StatementType).Value[0],
                                ((recArray)dictGKU).GetRecById((long)item.Statement.StatementGKUType).Value[0],
                                reqDeclarantItem.DeclarantGetText(item.Title.Id_Request),
                                reqPortalRequest.GetLastStatus(item.Title.Id_User , item.Title.Id_Request)
                            },
                    item,
                    item.Title.StatusReq == reqStatusReq.Actual ? System.Drawing.Color.White : System.Drawing.Color.Silver
                    ));

                frmEditStatement frm = new frmEditStatement();
                // The item is read back from lstStrax.Current, so this step relies on AddData
                // having made the new row the current one.
                item = lstStrax.Current.Tag as reqRequest;
                frm.InitData(item);

                // OK refreshes the new row from storage. Cancel deletes the request through
                // TitleDelete and removes its row, so cancelling the dialog leaves neither a
                // stored request nor a grid row behind.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    item.Statement = reqStatementItem.StatementGet(item.Title.Id_Request);

                    lstStrax.EditData(new recRecord(
                        item.Title.Id_Request,
                        new string[]
                            {
                                NullConvertorMS.DTtoSTR(item.Title.Date, true),
                                ((recArray)dict).GetRecById((long)item.Statement.StatementType).Value[0],
                                ((recArray)dictGKU).GetRecById((long)item.Statement.StatementGKUType).Value[0],
                                reqDeclarantItem.DeclarantGetText(item.Title.Id_Request),
                                reqPortalRequest.GetLastStatus(item.Title.Id_User , item.Title.Id_Request)
                            },
                        item,
                        item.Title.StatusReq == reqStatusReq.Actual ? System.Drawing.Color.White : System.Drawing.Color.Silver
                        ));
                }
                else
                {
                    item.Title.TitleDelete();
                    lstStrax.DeleteData(item.Title.Id_Request);
                }
            }
            // Delete needs a selected row and a Yes to the confirmation; Yes is the default
            // button. The request is removed from storage first and then from the grid by its id.
            if (action == euActionType.atDel)
            {
                if (lstStrax.Current != null)
                {
                    reqRequest item = lstStrax.Current.Tag as reqRequest;
                    // MessageBoxDefaultButton.Button1 makes Yes the button that Enter activates.
                    if (MessageBox.Show("Вы действительно хотите удалить запись?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        item.Title.TitleDelete();
                        lstStrax.DeleteData(item.Title.Id_Request);
                    }
                }
                else
                {
                    MessageBox.Show("Выберите заявление", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Columns whose name contains "dtDouble" or "dtDate" are compared by value instead of as
        /// text, and Handled stops the grid from applying its own comparison. Any other column
        /// falls through to the default sort.
        /// </summary>
        private void lstStrax_SprSortedEvent(DataGridViewSortCompareEventArgs e)
        {
            if (e.Column.Name.Contains("dtDouble"))
            {
                // The three comparisons set 1, -1 or 0 in turn. For example, cells "9" and "10"
                // compare as the numbers 9 and 10, giving -1, whereas a text comparison would put
                // "10" first.
                if (AllParamItem.GetSortDouble(e.CellValue1.ToString()) > AllParamItem.GetSortDouble(e.CellValue2.ToString())) e.SortResult = 1;
                if (AllParamItem.GetSortDouble(e.CellValue1.ToString()) < AllParamItem.GetSortDouble(e.CellValue2.ToString())) e.SortResult = -1;
                if (AllParamItem.GetSortDouble(e.CellValue1.ToString()) == AllParamItem.GetSortDouble(e.CellValue2.ToString())) e.SortResult = 0;
                e.Handled = true;
            }
            // Date cells are converted by AllParamItem.GetSortDate before comparing, so the order
            // follows the dates rather than the characters of the displayed strings.
            if (e.Column.Name.Contains("dtDate"))
            {
                if (AllParamItem.GetSortDate(e.CellValue1.ToString()) > AllParamItem.GetSortDate(e.CellValue2.ToString())) e.SortResult = 1;
                if (AllParamItem.GetSortDate(e.CellValue1.ToString()) < AllParamItem.GetSortDate(e.CellValue2.ToString())) e.SortResult = -1;
                if (AllParamItem.GetSortDate(e.CellValue1.ToString()) == AllParamItem.GetSortDate(e.CellValue2.ToString())) e.SortResult = 0;
                e.Handled = true;
            }
        }

        private void lstStrax_SprSelectEvent(recRecord current)
        {
        }

        /// <summary>
        /// Moves the check mark to "Все", clears it on the other two items, removes the status
        /// filter and reloads. Each of the three filter handlers leaves exactly one item checked.
        /// </summary>
        private void tsFilterAll_Click(object sender, EventArgs e)
        {
            tsFilterAll.Image = Resources.Check;
            tsFilterActual.Image = Resources.Empty;
            tsFilterArxive.Image = Resources.Empty;
            typeFilter = (reqFilterType)(-1);
            RefreshData();
        }

        /// <summary>
        /// Checks "Актуальные", clears the other two marks and reloads showing only requests whose
        /// status equals OnlyActual numerically.
        /// </summary>
        private void tsFilterActual_Click(object sender, EventArgs e)
        {
            tsFilterActual.Image = Resources.Check;
            tsFilterAll.Image = Resources.Empty;
            tsFilterArxive.Image = Resources.Empty;
            typeFilter = reqFilterType.OnlyActual;
            RefreshData();
        }

        /// <summary>
        /// Checks "Архивные", clears the other two marks and reloads showing only requests whose
        /// status equals OnlyArxive numerically.
        /// </summary>
        private void tsFilterArxive_Click(object sender, EventArgs e)
        {
            tsFilterArxive.Image = Resources.Check;
            tsFilterAll.Image = Resources.Empty;
            tsFilterActual.Image = Resources.Empty;
            typeFilter = reqFilterType.OnlyArxive;
            RefreshData();
        }

        /// <summary>
        /// Tracks the grid selection. curRequest is cleared first, so it never points at a row that
        /// is no longer selected.
        /// </summary>
        private void lstStrax_SprChangedEvent(recRecord current)
        {
            curRequest = null;
            if (current != null)
            {
                if (current.Tag != null)
                {
                    curRequest = current.Tag as reqRequest;
                    if (curRequest != null)
                    {
                        // Archiving is enabled only for Actual requests and restoring only for
                        // Arxive ones. The two buttons change only when a reqRequest row is
                        // selected; otherwise they keep their previous state.
                        tsArxive.Enabled = curRequest.Title.StatusReq == reqStatusReq.Actual;
                        tsRestore.Enabled = curRequest.Title.StatusReq == reqStatusReq.Arxive;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the selected request's status to Arxive and reloads. With the Actual filter active,
        /// the row then drops out of the list.
        /// </summary>
        private void tsArxive_Click(object sender, EventArgs e)
        {
            if (curRequest != null)
            {
                curRequest.Title.TitleUpdate(reqStatusReq.Arxive);
                RefreshData();
            }
        }

        /// <summary>
        /// Sets the selected request's status back to Actual and reloads. RefreshData(-1) tries to
        /// reselect the same request by id.
        /// </summary>
        private void tsRestore_Click(object sender, EventArgs e)
        {
            if (curRequest != null)
            {
                curRequest.Title.TitleUpdate(reqStatusReq.Actual);
                RefreshData();
            }
        }

        /// <summary>
        /// Asks clsPortalRequest to fetch status data. On success the list is reloaded, so the
        /// status column, filled by reqPortalRequest.GetLastStatus, shows the new values.
        /// </summary>
        private void tsRefreshStatus_Click(object sender, EventArgs e)
        {
            clsPortalRequest run = new clsPortalRequest();
            bool ok = false;
            string MSG = "";
            // The first argument to GetData depends on whether the current time is later than a
            // fixed moment parsed from the literal: true after it, false before it. Both calls
            // pass null and 10 unchanged.
            DateTime dt1 = DateTime.ParseExact("20.10.2016 08:10:00", "dd.MM.yyyy HH:mm:ss", null);
                if (DateTime.Now > dt1)
            {
                 ok = run.GetData(true, null, 10, out MSG);
            }
            else ok = run.GetData(false, null, 10, out MSG);
            // On failure only GetData's message is shown and the list is left as it was.
            if (!ok)
            {
                MessageBox.Show(MSG);
            }
            else
            {
                RefreshData();
            }
        }

        /// <summary>
        /// Makes a full copy of the selected request under a new id: title recipient, statement,
        /// objects, documents, declarants, applied documents and the attachment files. Documents
        /// are copied before declarants and applied documents because those two refer to documents
        /// by id.
        /// </summary>
        private void tsCopy_Click(object sender, EventArgs e)
        {
            if (curRequest != null)
            {
                reqRequest item = reqRequest.AddNew();
                // Only the recipient name and KLADR are taken from the source title. The new
                // request's date and status are whatever AddNew gave it.
                item.Title.TitleUpdate(curRequest.Title.RecipientName, curRequest.Title.RecipientKLADR);
                // The statement row is fetched for the new id and then overwritten with the
                // source's type, GKU type, folder number and delivery settings.
                item.Statement = reqStatementItem.StatementGet(item.Title.Id_Request);
                item.Statement.StatementUpdate(curRequest.Statement.StatementType, curRequest.Statement.StatementGKUType, curRequest.Statement.NumberRegFolder, curRequest.Statement.DeliveryItem);

                //Объекты
                reqObjectItem[] objs = reqObjectItem.ObjectGetItems(curRequest.Title.Id_Request);
                // Each object is re-created under the new request id with every field of the
                // source object, including the location's DB_CODE.
                foreach (reqObjectItem item1 in objs)
                {
                    reqObjectItem.ObjectAdd(item.Title.Id_Request,
                        item1.ObjectType,
                        item1.Obj_Kind, item1.Location.DB_CODE,
                        item1.KN,
                        item1.ChArea,
                        item1.ChCategories,
                        item1.ChPermittedUse,
                        item1.ChPermittedUseText,
                        item1.ChAddress,
                        item1.ChLocation,
                        item1.ChHiredHouse,
                        item1.ChDecHiredHouse,
                        item1.ChParts,
                        item1.ChOther,
                        item1.ChAssignation,
                        item1.ChLevel,
                        item1.ChWall,
                        item1.ChName,
                        item1.ParcelVellenixlNumber,
                        item1.ChCharacteristic,
                        item1.ChReadiness,
                        item1.ChParentVellenixlNumber,
                        item1.ChTypeAccommodations,
                        item1.ChAddressOwner,
                        item1.ChEmailAddressOwner);
                }
                //Документы
                reqDocumentItem[] docs = reqDocumentItem.DocumentGetItems(curRequest.Title.Id_User, curRequest.Title.Id_Request);
                // Maps each source document id to the id of its copy. For example, if source
                // document 15 is copied as 203, a declarant or applied document that referred to
                // 15 is saved with 203.
                Dictionary<long, long> dctDocs = new Dictionary<long, long>();
                foreach (reqDocumentItem item1 in docs)
                {
                    reqDocumentItem itDoc = reqDocumentItem.DocumentAdd(item.Title.Id_User, item.Title.Id_Request,
                        item1.Code_Document,
                        item1.Name,
                        item1.Series,
                        item1.Number,
                        item1.Date,
                        item1.IssueOrgan,
                        item1.Desc);
                    // Dictionary.Add throws if the same source document id appears twice in docs.
                    dctDocs.Add(item1.Id_Document, itDoc.Id_Document);
                }
                //Заявитель(и)
                reqDeclarantItem[] decs = reqDeclarantItem.DeclarantGetItems(curRequest.Title.Id_Request);
                foreach (reqDeclarantItem item1 in decs)
                {
                    // A positive Id_Document is translated through dctDocs, so it must be one of
                    // the documents copied above or the lookup throws. A value of 0 or less is
                    // passed on as int.MinValue.
                    reqDeclarantItem.DeclarantAdd(item.Title.Id_Request, item1.Declarant_Kind,
                        item1.Id_Person, item1.Id_Organization, item1.Id_Governance, item1.Id_ForeignOrganization,
                        item1.Id_Agent, item1.Agent_Kind, item1.Agent_Appointment, item1.Id_Document > 0 ? dctDocs[item1.Id_Document] : int.MinValue);
                }
                //Прилагаемые документы
                reqAppliedDocumentItem[] adocs = reqAppliedDocumentItem.AppliedDocumentGetItems(curRequest.Title.Id_Request);
                foreach (reqAppliedDocumentItem item1 in adocs)
                {
                    // Applied documents use the same translation: a positive id goes to the copied
                    // document, anything else to int.MinValue. Quantities, type, file kind and
                    // file name are copied unchanged.
                    reqAppliedDocumentItem.AppliedDocumentAdd(item.Title.Id_Request,
                        item1.Id_Document > 0 ? dctDocs[item1.Id_Document] : int.MinValue,
                        item1.Quantity_Original, item1.Quantity_Original_Sheet,
                        item1.Quantity_Copy, item1.Quantity_Copy_Sheet, item1.DocType, item1.AppliedFileKind, item1.AppliedFileName);
                }

                //Перемещение вложений
                string dir = Application.StartupPath;
                dir += "\\AppliedDocuments";
                if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);

                string newdir = dir + "\\" + item.Title.Id_Request.ToString().PadLeft(10, '0');
                string olddir = dir + "\\" + curRequest.Title.Id_Request.ToString().PadLeft(10, '0');

                if (!Directory.Exists(newdir)) Directory.CreateDirectory(newdir);
                // The source folder is created when missing so that GetFiles below returns an
                // empty list instead of throwing for a request that has no attachments.
                if (!Directory.Exists(olddir)) Directory.CreateDirectory(olddir);

                // Only top-level files are copied; subfolders of the source folder are not.
                string[] vlojs = Directory.GetFiles(olddir, "*.*", System.IO.SearchOption.TopDirectoryOnly);
                foreach (string vloj in vlojs)
                {
                    FileInfo vlFile = new FileInfo(vloj);
                    vlFile.CopyTo(newdir + "\\" + vlFile.Name);
                }

                // The statement is re-read so the new row shows the copied values. The copy then
                // becomes curRequest, so a following copy, archive or restore acts on it.
                item.Statement = reqStatementItem.StatementGet(item.Title.Id_Request);
                lstStrax.AddData(new recRecord(
                    item.Title.Id_Request,
                    new string[]
                            {
                                NullConvertorMS.DTtoSTR(item.Title.Date, true),
                                ((recArray)dict).GetRecById((long)item.Statement.StatementType).Value[0],
                                ((recArray)dictGKU).GetRecById((long)item.Statement.StatementGKUType).Value[0],
                                reqDeclarantItem.DeclarantGetText(item.Title.Id_Request) ,
                                reqPortalRequest.GetLastStatus(item.Title.Id_User , item.Title.Id_Request)
                            },
                    item,
                    item.Title.StatusReq == reqStatusReq.Actual ? System.Drawing.Color.White : System.Drawing.Color.Silver
                    ));
                curRequest = item;
            }
        }

        /// <summary>
        /// Holds the full, unfiltered array from the last RefreshData.
        /// </summary>
        private reqRequest[] curStraxArr = null;

        /// <summary>
        /// The import button opens the context menu at the mouse position; each menu item starts an
        /// import of one file type.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            contextMenuStrip1.Show(Cursor.Position);
        }

        /// <summary>
        /// Turns a '#'-separated address into the '|'-separated 16-part string stored with persons,
        /// organizations, governances and imported objects. Parts 0, 1, 13, 14 and 15 are copied as
        /// text, parts 2, 3, 4, 7 and 8 become location items, and parts 9 to 12 become level
        /// items.
        /// </summary>
        string getConvertAdres(string oldadres)
        {
            string res = string.Empty;
            string[] adr = oldadres.Split('#');
            // Fields 0, 1, 13, 14 and 15 are read through reqLocationItem.SS. Fields 2 to 12 are
            // indexed directly, so the input must split into at least 13 parts or an
            // IndexOutOfRangeException is thrown.
            string region = reqLocationItem.SS(adr, 0);
            string city = reqLocationItem.SS(adr, 1);
            string house = reqLocationItem.SS(adr, 15);
            string block = reqLocationItem.SS(adr, 14);
            string bilding = reqLocationItem.SS(adr, 13);
            
            // Each of the five location items takes its code and KLADR from a reqLocationItem
            // getter applied to the region text, and its two remaining values from parts 0 and 1
            // of one address field, read with GetTypeValue.
            strLocationItem item1 = new strLocationItem(
                                                    reqLocationItem.GetRegionCode(region),
                                                    reqLocationItem.GetRegionKLADR(region),
                                                    reqLocationItem.GetTypeValue(adr[2], 0),
                                                    reqLocationItem.GetTypeValue(adr[2], 1)
                                                             );

            strLocationItem item2 = new strLocationItem(
                                                    reqLocationItem.GetDistrictCode(region),
                                                    reqLocationItem.GetDistrictKLADR(region),
                                                    reqLocationItem.GetTypeValue(adr[3], 0),
                                                    reqLocationItem.GetTypeValue(adr[3], 1)
                                                         );

            strLocationItem item3 = new strLocationItem(
                                                    reqLocationItem.GetCityCode(region),
                                                    reqLocationItem.GetCityKLADR(region),
                                                    reqLocationItem.GetTypeValue(adr[4], 0),
                                                    reqLocationItem.GetTypeValue(adr[4], 1)
                                                         );

            strLocationItem item4 = new strLocationItem(
                                                    reqLocationItem.GetLocalityCode(region),
                                                    reqLocationItem.GetLocalityKLADR(region),
                                                    reqLocationItem.GetTypeValue(adr[7], 0),
                                                    reqLocationItem.GetTypeValue(adr[7], 1)
                                                         );

            strLocationItem item5 = new strLocationItem(
                                        reqLocationItem.GetStreetCode(region),
                                        reqLocationItem.GetStreetKLADR(region),
                                        reqLocationItem.GetTypeValue(adr[8], 0),
                                        reqLocationItem.GetTypeValue(adr[8], 1)
                                    );

            // item6 and item7 hold zero and empty strings; their codes fill the seventh and ninth
            // positions of the result.
            strLocationItem item6 = new strLocationItem(
                        0,
                        string.Empty,
                        string.Empty,
                        string.Empty
                    );

            strLocationItem item7 = new strLocationItem(
                    0,
                    string.Empty,
                    string.Empty,
                    string.Empty
                );
            // Level dictionaries are built on every call, once per converted address, for levels 1
            // to 4 in both the new and the old form.
            dictKladrLevel dictKLADR1 = new dictKladrLevel("1");
            dictKladrLevel dictKLADR2 = new dictKladrLevel("2");
            dictKladrLevel dictKLADR3 = new dictKladrLevel("3");
            dictKladrLevel dictKLADR4 = new dictKladrLevel("4");

            dictKladrLevelOld dictKLADROld1 = new dictKladrLevelOld("1");
            dictKladrLevelOld dictKLADROld2 = new dictKladrLevelOld("2");
            dictKladrLevelOld dictKLADROld3 = new dictKladrLevelOld("3");
            dictKladrLevelOld dictKLADROld4 = new dictKladrLevelOld("4");

            // The level code takes two steps: part 1 of the field is looked up in the old
            // dictionary, and that result is looked up again in the new dictionary of the same
            // level. Part 0 of the field is passed through unchanged.
            strLocationLevelItem item8 = new strLocationLevelItem(
                                            dictKLADROld1.GetValueByCode(reqLocationItem.GetTypeValue(adr[9], 1)),
                                            reqLocationItem.GetTypeValue(adr[9], 0),
                                            dictKLADR1.GetValueByCode(dictKLADROld1.GetValueByCode(reqLocationItem.GetTypeValue(adr[9], 1))));

            strLocationLevelItem item9 = new strLocationLevelItem(
                                            dictKLADROld2.GetValueByCode(reqLocationItem.GetTypeValue(adr[10], 1)),
                                            reqLocationItem.GetTypeValue(adr[10], 0),
                                            dictKLADR2.GetValueByCode(dictKLADROld2.GetValueByCode(reqLocationItem.GetTypeValue(adr[10], 1))));

            strLocationLevelItem item10 = new strLocationLevelItem(
                                            dictKLADROld3.GetValueByCode(reqLocationItem.GetTypeValue(adr[11], 1)),
                                            reqLocationItem.GetTypeValue(adr[11], 0),
                                            dictKLADR3.GetValueByCode(dictKLADROld3.GetValueByCode(reqLocationItem.GetTypeValue(adr[11], 1))));

            strLocationLevelItem item11 = new strLocationLevelItem(
                                            dictKLADROld4.GetValueByCode(reqLocationItem.GetTypeValue(adr[12], 1)),
                                            reqLocationItem.GetTypeValue(adr[12], 0),
                                            dictKLADR4.GetValueByCode(dictKLADROld4.GetValueByCode(reqLocationItem.GetTypeValue(adr[12], 1))));


            // Order of the parts: region item, region text, city text, house, district, city item,
            // item6, street, item7, locality, four levels, block, building. The street code comes
            // before the locality code.
            res = item1.GetCode() + "|" +
            region + "|" +
            city + "|" +
            house + "|" +
            item2.GetCode() + "|" +
            item3.GetCode() + "|" +
            item6.GetCode() + "|" +
            item5.GetCode() + "|" +
            item7.GetCode() + "|" +
            item4.GetCode() + "|" +
            item8.GetCode() + "|" +
            item9.GetCode() + "|" +
            item10.GetCode() + "|" +
            item11.GetCode() + "|" +
            block + "|" +
            bilding;

            return res;
        }

        /// <summary>
        /// Imports a case from the external database as a new request. The user picks a project of
        /// the given file type, and the chosen file's customer and agent are matched against or
        /// added to the current user's persons, organizations and governances. A request is then
        /// created with statement, declarant, objects, a plan document and the newest or first
        /// package zip attached.
        /// </summary>
        private void ImportData(kiCommonType.ALLFileType ftype)
        {            
            
            // A new SqlConnection is assigned to the shared static MSSQL_DATA and opened before
            // any of the kiCommonType lookups that follow.
            kiCommonType.MSSQLConnections.MSSQL_DATA = new System.Data.SqlClient.SqlConnection(kiCommonType.MSSQLConnections.ParamConnectionDATA);
            kiCommonType.MSSQLConnections.MSSQL_DATA.Open();    
            
            kiCommonType.ALLFileInfoItem[] files = kiCommonType.ALLFileInfoItem.GetList(ftype);
            
            recArray a = new recArray();
            // One picker row per project, keyed by the file's Id, so a file with three projects
            // gives three rows with the same id. The Tag holds the project, from which the file is
            // reached later.
            foreach (kiCommonType.ALLFileInfoItem item in files)
            {
                kiCommonType.ALLProjectInfoItem[] items = item.GetProjectList();
                foreach (kiCommonType.ALLProjectInfoItem itm in items)
                {
                    a.Add(item.Id, new string[] { item.flName, item.flNum, itm.FullName }, itm);
                }
            }

            frmSprGrid frm = new frmSprGrid();
            frm.Width = 800;
            // The picker is widened to 800 so its three columns fit. Only OK continues; any other
            // result leaves everything unchanged.
            frm.InitData(a, -1, new string[] { "Наименование дела", "Номер дела", "Проект" }, new string[] { "file.flName", "file.flNum", "proj.name" });
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The file, its customer (s1), its agent (s2) and the document found by flDovId
                // are all derived from the chosen project. A missing customer or agent gives a
                // null subject, which skips that part below.
                kiCommonType.ALLProjectInfoItem item = frm.Current.Tag as kiCommonType.ALLProjectInfoItem;                
                kiCommonType.ALLFileInfoItem flitem = item.File;
                kiCommonType.itSubjectItem s1 = kiCommonType.itSubjectItem.GetSubject(flitem.flCustomerId);
                kiCommonType.itSubjectItem s2 = kiCommonType.itSubjectItem.GetSubject(flitem.flAgentCustomerId);
                kiCommonType.ALLDocInfoItem doc = kiCommonType.ALLDocInfoItem.GetDoc(flitem, flitem.flDovId);
                
                reqPersonItem p1 = null;
                reqOrganizationItem o1 = null;
                reqGovernanceItem g1 = null;
                reqPersonItem p2 = null;
                reqDocumentItem perdoc = null;

                // The current user's existing persons, organizations and governances are loaded
                // once so that the customer and agent can be matched without creating duplicates.
                reqPersonItem[] ps = reqPersonItem.PersonGetItems(AllParamItem.UserId);
                reqOrganizationItem[] os = reqOrganizationItem.OrganizationGetItems(AllParamItem.UserId);
                reqGovernanceItem[] gs = reqGovernanceItem.GovernanceGetItems(AllParamItem.UserId);

                if (s1 != null)
                {
                    // nTypeSubject is tested bit by bit: 1 person, 2 organization, 4 governance.
                    // Several bits can be set; a value of 3 matches or creates both a person and
                    // an organization, and both go into the declarant.
                    if ((s1.nTypeSubject & 1) == 1)
                    {
                        // A person matches only when last, first and patronymic name, SNILS,
                        // document series and number are all equal. The loop has no break, so if
                        // several match the last one wins. With no match a new person is added
                        // with the converted address.
                        foreach (reqPersonItem i1 in ps)
                        {
                            if (i1.F_person == s1.fizLastName &&
                                i1.I_person == s1.fizFirstName &&
                                i1.O_person == s1.fizPatronymic &&
                                i1.SNILS == s1.fizSNILSeX &&
                                i1.Series == s1.fizDocSeries &&
                                i1.Number == s1.fizDocNum)
                                p1 = i1;
                        }
                        if (p1 == null) p1 = reqPersonItem.PersonAdd(AllParamItem.UserId,
                                                s1.fizLastName,
                                                s1.fizFirstName,
                                                s1.fizPatronymic,
                                                s1.fizSNILSeX,
                                                s1.fizEmail,
                                                s1.fizTelefon,
                                                getConvertAdres(s1.Adres),
                                                s1.fizDocType,
                                                s1.fizDocName,
                                                s1.fizDocSeries,
                                                s1.fizDocNum,
                                                s1.fizDocDate,
                                                s1.fizDocIssueName,
                                                string.Empty
                                            );
                    }
                    if ((s1.nTypeSubject & 2) == 2)
                    {
                        foreach (reqOrganizationItem i2 in os)
                        {
                            // Organizations are matched on full name, INN and OGRN; otherwise one
                            // is created with its OGRN date, address, e-mail and phone.
                            if (i2.Org_Name == s1.urFullName &&
                                i2.Org_INN == s1.urINN &&
                                i2.Org_CodeOGRN == s1.urOGRN)
                                o1 = i2;
                        }
                        if (o1 == null) o1 = reqOrganizationItem.OrganizationAdd(AllParamItem.UserId,
                                                s1.urFullName,
                                                s1.urOGRNDate,
                                                s1.urINN,
                                                s1.urOGRN,
                                                getConvertAdres(s1.Adres),
                                                s1.urEmail,
                                                s1.urTelefon
                                            );
                    }
                    if ((s1.nTypeSubject & 4) == 4)
                    {
                        foreach (reqGovernanceItem i3 in gs)
                        {
                            // Governances are matched on name and on urTypeOrg as the governance
                            // code; otherwise one is created.
                            if (i3.Gov_Name == s1.urFullName &&
                                i3.Gov_GovernanceCode == s1.urTypeOrg)
                                g1 = i3;
                        }
                        if (g1 == null) g1 = reqGovernanceItem.GovernanceAdd(AllParamItem.UserId,
                                                s1.urFullName,
                                                s1.urTypeOrg,
                                                getConvertAdres(s1.Adres),
                                                s1.urEmail,
                                                s1.urTelefon
                                            );
                    }
                }
                // The agent is always handled as a person, whatever its nTypeSubject, and is
                // matched on the same six fields as the customer.
                if (s2 != null)
                {
                    foreach (reqPersonItem i1 in ps)
                    {
                        if (i1.F_person == s2.fizLastName &&
                            i1.I_person == s2.fizFirstName &&
                            i1.O_person == s2.fizPatronymic &&
                            i1.SNILS == s2.fizSNILSeX &&
                            i1.Series == s2.fizDocSeries &&
                            i1.Number == s2.fizDocNum)
                            p2 = i1;
                    }
                    if (p2 == null) p2 = reqPersonItem.PersonAdd(AllParamItem.UserId,
                                            s2.fizLastName,
                                            s2.fizFirstName,
                                            s2.fizPatronymic,
                                            s2.fizSNILSeX,
                                            s2.fizEmail,
                                            s2.fizTelefon,
                                            getConvertAdres(s2.Adres),
                                            s2.fizDocType,
                                            s2.fizDocName,
                                            s2.fizDocSeries,
                                            s2.fizDocNum,
                                            s2.fizDocDate,
                                            s2.fizDocIssueName,
                                            string.Empty
                                        );
                }                
                
                // IsObjKN is set only for the listed target codes of each file type; any other
                // type or code leaves it false. It decides the statement's GKU type and, for every
                // type except PIRZU, whether objects get a vellenixl number.
                bool IsObjKN = false;
                if (flitem.flType == kiCommonType.ALLFileType.PIRZU) 
                {
                    // Each file type has its own list, so a code only counts for its own type. For
                    // example, PIRZU with target code "12" sets IsObjKN, while PIPU with "12" does
                    // not.
                    if (flitem.flTargetCode == "10" ||
                        flitem.flTargetCode == "11" ||
                        flitem.flTargetCode == "12" ||
                        flitem.flTargetCode == "13" ||
                        flitem.flTargetCode == "16" ||
                        flitem.flTargetCode == "17" ||
                        flitem.flTargetCode == "60" ||
                        flitem.flTargetCode == "61")
                        IsObjKN = true;
                }
                if (flitem.flType == kiCommonType.ALLFileType.PIPU)
                {
                    if (flitem.flTargetCode == "21" ||
                        flitem.flTargetCode == "22" ||
                        flitem.flTargetCode == "23" ||
                        flitem.flTargetCode == "24" ||
                        flitem.flTargetCode == "29")
                        IsObjKN = true;
                }
                if (flitem.flType == kiCommonType.ALLFileType.PISN)
                {
                    if (flitem.flTargetCode == "41" ||
                        flitem.flTargetCode == "42" ||
                        flitem.flTargetCode == "43" ||
                        flitem.flTargetCode == "44" ||
                        flitem.flTargetCode == "101" )
                        IsObjKN = true;
                }
                if (flitem.flType == kiCommonType.ALLFileType.PIUNS)
                {
                    if (flitem.flTargetCode == "51" ||
                        flitem.flTargetCode == "52" ||
                        flitem.flTargetCode == "53" ||
                        flitem.flTargetCode == "54" )
                        IsObjKN = true;
                }
                if (flitem.flType == kiCommonType.ALLFileType.PIGE)
                {
                    if (flitem.flTargetCode == "31" ||
                        flitem.flTargetCode == "32" ||
                        flitem.flTargetCode == "33" ||
                        flitem.flTargetCode == "34" ||
                        flitem.flTargetCode == "71" ||                        
                        flitem.flTargetCode == "72" )
                        IsObjKN = true;
                }
                
                // The request is created only after all matching is done. Its statement gets the
                // NumberReg type, GKU type KN or NumberReg depending on IsObjKN, an empty folder
                // number and a fixed delivery setup: in person, output by e-mail.
                reqRequest r1 = reqRequest.AddNew();

                r1.Statement = reqStatementItem.StatementGet(r1.Title.Id_Request);
                r1.Statement.StatementUpdate(reqStatementType.NumberReg,
                    IsObjKN ?  reqStatementGKUType.KN : reqStatementGKUType.NumberReg, 
                    string.Empty, 
                    new reqDeliveryItem(
                    r1.Title.Id_Request,
                    reqDeliveryTypeIn.InPerson,
                    string.Empty,
                    true ,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    false,
                    reqDeliveryTypeOut.ToEMail,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty
                        ));

                // The document is copied into the new request only when one was found. Its id
                // becomes the declarant's last argument, or -1 when there is none.
                if (doc != null) perdoc = reqDocumentItem.DocumentAdd(AllParamItem.UserId, r1.Title.Id_Request,
                           doc.dpDocTypeCODE,
                           doc.doDocName,
                           doc.doDocSeries,
                           doc.doDocNum,
                           doc.doDocDate,
                           doc.doIssueOrgName,
                           string.Empty);
                // A declarant is written only if a person, organization or governance was found or
                // created. Missing ones are passed as -1, and the agent kind code is set only when
                // an agent person exists.
                if (p1 != null || o1 != null || g1 != null)
                    reqDeclarantItem.DeclarantAdd(r1.Title.Id_Request,
                     "357001000000",
                     p1 != null ? p1.Id_Person : (long)(-1),
                     o1 != null ? o1.Id_Organization : (long)(-1),
                     g1 != null ? g1.Id_Governance : (long)(-1), (long)(-1),
                     p2 != null ? p2.Id_Person : (long)(-1),
                     p2 != null ? "356004000000" : string.Empty,
                     s2 != null ? s2.fizDolgnost : string.Empty,
                     perdoc != null ? perdoc.Id_Document : (long)(-1)
                     );                  
                      
                
                // Only the branch for the file's own type runs. Each branch adds the project's
                // objects with a type-specific object code, a plan document, and an applied
                // document pointing at a copied package zip.
                if (flitem.flType == kiCommonType.ALLFileType.PIRZU)
                {
                    if (item != null) 
                    { 
                        // Each object's address goes through getConvertAdres before it is stored.
                        kiCommonType.ALLObjectInfoItem[] aobj = item.GetObjectList(true);
                        foreach (kiCommonType.ALLObjectInfoItem iobj in aobj)
                        {
                            // For PIRZU the vellenixl number is passed only for the three Update
                            // operations; any other operation gets an empty one. IsObjKN is not
                            // consulted here.
                            if (iobj.zuOperation != kiCommonType.ALLZUOperation.UpdateObjectSt &&
                                iobj.zuOperation != kiCommonType.ALLZUOperation.UpdateZuKnSt &&
                                iobj.zuOperation != kiCommonType.ALLZUOperation.UpdateObjectSt12)
                                reqObjectItem.ObjectAddSmall(r1.Title.Id_Request, reqObjectType.EZ_ZU, "002001001000",
                                    getConvertAdres(iobj.zuAddress), string.Empty);
                            else reqObjectItem.ObjectAddSmall(r1.Title.Id_Request, reqObjectType.EZ_ZU, "002001001000",
                                    getConvertAdres(iobj.zuAddress), iobj.zuVellenixlNumber);

                        }
                    } 
                    // The plan document carries number "б/н", today's date, and the current user's
                    // name parts joined with spaces as the issuer.
                    reqDocumentItem d1 = reqDocumentItem.DocumentAdd(AllParamItem.UserId, r1.Title.Id_Request,
                        "558203000000",
                        "Межевой план",
                        string.Empty,
                        "б/н",
                        DateTime.Now,
                        AllParamItem.cName + " " + AllParamItem.cLastName + " " + AllParamItem.cPatName,
                        string.Empty);
                    //копирование кассетных заявлений
                    string sdir = flitem.GetDocDir(true) + "\\XML_package";
                    string att = string.Empty;
                    if (Directory.Exists(sdir))
                    {
                        string[] ss = Directory.GetFiles(sdir, "*.zip", System.IO.SearchOption.TopDirectoryOnly);
                        if (ss.Length > 0)
                        {
                            DateTime dt = DateTime.MinValue;
                            FileInfo f = null;
                            foreach (string s in ss)
                            {
                                FileInfo fl = new FileInfo(s);
                                // The PIRZU branch picks the zip with the latest creation time. dt
                                // starts at DateTime.MinValue, so the first file always replaces
                                // it, and on equal times the file listed earlier is kept.
                                if (fl.CreationTime > dt){f = fl; dt = fl.CreationTime;}
                            }
                            string dir = Application.StartupPath;
                            dir += "\\AppliedDocuments";
                            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
                            dir = dir + "\\" + r1.Title.Id_Request.ToString().PadLeft(10, '0');
                            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
                            // The zip goes into the new request's AppliedDocuments folder, named
                            // the same way as in tsCopy_Click; an existing file of that name is
                            // overwritten.
                            File.Copy(f.FullName, dir + "\\" + f.Name, true);
                            att = f.Name;
                        }
                    }
                    // The applied document is one original of one sheet with no copies, linked to
                    // the plan document and naming the copied zip.
                    reqAppliedDocumentItem.AppliedDocumentAdd(r1.Title.Id_Request,
                        d1.Id_Document, 1, 1, 0, 0, reqAppliedDocumentType.Original, "01", att);

                }
                // Same steps as the PIRZU branch with object code "002001002000"; here IsObjKN
                // decides whether the vellenixl number is stored.
                if (flitem.flType == kiCommonType.ALLFileType.PIPU)
                {
                    if (item != null)
                    {
                        kiCommonType.ALLObjectInfoItem[] aobj = item.GetObjectList(true);
                        foreach (kiCommonType.ALLObjectInfoItem iobj in aobj)
                        {
                            // When IsObjKN is true the vellenixl number is left empty; when it is
                            // false, zuVellenixlNumber is passed.
                            if (IsObjKN)
                                reqObjectItem.ObjectAddSmall(r1.Title.Id_Request, reqObjectType.EZ_ZU, "002001002000",
                                    getConvertAdres(iobj.zuAddress), string.Empty);
                            else reqObjectItem.ObjectAddSmall(r1.Title.Id_Request, reqObjectType.EZ_ZU, "002001002000",
                                    getConvertAdres(iobj.zuAddress), iobj.zuVellenixlNumber);
                        }
                    }
                    reqDocumentItem d1 = reqDocumentItem.DocumentAdd(AllParamItem.UserId, r1.Title.Id_Request,
                        "558211010000",
                        "Технический план",
                        string.Empty,
                        "б/н",
                        DateTime.Now,
                        AllParamItem.cName + " " + AllParamItem.cLastName + " " + AllParamItem.cPatName,
                        string.Empty);

                    //копирование кассетных заявлений
                    string sdir = flitem.GetDocDir(true) + "\\XML_package";
                    string att = string.Empty;
                    if (Directory.Exists(sdir))
                    {
                        string[] ss = Directory.GetFiles(sdir, "*.zip", System.IO.SearchOption.TopDirectoryOnly);
                        if (ss.Length > 0)
                        {
                            // The non-PIRZU branches take the first entry returned by
                            // Directory.GetFiles; that order is not guaranteed to be by name or
                            // date.
                            FileInfo f = new FileInfo(ss[0]);
                            string dir = Application.StartupPath;
                            dir += "\\AppliedDocuments";
                            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
                            dir = dir + "\\" + r1.Title.Id_Request.ToString().PadLeft(10, '0');
                            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
                            File.Copy(f.FullName, dir + "\\" + f.Name, true);
                            att = f.Name;
                        }
                    }
                    reqAppliedDocumentItem.AppliedDocumentAdd(r1.Title.Id_Request,
                        d1.Id_Document, 1, 1, 0, 0, reqAppliedDocumentType.Original, "01", att);

                }
                // Same steps as the PIPU branch with object code "002001004000".
                if (flitem.flType == kiCommonType.ALLFileType.PISN)
                {
                    if (item != null)
                    {
                        kiCommonType.ALLObjectInfoItem[] aobj = item.GetObjectList(true);
                        foreach (kiCommonType.ALLObjectInfoItem iobj in aobj)
                        {
                            if (IsObjKN)
                                reqObjectItem.ObjectAddSmall(r1.Title.Id_Request, reqObjectType.EZ_ZU, "002001004000",
                                    getConvertAdres(iobj.zuAddress), string.Empty);
                            else reqObjectItem.ObjectAddSmall(r1.Title.Id_Request, reqObjectType.EZ_ZU, "002001004000",
                                    getConvertAdres(iobj.zuAddress), iobj.zuVellenixlNumber);
                        }
                    }
                    reqDocumentItem d1 = reqDocumentItem.DocumentAdd(AllParamItem.UserId, r1.Title.Id_Request,
                        "558211010000",
                        "Технический план",
                        string.Empty,
                        "б/н",
                        DateTime.Now,
                        AllParamItem.cName + " " + AllParamItem.cLastName + " " + AllParamItem.cPatName,
                        string.Empty);

                    //копирование кассетных заявлений
                    string sdir = flitem.GetDocDir(true) + "\\XML_package";
                    string att = string.Empty;
                    if (Directory.Exists(sdir))
                    {
                        string[] ss = Directory.GetFiles(sdir, "*.zip", System.IO.SearchOption.TopDirectoryOnly);
                        if (ss.Length > 0)
                        {
                            FileInfo f = new FileInfo(ss[0]);
                            string dir = Application.StartupPath;
                            dir += "\\AppliedDocuments";
                            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
                            dir = dir + "\\" + r1.Title.Id_Request.ToString().PadLeft(10, '0');
                            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
                            File.Copy(f.FullName, dir + "\\" + f.Name, true);
                            att = f.Name;
                        }
                    }
                    reqAppliedDocumentItem.AppliedDocumentAdd(r1.Title.Id_Request,
                        d1.Id_Document, 1, 1, 0, 0, reqAppliedDocumentType.Original, "01", att);

                }
                // Same steps as the PIPU branch with object code "002001005000".
                if (flitem.flType == kiCommonType.ALLFileType.PIUNS)
                {
                    if (item != null)
                    {
                        kiCommonType.ALLObjectInfoItem[] aobj = item.GetObjectList(true);
                        foreach (kiCommonType.ALLObjectInfoItem iobj in aobj)
                        {
                            if (IsObjKN)
                                reqObjectItem.ObjectAddSmall(r1.Title.Id_Request, reqObjectType.EZ_ZU, "002001005000",
                                    getConvertAdres(iobj.zuAddress), string.Empty);
                            else reqObjectItem.ObjectAddSmall(r1.Title.Id_Request, reqObjectType.EZ_ZU, "002001005000",
                                    getConvertAdres(iobj.zuAddress), iobj.zuVellenixlNumber);
                        }
                    }
                    reqDocumentItem d1 = reqDocumentItem.DocumentAdd(AllParamItem.UserId, r1.Title.Id_Request,
                        "558211010000",
                        "Технический план",
                        string.Empty,
                        "б/н",
                        DateTime.Now,
                        AllParamItem.cName + " " + AllParamItem.cLastName + " " + AllParamItem.cPatName,
                        string.Empty);

                    //копирование кассетных заявлений
                    string sdir = flitem.GetDocDir(true) + "\\XML_package";
                    string att = string.Empty;
                    if (Directory.Exists(sdir))
                    {
                        string[] ss = Directory.GetFiles(sdir, "*.zip", System.IO.SearchOption.TopDirectoryOnly);
                        if (ss.Length > 0)
                        {
                            FileInfo f = new FileInfo(ss[0]);
                            string dir = Application.StartupPath;
                            dir += "\\AppliedDocuments";
                            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
                            dir = dir + "\\" + r1.Title.Id_Request.ToString().PadLeft(10, '0');
                            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
                            File.Copy(f.FullName, dir + "\\" + f.Name, true);
                            att = f.Name;
                        }
                    }
                    reqAppliedDocumentItem.AppliedDocumentAdd(r1.Title.Id_Request,
                        d1.Id_Document, 1, 1, 0, 0, reqAppliedDocumentType.Original, "01", att);

                }
                // Same steps as the PIPU branch with object code "002001003000".
                if (flitem.flType == kiCommonType.ALLFileType.PIGE)
                {
                    if (item != null)
                    {
                        kiCommonType.ALLObjectInfoItem[] aobj = item.GetObjectList(true);
                        foreach (kiCommonType.ALLObjectInfoItem iobj in aobj)
                        {
                            if (IsObjKN)
                                reqObjectItem.ObjectAddSmall(r1.Title.Id_Request, reqObjectType.EZ_ZU, "002001003000",
                                    getConvertAdres(iobj.zuAddress), string.Empty);
                            else reqObjectItem.ObjectAddSmall(r1.Title.Id_Request, reqObjectType.EZ_ZU, "002001003000",
                                    getConvertAdres(iobj.zuAddress), iobj.zuVellenixlNumber);
                        }
                    }

                    reqDocumentItem d1 = reqDocumentItem.DocumentAdd(AllParamItem.UserId, r1.Title.Id_Request,
                        "558211010000",
                        "Технический план",
                        string.Empty,
                        "б/н",
                        DateTime.Now,
                        AllParamItem.cName + " " + AllParamItem.cLastName + " " + AllParamItem.cPatName,
                        string.Empty);

                    //копирование кассетных заявлений
                    string sdir = flitem.GetDocDir(true) + "\\XML_package";
                    string att = string.Empty;
                    if (Directory.Exists(sdir))
                    {
                        string[] ss = Directory.GetFiles(sdir, "*.zip", System.IO.SearchOption.TopDirectoryOnly);
                        if (ss.Length > 0)
                        {
                            FileInfo f = new FileInfo(ss[0]);
                            string dir = Application.StartupPath;
                            dir += "\\AppliedDocuments";
                            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
                            dir = dir + "\\" + r1.Title.Id_Request.ToString().PadLeft(10, '0');
                            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
                            File.Copy(f.FullName, dir + "\\" + f.Name, true);
                            att = f.Name;
                        }
                    }
                    reqAppliedDocumentItem.AppliedDocumentAdd(r1.Title.Id_Request,
                        d1.Id_Document, 1, 1, 0, 0, reqAppliedDocumentType.Original, "01", att);

                }
                
                // Reloads with the new request's id so it ends up selected.
                RefreshData(r1.Title.Id_Request);                
            }
        }

        /// <summary>
        /// Same import flow as ImportData, except that the picker lists files rather than projects.
        /// The statement's GKU type is always NoObject, and only an ACT file adds an object, a
        /// survey act document and the package.
        /// </summary>
        private void ImportDataA(kiCommonType.ALLFileType ftype)
        {

            kiCommonType.MSSQLConnections.MSSQL_DATA = new System.Data.SqlClient.SqlConnection(kiCommonType.MSSQLConnections.ParamConnectionDATA);
            kiCommonType.MSSQLConnections.MSSQL_DATA.Open();

            kiCommonType.ALLFileInfoItem[] files = kiCommonType.ALLFileInfoItem.GetList(ftype);

            recArray a = new recArray();
            foreach (kiCommonType.ALLFileInfoItem item in files)
            {
                // One row per file, showing flActKn in the third column; the Tag holds the file
                // itself.
                a.Add(item.Id, new string[] { item.flName, item.flNum, item.flActKn }, item);
            }

            frmSprGrid frm = new frmSprGrid();
            frm.Width = 800;
            frm.InitData(a, -1, new string[] { "Наименование дела", "Номер дела", "Объект" }, new string[] { "file.flName", "file.flNum", "proj.name" });
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The chosen row's Tag is the file directly, with no project in between.
                kiCommonType.ALLFileInfoItem flitem = frm.Current.Tag as kiCommonType.ALLFileInfoItem;
                kiCommonType.itSubjectItem s1 = kiCommonType.itSubjectItem.GetSubject(flitem.flCustomerId);
                kiCommonType.itSubjectItem s2 = kiCommonType.itSubjectItem.GetSubject(flitem.flAgentCustomerId);
                kiCommonType.ALLDocInfoItem doc = kiCommonType.ALLDocInfoItem.GetDoc(flitem, flitem.flDovId);

                reqPersonItem p1 = null;
                reqOrganizationItem o1 = null;
                reqGovernanceItem g1 = null;
                reqPersonItem p2 = null;
                reqDocumentItem perdoc = null;

                reqPersonItem[] ps = reqPersonItem.PersonGetItems(AllParamItem.UserId);
                reqOrganizationItem[] os = reqOrganizationItem.OrganizationGetItems(AllParamItem.UserId);
                reqGovernanceItem[] gs = reqGovernanceItem.GovernanceGetItems(AllParamItem.UserId);

                if (s1 != null)
                {
                    if ((s1.nTypeSubject & 1) == 1)
                    {
                        foreach (reqPersonItem i1 in ps)
                        {
                            if (i1.F_person == s1.fizLastName &&
                                i1.I_person == s1.fizFirstName &&
                                i1.O_person == s1.fizPatronymic &&
                                i1.SNILS == s1.fizSNILSeX &&
                                i1.Series == s1.fizDocSeries &&
                                i1.Number == s1.fizDocNum)
                                p1 = i1;
                        }
                        if (p1 == null) p1 = reqPersonItem.PersonAdd(AllParamItem.UserId,
                                                s1.fizLastName,
                                                s1.fizFirstName,
                                                s1.fizPatronymic,
                                                s1.fizSNILSeX,
                                                s1.fizEmail,
                                                s1.fizTelefon,
                                                getConvertAdres(s1.Adres),
                                                s1.fizDocType,
                                                s1.fizDocName,
                                                s1.fizDocSeries,
                                                s1.fizDocNum,
                                                s1.fizDocDate,
                                                s1.fizDocIssueName,
                                                string.Empty
                                            );
                    }
                    if ((s1.nTypeSubject & 2) == 2)
                    {
                        foreach (reqOrganizationItem i2 in os)
                        {
                            if (i2.Org_Name == s1.urFullName &&
                                i2.Org_INN == s1.urINN &&
                                i2.Org_CodeOGRN == s1.urOGRN)
                                o1 = i2;
                        }
                        if (o1 == null) o1 = reqOrganizationItem.OrganizationAdd(AllParamItem.UserId,
                                                s1.urFullName,
                                                s1.urOGRNDate,
                                                s1.urINN,
                                                s1.urOGRN,
                                                getConvertAdres(s1.Adres),
                                                s1.urEmail,
                                                s1.urTelefon
                                            );
                    }
                    if ((s1.nTypeSubject & 4) == 4)
                    {
                        foreach (reqGovernanceItem i3 in gs)
                        {
                            if (i3.Gov_Name == s1.urFullName &&
                                i3.Gov_GovernanceCode == s1.urTypeOrg)
                                g1 = i3;
                        }
                        if (g1 == null) g1 = reqGovernanceItem.GovernanceAdd(AllParamItem.UserId,
                                                s1.urFullName,
                                                s1.urTypeOrg,
                                                getConvertAdres(s1.Adres),
                                                s1.urEmail,
                                                s1.urTelefon
                                            );
                    }
                }
                if (s2 != null)
                {
                    foreach (reqPersonItem i1 in ps)
                    {
                        if (i1.F_person == s2.fizLastName &&
                            i1.I_person == s2.fizFirstName &&
                            i1.O_person == s2.fizPatronymic &&
                            i1.SNILS == s2.fizSNILSeX &&
                            i1.Series == s2.fizDocSeries &&
                            i1.Number == s2.fizDocNum)
                            p2 = i1;
                    }
                    if (p2 == null) p2 = reqPersonItem.PersonAdd(AllParamItem.UserId,
                                            s2.fizLastName,
                                            s2.fizFirstName,
                                            s2.fizPatronymic,
                                            s2.fizSNILSeX,
                                            s2.fizEmail,
                                            s2.fizTelefon,
                                            getConvertAdres(s2.Adres),
                                            s2.fizDocType,
                                            s2.fizDocName,
                                            s2.fizDocSeries,
                                            s2.fizDocNum,
                                            s2.fizDocDate,
                                            s2.fizDocIssueName,
                                            string.Empty
                                        );
                }

                // Created after the declarant matching, exactly as in ImportData, but with
                // reqStatementGKUType.NoObject.
                reqRequest r1 = reqRequest.AddNew();

                r1.Statement = reqStatementItem.StatementGet(r1.Title.Id_Request);
                r1.Statement.StatementUpdate(reqStatementType.NumberReg,
                    reqStatementGKUType.NoObject,
                    string.Empty,
                    new reqDeliveryItem(
                    r1.Title.Id_Request,
                    reqDeliveryTypeIn.InPerson,
                    string.Empty,
                    true,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    false,
                    reqDeliveryTypeOut.ToEMail,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty
                        ));

                if (doc != null) perdoc = reqDocumentItem.DocumentAdd(AllParamItem.UserId, r1.Title.Id_Request,
                           doc.dpDocTypeCODE,
                           doc.doDocName,
                           doc.doDocSeries,
                           doc.doDocNum,
                           doc.doDocDate,
                           doc.doIssueOrgName,
                           string.Empty);
                if (p1 != null || o1 != null || g1 != null)
                    reqDeclarantItem.DeclarantAdd(r1.Title.Id_Request,
                     "357001000000",
                     p1 != null ? p1.Id_Person : (long)(-1),
                     o1 != null ? o1.Id_Organization : (long)(-1),
                     g1 != null ? g1.Id_Governance : (long)(-1), (long)(-1),
                     p2 != null ? p2.Id_Person : (long)(-1),
                     p2 != null ? "356004000000" : string.Empty,
                     s2 != null ? s2.fizDolgnost : string.Empty,
                     perdoc != null ? perdoc.Id_Document : (long)(-1)
                     );
                
                if (flitem.flType == kiCommonType.ALLFileType.ACT)
                {
                    
                    string obtype = string.Empty;
                    // flActVid selects the object code: "01" gives "002001002000", and "02" and
                    // "05" both give "002001003000". Any value other than "01" to "05" leaves the
                    // code empty.
                    if (flitem.flActVid == "01") obtype = "002001002000";
                    if (flitem.flActVid == "02") obtype = "002001003000";
                    if (flitem.flActVid == "03") obtype = "002001004000";
                    if (flitem.flActVid == "04") obtype = "002001005000";
                    if (flitem.flActVid == "05") obtype = "002001003000";
                    // No address is passed; the object carries only flActKn as its vellenixl
                    // number.
                    reqObjectItem.ObjectAddSmall(r1.Title.Id_Request, reqObjectType.EZ_ZU, obtype,
                                string.Empty, flitem.flActKn);
                    // The survey act document carries number "б/н", today's date and the current
                    // user as issuer.
                    reqDocumentItem d1 = reqDocumentItem.DocumentAdd(AllParamItem.UserId, r1.Title.Id_Request,
                        "558219000000",
                        "Акт обследования, подтверждающий прекращение существования объекта учёта",
                        string.Empty,
                        "б/н",
                        DateTime.Now,
                        AllParamItem.cName + " " + AllParamItem.cLastName + " " + AllParamItem.cPatName,
                        string.Empty);
                    //копирование кассетных заявлений
                    string sdir = flitem.GetDocDir(true) + "\\XML_package";
                    string att = string.Empty;
                    if (Directory.Exists(sdir))
                    {
                        string[] ss = Directory.GetFiles(sdir, "*.zip", System.IO.SearchOption.TopDirectoryOnly);
                        if (ss.Length > 0)
                        {
                            // As in the non-PIRZU branches of ImportData, the first zip listed is
                            // copied and attached.
                            FileInfo f = new FileInfo(ss[0]);
                            string dir = Application.StartupPath;
                            dir += "\\AppliedDocuments";
                            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
                            dir = dir + "\\" + r1.Title.Id_Request.ToString().PadLeft(10, '0');
                            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
                            File.Copy(f.FullName, dir + "\\" + f.Name, true);
                            att = f.Name;
                        }
                    }
                    reqAppliedDocumentItem.AppliedDocumentAdd(r1.Title.Id_Request,
                        d1.Id_Document, 1, 1, 0, 0, reqAppliedDocumentType.Original, "01", att);

                }
                

                // Reloads and selects the new request.
                RefreshData(r1.Title.Id_Request);
            }
        }

        /// <summary>
        /// Each menu handler passes its fixed file type to the import. This item imports PIRZU.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ImportData(kiCommonType.ALLFileType.PIRZU);
        }

        /// <summary>
        /// Imports PIPU.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            ImportData(kiCommonType.ALLFileType.PIPU);
        }

        /// <summary>
        /// Imports PISN.
        /// </summary>
        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            ImportData(kiCommonType.ALLFileType.PISN);
        }

        /// <summary>
        /// Imports PIUNS.
        /// </summary>
        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            ImportData(kiCommonType.ALLFileType.PIUNS);
        }

        /// <summary>
        /// This item imports PIGE.
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            ImportData(kiCommonType.ALLFileType.PIGE);
        }

        /// <summary>
        /// The only menu item that uses ImportDataA, the file-based import, passing ACT.
        /// </summary>
        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            ImportDataA(kiCommonType.ALLFileType.ACT);
        }
    }
}
