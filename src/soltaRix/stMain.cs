/*
 * Shows trainee records in a grid with the selected record's details beside it, and runs reports,
 * a bulk update and a document export from its menus. SetUser stores the user and calls InitData,
 * which loads stSUBJECT records, colors the rows and enables detail controls by prViewSt. Sort,
 * filter, add, edit and refresh go through InitDataFilter, which either reloads from the database
 * or refilters the cached arrSub. A selection change loads CurrentSubject into the header control
 * and the visible tab only, and a tab change loads that tab. SetUser must run before other calls,
 * since InitData reads CurrentUser.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using alvaVel;
using xmlControl;
using System.Net.Mail;
using System.Net.NetworkInformation;
namespace soltaRix {
    /// <summary>
    /// Список обучаемых
    /// </summary>
    public class stMain : UserControl {
        /// <summary>
        /// Holds the menuview flag from the last InitData call, which is the same value that
        /// InitData gives to lstSUBJECT.ucViewMenuButton.
        /// </summary>
        bool CurrentMenuView = false;
        /// <summary>
        /// Данные по выделенному субъекту
        /// </summary>

        public stSUBJECT CurrentSubject {
            // Returns null when the grid has no current row, or when the row's Tag is missing or
            // is not a stSUBJECT.
            get {
                // InitializeComponent sets Current to null, so this property returns null until
                // the first FillData selects a row.
                if (lstSUBJECT.Current != null) {
                    if (lstSUBJECT.Current.Tag != null)
                        return lstSUBJECT.Current.Tag as stSUBJECT;
                    else
                        return null;
                }
                else
                    return null;
            }
        }
        private OpenFileDialog openFileDialog1;
        /// <summary>
        /// Rows are added with their stSUBJECT passed to Reg.Add, and CurrentSubject reads the
        /// record back from the current row's Tag. The selection handler and the edit and delete
        /// paths all reach the record this way.
        /// </summary>
        ucTextGrid lstSUBJECT;
        /// <summary>
        /// Left-docked panel holding the grid, with the filter box at its bottom and menuStrip1 at
        /// its top.
        /// </summary>
        Panel plSubject;
        /// <summary>
        /// Created in the constructor. InitData and the bulk update in toolStripMenuItem6_Click_1
        /// create, show and dispose their own frmWait each time rather than using this one.
        /// </summary>
        frmWait fWait = null;
        /// <summary>
        /// Текущий пользователь
        /// </summary>
        objUserItem CurrentUser = null;

        /// <summary>
        /// Сортировка списка кандидатов по фамилии
        /// </summary>
        bool SortFio = true;
        /// <summary>
        /// Created invisible in InitializeComponent and not added to tsPlan or menuStrip1. SetUser
        /// still writes the user's ToString text into it.
        /// </summary>
        ToolStripButton tslUser;
        /// <summary>
        /// Тип выборки субъектов
        /// </summary>
        public tpSubject CurrentTypeFilter = tpSubject.tsAll;
        /// <summary>
        /// Within this class it is read only by InitDataFilter and the document export, and never
        /// by InitData. Like CurrentTypeFilter it is public, so a caller can set it and then call
        /// InitDataFilter with refreshBD false to refilter without a reload.
        /// </summary>
        public tpStageState CurrentStageState = tpStageState.tsAll;
        /// <summary>
        /// Cache of the last GetSUBJECTList result. InitData, InitDataFilter with refreshBD true
        /// and the document export replace it, and a delete removes one entry. It is null until the
        /// first load, and a foreach over a null array throws NullReferenceException.
        /// </summary>
        stSUBJECT[] arrSub = null;
        /// <summary>
        /// Sits between plSubject and panel1, so dragging it changes how much width the list gets.
        /// </summary>
        Splitter splitter1;
        Panel panel1;
        /// <summary>
        /// Row colors by subject state. InitData and InitDataFilter decide which one wins.
        /// </summary>
        Color colReal = Color.White;
        Color colWait = Color.LightGray;
        Color colDel = Color.LightPink;
        Color colRukDel = Color.LightBlue;
        /// <summary>
        /// Header control in panel2, above the tabs. It is loaded on every selection change,
        /// whatever tab is shown.
        /// </summary>
        stAppraiserInfo ucAppraiserInfo1;
        /// <summary>
        /// Holds five tabs in this order: tpContact, tpEducate, tpEtap, tpVznos, tpDoc. The
        /// selected tab decides which detail controls get data, both on a grid selection change and
        /// in tcDetails_SelectedIndexChanged.
        /// </summary>
        TabControl tcDetails;
        TabPage tpContact;
        stContactPerson ucContactPerson1;
        TabPage tpEducate;
        /// <summary>
        /// Sits on tpContact together with ucContactPerson1, not on tpEducate, so both controls are
        /// loaded when the contact tab is shown.
        /// </summary>
        stEducate ucEducate1;
        Panel panel2;
        public ToolStrip tsPlan;
        /// <summary>
        /// Редактирование общей информации по субъекту
        /// </summary>
        private ToolStripButton tsmiEditInfo;
        /// <summary>
        /// Every reload in this class reads its ucTextValue. A sort, stage filter, add or refresh
        /// therefore keeps whatever text the user last entered.
        /// </summary>
        public ucText ucTextFilter;
        ToolStripSeparator toolStripSeparator17;

        private OpenFileDialog openFileECP;
        GroupBox groupBox1;
        /// <summary>
        /// stWait1, stRun1, stRuk1, stJob1 and stChange1 each sit in a group box on tpEducate.
        /// Docking stacks groupBox5 (stJob1), groupBox3 (stRuk1) and groupBox1 (stWait1) from the
        /// top. Below them, panel3 holds stRun1 on the left and stChange1 filling the rest.
        /// </summary>
        stWait stWait1;
        GroupBox groupBox2;
        stRun stRun1;
        TabPage tpEtap;
        stEtap stEtap1;
        GroupBox groupBox3;
        stRuk stRuk1;
        GroupBox groupBox4;
        stChange stChange1;
        Panel panel3;
        GroupBox groupBox5;
        stJob stJob1;
        MenuStrip menuStrip1;
        /// <summary>
        /// Menu layout: toolStripMenuItem1 holds the report items 2, 3, 4 and 7, with
        /// toolStripSeparator1 before item 7. toolStripMenuItem5 holds item 6, the bulk clear, and
        /// item 8 is the top-level export item. Their clicks go to the handlers whose names end in
        /// _Click_1.
        /// </summary>
        ToolStripMenuItem toolStripMenuItem1;
        ToolStripMenuItem toolStripMenuItem2;
        ToolStripMenuItem toolStripMenuItem3;
        ToolStripMenuItem toolStripMenuItem4;
        ToolStripMenuItem toolStripMenuItem5;
        ToolStripMenuItem toolStripMenuItem6;
        ToolStripSeparator toolStripSeparator1;
        ToolStripMenuItem toolStripMenuItem7;
        TabPage tpVznos;
        stVznos stVznos1;
        TabPage tpDoc;
        stDoc stDoc1;
        /// <summary>
        /// Sits on tsPlan under tsmiEditInfo and runs toolStripButton1_Click_1, which passes
        /// CurrentSubject to clsReestrOtchet.StajerVipiska.
        /// </summary>
        ToolStripButton toolStripButton1;
        ToolStripMenuItem toolStripMenuItem8;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Конструктор
        /// </summary>
        public stMain() {
            // InitializeComponent has to run first, because it creates lstSUBJECT, whose toolbar
            // buttons are set up below.
            InitializeComponent();
            fWait = new frmWait();
            // Save, undo, edit and view are hidden on the grid toolbar. Editing a subject goes
            // through tsmiEditInfo instead.
            lstSUBJECT.btnSave.Visible = false;
            lstSUBJECT.btnUndo.Visible = false;
            lstSUBJECT.btnEdit.Visible = false;
            lstSUBJECT.btnView.Visible = false;
            lstSUBJECT.btnSort.Visible = true;
            lstSUBJECT.btnFilter.Visible = true;
            
            // The sort and filter drop-downs are built here rather than in InitializeComponent.
            // Filter items appear in the order added, with a separator after "Показать всех".
            ToolStripMenuItem SortNum = new ToolStripMenuItem("Сортировка по номеру", null, new EventHandler(tsSortNum_Click));
            ToolStripMenuItem SortFIO = new ToolStripMenuItem("Сортировка по ФИО", null, new EventHandler(tsSortFIO_Click));
            lstSUBJECT.btnSort.DropDownItems.Add(SortNum);
            lstSUBJECT.btnSort.DropDownItems.Add(SortFIO);

            ToolStripMenuItem FilterAll = new ToolStripMenuItem("Показать всех", null, new EventHandler(tsFilterAll_Click));
            lstSUBJECT.btnFilter.DropDownItems.Add(FilterAll);
            lstSUBJECT.btnFilter.DropDownItems.Add(new ToolStripSeparator());
            // The stage items map one to one onto tpStageState values through the handlers below:
            // Проводится to tsRun, Приостановлена to tsWait, Прекращена to tsStop, Завершена to
            // tsEnd, and Не отслеживается to tsNoTrack.
            ToolStripMenuItem FilterRun = new ToolStripMenuItem("Проводится", null, new EventHandler(tsFilterRun_Click));
            ToolStripMenuItem FilterWait = new ToolStripMenuItem("Приостановлена", null, new EventHandler(tsFilterWait_Click));
            ToolStripMenuItem FilterStop = new ToolStripMenuItem("Прекращена", null, new EventHandler(tsFilterStop_Click));
            ToolStripMenuItem FilterEnd = new ToolStripMenuItem("Завершена", null, new EventHandler(tsFilterEnd_Click));
            ToolStripMenuItem FilterNoTrack = new ToolStripMenuItem("Не отслеживается", null, new EventHandler(tsFilterNoTrack_Click));
            lstSUBJECT.btnFilter.DropDownItems.Add(FilterRun);
            lstSUBJECT.btnFilter.DropDownItems.Add(FilterWait);
            lstSUBJECT.btnFilter.DropDownItems.Add(FilterStop);
            lstSUBJECT.btnFilter.DropDownItems.Add(FilterEnd);
            lstSUBJECT.btnFilter.DropDownItems.Add(FilterNoTrack);

        }
        /// <summary>
        /// Both sort items reload even when the chosen order is already active.
        /// </summary>
        private void tsSortNum_Click(object sender, EventArgs e)
        {
            // GetSUBJECTList applies the sort order, so a sort change needs a database reload,
            // which is why refreshBD is true.
            SortFio = false;
            // The current filter text is applied again and no row is reselected (-1), so the
            // selection is lost after a sort.
            InitDataFilter(ucTextFilter.ucTextValue, -1, true);
        }

        private void tsSortFIO_Click(object sender, EventArgs e)
        {
            // SortFio starts as true, so this order is the one used before either sort item is
            // clicked.
            SortFio = true;
            InitDataFilter(ucTextFilter.ucTextValue, -1, true);
        }

        private void tsFilterAll_Click(object sender, EventArgs e)
        {
            // Each filter item resets the type filter to tsAll, replacing any type passed to
            // InitData. It then reloads from the database with no row to reselect (-1).
            CurrentTypeFilter = tpSubject.tsAll;
            CurrentStageState = tpStageState.tsAll;
            InitDataFilter(ucTextFilter.ucTextValue, -1, true);
        }
        
        /// <summary>
        /// The five stage handlers differ only in the tpStageState value they set before the
        /// reload.
        /// </summary>
        private void tsFilterRun_Click(object sender, EventArgs e) {
            CurrentTypeFilter = tpSubject.tsAll;
            CurrentStageState = tpStageState.tsRun;
            InitDataFilter(ucTextFilter.ucTextValue, -1, true);
        }
        private void tsFilterStop_Click(object sender, EventArgs e) {
            CurrentTypeFilter = tpSubject.tsAll;
            CurrentStageState = tpStageState.tsStop;
            InitDataFilter(ucTextFilter.ucTextValue, -1, true);
        }
        private void tsFilterEnd_Click(object sender, EventArgs e) {
            CurrentTypeFilter = tpSubject.tsAll;
            CurrentStageState = tpStageState.tsEnd;
            InitDataFilter(ucTextFilter.ucTextValue, -1, true);
        }
        private void tsFilterWait_Click(object sender, EventArgs e) {
            CurrentTypeFilter = tpSubject.tsAll;
            CurrentStageState = tpStageState.tsWait;
            InitDataFilter(ucTextFilter.ucTextValue, -1, true);
        }
        private void tsFilterNoTrack_Click(object sender, EventArgs e) {
            CurrentTypeFilter = tpSubject.tsAll;
            CurrentStageState = tpStageState.tsNoTrack;
            InitDataFilter(ucTextFilter.ucTextValue, -1, true);
        }

        


        /// <summary>
        /// Установить пользователя
        /// </summary>
        /// <param name="cur"></param>
        public void SetUser(objUserItem cur, bool edit)
        {
            // The user is stored before InitData runs, because InitData reads CurrentUser for
            // permissions.
            CurrentUser = cur;
            // A null cur throws here, before InitData is reached.
            tslUser.Text = CurrentUser.ToString();
            // Loads every type with no row selected. The edit argument becomes the grid's
            // menu-button flag through InitData's menuview.
            InitData(tpSubject.tsAll, -1, edit, cur);
        }
        /// <summary>
        /// Сортировка списка
        /// </summary>
        /// <param name="e"></param>
        private void lstZAYAV_SprSortedEvent(DataGridViewSortCompareEventArgs e) {
            // This is a custom compare for the dtDate column, ordering values as dates rather than
            // as text. Convert.ToDateTime turns a null cell into DateTime.MinValue, so empty dates
            // come first in ascending order. Other columns leave Handled false and keep the grid's
            // default order.
            if (e.Column.Name == "dtDate") {
                // All three tests convert both cells again. A cell text that Convert.ToDateTime
                // cannot parse as a date throws FormatException during the sort.
                if (Convert.ToDateTime(e.CellValue1) > Convert.ToDateTime(e.CellValue2))
                    e.SortResult = 1;
                if (Convert.ToDateTime(e.CellValue1) < Convert.ToDateTime(e.CellValue2))
                    e.SortResult = -1;
                if (Convert.ToDateTime(e.CellValue1) == Convert.ToDateTime(e.CellValue2))
                    e.SortResult = 0;
                // Setting Handled to true makes the DataGridView use SortResult instead of its own
                // comparison for this pair of cells.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Данные
        /// </summary>
        public void InitData(tpSubject stype, long current, bool menuview, objUserItem curUsers) {
            // Stored so that later reloads through InitDataFilter keep loading this type until a
            // filter menu item sets it back to tsAll.
            CurrentTypeFilter = stype;
            CurrentMenuView = menuview;
            // Rows are collected in Reg and handed to the grid in a single FillData call after the
            // loop.
            recArray Reg = new recArray();
            // A new wait window is made on each call, then hidden and disposed once all rows are
            // built.
            frmWait fw = new frmWait();
            // InitData loads by the given type and shows every loaded subject. Unlike
            // InitDataFilter, it applies neither the stage filter nor the filter text.
            arrSub = stSUBJECT.GetSUBJECTList(stype, SortFio);
            // With an empty list the loop does nothing, the wait window is still hidden and
            // disposed, and the grid is filled with no rows.
            int cnt = arrSub.Length;
            int j = 0;
            // j runs from 1 to cnt, so the wait window shows progress as j of cnt.
            foreach (stSUBJECT s in arrSub) {
                j = j + 1;
                fw.ShowText("Загрузка списка стажеров", cnt, j);
                // Color precedence: a Type_Ruk of tsDel gives light blue, but State_st 1 or 2 then
                // overrides it with gray or pink. Reordering these checks changes which color
                // wins.
                Color c = colReal;
                // Example: a subject with Type_Ruk tsDel and State_st 0 stays light blue, while
                // the same subject with State_st 1 turns gray and with State_st 2 turns pink. Any
                // State_st other than 1 or 2 keeps the earlier color, white or light blue.
                if (s.Type_Ruk == tpSubject.tsDel)
                    c = colRukDel;
                if (s.State_st == 1)
                    c = colWait;
                if (s.State_st == 2)
                    c = colDel;

                // The cell order here fixes the column indices: 0 Num_reestr, 1 to 3 F_Subject,
                // I_Subject and O_Subject, 4 the state text, 5 prChangeTxt. InitDataFilter builds
                // rows in the same order.
                Reg.Add(s.ID, new string[] {s.Num_reestr,s.F_Subject, s.I_Subject, s.O_Subject,stSUBJECT.GetState(s.State_st),s.prChangeTxt},s,c);
            }
            fw.HideText();
            fw.Dispose();
            // This overload also passes the table caption and table name. InitDataFilter's call
            // passes only the rows and the row to select.
            lstSUBJECT.FillData(Reg, current, TableReestrDescription.StTableCaption, TableReestrDescription.StMainTableName);
            // Widths are set by column index and follow the cell order in the Reg.Add call above.
            // Column 4 keeps the grid's own width.
            lstSUBJECT.SetWidth(60, 0);
            // The resulting widths are 60 for Num_reestr, 120 for F_Subject, 90 each for I_Subject
            // and O_Subject, and 20 for prChangeTxt.
            lstSUBJECT.SetWidth(120, 1);
            lstSUBJECT.SetWidth(90, 2);
            lstSUBJECT.SetWidth(90, 3);

            lstSUBJECT.SetWidth(20, 5);
            // When called from SetUser, menuview is that method's edit argument.
            lstSUBJECT.ucViewMenuButton = menuview;
            // Permissions come from the CurrentUser field, not from curUsers, so CurrentUser has
            // to be set before this runs, as SetUser does. The single flag prViewSt enables the
            // edit button and every detail control.
            ucAppraiserInfo1.SetEnable(CurrentUser.prViewSt);
            // tsmiEditInfo is the only tsPlan item switched here. toolStripButton1 is not disabled
            // for any user.
            tsmiEditInfo.Enabled = CurrentUser.prViewSt;
            ucContactPerson1.SetEnable(CurrentUser.prViewSt);
            ucEducate1.SetEnable(CurrentUser.prViewSt);
            stWait1.SetEnable(CurrentUser.prViewSt);
            stRun1.SetEnable(CurrentUser.prViewSt);
            stEtap1.SetEnable(CurrentUser.prViewSt);
            stRuk1.SetEnable(CurrentUser.prViewSt);
            stJob1.SetEnable(CurrentUser.prViewSt);
            stChange1.SetEnable(CurrentUser.prViewSt);
            stVznos1.SetEnable(CurrentUser.prViewSt);
            stDoc1.SetEnable(CurrentUser.prViewSt);

        }
      
        public void RefreshNotBD() {
            // Needs a selected subject, because CurrentSubject is null when no row is current and
            // its ID is read here. Redraws from the cached arrSub.
            InitDataFilter(ucTextFilter.ucTextValue, CurrentSubject.ID, false);
        }
        /// <summary>
        /// Фильтр
        /// </summary>
        /// <param name="filtertext"></param>
        public void InitDataFilter(string filtertext, long current, bool refreshBD) {
            // The grid is hidden while its rows are rebuilt and is shown again after FillData.
            this.lstSUBJECT.Visible = false;
            recArray Reg = new recArray();
            // With refreshBD false the cached arrSub is filtered as is, so it must already have
            // been loaded by InitData or an earlier reload. Changes to the sort order or the type
            // filter take effect only with a reload.
            if (refreshBD)
                arrSub = stSUBJECT.GetSUBJECTList(CurrentTypeFilter, SortFio);
            // Example: the filter text ab matches a subject whose ToString text contains xAby,
            // because both sides are upper-cased, to AB and XABY, before Contains runs. ToUpper
            // uses the current culture.
            foreach (stSUBJECT s in arrSub) {
                // This is a case-insensitive substring search over the subject's ToString text. An
                // empty filter matches every subject, and a null filter text throws on ToUpper.
                if (s.ToString().ToUpper().Contains(filtertext.ToUpper())) {
                    // Same color rules as in InitData. The two places have to be changed together
                    // to keep rows colored alike.
                    Color c = colReal;
                    // The color is worked out before the stage test below, so it is also computed
                    // for subjects that the stage filter then drops.
                    if (s.Type_Ruk == tpSubject.tsDel)
                        c = colRukDel;
                    if (s.State_st == 1)
                        c = colWait;
                    if (s.State_st == 2)
                        c = colDel;
                    // The stage filter compares the enum's integer value with State_st, so a stage
                    // matches only when its enum value equals the stored State_st code. tsAll lets
                    // every subject through.
                    if (CurrentStageState == tpStageState.tsAll || (int)CurrentStageState == s.State_st)
                        Reg.Add(s.ID, new string[] {s.Num_reestr,s.F_Subject, s.I_Subject, s.O_Subject,stSUBJECT.GetState(s.State_st),s.prChangeTxt},s,c);

                }
            }
            // Column widths and ucViewMenuButton are not set again here. They stay as the last
            // InitData call left them.
            lstSUBJECT.FillData(Reg, current);
            this.lstSUBJECT.Visible = true;
        }

        /// <summary>
        /// Typing alone does not refilter the list. Filtering runs from
        /// ucTextFilter_TextEnterEvent.
        /// </summary>
        private void ucTextFilter_TextChangedEvent(object sender, bool chahged, bool ok){
        }

        /// <summary>
        /// События на панели (удалить, добавить и т.д.)
        /// </summary>
        /// <param name="action"></param>
        private void lstSUBJECT_SprActionEvent(euActionType action) {
            #region Select
            // Selection changes arrive through lstSUBJECT_SprChangedEvent, so the Select action
            // needs no work here.
            if (action == euActionType.Select) {
            }
            #endregion Select
            #region Add
            if (action == euActionType.atAdd) {
                // Cancelling the dialog adds nothing and leaves the grid as it is.
                frmAddNewSt frm = new frmAddNewSt();
                if (frm.ShowDialog() == DialogResult.OK) {
                    // The subject is created first, with empty strings, DateTime.MinValue, -1 and
                    // 0 in the fields the dialog does not collect. Its new ID is needed to fetch
                    // the contact record and passport that are filled next.
                    stSUBJECT cur = stSUBJECT.Add(tpSubject.tsReal
                        , frm.F, frm.I, frm.O
                        , string.Empty, string.Empty
                        , frm.NUM_REESTR, DateTime.MinValue
                        , string.Empty, DateTime.MinValue
                        , DateTime.MinValue, DateTime.MinValue
                        , string.Empty, DateTime.MinValue
                        , -1
                      , 0
                      , string.Empty);
                    // Phone and e-mail values are written to the fetched record's properties here.
                    // Addresses, INN and SNILS go in as Update arguments just below.
                    stSUBJECT_CONT ss = stSUBJECT_CONT.GetContBySub(cur.ID);
                    ss.CONT_TEL_M_O = frm.cntTelefon1;
                    ss.CONT_TEL_M_D = frm.cntTelefon2;
                    ss.CONT_TEL_D_O = frm.cntTelefon3;
                    ss.CONT_EMAIL_O = frm.cntEmail1;
                    ss.CONT_EMAIL_D1 = frm.cntEmail2;
                    // CONT_EMAIL, CONT_TEL and CONT_OPEN are passed back from the fetched record,
                    // so the update keeps their current values.
                    ss.Update(ss.ID_SUBJECT
                        , frm.adrFO, frm.adrSB
                        , frm.adrHome, frm.adrKorp, frm.cntINN, frm.cntSNILS,
                        ss.CONT_EMAIL,ss.CONT_TEL,ss.CONT_OPEN
                        );

                   cur.PassportReal.NUM_PASS = frm.passNUM_PASS;
                   cur.PassportReal.DATE_PASS = frm.passDATE_PASS;
                   cur.PassportReal.ORG_PASS = frm.passORG_PASS;
                   cur.PassportReal.CODE_PASS = frm.passCODE_PASS;
                   cur.PassportReal.BIRD_DAY = frm.passBIRD_DAY;
                   cur.PassportReal.ADRES_BIRD = frm.passADRES_BIRD;
                   cur.PassportReal.ADRES = frm.passPassAdr;
                   // All passport fields are set on PassportReal first and then saved together in
                   // one Update.
                   cur.PassportReal.Update();

                    // Reloads from the database so the new subject is in arrSub, and selects it by
                    // its ID.
                    InitDataFilter(ucTextFilter.ucTextValue, cur.ID, true);
                }

            }
            #endregion Add
            #region Refresh
            // Reloads with the current type, stage, sort and filter text. The previous selection
            // is not restored (-1).
            if (action == euActionType.atRefresh) {
                InitDataFilter(ucTextFilter.ucTextValue, -1, true);
            }
            #endregion Refresh
            #region Delete
            if (action == euActionType.atDel) {
                // Nothing happens when no row is selected or when the user answers No.
                if (CurrentSubject != null)
                    if (MessageBox.Show("Вы действительно хотите удалить запись?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                        // CurrentSubject is read again from the grid after Delete, so the row must
                        // still be current here. DeleteData then removes it from the grid, and the
                        // deleted subject is also taken out of the cached arrSub.
                        long delId = CurrentSubject.ID;
                        CurrentSubject.Delete();
                        lstSUBJECT.DeleteData(CurrentSubject.ID);
                        // Array.FindAll builds a new array without that ID. This keeps arrSub in
                        // step with the grid for later refilters that skip the database.
                        arrSub = Array.FindAll(arrSub, s => s.ID != delId);
                    }
            }
            #endregion Delete
        }

        /// <summary>
        /// Выбрано записи в списке субъектов
        /// </summary>
        /// <param name="current">Текущее значение</param>
        private void lstSUBJECT_SprChangedEvent(recRecord current) {
            // Only the details on the selected tab are loaded; other tabs load when they are
            // chosen, in tcDetails_SelectedIndexChanged. The header panel and tsPlan are updated
            // on every change. A row without a Tag is handled like no row at all.
            if (current != null)
            {

                if (current.Tag != null)
                {
                    // tsPlan is shown only while a subject is selected and hidden in both other
                    // branches. Its buttons read CurrentSubject without a null check.
                    tsPlan.Visible = true;
                    ucAppraiserInfo1.InitData(this.CurrentSubject);
                    // The checks below are separate ifs, but only one can match, because tcDetails
                    // has a single selected tab.
                    if (tcDetails.SelectedTab == tpContact)
                    {
                        ucContactPerson1.InitData(this.CurrentSubject);
                        ucEducate1.InitData(this.CurrentSubject);
                    }
                    if (tcDetails.SelectedTab == tpDoc)
                    {
                        stDoc1.InitData(this.CurrentSubject);
                    }
                    if (tcDetails.SelectedTab == tpEducate)
                    {
                        stWait1.InitData(this.CurrentSubject);
                        stRun1.InitData(this.CurrentSubject);
                        stRuk1.InitData(this.CurrentSubject);
                        stJob1.InitData(this.CurrentSubject);
                        stChange1.InitData(this.CurrentSubject);

                    }
                    if (tcDetails.SelectedTab == tpEtap)
                    {
                        // The second argument is true when a subject is passed, and false when
                        // null is passed in the branches below.
                        stEtap1.InitData(this.CurrentSubject,true);

                    }
                    if (tcDetails.SelectedTab == tpVznos)
                    {
                        stVznos1.InitData(this.CurrentSubject,true);

                    }
                }
                else
                {
                    tsPlan.Visible = false;
                    ucAppraiserInfo1.InitData(null);
                    if (tcDetails.SelectedTab == tpDoc)
                    {
                        stDoc1.InitData(null);
                    }
                    if (tcDetails.SelectedTab == tpContact)
                    {
                        ucContactPerson1.InitData(null);
                        ucEducate1.InitData(null);
                    }
                    if (tcDetails.SelectedTab == tpEducate)
                    {
                        stWait1.InitData(null);
                        stRun1.InitData(null);
                        stRuk1.InitData(null);
                        stJob1.InitData(null);
                        stChange1.InitData(null);

                    }
                    if (tcDetails.SelectedTab == tpEtap)
                    {
                        stEtap1.InitData(null,false);

                    }
                    if (tcDetails.SelectedTab == tpVznos)
                    {
                        stVznos1.InitData(null,false);

                    }
                }
            }
            else
            {
                // This branch clears the same controls as the null-Tag branch above. A new tab has
                // to be added to both branches, and to tcDetails_SelectedIndexChanged, to be
                // loaded and cleared alike.
                tsPlan.Visible = false;
                ucAppraiserInfo1.InitData(null);
                if (tcDetails.SelectedTab == tpDoc)
                {
                    stDoc1.InitData(null);
                }
                if (tcDetails.SelectedTab == tpContact)
                {
                    ucContactPerson1.InitData(null);
                    ucEducate1.InitData(null);
                }
                if (tcDetails.SelectedTab == tpEducate)
                {
                    stWait1.InitData(null);
                    stRun1.InitData(null);
                    stRuk1.InitData(null);
                    stJob1.InitData(null);
                    stChange1.InitData(null);

                }
                if (tcDetails.SelectedTab == tpEtap)
                {
                    stEtap1.InitData(null, false);

                }
                if (tcDetails.SelectedTab == tpVznos)
                {
                    stVznos1.InitData(null, false);

                }
            }

        }

        private void tcDetails_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Loads only the newly shown tab. CurrentSubject may be null here and is passed
            // through as is, and stEtap1 and stVznos1 always get true.
            if (tcDetails.SelectedTab == tpDoc)
            {
                // Unlike the selection handler, a tab switch does not touch ucAppraiserInfo1 or
                // tsPlan.
                stDoc1.InitData(this.CurrentSubject);
            }
            if (tcDetails.SelectedTab == tpContact)
            {
                ucContactPerson1.InitData(this.CurrentSubject);
                ucEducate1.InitData(this.CurrentSubject);
            }
            if (tcDetails.SelectedTab == tpEducate)
            {
                stWait1.InitData(this.CurrentSubject);
                stRun1.InitData(this.CurrentSubject);
                stRuk1.InitData(this.CurrentSubject);
                stJob1.InitData(this.CurrentSubject);
                stChange1.InitData(this.CurrentSubject);

            }
            if (tcDetails.SelectedTab == tpEtap)
            {
                stEtap1.InitData(this.CurrentSubject,true);

            }

            if (tcDetails.SelectedTab == tpVznos)
            {
                stVznos1.InitData(this.CurrentSubject,true);

            }
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e) {

        }

        /// <summary>
        /// InitializeComponent wires this method to tsmiEditInfo's Click. toolStripButton1 itself
        /// runs toolStripButton1_Click_1.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Needs a selected subject. The button sits on tsPlan, which is hidden when no subject
            // is selected.
            frmEditSubjectSt frm = new frmEditSubjectSt();
            // The dialog is filled with the subject's current fields, including State_st and
            // prChange, so an unchanged OK writes the same values back.
            frm.InitData(CurrentSubject.ID, CurrentSubject.TypeSubject
                 , CurrentSubject.F_Subject, CurrentSubject.I_Subject, CurrentSubject.O_Subject
                 , CurrentSubject.Num_reestr, CurrentSubject.Date_input, CurrentSubject.Date_output
                 , CurrentSubject.Srok_st
                 , CurrentSubject.Num_protokol, CurrentSubject.Date_protokol, CurrentSubject.Date_stop
                 , CurrentSubject.Stop_st, CurrentSubject.State_st,CurrentSubject.prChange);
            // Cancel leaves both the subject and the grid untouched.
            if (frm.ShowDialog() == DialogResult.OK) {
                // TypeSubject, Password_Subject, Date_reestr and ID_FILIAL keep the subject's
                // current values. Every other field comes from the dialog.
                CurrentSubject.Update(CurrentSubject.TypeSubject, frm.F, frm.I, frm.O, frm.ChangeTxt
                    ,CurrentSubject.Password_Subject,frm.NUM_REESTR,CurrentSubject.Date_reestr,frm.NUM_PROT,frm.DATE_PROT
                    ,frm.DATE_In,frm.DATE_Out,frm.SROK_ST,frm.DATE_STOP,CurrentSubject.ID_FILIAL,frm.STATE_ST,frm.STOP_ST);
                // Redraws from the cached arrSub without a database reload and keeps the edited
                // subject selected.
                InitDataFilter(ucTextFilter.ucTextValue, CurrentSubject.ID, false);
            }
        }

     

        private void toolStripMenuItem1_Click(object sender, EventArgs e) {

        }

        private void tsPassportData_Click(object sender, EventArgs e) {
        }

        private void tsPrint_Click(object sender, EventArgs e) {
        }

        private void tsSubjectRF_Click(object sender, EventArgs e) {

        }


        private void tsInformation_Click(object sender, EventArgs e) {

        }

        private void tsRegionSubject_Click(object sender, EventArgs e) {

        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e) {

        }

        private void toolStripMenuItem5_Click(object sender, EventArgs e) {

        }

        private void toolStripMenuItem6_Click(object sender, EventArgs e) {

        }

        private void toolStripMenuItem7_Click(object sender, EventArgs e) {

        }

        private void toolStripMenuItem8_Click(object sender, EventArgs e) {

        }

        private void toolStripMenuItem9_Click(object sender, EventArgs e) {

        }

        private void toolStripMenuItem10_Click(object sender, EventArgs e) {

        }
 
        private void ucTextFilter_KeyDown(object sender, KeyEventArgs e) {

        }

        /// <summary>
        /// Runs on ucTextFilter's TextEnterEvent. The chahged and ok arguments are not read.
        /// </summary>
        private void ucTextFilter_TextEnterEvent(object sender, bool chahged, bool ok) {
            long id = -1;
            if (CurrentSubject != null) id = CurrentSubject.ID;
            // The filter runs when text entry is confirmed. It filters the cached list and keeps
            // the current selection, or selects nothing (-1) when there is none.
            InitDataFilter(ucTextFilter.ucTextValue, id, false);
        }

        private void tsReestrPDF_Click(object sender, EventArgs e) {

        }
        private void tsReestrPDFReal_Click(object sender, EventArgs e) {

        }
        private void tsReestrPDFDel_Click(object sender, EventArgs e) {

        }

        private void toolStripMenuItem12_Click(object sender, EventArgs e) {

        }

        private void toolStripMenuItem13_Click(object sender, EventArgs e) {

        }

        private void toolStripMenuItem14_Click(object sender, EventArgs e) {

        }

        private void toolStripMenuItem15_Click(object sender, EventArgs e) {

        }

        private void toolStripMenuItem16_Click(object sender, EventArgs e) {

        }

        private void toolStripMenuItem17_Click(object sender, EventArgs e) {

        }

        private void toolStripMenuItem18_Click(object sender, EventArgs e) {

        }

        private void toolStripButton2_Click(object sender, EventArgs e) {

        }

        private void toolStripButton3_Click(object sender, EventArgs e) {

        }

        private void toolStripMenuItem19_Click(object sender, EventArgs e) {

        }

        private void toolStripMenuItem20_Click(object sender, EventArgs e) {

        }

        private void toolStripMenuItem21_Click(object sender, EventArgs e) {

        }

        private void toolStripMenuItem22_Click(object sender, EventArgs e) {

        }

        private void toolStripButton4_Click(object sender, EventArgs e) {

        }

        private void midictTypeWork_Click(object sender, EventArgs e) {

        }

        private void midictTypeEducation_Click(object sender, EventArgs e) {

        }

        private void midictDocName_Click(object sender, EventArgs e) {

        }

        private void midictVidExclude_Click(object sender, EventArgs e) {

        }

        private void midictDocCheck_Click(object sender, EventArgs e) {

        }



        private void midictDocUse_Click(object sender, EventArgs e) {

        }

        

        private void toolStripMenuItem23_Click(object sender, EventArgs e) {

        }

        private void toolStripMenuItem24_Click(object sender, EventArgs e) {

        }

        private void toolStripMenuItem25_Click(object sender, EventArgs e) {

        }

        private void toolStripMenuItem26_Click(object sender, EventArgs e) {

        }

        private void toolStripMenuItem27_Click(object sender, EventArgs e) {

        }

        private void toolStripMenuItem28_Click(object sender, EventArgs e) {

        }

        private void toolStripMenuItem29_Click(object sender, EventArgs e) {

        }

        private void toolStripMenuItem30_Click(object sender, EventArgs e) {

        }

        

        private void toolStripMenuItem31_Click(object sender, EventArgs e) {

        }

        

       

        private void toolStripButton5_Click(object sender, EventArgs e) {

        }

        private void tsCurrentHistory_Click(object sender, EventArgs e) {

        }

        

        

        private void toolStripButton2_Click_1(object sender, EventArgs e) {

        }

        private void toolStripMenuItem37_Click(object sender, EventArgs e) {
        }

        private void toolStripMenuItem38_Click(object sender, EventArgs e) {
        }

        private void toolStripMenuItem39_Click(object sender, EventArgs e) {

        }

        private void toolStripMenuItem40_Click(object sender, EventArgs e) {

        }

        private void toolStripMenuItem41_Click(object sender, EventArgs e) {

        }

        private void toolStripMenuItem42_Click(object sender, EventArgs e) {

        }

        private void toolStripMenuItem43_Click(object sender, EventArgs e) {

        }

        private void toolStripMenuItem44_Click(object sender, EventArgs e) {
        }

        private void toolStripMenuItem45_Click(object sender, EventArgs e) {
        }

        private void toolStripMenuItem46_Click(object sender, EventArgs e)
        {

        }
        private void toolStripMenuItem47_Click(object sender, EventArgs e) {

        }

        private void CreateURVznos(object sender, EventArgs e) {
        }

        private void toolStripMenuItem49_Click(object sender, EventArgs e) {

        }

        private void toolStripMenuItem50_Click(object sender, EventArgs e) {

        }

        private void toolStripMenuItem51_Click(object sender, EventArgs e) {

        }


        private void toolStripMenuItem53_Click(object sender, EventArgs e) {

        }

     

        private void toolStripMenuItem52_Click(object sender, EventArgs e) {

        }

        private void tsmiHourSem_Click(object sender, EventArgs e) {

        }

        private void toolStripMenuItem54_Click(object sender, EventArgs e) {

        }

        private void toolStripMenuItem55_Click(object sender, EventArgs e) {

        }

        private void toolStripMenuItem56_Click(object sender, EventArgs e) {

        }

        private void toolStripMenuItem57_Click(object sender, EventArgs e) {

        }

        private void toolStripMenuItem58_Click(object sender, EventArgs e) {

        }

        private void toolStripMenuItem59_Click(object sender, EventArgs e) {

        }

        private void toolStripMenuItem52_Click_1(object sender, EventArgs e) {

        }

       

        
       
        
        private void toolStripMenuItem65_Click(object sender, EventArgs e) {

        }

        

        private void toolStripMenuItem66_Click(object sender, EventArgs e) {

        }

        private void toolStripMenuItem67_Click(object sender, EventArgs e) {

        }

        
        

        private void FormSchet_Click(object sender, EventArgs e) {

        }

        private void SendSchet_Click(object sender, EventArgs e) {

        }

        private void PrintSchet_Click(object sender, EventArgs e) {

        }

        private void tsmiUsers_Click(object sender, EventArgs e) {

        }

        private void tsPassportData_Click_1(object sender, EventArgs e) {

        }

        private void tsInfoVz_Click(object sender, EventArgs e) {

        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e) {

        }

        private void toolStripMenuItem11_Click(object sender, EventArgs e) {

        }

        private void toolStripMenuItem69_Click(object sender, EventArgs e) {

        }

        private void toolStripMenuItem60_Click(object sender, EventArgs e) {

        }

        private void toolStripMenuItem62_Click(object sender, EventArgs e) {

        }

        private void toolStripMenuItem2_Click_1(object sender, EventArgs e) {
            // The "Полный реестр" report passes DateTime.MinValue and false. The new-trainees
            // report passes a chosen start date with false, and the changed-trainees report passes
            // the next day with true.
            clsReestrOtchet.StagerInformation(DateTime.MinValue, false);
        }

        private void toolStripMenuItem3_Click_1(object sender, EventArgs e) {
            frmSelectDatePeriod frm = new frmSelectDatePeriod(true);
            // Cancelling the period dialog runs no report. Only DateStart is taken from the
            // dialog.
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                clsReestrOtchet.StagerInformation(frm.DateStart, false);
            }
        }

        private void toolStripMenuItem4_Click_1(object sender, EventArgs e) {
            // One day is added to the current clock. Run at any hour, this passes that same hour
            // on the following day.
            clsReestrOtchet.StagerInformation(DateTime.Now.AddDays(1), true);
        }

        private void toolStripMenuItem6_Click_1(object sender, EventArgs e)
        {
            // Only tsReal subjects are loaded here, with SortFio false. Each gets Update(false),
            // and then the list is reloaded from the database with the current selection kept.
            stSUBJECT[] Reg = stSUBJECT.GetSUBJECTList(tpSubject.tsReal,false);
            // Progress runs from 1 to the number of tsReal subjects, under the same caption that
            // InitData uses for list loading.
            frmWait fw = new frmWait();
            int cnt = Reg.Length;
            int j = 0;
            foreach (stSUBJECT s in Reg)
            {
                // Update(false) runs before the counter moves, so the window shows j only after
                // that subject's Update has returned.
                s.Update(false);
                j = j + 1;
                fw.ShowText("Загрузка списка стажеров", cnt, j);
            }
            fw.HideText();
            fw.Dispose();
            // The selection is read after the loop from the grid, which still shows the rows built
            // before the update.
            long current = -1;
            if (CurrentSubject != null)
                current = CurrentSubject.ID;
            // The reload uses CurrentTypeFilter, not tsReal, so the grid goes back to whatever
            // type and stage filters were active.
            InitDataFilter(ucTextFilter.ucTextValue, current, true);
        }

        private void toolStripMenuItem7_Click_1(object sender, EventArgs e) {
            // Takes the same arguments as the full register report, but calls
            // StagerInformationSite.
            clsReestrOtchet.StagerInformationSite(DateTime.MinValue, false);
        }

        private void toolStripButton1_Click_1(object sender, EventArgs e) {
            // CurrentSubject is passed as is. tsPlan, which holds this button, is hidden when no
            // subject is selected.
            clsReestrOtchet.StajerVipiska(CurrentSubject);
        }

        /// <summary>
        /// Saves the document files of every running trainee into folders under a chosen path. The
        /// menu item for this is created hidden.
        /// </summary>
        private void toolStripMenuItem8_Click_1(object sender, EventArgs e)
        {
            // Cancelling the folder dialog exports nothing and leaves the filter fields unchanged.
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                // This overwrites the screen's own filter state. Afterwards the stage filter is
                // "running" and arrSub holds this fresh list, so the next filter without a
                // database reload works on it. The grid keeps showing its old rows until then.
                CurrentTypeFilter = tpSubject.tsAll;
                CurrentStageState = tpStageState.tsRun;
                // The type filter was set to tsAll just above, so every type is loaded and only
                // the stage test narrows the set.
                arrSub = stSUBJECT.GetSUBJECTList(CurrentTypeFilter, SortFio);
                // The export works on this fresh list rather than on the rows the grid shows, so
                // the filter text and the earlier stage choice play no part.
                foreach (stSUBJECT s in arrSub)
                {
                    // With the stage set above, a trainee is exported only when its State_st
                    // equals the integer value of tpStageState.tsRun.
                    if (CurrentStageState == tpStageState.tsAll || (int)CurrentStageState == s.State_st)
                    {
                        // Each trainee gets a folder named after its register number under the
                        // chosen path, so trainees with the same number write into one folder.
                        // Directory.CreateDirectory does nothing when the folder already exists,
                        // so a repeated export reuses the folders.
                        string subdir = fbd.SelectedPath + @"\" + s.Num_reestr;
                        Directory.CreateDirectory(subdir);
                        stSUBJECT_DOC[] docs = stSUBJECT_DOC.GetDoc(s.ID);
                        // A trainee with no documents still gets its empty register-number folder,
                        // because that folder is created before the documents are read.
                        foreach (stSUBJECT_DOC sd in docs)
                        {
                            // Only documents with TYPE_USE 0 are saved. Other documents and their
                            // files are skipped.
                            if (sd.TYPE_USE == 0)
                            {
                                // Documents with the same VIEW_NAME_DOC share one subfolder, so
                                // their files land side by side.
                                string subdir2 = subdir + @"\" + sd.VIEW_NAME_DOC;
                                if (!Directory.Exists(subdir2))
                                    Directory.CreateDirectory(subdir2);
                                // Files are looked up by the document ID plus 16000000, not by the
                                // ID itself. For a document with ID 25 the key is 16000025.
                                objFILE[] files = objFILE.GetFileDOC(sd.ID + 16000000);
                                foreach (objFILE of in files)
                                {
                                    // SaveFile receives the folder path, so every file of this
                                    // document is written into subdir2.
                                    of.SaveFile(subdir2);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Releases components when it is set. base.Dispose disposes the child controls added in
        /// InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the events. The control adds panel1, splitter1 and plSubject
        /// in that order, and WinForms docks the last-added control first. So plSubject takes the
        /// left, splitter1 sits next to it and panel1 fills the rest. Inside plSubject, menuStrip1
        /// docks to the top and the filter to the bottom before the grid fills what remains.
        /// panel2, with ucAppraiserInfo1 and tsPlan docked right, sits above tcDetails. Layout is
        /// suspended for every container first and resumed at the end.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(stMain));
            this.openFileDialog1 = new OpenFileDialog();
            this.plSubject = new Panel();
            this.lstSUBJECT = new ucTextGrid();
            this.ucTextFilter = new ucText();
            this.menuStrip1 = new MenuStrip();
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripMenuItem();
            this.toolStripMenuItem3 = new ToolStripMenuItem();
            this.toolStripMenuItem4 = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripMenuItem7 = new ToolStripMenuItem();
            this.toolStripMenuItem5 = new ToolStripMenuItem();
            this.toolStripMenuItem6 = new ToolStripMenuItem();
            this.toolStripMenuItem8 = new ToolStripMenuItem();
            this.splitter1 = new Splitter();
            this.panel1 = new Panel();
            this.tcDetails = new TabControl();
            this.tpContact = new TabPage();
            this.ucEducate1 = new stEducate();
            this.ucContactPerson1 = new stContactPerson();
            this.tpEducate = new TabPage();
            this.panel3 = new Panel();
            this.groupBox4 = new GroupBox();
            this.stChange1 = new stChange();
            this.groupBox2 = new GroupBox();
            this.stRun1 = new stRun();
            this.groupBox1 = new GroupBox();
            this.stWait1 = new stWait();
            this.groupBox3 = new GroupBox();
            this.stRuk1 = new stRuk();
            this.groupBox5 = new GroupBox();
            this.stJob1 = new stJob();
            this.tpEtap = new TabPage();
            this.stEtap1 = new stEtap();
            this.tpVznos = new TabPage();
            this.stVznos1 = new stVznos();
            this.tpDoc = new TabPage();
            this.stDoc1 = new stDoc();
            this.panel2 = new Panel();
            this.ucAppraiserInfo1 = new stAppraiserInfo();
            this.tsPlan = new ToolStrip();
            this.tsmiEditInfo = new ToolStripButton();
            this.toolStripSeparator17 = new ToolStripSeparator();
            this.toolStripButton1 = new ToolStripButton();
            this.tslUser = new ToolStripButton();
            this.openFileECP = new OpenFileDialog();
            this.plSubject.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tcDetails.SuspendLayout();
            this.tpContact.SuspendLayout();
            this.tpEducate.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tpEtap.SuspendLayout();
            this.tpVznos.SuspendLayout();
            this.tpDoc.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tsPlan.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // plSubject
            // 
            this.plSubject.BorderStyle = BorderStyle.FixedSingle;
            this.plSubject.Controls.Add(this.lstSUBJECT);
            this.plSubject.Controls.Add(this.ucTextFilter);
            this.plSubject.Controls.Add(this.menuStrip1);
            this.plSubject.Dock = DockStyle.Left;
            this.plSubject.Location = new Point(0, 0);
            this.plSubject.Name = "plSubject";
            this.plSubject.Size = new Size(495, 630);
            this.plSubject.TabIndex = 6;
            // 
            // lstSUBJECT
            // 
            this.lstSUBJECT.Current = null;
            this.lstSUBJECT.Dock = DockStyle.Fill;
            this.lstSUBJECT.Location = new Point(0, 24);
            this.lstSUBJECT.Name = "lstSUBJECT";
            this.lstSUBJECT.Size = new Size(493, 580);
            this.lstSUBJECT.TabIndex = 5;
            this.lstSUBJECT.ucDblClickSelect = true;
            this.lstSUBJECT.ucDockMenu = DockStyle.Top;
            this.lstSUBJECT.ucViewButton = false;
            this.lstSUBJECT.ucViewHeader = true;
            this.lstSUBJECT.ucViewMenu = true;
            this.lstSUBJECT.SprChangedEvent += new xmlControl.gkoSprChangedEvent(this.lstSUBJECT_SprChangedEvent);
            this.lstSUBJECT.SprActionEvent += new xmlControl.gkoSprActionEvent(this.lstSUBJECT_SprActionEvent);
            // 
            // ucTextFilter
            // 
            this.ucTextFilter.Dock = DockStyle.Bottom;
            this.ucTextFilter.Location = new Point(0, 604);
            this.ucTextFilter.MaximumSize = new Size(2000, 24);
            this.ucTextFilter.MinimumSize = new Size(150, 24);
            this.ucTextFilter.Name = "ucTextFilter";
            this.ucTextFilter.ParentControl = null;
            this.ucTextFilter.Size = new Size(493, 24);
            this.ucTextFilter.TabIndex = 6;
            this.ucTextFilter.ucChanged = false;
            this.ucTextFilter.ucCheckOK = true;
            this.ucTextFilter.ucClearButton = false;
            this.ucTextFilter.ucDataType = euDataType.dtText;
            this.ucTextFilter.ucDateValue = new DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucTextFilter.ucDoubleValue = 0D;
            this.ucTextFilter.ucIntValue = 0;
            this.ucTextFilter.ucLabelAlign = ContentAlignment.MiddleLeft;
            this.ucTextFilter.ucMask = "";
            this.ucTextFilter.ucNullable = true;
            this.ucTextFilter.ucOK = true;
            this.ucTextFilter.ucPassMask = false;
            this.ucTextFilter.ucReadOnly = false;
            this.ucTextFilter.ucTextFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ucTextFilter.ucTextLabel = "Фильтр";
            this.ucTextFilter.ucTextValue = "";
            this.ucTextFilter.ucValOK = true;
            this.ucTextFilter.ucWidthLabel = 83;
            this.ucTextFilter.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucTextFilter_TextChangedEvent);
            this.ucTextFilter.TextEnterEvent += new xmlControl.gkoTextChangedEvent(this.ucTextFilter_TextEnterEvent);
            this.ucTextFilter.KeyDown += new KeyEventHandler(this.ucTextFilter_KeyDown);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem5,
            this.toolStripMenuItem8});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(493, 24);
            this.menuStrip1.TabIndex = 7;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripSeparator1,
            this.toolStripMenuItem7});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(60, 20);
            this.toolStripMenuItem1.Text = "Отчеты";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new Size(238, 22);
            this.toolStripMenuItem2.Text = "Полный реестр";
            this.toolStripMenuItem2.Click += new EventHandler(this.toolStripMenuItem2_Click_1);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new Size(238, 22);
            this.toolStripMenuItem3.Text = "Реестр новых стажеров";
            this.toolStripMenuItem3.Click += new EventHandler(this.toolStripMenuItem3_Click_1);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new Size(238, 22);
            this.toolStripMenuItem4.Text = "Реестр измененных стажеров";
            this.toolStripMenuItem4.Click += new EventHandler(this.toolStripMenuItem4_Click_1);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(235, 6);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new Size(238, 22);
            this.toolStripMenuItem7.Text = "Выгрузка на сайт";
            this.toolStripMenuItem7.Click += new EventHandler(this.toolStripMenuItem7_Click_1);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.DropDownItems.AddRange(new ToolStripItem[] {
            this.toolStripMenuItem6});
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new Size(75, 20);
            this.toolStripMenuItem5.Text = "Операции";
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new Size(256, 22);
            this.toolStripMenuItem6.Text = "Снять все отметки об изменении";
            this.toolStripMenuItem6.Click += new EventHandler(this.toolStripMenuItem6_Click_1);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new Size(125, 20);
            this.toolStripMenuItem8.Text = "toolStripMenuItem8";
            this.toolStripMenuItem8.Visible = false;
            this.toolStripMenuItem8.Click += new EventHandler(this.toolStripMenuItem8_Click_1);
            // 
            // splitter1
            // 
            this.splitter1.Location = new Point(495, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new Size(3, 630);
            this.splitter1.TabIndex = 8;
            this.splitter1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.tcDetails);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(498, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(828, 630);
            this.panel1.TabIndex = 9;
            // 
            // tcDetails
            // 
            this.tcDetails.Controls.Add(this.tpContact);
            this.tcDetails.Controls.Add(this.tpEducate);
            this.tcDetails.Controls.Add(this.tpEtap);
            this.tcDetails.Controls.Add(this.tpVznos);
            this.tcDetails.Controls.Add(this.tpDoc);
            this.tcDetails.Dock = DockStyle.Fill;
            this.tcDetails.Location = new Point(0, 211);
            this.tcDetails.Name = "tcDetails";
            this.tcDetails.SelectedIndex = 0;
            this.tcDetails.Size = new Size(826, 417);
            this.tcDetails.TabIndex = 1;
            this.tcDetails.SelectedIndexChanged += new EventHandler(this.tcDetails_SelectedIndexChanged);
            // 
            // tpContact
            // 
            this.tpContact.BackColor = SystemColors.Control;
            this.tpContact.Controls.Add(this.ucEducate1);
            this.tpContact.Controls.Add(this.ucContactPerson1);
            this.tpContact.Location = new Point(4, 22);
            this.tpContact.Name = "tpContact";
            this.tpContact.Padding = new Padding(3);
            this.tpContact.Size = new Size(818, 391);
            this.tpContact.TabIndex = 0;
            this.tpContact.Text = "Общая информация";
            // 
            // ucEducate1
            // 
            this.ucEducate1.Dock = DockStyle.Fill;
            this.ucEducate1.Location = new Point(3, 216);
            this.ucEducate1.Name = "ucEducate1";
            this.ucEducate1.Size = new Size(812, 172);
            this.ucEducate1.TabIndex = 0;
            // 
            // ucContactPerson1
            // 
            this.ucContactPerson1.Dock = DockStyle.Top;
            this.ucContactPerson1.Location = new Point(3, 3);
            this.ucContactPerson1.Name = "ucContactPerson1";
            this.ucContactPerson1.Size = new Size(812, 213);
            this.ucContactPerson1.TabIndex = 0;
            // 
            // tpEducate
            // 
            this.tpEducate.BackColor = SystemColors.Control;
            this.tpEducate.Controls.Add(this.panel3);
            this.tpEducate.Controls.Add(this.groupBox1);
            this.tpEducate.Controls.Add(this.groupBox3);
            this.tpEducate.Controls.Add(this.groupBox5);
            this.tpEducate.Location = new Point(4, 22);
            this.tpEducate.Name = "tpEducate";
            this.tpEducate.Padding = new Padding(3);
            this.tpEducate.Size = new Size(818, 391);
            this.tpEducate.TabIndex = 2;
            this.tpEducate.Text = "Стажировка";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.groupBox4);
            this.panel3.Controls.Add(this.groupBox2);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(3, 288);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(812, 100);
            this.panel3.TabIndex = 5;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.stChange1);
            this.groupBox4.Dock = DockStyle.Fill;
            this.groupBox4.Location = new Point(403, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(409, 100);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Изменения в программу";
            // 
            // stChange1
            // 
            this.stChange1.Dock = DockStyle.Fill;
            this.stChange1.Location = new Point(3, 16);
            this.stChange1.Name = "stChange1";
            this.stChange1.Size = new Size(403, 81);
            this.stChange1.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.stRun1);
            this.groupBox2.Dock = DockStyle.Left;
            this.groupBox2.Location = new Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(403, 100);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Возобновление";
            // 
            // stRun1
            // 
            this.stRun1.Dock = DockStyle.Fill;
            this.stRun1.Location = new Point(3, 16);
            this.stRun1.Name = "stRun1";
            this.stRun1.Size = new Size(397, 81);
            this.stRun1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.stWait1);
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Location = new Point(3, 193);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(812, 95);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Приостановка";
            // 
            // stWait1
            // 
            this.stWait1.Dock = DockStyle.Fill;
            this.stWait1.Location = new Point(3, 16);
            this.stWait1.Name = "stWait1";
            this.stWait1.Size = new Size(806, 76);
            this.stWait1.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.stRuk1);
            this.groupBox3.Dock = DockStyle.Top;
            this.groupBox3.Location = new Point(3, 98);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(812, 95);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Руководитель";
            // 
            // stRuk1
            // 
            this.stRuk1.Dock = DockStyle.Fill;
            this.stRuk1.Location = new Point(3, 16);
            this.stRuk1.Name = "stRuk1";
            this.stRuk1.Size = new Size(806, 76);
            this.stRuk1.TabIndex = 0;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.stJob1);
            this.groupBox5.Dock = DockStyle.Top;
            this.groupBox5.Location = new Point(3, 3);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(812, 95);
            this.groupBox5.TabIndex = 6;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Работа";
            // 
            // stJob1
            // 
            this.stJob1.Dock = DockStyle.Fill;
            this.stJob1.Location = new Point(3, 16);
            this.stJob1.Name = "stJob1";
            this.stJob1.Size = new Size(806, 76);
            this.stJob1.TabIndex = 0;
            // 
            // tpEtap
            // 
            this.tpEtap.BackColor = SystemColors.Control;
            this.tpEtap.Controls.Add(this.stEtap1);
            this.tpEtap.Location = new Point(4, 22);
            this.tpEtap.Name = "tpEtap";
            this.tpEtap.Padding = new Padding(3);
            this.tpEtap.Size = new Size(818, 391);
            this.tpEtap.TabIndex = 3;
            this.tpEtap.Text = "Этапы стажировки";
            // 
            // stEtap1
            // 
            this.stEtap1.Dock = DockStyle.Fill;
            this.stEtap1.Location = new Point(3, 3);
            this.stEtap1.Name = "stEtap1";
            this.stEtap1.Size = new Size(812, 385);
            this.stEtap1.TabIndex = 0;
            // 
            // tpVznos
            // 
            this.tpVznos.BackColor = SystemColors.Control;
            this.tpVznos.Controls.Add(this.stVznos1);
            this.tpVznos.Location = new Point(4, 22);
            this.tpVznos.Name = "tpVznos";
            this.tpVznos.Padding = new Padding(3);
            this.tpVznos.Size = new Size(818, 391);
            this.tpVznos.TabIndex = 4;
            this.tpVznos.Text = "Взносы";
            // 
            // stVznos1
            // 
            this.stVznos1.Dock = DockStyle.Fill;
            this.stVznos1.Location = new Point(3, 3);
            this.stVznos1.Name = "stVznos1";
            this.stVznos1.Size = new Size(812, 385);
            this.stVznos1.TabIndex = 0;
            // 
            // tpDoc
            // 
            this.tpDoc.BackColor = SystemColors.Control;
            this.tpDoc.Controls.Add(this.stDoc1);
            this.tpDoc.Location = new Point(4, 22);
            this.tpDoc.Name = "tpDoc";
            this.tpDoc.Padding = new Padding(3);
            this.tpDoc.Size = new Size(818, 391);
            this.tpDoc.TabIndex = 5;
            this.tpDoc.Text = "Личное дело";
            // 
            // stDoc1
            // 
            this.stDoc1.Dock = DockStyle.Fill;
            this.stDoc1.Location = new Point(3, 3);
            this.stDoc1.Name = "stDoc1";
            this.stDoc1.Size = new Size(812, 385);
            this.stDoc1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ucAppraiserInfo1);
            this.panel2.Controls.Add(this.tsPlan);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(826, 211);
            this.panel2.TabIndex = 7;
            // 
            // ucAppraiserInfo1
            // 
            this.ucAppraiserInfo1.Dock = DockStyle.Fill;
            this.ucAppraiserInfo1.Location = new Point(0, 0);
            this.ucAppraiserInfo1.Name = "ucAppraiserInfo1";
            this.ucAppraiserInfo1.Size = new Size(790, 211);
            this.ucAppraiserInfo1.TabIndex = 0;
            // 
            // tsPlan
            // 
            this.tsPlan.AutoSize = false;
            this.tsPlan.Dock = DockStyle.Right;
            this.tsPlan.GripMargin = new Padding(0);
            this.tsPlan.GripStyle = ToolStripGripStyle.Hidden;
            this.tsPlan.Items.AddRange(new ToolStripItem[] {
            this.tsmiEditInfo,
            this.toolStripSeparator17,
            this.toolStripButton1});
            this.tsPlan.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.tsPlan.Location = new Point(790, 0);
            this.tsPlan.Name = "tsPlan";
            this.tsPlan.Size = new Size(36, 211);
            this.tsPlan.TabIndex = 6;
            this.tsPlan.Text = "toolStrip1";
            // 
            // tsmiEditInfo
            // 
            this.tsmiEditInfo.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsmiEditInfo.Image = global::soltaRix.Properties.Resources.edit;
            this.tsmiEditInfo.ImageAlign = ContentAlignment.MiddleLeft;
            this.tsmiEditInfo.ImageTransparentColor = Color.Magenta;
            this.tsmiEditInfo.Name = "tsmiEditInfo";
            this.tsmiEditInfo.Size = new Size(34, 20);
            this.tsmiEditInfo.Text = "Редактировать";
            this.tsmiEditInfo.Click += new EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new Size(34, 6);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new Size(34, 20);
            this.toolStripButton1.Text = "Справка";
            this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click_1);
            // 
            // tslUser
            // 
            this.tslUser.Image = global::soltaRix.Properties.Resources.edit;
            this.tslUser.ImageTransparentColor = Color.Magenta;
            this.tslUser.Name = "tslUser";
            this.tslUser.Size = new Size(104, 22);
            this.tslUser.Text = "Пользователь";
            this.tslUser.Visible = false;
            // 
            // openFileECP
            // 
            this.openFileECP.FileName = "Выбор файлов";
            this.openFileECP.Multiselect = true;
            // 
            // stMain
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.plSubject);
            this.Name = "stMain";
            this.Size = new Size(1326, 630);
            this.plSubject.ResumeLayout(false);
            this.plSubject.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tcDetails.ResumeLayout(false);
            this.tpContact.ResumeLayout(false);
            this.tpEducate.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.tpEtap.ResumeLayout(false);
            this.tpVznos.ResumeLayout(false);
            this.tpDoc.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tsPlan.ResumeLayout(false);
            this.tsPlan.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
