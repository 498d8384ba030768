/*
 * Fills the subject grid lstSUBJECT of ucMain from objSUBJECT lists under several filters, keeps
 * the status counts label up to date, enables controls by the current user's rights, and passes
 * grid actions and selection changes on to the detail controls. Every method with a refreshBD
 * parameter shares the field arrSub. With true it reloads arrSub from the store and narrows it,
 * and with false it only re-filters what arrSub already holds, so the last reload decides what
 * later non-reloading calls can show. Each fill builds a recArray of rows (ID, five text columns,
 * the objSUBJECT and a row colour), hands it to lstSUBJECT.FillData and then calls
 * SetCountSubject. SetUser must run before InitData can read CurrentUser, and the click handlers
 * reset CurrentTypeFilter, CurrentIdFilial and CurrentIdCompany before their filters run.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System;
using System.Drawing;
using alvaVel;
using xmlControl;

namespace soltaRix
{
    public partial class ucMain : UserControl
    {
        /// <summary>
        /// Lists tsReal or tsWait subjects whose ToString contains filtertext (case-insensitive)
        /// and that have at least one objSUBJECT_TMP record with STATUS_PRAV equal to 1. With
        /// refreshBD true it rebuilds arrSub with one objSUBJECT_TMP query per subject. With false
        /// it only re-applies the text and type test to the current arrSub, which may hold subjects
        /// loaded by another filter. current is passed unchanged to FillData; callers pass -1 or a
        /// subject ID.
        /// </summary>
        public void InitDataFilterEditLK(string filtertext, long current, bool refreshBD)
        {

            recArray lst = new recArray();

            if (refreshBD)
            {
                // The second argument sits in the place InitData uses for SortFio, and here it is
                // fixed to true. The list holds tsReal subjects, so the later tsWait test only
                // matters in the display pass over an older arrSub.
                objSUBJECT[] arr = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);

                List<objSUBJECT> lsA = new List<objSUBJECT>();

                // The wait form is created outside the loop and shows progress once per subject,
                // because the per-subject query below makes this loop the slow part.
                frmWait frmW = new frmWait();

                int cnt = arr.Length;

                int icnt = 0;

                foreach (objSUBJECT item in arr)
                {
                    // icnt is incremented before ShowText, so with 250 subjects the form reports 1
                    // of 250 on the first pass and 250 of 250 on the last.
                    icnt++;

                    frmW.ShowText("Загрузка списка кадастровых инженеров", cnt, icnt);

                    // One store query per subject, so the cost grows linearly with the size of
                    // arr.
                    objSUBJECT_TMP[] arrEX = objSUBJECT_TMP.GetSUBJECTList(item.ID);

                    foreach (objSUBJECT_TMP itemEX in arrEX)
                    {
                        if (itemEX.STATUS_PRAV == 1)
                        {
                            // The text and type test looks only at item, not itemEX, so it gives
                            // the same answer for every record of one subject. The break stops the
                            // inner loop after the first add, so a subject with, say, three
                            // STATUS_PRAV == 1 records is still added only once.
                            if (item.ToString().ToUpper().Contains(filtertext.ToUpper()) && (item.TypeSubject == tpSubject.tsReal || item.TypeSubject == tpSubject.tsWait))
                            {
                                lsA.Add(item);
                                break;
                            }

                        }
                    }

                }
                frmW.HideText(); frmW.Dispose();

                // Replaces the shared cache. RefreshNotBD, the delete action and later calls with
                // refreshBD false all work on this narrowed list until the next reload.
                arrSub = lsA.ToArray();

            }

            // The display pass re-applies the same text and type test, so it still filters
            // correctly when refreshBD is false and arrSub came from an unfiltered load such as
            // InitData.
            foreach (objSUBJECT item in arrSub)
            {
                if (item.ToString().ToUpper().Contains(filtertext.ToUpper()) && (item.TypeSubject == tpSubject.tsReal || item.TypeSubject == tpSubject.tsWait))
                {
                    // Rows default to colReal and are recoloured by TypeSubject, so colour follows
                    // status even though every row here passed the same filter.
                    Color cl = colReal;
                    if (item.TypeSubject == tpSubject.tsDel) cl = colDel;
                    if (item.TypeSubject == tpSubject.tsWait) cl = colWait;
                    // Column order is Num_reestr, F, I, O, RegionSubject. InitData sets widths for
                    // the first four by index, so reordering this array changes which column gets
                    // which width.
                    lst.Add(item.ID, new string[] { item.Num_reestr, item.F_Subject, item.I_Subject, item.O_Subject, item.RegionSubject }, item, cl);
                }
            }

            lstSUBJECT.FillData(lst, current);

            // Counts are reloaded after the grid is filled and reflect the whole store, not the
            // filtered rows.
            SetCountSubject();

        }

        //Справки госорганов
        private void tsFilterEditSprav_Click(object sender, EventArgs e)
        {
            // Resets the shared filter state so that later reloads through InitDataFilter use
            // tsReal, and the filial and company filters start from -1.
            CurrentTypeFilter = tpSubject.tsReal;
            CurrentIdFilial = -1;
            CurrentIdCompany = -1;

            InitDataFilterEditSprav(ucTextFilter.ucTextValue, -1, true);
        }
        /// <summary>
        /// Same flow as InitDataFilterEditLK, but a subject qualifies when one of its
        /// objSUBJECT_SPRAV records has REZ_STR exactly equal to "N". The string comparison is
        /// ordinal and case-sensitive, so "n" does not match.
        /// </summary>
        public void InitDataFilterEditSprav(string filtertext, long current, bool refreshBD)
        {

            recArray lst = new recArray();

            if (refreshBD)
            {
                objSUBJECT[] arr = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);

                List<objSUBJECT> lsA = new List<objSUBJECT>();

                frmWait frmW = new frmWait();

                int cnt = arr.Length;

                int icnt = 0;

                foreach (objSUBJECT item in arr)
                {
                    icnt++;

                    frmW.ShowText("Загрузка списка кадастровых инженеров", cnt, icnt);

                    // One objSUBJECT_SPRAV query per subject. The break below keeps each subject
                    // to a single entry however many records match.
                    objSUBJECT_SPRAV[] arrEX = objSUBJECT_SPRAV.GetList(item.ID);

                    foreach (objSUBJECT_SPRAV itemEX in arrEX)
                    {
                        if (itemEX.REZ_STR == "N")
                        {
                            if (item.ToString().ToUpper().Contains(filtertext.ToUpper()) && (item.TypeSubject == tpSubject.tsReal || item.TypeSubject == tpSubject.tsWait))
                            {
                                lsA.Add(item);
                                break;
                            }

                        }
                    }

                }
                frmW.HideText(); frmW.Dispose();

                // Overwrites arrSub, so the LK, Doc and Educate filters lose their earlier result
                // until they reload.
                arrSub = lsA.ToArray();

            }

            foreach (objSUBJECT item in arrSub)
            {
                if (item.ToString().ToUpper().Contains(filtertext.ToUpper()) && (item.TypeSubject == tpSubject.tsReal || item.TypeSubject == tpSubject.tsWait))
                {
                    Color cl = colReal;
                    if (item.TypeSubject == tpSubject.tsDel) cl = colDel;
                    if (item.TypeSubject == tpSubject.tsWait) cl = colWait;
                    lst.Add(item.ID, new string[] { item.Num_reestr, item.F_Subject, item.I_Subject, item.O_Subject, item.RegionSubject }, item, cl);
                }
            }

            lstSUBJECT.FillData(lst, current);

            SetCountSubject();

        }

        //Документы
        private void tsFilterEditDoc_Click(object sender, EventArgs e)
        {
            // Same reset as the other edit-filter buttons, so the filial and company IDs read by
            // InitDataFilterWork and InitDataFilterFilial start from -1 after this filter.
            CurrentTypeFilter = tpSubject.tsReal;
            CurrentIdFilial = -1;
            CurrentIdCompany = -1;

            InitDataFilterEditDoc(ucTextFilter.ucTextValue, -1, true);
        }
        /// <summary>
        /// Same flow as the other edit filters, but a subject qualifies when one of its
        /// objSUBJECT_DOC records has TYPE_USE equal to 1.
        /// </summary>
        public void InitDataFilterEditDoc(string filtertext, long current, bool refreshBD)
        {

            recArray lst = new recArray();

            if (refreshBD)
            {
                objSUBJECT[] arr = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);

                List<objSUBJECT> lsA = new List<objSUBJECT>();

                frmWait frmW = new frmWait();

                int cnt = arr.Length;

                int icnt = 0;

                foreach (objSUBJECT item in arr)
                {
                    icnt++;

                    frmW.ShowText("Загрузка списка кадастровых инженеров", cnt, icnt);

                    // Documents are read per subject with GetDoc, one query each. The progress
                    // caption is the same as in the other edit filters.
                    objSUBJECT_DOC[] arrEX = objSUBJECT_DOC.GetDoc(item.ID);

                    foreach (objSUBJECT_DOC itemEX in arrEX)
                    {
                        if (itemEX.TYPE_USE == 1)
                        {
                            if (item.ToString().ToUpper().Contains(filtertext.ToUpper()) && (item.TypeSubject == tpSubject.tsReal || item.TypeSubject == tpSubject.tsWait))
                            {
                                lsA.Add(item);
                                break;
                            }

                        }
                    }

                }

                frmW.HideText(); frmW.Dispose();

                // The cached list now holds only subjects that passed the document test, and later
                // non-reloading calls filter this set.
                arrSub = lsA.ToArray();

            }

            foreach (objSUBJECT item in arrSub)
            {
                if (item.ToString().ToUpper().Contains(filtertext.ToUpper()) && (item.TypeSubject == tpSubject.tsReal || item.TypeSubject == tpSubject.tsWait))
                {
                    Color cl = colReal;
                    if (item.TypeSubject == tpSubject.tsDel) cl = colDel;
                    if (item.TypeSubject == tpSubject.tsWait) cl = colWait;
                    lst.Add(item.ID, new string[] { item.Num_reestr, item.F_Subject, item.I_Subject, item.O_Subject, item.RegionSubject }, item, cl);
                }
            }

            lstSUBJECT.FillData(lst, current);

            SetCountSubject();

        }

        //Образование
        private void tsFilterEditEducate_Click(object sender, EventArgs e)
        {
            // Same reset as the other edit-filter buttons before the education filter reloads.
            CurrentTypeFilter = tpSubject.tsReal;
            CurrentIdFilial = -1;
            CurrentIdCompany = -1;

            InitDataFilterEditEducate(ucTextFilter.ucTextValue, -1, true);
        }
        /// <summary>
        /// Same flow as the other edit filters, but a subject qualifies when one of its
        /// objSUBJECT_EDUCATE records has STATUS_EDUCATION equal to 0, not 1 as in the LK and Doc
        /// variants.
        /// </summary>
        public void InitDataFilterEditEducate(string filtertext, long current, bool refreshBD)
        {

            recArray lst = new recArray();

            if (refreshBD)
            {
                objSUBJECT[] arr = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);

                List<objSUBJECT> lsA = new List<objSUBJECT>();

                frmWait frmW = new frmWait();

                int cnt = arr.Length;

                int icnt = 0;

                foreach (objSUBJECT item in arr)
                {
                    icnt++;

                    frmW.ShowText("Загрузка списка кадастровых инженеров", cnt, icnt);

                    // One education query per subject. The inner break limits each subject to one
                    // entry in lsA.
                    objSUBJECT_EDUCATE[] arrEX = objSUBJECT_EDUCATE.GetList(item.ID);

                    foreach (objSUBJECT_EDUCATE itemEX in arrEX)
                    {
                        if (itemEX.STATUS_EDUCATION== 0)
                        {
                            if (item.ToString().ToUpper().Contains(filtertext.ToUpper()) && (item.TypeSubject == tpSubject.tsReal || item.TypeSubject == tpSubject.tsWait))
                            {
                                lsA.Add(item);
                                break;
                            }

                        }
                    }

                }
                frmW.HideText(); frmW.Dispose();

                // The education filter result becomes the shared cache for later RefreshNotBD and
                // delete handling.
                arrSub = lsA.ToArray();

            }

            foreach (objSUBJECT item in arrSub)
            {
                if (item.ToString().ToUpper().Contains(filtertext.ToUpper()) && (item.TypeSubject == tpSubject.tsReal || item.TypeSubject == tpSubject.tsWait))
                {
                    Color cl = colReal;
                    if (item.TypeSubject == tpSubject.tsDel) cl = colDel;
                    if (item.TypeSubject == tpSubject.tsWait) cl = colWait;
                    lst.Add(item.ID, new string[] { item.Num_reestr, item.F_Subject, item.I_Subject, item.O_Subject, item.RegionSubject }, item, cl);
                }
            }

            lstSUBJECT.FillData(lst, current);

            SetCountSubject();

        }

        /// <summary>
        /// Runs three count queries on every call, one per status, with the second argument false.
        /// It ignores filtertext and arrSub, so the label shows store-wide totals in the order
        /// tsReal, tsWait, tsDel, separated by five spaces.
        /// </summary>
        public void SetCountSubject()
        {
            objSUBJECT[] arrDel = objSUBJECT.GetSUBJECTListWithNum(tpSubject.tsDel, false);
            objSUBJECT[] arrWait = objSUBJECT.GetSUBJECTListWithNum(tpSubject.tsWait, false);
            objSUBJECT[] arrReal = objSUBJECT.GetSUBJECTListWithNum(tpSubject.tsReal, false);
            tslblCount.Text = "Действующих - "+arrReal.Length.ToString()+ "     Приостановленных - "+arrWait.Length.ToString()+"     Исключенных - "+arrDel.Length.ToString();

        }

        /// <summary>
        /// Stores the user before InitData because InitData reads the parameter curUsers for the
        /// first group of rights and the field CurrentUser for the second. Setting the field
        /// afterwards would leave the second group on the previous user's rights.
        /// </summary>
        public void SetUser(objUserItem cur, bool edit)
        {
            CurrentUser = cur;
            // Shows the user's ToString in the status strip. This needs cur to be non-null, since
            // CurrentUser is dereferenced here.
            tslUser.Text = CurrentUser.ToString();
            InitData(tpSubject.tsAll, -1, edit, cur);

          
        }

        /// <summary>
        /// Custom sort only for the column named dtDate. Other columns leave Handled false, so the
        /// DataGridView falls back to its default comparison.
        /// </summary>
        private void lstZAYAV_SprSortedEvent(DataGridViewSortCompareEventArgs e)
        {
            if (e.Column.Name == "dtDate")
            {
                // Cell values go through Convert.ToDateTime, which parses strings with the current
                // culture and returns DateTime.MinValue for null. So an empty cell sorts before
                // any real date, and a non-date string throws FormatException.
                if (Convert.ToDateTime(e.CellValue1) > Convert.ToDateTime(e.CellValue2)) e.SortResult = 1;

                if (Convert.ToDateTime(e.CellValue1) < Convert.ToDateTime(e.CellValue2)) e.SortResult = -1;

                if (Convert.ToDateTime(e.CellValue1) == Convert.ToDateTime(e.CellValue2)) e.SortResult = 0;
                // Handled must be set, or the grid ignores SortResult and uses its own comparison.
                e.Handled = true;
            }

        }

        /// <summary>
        /// Applies the user's rights to toolbar and menu items, sets the shared filter state to
        /// stype with company and filial reset to -1, and reloads arrSub with no text filter. It
        /// then fills the grid using the caption and table-name overload and enables each detail
        /// control by its right.
        /// </summary>
        public void InitData(tpSubject stype, long current, bool menuview, objUserItem curUsers)
        {
            // Add and delete buttons are shown only with prEditInfo. The add and delete actions in
            // lstSUBJECT_SprActionEvent do not check rights themselves.
            lstSUBJECT.btnAdd.Visible = curUsers.prEditInfo;
            lstSUBJECT.btnDel.Visible = curUsers.prEditInfo;
            toolStripButton1.Enabled = curUsers.prSMS;
            tsmiSpr.Enabled = curUsers.prViewSpr;
            tsmiOtchets     .Enabled =curUsers.prViewOtchet;
            tsmiOperation.Enabled = curUsers.prViewOperation;
            tsmiUsers.Enabled = curUsers.prViewUsers;
            tsmiStajer.Enabled = curUsers.prViewSt;
            // The reload in InitDataFilter uses CurrentTypeFilter, so stype becomes the status set
            // for later refreshes.
            CurrentTypeFilter = stype;
            CurrentMenuView = menuview;
            CurrentIdCompany = -1;
            CurrentIdFilial = -1;
            recArray lst = new recArray();

            frmWait frmW = new frmWait();
            // Unlike the filter methods, arrSub here holds every subject of stype with no text
            // filter. A later InitDataFilter call with refreshBD false narrows this full set.
            arrSub = objSUBJECT.GetSUBJECTList(stype, SortFio);

            int cnt = arrSub.Length;

            int icnt = 0;

            foreach (objSUBJECT item in arrSub)
            {
                icnt++;

                // Progress is reported while rows are built from the already loaded array. The
                // load itself happens before the first ShowText.
                frmW.ShowText("Загрузка списка кадастровых инженеров", cnt, icnt);

                Color cl = colReal;
                if (item.TypeSubject == tpSubject.tsDel) cl = colDel;
                if (item.TypeSubject == tpSubject.tsWait) cl = colWait;
                lst.Add(item.ID, new string[] { item.Num_reestr, item.F_Subject, item.I_Subject, item.O_Subject, item.RegionSubject }, item, cl);
            }
            frmW.HideText(); frmW.Dispose();

            // Only this path passes the table caption and name from TableReestrDescription. The
            // filter methods use the two-argument FillData.
            lstSUBJECT.FillData(lst, current, TableReestrDescription.MainTableCaption, TableReestrDescription.MainTableName);

            lstSUBJECT.SetWidth(60, 0);
            lstSUBJECT.SetWidth(90, 1);
            lstSUBJECT.SetWidth(90, 2);
            lstSUBJECT.SetWidth(90, 3);


            // menuview hides both the form menu and the grid's menu button, and is stored in
            // CurrentMenuView.
            menuStrip1 .Visible= menuview;
            lstSUBJECT.ucViewMenuButton = menuview;

            // From here on rights are read from CurrentUser, not curUsers, which is why SetUser
            // assigns CurrentUser first.
            ucAppraiserInfo1.SetEnable(CurrentUser.prEditInfo);
            tsmiEditInfo.Enabled = CurrentUser.prEditInfo;
            tsmiPrintInfo.Enabled = CurrentUser.prPrintInfo;
            tsCurrentHistory.Enabled=  CurrentUser.prEditInfo;
            tsListHistory.Enabled = CurrentUser.prListHistory; ;
            tsOtherHistory.Enabled= CurrentUser.prEditInfo;
            ucContactPerson1.SetEnable(CurrentUser.prContact);
            ucWorkActual.SetEnable(CurrentUser.prWork);
            ucMobilization1.SetEnable(CurrentUser.prWork);
            ucEducate1.SetEnable(CurrentUser.prEducate);
            ucEducateOut1.SetEnable(CurrentUser.prEducate);
            ucStag1.SetEnable(CurrentUser.prStag);
            ucDocExzam1.SetEnable(CurrentUser.prStag);
            ucVznos1.SetEnable(CurrentUser.prVznos);
            // The complaints, checks and VZ controls take a second flag that separates deletion
            // rights from edit rights.
            ucJaloba1.SetEnable(CurrentUser.prJalob, CurrentUser.prJalobDel);
            ucSprav1.SetEnable(CurrentUser.prSprav);
            ucCheck1.SetEnable(CurrentUser.prCheck, CurrentUser.prCheckDel);
            ucVZ1.SetEnable(CurrentUser.prVZ, CurrentUser.prVzDel);
            ucExclude1.SetEnable(CurrentUser.prExclude);
            ucDoc1.SetEnable(CurrentUser.prDoc);
            ucOtvet1.SetEnable(CurrentUser.prGolos);
            // The description and monitor controls are always enabled, whatever rights the user
            // holds.
            ucDesc1.SetEnable(true);
            ucMonitor1.SetEnable(true);
            ucRating1.SetEnable(CurrentUser.prViewRating);
            SetCountSubject();
        }

        /// <summary>
        /// Re-filters the cached arrSub with the current filter text without a store query, and
        /// passes CurrentSubject.ID as current. CurrentSubject must be non-null.
        /// </summary>
        public void RefreshNotBD()
        {
            InitDataFilter(ucTextFilter.ucTextValue, CurrentSubject.ID,false);
        }

        private void ucTextFilter_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            
        }


        /// <summary>
        /// Text-only filter: unlike the edit filters it keeps any TypeSubject present in arrSub,
        /// including tsDel when CurrentTypeFilter loaded them. The grid stays hidden until FillData
        /// has returned.
        /// </summary>
        public void InitDataFilter(string filtertext, long current, bool refreshBD)
        {
            lstSUBJECT.Visible = false;
            recArray lst = new recArray();

            if (refreshBD)
            {
                // Reloads with CurrentTypeFilter and SortFio, so the set depends on the last
                // InitData or click handler that set CurrentTypeFilter.
                arrSub = objSUBJECT.GetSUBJECTList(CurrentTypeFilter, SortFio);
            }

            foreach (objSUBJECT item in arrSub)
            {
                // Matching is a case-insensitive substring test on ToString. An empty filtertext
                // matches every subject.
                if (item.ToString().ToUpper().Contains(filtertext.ToUpper()))
                {
                    Color cl = colReal;
                    if (item.TypeSubject == tpSubject.tsDel) cl = colDel;
                    if (item.TypeSubject == tpSubject.tsWait) cl = colWait;
                    lst.Add(item.ID, new string[] { item.Num_reestr, item.F_Subject, item.I_Subject, item.O_Subject, item.RegionSubject }, item, cl);
                }
            }

            lstSUBJECT.FillData(lst, current);
            lstSUBJECT.Visible = true;
            SetCountSubject();
        }

        /// <summary>
        /// Keeps tsReal or tsWait subjects matching filtertext whose contact record has CONT_FO
        /// equal to fo and CONT_SB equal to sb. For example, fo 3 and sb 7 keep only subjects whose
        /// contact record holds exactly 3 and 7.
        /// </summary>
        public void InitDataFilterRegion(string filtertext, long current, bool refreshBD, long fo, long sb)
        {
           recArray lst = new recArray();

            if (refreshBD)
            {
                // Loads tsAll and narrows by type in the loop, so deleted subjects are fetched but
                // never kept.
                objSUBJECT[] arr = objSUBJECT.GetSUBJECTList(tpSubject.tsAll, SortFio);

                List<objSUBJECT> lsA = new List<objSUBJECT>();


                foreach (objSUBJECT item in arr)
                {
                    if (item.ToString().ToUpper().Contains(filtertext.ToUpper()) && (item.TypeSubject == tpSubject.tsReal || item.TypeSubject == tpSubject.tsWait))
                    {
                        // One contact query per matching subject, made only after the cheaper text
                        // and type test passes. There is no progress form on this path.
                        objSUBJECT_CONT cont = objSUBJECT_CONT.GetContBySub(item.ID);

                        // Subjects without a contact record are left out, since fo and sb cannot
                        // be compared.
                        if (cont != null)
                        {
                            if (cont.CONT_FO == fo && cont.CONT_SB == sb)
                            {
                                lsA.Add(item);
                            }
                        }

                    }
                }


                arrSub = lsA.ToArray();

            }


            // The display loop adds every cached subject with no second text test. With refreshBD
            // false, the rows are whatever arrSub currently holds.
            foreach (objSUBJECT item in arrSub)
                {
                    Color cl = colReal;
                    if (item.TypeSubject == tpSubject.tsDel) cl = colDel;
                    if (item.TypeSubject == tpSubject.tsWait) cl = colWait;
                    lst.Add(item.ID, new string[] { item.Num_reestr, item.F_Subject, item.I_Subject, item.O_Subject, item.RegionSubject }, item, cl);
                }
          
            lstSUBJECT.FillData(lst, current);

            SetCountSubject();
        }


        /// <summary>
        /// Lists tsReal and tsWait subjects matching filtertext from GetSUBJECTListWork, restricted
        /// by CurrentIdCompany. With refreshBD false it only re-filters the cached arrSub.
        /// </summary>
        public void InitDataFilterWork(string filtertext, long current, bool refreshBD)
        {

            recArray lst = new recArray();

            if (refreshBD)
            {
                // tsReal subjects are queried and appended first, and tsWait subjects from the
                // second query follow, so arrSub holds all real entries before all waiting ones.
                objSUBJECT[] arr = objSUBJECT.GetSUBJECTListWork(tpSubject.tsReal, true, CurrentIdCompany);

                List<objSUBJECT> lsA = new List<objSUBJECT>();


                foreach (objSUBJECT item in arr)
                {
                    if (item.ToString().ToUpper().Contains(filtertext.ToUpper()) && (item.TypeSubject == tpSubject.tsReal || item.TypeSubject == tpSubject.tsWait))
                    {
                        lsA.Add(item);
                    }

                }

                // Second query with the same CurrentIdCompany. The click handlers above reset this
                // ID to -1, so its value comes from whatever set it last.
                objSUBJECT[] arr1 = objSUBJECT.GetSUBJECTListWork(tpSubject.tsWait, true, CurrentIdCompany);


                foreach (objSUBJECT item in arr1)
                {
                    if (item.ToString().ToUpper().Contains(filtertext.ToUpper()) && (item.TypeSubject == tpSubject.tsReal || item.TypeSubject == tpSubject.tsWait))
                    {
                        lsA.Add(item);
                    }

                }
                arrSub = lsA.ToArray();

            }


            foreach (objSUBJECT item in arrSub)
            {
                if (item.ToString().ToUpper().Contains(filtertext.ToUpper()) && (item.TypeSubject == tpSubject.tsReal || item.TypeSubject == tpSubject.tsWait))
                {
                    Color cl = colReal;
                    if (item.TypeSubject == tpSubject.tsDel) cl = colDel;
                    if (item.TypeSubject == tpSubject.tsWait) cl = colWait;
                    lst.Add(item.ID, new string[] { item.Num_reestr, item.F_Subject, item.I_Subject, item.O_Subject, item.RegionSubject }, item, cl);
                }
            }

            lstSUBJECT.FillData(lst, current);

            SetCountSubject();
        }


        /// <summary>
        /// Keeps tsReal subjects from GetSUBJECTList and tsWait subjects from GetSUBJECTListWork
        /// whose ID_FILIAL equals CurrentIdFilial and whose text matches filtertext.
        /// </summary>
        public void InitDataFilterFilial(string filtertext, long current, bool refreshBD)
        {

            recArray lst = new recArray();

            if (refreshBD)
            {
                objSUBJECT[] arr = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);

                List<objSUBJECT> lsA = new List<objSUBJECT>();


                foreach (objSUBJECT item in arr)
                {
                    if (item.ToString().ToUpper().Contains(filtertext.ToUpper()) && (item.TypeSubject == tpSubject.tsReal || item.TypeSubject == tpSubject.tsWait))
                    {
                        // An exact long comparison: after a click handler resets CurrentIdFilial
                        // to -1, only subjects whose ID_FILIAL is -1 pass.
                        if (CurrentIdFilial == item.ID_FILIAL)
                            lsA.Add(item);

                    }

                }




                // The waiting subjects come from the company-scoped query using CurrentIdCompany,
                // then pass the same filial test as the real ones.
                objSUBJECT[] arr1 = objSUBJECT.GetSUBJECTListWork(tpSubject.tsWait, true, CurrentIdCompany);

                foreach (objSUBJECT item in arr1)
                {
                    if (item.ToString().ToUpper().Contains(filtertext.ToUpper()) && (item.TypeSubject == tpSubject.tsReal || item.TypeSubject == tpSubject.tsWait))
                    {
                        if (CurrentIdFilial == item.ID_FILIAL)
                            lsA.Add(item);
                    }

                }
                // Real subjects precede waiting ones in the cached array, matching the order of
                // the two loops.
                arrSub = lsA.ToArray();

            }


            foreach (objSUBJECT item in arrSub)
            {
                if (item.ToString().ToUpper().Contains(filtertext.ToUpper()) && (item.TypeSubject == tpSubject.tsReal || item.TypeSubject == tpSubject.tsWait))
                {
                    Color cl = colReal;
                    if (item.TypeSubject == tpSubject.tsDel) cl = colDel;
                    if (item.TypeSubject == tpSubject.tsWait) cl = colWait;
                    lst.Add(item.ID, new string[] { item.Num_reestr, item.F_Subject, item.I_Subject, item.O_Subject, item.RegionSubject }, item, cl);
                }
            }

            lstSUBJECT.FillData(lst, current);

            SetCountSubject();
        }


        /// <summary>
        /// Handles grid toolbar actions. Add creates a subject with its contact, passport and
        /// optional work record, refresh reloads with the current filter text, and delete removes
        /// the selected subject from the store, the grid and arrSub.
        /// </summary>
        private void lstSUBJECT_SprActionEvent(xmlControl.euActionType action)
        {
            if (action == xmlControl.euActionType.atView)
            {
            }

            if (action == xmlControl.euActionType.atAdd)
            {
                frmAddNew frm = new frmAddNew();

                // Nothing is written unless the dialog returns OK, so a cancelled dialog leaves
                // the store unchanged.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // New subjects always start as tsReal with tpSex.Нет_данных. The two
                    // string.Empty arguments and the 0 are fixed values the dialog does not
                    // supply.
                    objSUBJECT cur = objSUBJECT.Add(tpSubject.tsReal, frm.F, frm.I, frm.O, string.Empty, string.Empty, frm.NUM_REESTR, frm.DATE_REESTR, frm.NUM_PROTOKOL, frm.DATE_PROTOKOL, frm.DATE_Input, frm.DATE_EXZ, frm.NUM_ATTESTAT, frm.DATE_ATTESTAT, frm.ID_FILIAL,0,frm.NUM_ROS, tpSex.Нет_данных);

                    // The contact record is fetched right after Add and dereferenced without a
                    // null check. This relies on GetContBySub returning a record for the newly
                    // created subject.
                    objSUBJECT_CONT cont = objSUBJECT_CONT.GetContBySub(cur.ID);

                    cont.CONT_TEL_M_O = frm.cntTelefon1;
                    cont.CONT_TEL_M_D= frm.cntTelefon2;
                    cont.CONT_TEL_D_O= frm.cntTelefon3;
                    cont.CONT_EMAIL_O= frm.cntEmail1;
                    cont.CONT_EMAIL_D1= frm.cntEmail2;

                    // Phone and email fields are set on the object first, then Update is called
                    // with the dialog's address, INN and SNILS values. CONT_EMAIL, CONT_TEL and
                    // CONT_OPEN are passed back unchanged from the loaded record.
                    cont.Update(cont.ID_SUBJECT, frm.adrFO, frm.adrSB, frm.adrHome, frm.adrKorp, frm.cntINN, frm.cntSNILS, cont.CONT_EMAIL, cont.CONT_TEL, cont.CONT_OPEN);


                        // Passport fields are copied onto PassportReal and saved by the single
                        // Update call below. Setting fields without that call does not persist
                        // them.
                        cur.PassportReal.NUM_PASS = frm.passNUM_PASS;
                       
                        cur.PassportReal.DATE_PASS = frm.passDATE_PASS;

                        cur.PassportReal.ORG_PASS = frm.passORG_PASS;

                        cur.PassportReal.CODE_PASS = frm.passCODE_PASS;

                        cur.PassportReal.BIRD_DAY = frm.passBIRD_DAY;

                        cur.PassportReal.ADRES_BIRD = frm.passADRES_BIRD;

                        cur.PassportReal.ADRES= frm.passPassAdr;

                        cur.PassportReal.Update();


                    // A work record is created only when the dialog picked a work ID above zero.
                    // Its three dates are DateTime.MinValue and its flag is "Y".
                    if (frm.wrkWorkId > 0)
                    {
                        objSUBJECT_WORK w = objSUBJECT_WORK.Add(cur.ID, frm.wrkWorkId, frm.wrkWorkName, frm.wrkDolg, frm.wrkPAY, DateTime.MinValue, DateTime.MinValue, "Y", string.Empty, string.Empty, string.Empty, frm.wrkTypeWork, frm.wrkDesk, DateTime.MinValue);
                    }

                     // Reloads from the store so the new subject is in arrSub, and passes cur.ID
                     // as current. The row is listed only if it matches the filter text and
                     // CurrentTypeFilter.
                     InitDataFilter(ucTextFilter.ucTextValue, cur.ID, true);
                    SetCountSubject();
                }

            }

            if (action == xmlControl.euActionType.atRefresh)
            {
                // Full reload with current -1, so no specific subject ID is requested.
                InitDataFilter(ucTextFilter.ucTextValue, -1, true);
                SetCountSubject();
            }
            if (action == xmlControl.euActionType.atDel)
            {
                // Nothing happens without a current subject or when the user answers No.
                if (CurrentSubject != null)
                    if (MessageBox.Show("Вы действительно хотите удалить запись?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The ID is copied before Delete so that the arrSub filter below still has
                        // it.
                        long delId = CurrentSubject.ID;
                        CurrentSubject.Delete();
                        lstSUBJECT.DeleteData(CurrentSubject.ID);
                        // Removes the subject from the cache as well as the grid. Without this, a
                        // later refreshBD false call, such as RefreshNotBD, would list it again.
                        arrSub = Array.FindAll(arrSub, s => s.ID != delId);
                        SetCountSubject();
                    }
            }

        }

        /// <summary>
        /// Runs when the grid's current record changes. A record with a Tag loads CurrentSubject
        /// into the info panel and into the controls of the selected tcDetails tab. A record
        /// without a Tag, or no record, passes null to the same controls. Controls on other tabs
        /// are not touched here.
        /// </summary>
        private void lstSUBJECT_SprChangedEvent(recRecord current)
        {
            if (current != null)
            {
                if (current.Tag != null)
                {
                    // tsPlan is visible only while a real subject is selected, and both clearing
                    // branches hide it.
                    tsPlan.Visible = true;
                    // The info panel is reloaded on every change, whatever tab is selected.
                    ucAppraiserInfo1.InitData(CurrentSubject);
                    if (tcDetails.SelectedTab == tpContact)
                    {
                        // The contact tab feeds three controls. ucWorkActual also receives
                        // DateTime.Now and 0.
                        ucContactPerson1.InitData(CurrentSubject);
                        ucWorkActual.InitData(CurrentSubject, DateTime.Now, 0);
                        ucMobilization1.InitData(CurrentSubject);
                    }
                    if (tcDetails.SelectedTab == tpEducate)
                    {
                        ucEducate1.InitData(CurrentSubject);
                        ucEducateOut1.InitData(CurrentSubject);
                    }
                    if (tcDetails.SelectedTab == tpExclude)
                    {
                        ucExclude1.InitData(CurrentSubject);
                    }
                    if (tcDetails.SelectedTab == tpDesc)
                    {
                        ucDesc1.InitData(CurrentSubject);
                    }
                    if (tcDetails.SelectedTab == tpVznos)
                    {
                        ucVznos1.InitData(CurrentSubject);
                    }
                    if (tcDetails.SelectedTab == tpVZ)
                    {
                        ucVZ1.InitData(CurrentSubject);
                    }

                    if (tcDetails.SelectedTab == tpDoc)
                    {
                        ucDoc1.InitData(CurrentSubject);
                    }
                    if (tcDetails.SelectedTab == tpCheck)
                    {
                        ucCheck1.InitData(CurrentSubject);
                    }

                    if (tcDetails.SelectedTab == tpStag)
                    {
                        ucStag1.InitData(CurrentSubject);
                    }
                    if (tcDetails.SelectedTab == tpJaloba)
                    {
                        ucJaloba1.InitData(CurrentSubject);
                    }
                    if (tcDetails.SelectedTab == tpSprav)
                    {
                        ucSprav1.InitData(CurrentSubject);
                    }
                    if (tcDetails.SelectedTab == tpGolos)
                    {
                        ucOtvet1.InitData(CurrentSubject);
                    }
                    if (tcDetails.SelectedTab == tbExzam)
                    {
                        ucDocExzam1.InitData(CurrentSubject);
                    }
                    if (tcDetails.SelectedTab == tabPage3)
                    {
                        ucMonitor1.InitData(CurrentSubject);
                    }
                    if (tcDetails.SelectedTab == tabPage4)
                    {
                        ucRating1.InitData(CurrentSubject);
                    }
                }
                else
                {
                    // A record without a Tag is treated like no selection: the panel and the
                    // selected tab's controls receive null.
                    tsPlan.Visible = false;
                    ucAppraiserInfo1.InitData(null);

                    if (tcDetails.SelectedTab == tpContact)
                    {
                        ucContactPerson1.InitData(null);
                        ucWorkActual.InitData(null, DateTime.Now, 0);
                        ucMobilization1.InitData(null);
                    }
                    if (tcDetails.SelectedTab == tpEducate)
                    {
                        ucEducate1.InitData(null);
                        ucEducateOut1.InitData(null);
                    }
                    if (tcDetails.SelectedTab == tpExclude)
                    {
                        ucExclude1.InitData(null);
                    }
                    if (tcDetails.SelectedTab == tpDesc)
                    {
                        ucDesc1.InitData(null);
                    }
                    if (tcDetails.SelectedTab == tpVznos)
                    {
                        ucVznos1.InitData(null);
                    }
                    if (tcDetails.SelectedTab == tpVZ)
                    {
                        ucVZ1.InitData(null);
                    }
                    if (tcDetails.SelectedTab == tpDoc)
                    {
                        ucDoc1.InitData(null);
                    }
                    if (tcDetails.SelectedTab == tpCheck)
                    {
                        ucCheck1.InitData(null);
                    }
                    if (tcDetails.SelectedTab == tpStag)
                    {
                        ucStag1.InitData(null);
                    }
                    if (tcDetails.SelectedTab == tpJaloba)
                    {
                        ucJaloba1.InitData(null);
                    }
                    if (tcDetails.SelectedTab == tpSprav)
                    {
                        ucSprav1.InitData(null);
                    }

                    if (tcDetails.SelectedTab == tpGolos)
                    {
                        ucOtvet1.InitData(null);
                    }

                    if (tcDetails.SelectedTab == tbExzam)
                    {
                        ucDocExzam1.InitData(null);
                    }
                    if (tcDetails.SelectedTab == tabPage3)
                    {
                        ucMonitor1.InitData(null);
                    }
                    if (tcDetails.SelectedTab == tabPage4)
                    {
                        ucRating1.InitData(null);
                    }

                }
            }
            else
            {
                // No record at all: same clearing as the Tag-less case, so the panel never keeps a
                // subject that is no longer selected.
                tsPlan.Visible = false;
                ucAppraiserInfo1.InitData(null);

                if (tcDetails.SelectedTab == tpContact)
                {
                    ucContactPerson1.InitData(null);
                    ucWorkActual.InitData(null, DateTime.Now, 0);
                    ucMobilization1.InitData(null);
                }
                if (tcDetails.SelectedTab == tpEducate)
                {
                    ucEducate1.InitData(null);
                    ucEducateOut1.InitData(null);
                }
                if (tcDetails.SelectedTab == tpExclude)
                {
                    ucExclude1.InitData(null);
                }
                if (tcDetails.SelectedTab == tpDesc)
                {
                    ucDesc1.InitData(null);
                }
                if (tcDetails.SelectedTab == tpVznos)
                {
                    ucVznos1.InitData(null);
                }
                if (tcDetails.SelectedTab == tpVZ)
                {
                    ucVZ1.InitData(null);
                }
                if (tcDetails.SelectedTab == tpDoc)
                {
                    ucDoc1.InitData(null);
                }
                if (tcDetails.SelectedTab == tpCheck)
                {
                    ucCheck1.InitData(null);
                }
                if (tcDetails.SelectedTab == tpStag)
                {
                    ucStag1.InitData(null);
                }
                if (tcDetails.SelectedTab == tpJaloba)
                {
                    ucJaloba1.InitData(null);
                }
                if (tcDetails.SelectedTab == tpSprav)
                {
                    ucSprav1.InitData(null);
                }

                if (tcDetails.SelectedTab == tpGolos)
                {
                    ucOtvet1.InitData(null);
                }

                if (tcDetails.SelectedTab == tbExzam)
                {
                    ucDocExzam1.InitData(null);
                }
                if (tcDetails.SelectedTab == tabPage3)
                {
                    ucMonitor1.InitData(null);
                }
                if (tcDetails.SelectedTab == tabPage4)
                {
                    // Each tab check is independent, but SelectedTab matches at most one page, so
                    // only one group of controls is reset per event.
                    ucRating1.InitData(null);
                }

            }

        }
    }
}
