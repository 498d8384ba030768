/*
 * Lists users in a grid, and the constructor flag turns the grid's edit menu on or off. Each
 * InitData overload first sets the columns with an empty data set and then loads rows through
 * FilterData. FilterData fetches every user and stores each user object as its row's Tag. Add,
 * edit and delete actions go through frmEditUser or a confirmation box and update single grid rows
 * without reloading. CurrentUser reads the Tag of the current row.
 */
using System.Windows.Forms;


using System.Security.Cryptography;

using alvaVel;
using xmlControl;

namespace soltaRix
{
    public partial class frmListUser : Form
    {
        public frmListUser(bool edit)
        {
            InitializeComponent();
            ucGrid.ucViewMenu = edit;
        }
        /// <summary>
        /// The as cast yields null when the current row's Tag is not an objUserItem.
        /// </summary>
        public objUserItem CurrentUser { get { return ucGrid.Current.Tag as objUserItem; } }

        public void InitData(bool select)
        {
            recArray val = new recArray();
          // Filling with an empty array here only sets the headers and bound fields; FilterData
          // supplies the rows.
          ucGrid.FillData(val, -1, new string[] { "ФИО", "Логин" }, new string[] { "name1", "name2" });
            ucGrid.btnRefresh.Visible = false; ;
            ucGrid.btnView.Visible = false;
            // In select mode, double-click and the view button are enabled for picking a user.
            ucGrid.ucDblClickSelect = select;
            ucGrid.ucViewButton = select;
            FilterData();
        }

        public void InitData(bool select, int type_user)
        {
            recArray val = new recArray();
            ucGrid.FillData(val, -1, new string[] { "ФИО" }, new string[] { "name1" });
            ucGrid.btnRefresh.Visible = false; ;
            ucGrid.btnView.Visible = false;
            ucGrid.ucDblClickSelect = select;
            ucGrid.ucViewButton = select;
            FilterData(type_user);
        }

        public void FilterData()
        {
            recArray val = new recArray();
            objUserItem[] aTag = objUserItem.GetUsers();

            foreach (objUserItem uItem in aTag)
                val.Add(uItem.Id, new string[] { uItem.ToString(), uItem.LOGIN_NAME }, uItem);

            ucGrid.FillData(val, -1);
        }

        public void FilterData(int type_user)
        {
            recArray val = new recArray();
            objUserItem[] aTag = objUserItem.GetUsers();

            // A type_user of -1 keeps every user; for example, 3 keeps only users whose ID_DOLG is
            // 3.
            foreach (objUserItem uItem in aTag)
                if (uItem.ID_DOLG == type_user || type_user == -1)
                    val.Add(uItem.Id, new string[] { uItem.ToString() }, uItem);

            ucGrid.FillData(val, -1);
        }

        private void ucGrid_SprActionEvent(euActionType action)
        {
            if (action == euActionType.atAdd)
            {
                frmEditUser frm = new frmEditUser();
                // Passing null makes the edit form create a new user.
                frm.InitData(null);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The new row has the same two columns, name and login, as the rows built in
                    // FilterData.
                    recRecord rec = new recRecord(frm.CurrentUser.Id, new string[] { frm.CurrentUser.ToString(), frm.CurrentUser.LOGIN_NAME }, frm.CurrentUser);
                    ucGrid.AddData(rec);
                }
            }

            if (action == euActionType.atEdit)
            {
                frmEditUser frm = new frmEditUser();
                objUserItem itzm = ucGrid.Current.Tag as objUserItem;
                frm.InitData(itzm);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    recRecord rec = new recRecord(frm.CurrentUser.Id, new string[] { frm.CurrentUser.ToString(), frm.CurrentUser.LOGIN_NAME }, frm.CurrentUser);
                    ucGrid.EditData(rec);
                }
            }

            if (action == euActionType.atDel)
            {
                if (DialogResult.Yes == MessageBox.Show("Вы действительно хотите удалить запись?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
                {
                    objUserItem itzm = ucGrid.Current.Tag as objUserItem;
                    // The user is deleted from its store first, and then its row is removed from
                    // the grid by Id.
                    itzm.Del();
                    ucGrid.DeleteData(itzm.Id);
                }
            }
        }

    }
}
