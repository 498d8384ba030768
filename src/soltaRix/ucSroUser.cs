/*
 * Lists the subjects of one SRO, filters them by the search text and lets the user add, edit and
 * delete them, while ucMonitorWeb1 below shows the monitor records of the selected subject.
 * InitData fetches the list for the given id and keeps only rows that match the search. Entering
 * search text calls InitData again with the stored id and double-click flag. Grid actions open
 * frmEditSubjectWeb or a confirmation box, write through webSUBJECT, then change only the affected
 * grid row instead of reloading. Each selection change passes the row's subject, or null, to
 * ucMonitorWeb1.
 */
using System;
using System.Windows.Forms;
using alvaVel;
using xmlControl;

namespace soltaRix
{
    public partial class ucSroUser : UserControl
    {
        /// <summary>
        /// Holds the full unfiltered result of the last fetch, reassigned on every InitData call.
        /// </summary>
        private webSUBJECT[] curStraxArr = null;
        /// <summary>
        /// Kept so that the search reload and the add dialog use the same SRO id that InitData last
        /// received; it stays -1 until InitData is called.
        /// </summary>
        private Int64 curSroId = -1;
        private Boolean DblSelect = false;

        public ucSroUser()
        {
            InitializeComponent();

            // Turns on the objection editing in the monitor panel, so the view action there opens
            // the memo editor.
            ucMonitorWeb1.SetEnable(true);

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
            lstStrax.ucViewButton = false;

            // The empty fill only sets the five column headers and their keys. Later FillData
            // calls in InitData reuse these columns.
            lstStrax.FillDataSort(new recArray(), -1, new string[] { "Номер", "Фамилия", "Имя", "Отчество", "Email" },
                                                    new string[] { "name1", "name2", "name3", "name4", "name5" });
        }

        public void InitData(Int64 currentId, Boolean dblselect)
        {
            curSroId = currentId;
            DblSelect = dblselect;
            lstStrax.ucDblClickSelect = dblselect;

            curStraxArr = webSUBJECT.GetSUBJECTListFilial(currentId);
            recArray data = new recArray();
            // The match is a case-insensitive substring test on surname, first name or patronymic;
            // for example "ива" matches surname "Иванов", and an empty search text matches every
            // subject.
            foreach (webSUBJECT item in curStraxArr)
                if (item.F_Subject.ToUpper().Contains(ucText1.ucTextValue.ToUpper()) ||
                    item.I_Subject.ToUpper().Contains(ucText1.ucTextValue.ToUpper()) ||
                    item.O_Subject.ToUpper().Contains(ucText1.ucTextValue.ToUpper()))
                    data.Add(item.ID, new string[] { item.Num_reestr, item.F_Subject, item.I_Subject, item.O_Subject, item.Email_Subject }, item);

            lstStrax.FillData(data, currentId);
        }

        private void lstStrax_SprActionEvent(euActionType action)
        {
            if (action == euActionType.atEdit)
            {
                if (lstStrax.Current != null)
                {
                    webSUBJECT obj = lstStrax.Current.Tag as webSUBJECT;
                    frmEditSubjectWeb frmObj = new frmEditSubjectWeb();
                    // The dialog receives every field of the selected subject, so its properties
                    // can be read back whether or not the user changed them.
                    frmObj.InitData(obj.ID, obj.TypeSubject, obj.F_Subject, obj.I_Subject, obj.O_Subject,
                             obj.Login_Subject, obj.Password_Subject, obj.Num_reestr, obj.Num_rosreestr, obj.Email_Subject, obj.Tel_Subject, obj.ID_FILIAL, obj.DontDisturb);

                    if (frmObj.ShowDialog() == DialogResult.OK)
                    {
                        // The subject is saved in two calls, one for the main fields and one for
                        // the DontDisturb flag. The row is then rebuilt from obj, so the grid
                        // shows the stored values.
                        obj.Update(tpSubject.tsReal, frmObj.F, frmObj.I, frmObj.O, frmObj.Login, frmObj.Password, frmObj.Num, frmObj.NumRos, frmObj.Mail, frmObj.Tel, frmObj.Id_Sro);
                        obj.Update(frmObj.DontDisturb);
                        lstStrax.EditData(new recRecord(obj.ID, new string[] { obj.Num_reestr, obj.F_Subject, obj.I_Subject, obj.O_Subject, obj.Email_Subject }, obj));
                    }
                }
            }
            if (action == euActionType.atAdd)
            {
                frmEditSubjectWeb frmObj = new frmEditSubjectWeb();
                // Id -1 and empty fields open a blank form, with curSroId passed as the preset SRO
                // for the new subject.
                frmObj.InitData(-1, tpSubject.tsReal, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, curSroId, false);

                if (frmObj.ShowDialog() == DialogResult.OK)
                {
                    // The row is built from the object that Add returns, so its ID is the one used
                    // by later edits and deletes.
                    webSUBJECT obj = webSUBJECT.Add(tpSubject.tsReal, frmObj.F, frmObj.I, frmObj.O, frmObj.Login, frmObj.Password, frmObj.Num, frmObj.NumRos, frmObj.Mail, frmObj.Tel, frmObj.Id_Sro);
                    lstStrax.AddData(new recRecord(obj.ID, new string[] { obj.Num_reestr, obj.F_Subject, obj.I_Subject, obj.O_Subject, obj.Email_Subject }, obj));
                }
            }

            if (action == euActionType.atDel)
            {
                if (lstStrax.Current != null)
                {
                    webSUBJECT obj = lstStrax.Current.Tag as webSUBJECT;
                    if (MessageBox.Show("Вы действительно хотите удалить запись?", "Внимание", MessageBoxButtons.YesNo,
                                                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        // The record is deleted first and the row removed afterwards, by the same
                        // ID.
                        obj.Delete();
                        lstStrax.DeleteData(obj.ID);
                    }
                }
            }
        }

        private void ucText1_TextChangedEvent(object sender, bool chahged, bool ok)
        {
        }

        private void lstStrax_SprSortedEvent(DataGridViewSortCompareEventArgs e)
        {
            // Only columns whose name contains "dtDouble" are compared numerically through
            // clsBase.GetSortDouble; the default comparison handles all other columns because
            // Handled stays false.
            if (e.Column.Name.Contains("dtDouble"))
            {
                // The three comparisons together set SortResult to 1, -1 or 0.
                if (clsBase.GetSortDouble(e.CellValue1.ToString()) > clsBase.GetSortDouble(e.CellValue2.ToString())) e.SortResult = 1;
                if (clsBase.GetSortDouble(e.CellValue1.ToString()) < clsBase.GetSortDouble(e.CellValue2.ToString())) e.SortResult = -1;
                if (clsBase.GetSortDouble(e.CellValue1.ToString()) == clsBase.GetSortDouble(e.CellValue2.ToString())) e.SortResult = 0;

                e.Handled = true;
            }
        }

        private void lstStrax_SprChangedEvent(alvaVel.recRecord current)
        {
            // A null row and a row without a Tag both clear the monitor panel through
            // InitData(null).
            if (current != null)
                if (current.Tag != null)
                {
                    ucMonitorWeb1.InitData(current.Tag as webSUBJECT);
                }
                else
                {
                    ucMonitorWeb1.InitData(null);
                }
            else
            {
                ucMonitorWeb1.InitData(null);
            }
        }

        private void ucText1_TextChangedEvent_1(object sender, bool chahged, bool ok)
        {
        }

        private void ucText1_TextEnterEvent(object sender, bool chahged, bool ok)
        {
            // The filter is applied here, when text is entered, because both TextChanged handlers
            // are empty.
            InitData(curSroId, DblSelect);
        }
    }
}
