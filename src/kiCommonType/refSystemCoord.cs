/*
 * Edits the coordinate-system reference list stored in SQL Server and offers a static way to add
 * an entry without the UI. OnRefEvent maps Refresh, Add, Edit and Del to stored procedures and
 * sets arg.Cancel to false once a procedure has run. It then always passes the arg to
 * base.OnRefEvent. Refresh reloads the list through itIdNameItem.GetItem. AddSystemCoord runs the
 * same add procedure as the Add action.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using aldeLia;

namespace kiCommonType
{
    public class refSystemCoord : ZUDRefEdit
    {
        public refSystemCoord()
            : base()
        {
            InitializeComponent();
        }
    
       private void InitializeComponent()
        {
            this.SuspendLayout();
           // 
           // refSystemCoord
           // 
           this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
           this.Name = "refSystemCoord";
           this.Size = new System.Drawing.Size(1036, 328);
           this.ResumeLayout(false);
           this.PerformLayout();
        }

        protected override void OnRefCreate()
        {
            base.OnRefCreate();
            ColumnName = "Система координат";
            AddActionText = "Добавить систему координат";
            EditActionText = "Изменить систему координат";
            DelActionText = "Удалить систему координат";
            RefreshActionText = "Обновить список  систем координат";
            EnableFunctions(true, true, true, false, false, true, false);
            EditDblClick = false;
        }

        protected override void OnRefEvent(ZUDRefEditEventsArg arg)
        {
            // The cast runs for every action; Add ignores it, while Edit and Del need the selected
            // itIdNameItem.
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
                    cmd.CommandText = "sprSystemCoordAdd";
                    cmd.Parameters.Add("@nName", System.Data.SqlDbType.NVarChar).Value = arg.NewName;
                    // The output parameter returns the new id; Convert.ToInt32 throws
                    // OverflowException if it is beyond the int range.
                    cmd.Parameters.Add("@nID", System.Data.SqlDbType.BigInt).Direction = System.Data.ParameterDirection.Output;
                    // An exception here leaves the method before Cancel is cleared and before
                    // base.OnRefEvent runs.
                    cmd.ExecuteNonQuery();
                    int newid = Convert.ToInt32(cmd.Parameters["@nID"].Value);
                    arg.Cancel = false;
                    // The new Tag carries the database id, so base.OnRefEvent gets the saved item
                    // rather than just the typed name.
                    arg.Tag = new itIdNameItem(newid, arg.NewName);
                    break;
                case ZUDRefActions.Edit:
                    conn = MSSQLConnections.GetConnectionDATA();
                    cmd = conn.CreateCommand();
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.CommandText = "sprSystemCoordUpdate";
                    cmd.Parameters.Add("@nName", System.Data.SqlDbType.NVarChar).Value = arg.NewName;
                    cmd.Parameters.Add("@nID", System.Data.SqlDbType.BigInt).Value = idnamearg.Id;
                    cmd.ExecuteNonQuery();
                    arg.Cancel = false;
                    // The shown item is renamed only after the update has run without error.
                    idnamearg.Name = arg.NewName;
                    break;
                case ZUDRefActions.Del:
                    // On No nothing is sent to the database and Cancel keeps its incoming value.
                    if (MessageBox.Show("Вы действительно хотите удалить  систему координат \"" + idnamearg.Name + "\" из справочника?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        conn = MSSQLConnections.GetConnectionDATA();
                        cmd = conn.CreateCommand();
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "sprSystemCoordDelete";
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
            // nId and nName are the result columns read into each item's id and name.
            RefreshList(itIdNameItem.GetItem("sprSystemCoordSelect", "nId", "nName"));
        }
        /// <summary>
        /// Добавляет значение в справочник Систем координат
        /// </summary>
       public static void AddSystemCoord(string name)
        {
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "sprSystemCoordAdd";
            cmd.Parameters.Add("@nName", System.Data.SqlDbType.NVarChar).Value = name;
            // The output id is declared as in the Add action but never read, so callers of this
            // method get no id back.
            cmd.Parameters.Add("@nID", System.Data.SqlDbType.BigInt).Direction = System.Data.ParameterDirection.Output;
            cmd.ExecuteNonQuery();

        }   
     
    }
}
