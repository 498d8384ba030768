/*
 * A user control that lists webSRO branch records in a text grid and lets the user add, edit and
 * delete them. The constructor sets up the grid's buttons and columns over an empty record set,
 * and InitData must then be called to load the records. Grid action events open frmEditSro, save
 * the result through webSRO, and then change only the affected grid row instead of reloading the
 * list. A sort handler compares columns whose name contains "dtDouble" as numbers.
 */
using System;
using System.Windows.Forms;


namespace soltaRix
{
    public partial class ucSro : UserControl
    {
        /// <summary>
        /// Only the edit, add and delete buttons stay visible. FillDataSort pairs the six display
        /// headers with the internal column names name1 to name6, over an empty record array with
        /// -1 as the current id.
        /// </summary>
        public ucSro()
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

            lstStrax.FillDataSort(new xmlControl.recArray(),
                                    -1,
                                    new string[] { "Наименование", "Номер", "Контактное лицо", "Адрес", "Телефон", "Статус"},
                                    new string[] { "name1", "name2", "name3", "name4", "name5", "name6"});

        }

        /// <summary>
        /// Every call reads all branches again and replaces curStraxArr. currentId is passed to
        /// FillData as the record to select, and dblselect sets ucDblClickSelect.
        /// </summary>
        public void InitData(long currentId, bool dblselect)
        {

            lstStrax.ucDblClickSelect = dblselect;

            curStraxArr = webSRO.GetFilials().ToArray();

            xmlControl.recArray ra = new xmlControl.recArray();

            // Each row is keyed by ID_FILIAL and shows six strings in the constructor's header
            // order. The row's tag holds the webSRO object itself, which the action handler reads
            // back through Current.Tag.
            foreach (webSRO str in curStraxArr)
            {
                ra.Add(str.ID_FILIAL,
                    new string[] { str.Name_filial, str.Owner_filial, str.Contact_filial, str.Adres_filial, str.Tel_filial,webSRO.GetStatus(str.Status_Sro)},
                    str
                    );
            }
            lstStrax.FillData(ra, currentId);
        }

        /// <summary>
        /// The three separate checks each match one action type, so a single event runs at most one
        /// branch.
        /// </summary>
        private void lstStrax_SprActionEvent(xmlControl.euActionType action)
        {
            if (action == xmlControl.euActionType.atEdit)
            {
                if (lstStrax.Current != null)
                {
                    webSRO filial = lstStrax.Current.Tag as webSRO;

                    frmEditSro fes = new frmEditSro();

                    fes.InitData(filial, filial.Name_filial, filial.Owner_filial, filial.Contact_filial,
                        filial.Adres_filial, filial.Tel_filial, filial.Mail_filial,filial.Mail_Sro, filial.Password, filial.Status_Sro);
                    // The object is updated only when the dialog returns OK. Cancelling leaves
                    // both the stored data and the grid unchanged.
                    if (fes.ShowDialog() == DialogResult.OK)
                    {

                        filial.Update(fes.NAME, fes.OWNER, fes.CONTACT, fes.ADRES,
                                      fes.TELEFON, fes.EMAIL, fes.MAIL_SRO, fes.PASSWORD, fes.STATUS_SRO);

                        // The row is rebuilt with the same key, the same column order and the same
                        // status text as in InitData.
                        lstStrax.EditData(new alvaVel.recRecord(filial.ID_FILIAL,
                             new string[] { filial.Name_filial, filial.Owner_filial, filial.Contact_filial, filial.Adres_filial, filial.Tel_filial,webSRO.GetStatus(filial.Status_Sro) }, filial));
                    }

                }
            }

            if (action == xmlControl.euActionType.atAdd)
            {

                frmEditSro fes = new frmEditSro();

                // A new record opens the dialog with a null object, empty fields and
                // StatusSro.Off.
                fes.InitData(null, "", "", "", "", "","","", "",StatusSro.Off);
                if (fes.ShowDialog() == DialogResult.OK)
                {
                    webSRO filial = webSRO.Add(fes.NAME, fes.OWNER,
                        fes.CONTACT, fes.ADRES, fes.TELEFON, fes.EMAIL, fes.MAIL_SRO, fes.PASSWORD, fes.STATUS_SRO);
                    lstStrax.AddData(new alvaVel.recRecord(filial.ID_FILIAL,
                        new string[] { filial.Name_filial, filial.Owner_filial, filial.Contact_filial, filial.Adres_filial,
                            filial.Tel_filial,  webSRO.GetStatus(filial.Status_Sro) }, filial));
                }

            }

            if (action == xmlControl.euActionType.atDel)
            {
                if (lstStrax.Current != null)
                {
                    webSRO straxuemec = lstStrax.Current.Tag as webSRO;

                    if (MessageBox.Show("Вы действительно хотите удалить запись?", "Внимание", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        // The record is deleted through webSRO before its row is removed by ID.
                        // Yes is the default button in the confirmation.
                        straxuemec.Delete();
                        lstStrax.DeleteData(straxuemec.ID_FILIAL);
                    }
                }
            }
        }

        private void ucText1_TextChangedEvent(object sender, bool chahged, bool ok)
        {
           
        }

        /// <summary>
        /// Both cells are converted with clsBase.GetSortDouble and compared, giving 1, -1 or 0, and
        /// Handled makes the grid use that result. If GetSortDouble turns "10" and "9" into 10 and
        /// 9, the result is 1, whereas plain text comparison would put "10" first. Columns without
        /// "dtDouble" in their name keep the grid's default sort.
        /// </summary>
        private void lstStrax_SprSortedEvent(DataGridViewSortCompareEventArgs e)
        {
            if (e.Column.Name.Contains("dtDouble"))
            {
                if (clsBase.GetSortDouble(e.CellValue1.ToString()) > clsBase.GetSortDouble(e.CellValue2.ToString())) e.SortResult = 1;
                if (clsBase.GetSortDouble(e.CellValue1.ToString()) < clsBase.GetSortDouble(e.CellValue2.ToString())) e.SortResult = -1;
                if (clsBase.GetSortDouble(e.CellValue1.ToString()) == clsBase.GetSortDouble(e.CellValue2.ToString())) e.SortResult = 0;
                e.Handled = true;
            }
        }

    }
}
