/*
 * Edits a land-use reference list stored in SQL Server. OnRefCreate sets the captions and enabled
 * actions. OnRefEvent maps each Refresh, Add, Edit and Del action to a stored procedure and sets
 * arg.Cancel to false once the procedure has run. It then always hands the arg on to
 * base.OnRefEvent. Refresh rebuilds the list through itIdNameItem.GetItem.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using aldeLia;

namespace kiCommonType
{
    public class refLandUse : ZUDRefEdit
    {
        public refLandUse()
            : base()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "RefRIClass";
            this.Size = new System.Drawing.Size(1288, 479);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void OnRefCreate()
        {
            base.OnRefCreate();
            ColumnName = "Разрешенное использование";
            AddActionText = "Добавить разрешенное использование";
            EditActionText = "Изменить разрешенное использование";
            DelActionText = "Удалить разрешенное использование";
            RefreshActionText = "Обновить список";
            EnableFunctions(true, true, true, false, false, true, false);
            EditDblClick = false;
        }

        protected override void OnRefEvent(ZUDRefEditEventsArg arg)
        {
            // The cast runs for every action before the switch, so Tag must be an itIdNameItem or
            // null; Add does not use it.
            itIdNameItem idnamearg = (itIdNameItem)arg.Tag;
            switch (arg.Action)
            {
                case ZUDRefActions.Refresh:
                    RefreshDocList();
                    break;
                case ZUDRefActions.Add:
                    SqlConnection conn = MSSQLConnections.GetConnectionDATA();
                    SqlCommand cmd = conn.CreateCommand();
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.CommandText = "sprLandUseAdd";
                    cmd.Parameters.Add("@nName", System.Data.SqlDbType.NVarChar).Value = arg.NewName;
                    // The new id comes back through this output parameter; Convert.ToInt32 below
                    // throws OverflowException if the BigInt value exceeds the int range.
                    cmd.Parameters.Add("@nID", System.Data.SqlDbType.BigInt).Direction = System.Data.ParameterDirection.Output;
                    cmd.ExecuteNonQuery();
                    int newid = Convert.ToInt32(cmd.Parameters["@nID"].Value);
                    // Cancel is cleared only after ExecuteNonQuery returns; if the procedure
                    // throws, the exception leaves this method and base.OnRefEvent is not called.
                    arg.Cancel = false;
                    // The Tag is replaced with an item carrying the database id, so
                    // base.OnRefEvent receives the new id together with the typed name.
                    arg.Tag = new itIdNameItem(newid, arg.NewName);
                    break;
                case ZUDRefActions.Edit:
                    conn = MSSQLConnections.GetConnectionDATA();
                    cmd = conn.CreateCommand();
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.CommandText = "sprLandUseUpdate";
                    cmd.Parameters.Add("@nName", System.Data.SqlDbType.NVarChar).Value = arg.NewName;
                    cmd.Parameters.Add("@nID", System.Data.SqlDbType.BigInt).Value = idnamearg.Id;
                    cmd.ExecuteNonQuery();
                    arg.Cancel = false;
                    // The existing item is renamed in place only after the update has run without
                    // error.
                    idnamearg.Name = arg.NewName;
                    break;
                case ZUDRefActions.Del:
                    // Answering No skips the procedure and leaves Cancel as it came in.
                    if (MessageBox.Show("Вы действительно хотите удалить разрешенное использование \"" + idnamearg.Name + "\" из справочника?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        conn = MSSQLConnections.GetConnectionDATA();
                        cmd = conn.CreateCommand();
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "sprLandUseDelete";
                        cmd.Parameters.Add("@nID", System.Data.SqlDbType.BigInt).Value = idnamearg.Id;
                        cmd.ExecuteNonQuery();
                        arg.Cancel = false;
                    }
                    break;
            }
            base.OnRefEvent(arg);
        }

        private void RefreshDocList()
        {
            // The select procedure's nId and nName columns become each item's id and name.
            RefreshList(itIdNameItem.GetItem("sprLandUseSelect", "nId", "nName"));
        }

    }
}
