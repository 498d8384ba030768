/*
 * Provides the editable reference list of assignations, built on ZUDRefEdit and backed by stored
 * procedures. OnRefCreate sets the captions and enabled functions once the list is created.
 * OnRefEvent does the database work for Refresh, Add, Edit and Del and records the outcome in
 * arg.Cancel and arg.Tag. It then hands every event to the base class, which applies that outcome.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using aldeLia;

namespace kiCommonType
{
    public class refAssignation : ZUDRefEdit
    {
         #region reference
        public refAssignation()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // refAssignation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "refAssignation";
            this.Size = new System.Drawing.Size(900, 265);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        protected override void OnRefCreate()
        {
            base.OnRefCreate();
            ColumnName = "Наименование";
            AddActionText = "Добавить назначение";
            EditActionText = "Изменить назначение";
            DelActionText = "Удалить назначение";
            RefreshActionText = "Обновить список назначений";

            EnableFunctions(true, true, true, false, false, true, false);
            EditDblClick = false;
        }

        protected override void OnRefEvent(ZUDRefEditEventsArg arg)
        {
            // Cast once for every action but read only by Edit and Del; Add takes its text from
            // arg.NewName instead.
            itIdNameItem _obj = (itIdNameItem)arg.Tag;

            switch (arg.Action)
            {
                case ZUDRefActions.Refresh:
                    RefreshDocList();
                    break;
                case ZUDRefActions.Add:
                    SqlConnection con = MSSQLConnections.GetConnectionDATA();
                    SqlCommand cmd = con.CreateCommand();
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "sprAssignationAdd";
                    cmd.Parameters.Add("@nName", SqlDbType.NVarChar).Value = arg.NewName;
                    // The new row's key comes back through this output parameter and is read after
                    // ExecuteNonQuery.
                    cmd.Parameters.Add("@nID",SqlDbType.BigInt).Direction = ParameterDirection.Output;
                    cmd.ExecuteNonQuery();

                    // Convert.ToInt32 throws OverflowException if the returned BigInt exceeds
                    // int.MaxValue.
                    int nID =Convert.ToInt32(cmd.Parameters["@nID"].Value);

                    arg.Cancel = false;
                    // Replacing the tag hands the base a new item carrying the database id and the
                    // typed name, for example id 7 with the entered text.
                    arg.Tag = new itIdNameItem(nID, arg.NewName);
                    break;
                case ZUDRefActions.Edit:
                    // Only ids above 100051 may be renamed. Id 100052 runs the update, while id
                    // 100051 or lower sets Cancel to true and writes nothing.
                    if (_obj.Id > 100051)
                    {
                        SqlConnection C = MSSQLConnections.GetConnectionDATA();
                        SqlCommand cm = C.CreateCommand();
                        cm.CommandType = CommandType.StoredProcedure;
                        cm.CommandText = "sprAssignationUpdate";
                        cm.Parameters.Add("@nName", SqlDbType.NVarChar).Value = arg.NewName;
                        cm.Parameters.Add("@nID", SqlDbType.BigInt).Value = _obj.Id;
                        cm.ExecuteNonQuery();

                        arg.Cancel = false;
                        // The name changes on the existing item only after the update has run; if
                        // ExecuteNonQuery throws, the item keeps its old name.
                        _obj.Name = arg.NewName;
                    }
                    else { arg.Cancel = true; }
                    break;
                case ZUDRefActions.Del:
                    // Answering No runs no delete and leaves arg.Cancel as it arrived.
                    if (MessageBox.Show("Вы действительно хотите удалить назначение \"" + _obj.Name + "\" из справочника?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        SqlConnection C = MSSQLConnections.GetConnectionDATA();
                        SqlCommand cm = C.CreateCommand();
                        cm.CommandType = CommandType.StoredProcedure;
                        cm.CommandText = "sprAssignationDelete";
                        cm.Parameters.Add("@nID", SqlDbType.BigInt).Value = _obj.Id;
                        cm.ExecuteNonQuery();

                        arg.Cancel = false;
                    }
                    break;
            }
            // Runs after the switch so the base sees the Cancel and Tag values set above.
            base.OnRefEvent(arg);
        }

        private void RefreshDocList()
        {
            // Reloads the rows from sprAssignationSelect, taking ids from column nId and names
            // from nName.
            RefreshList(itIdNameItem.GetItem("sprAssignationSelect", "nId", "nName"));
        }
        #endregion
    }
}
