/*
 * Area formula record backed by sprFormula* stored procedures on the DATA connection. Instances
 * come from a reader row through GetFormulaList or from the creating constructor, which inserts
 * the row first and takes the new id. Alter and Del then work through that id. The local name and
 * formula change only after the procedure returns, so a throwing call leaves the object as it was.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace kiCommonType
{
    /// <summary>
    /// Формула расчета площади (справочник sprFormula*)
    /// </summary>
    public class itFormulaItem
    {
        private int nId;
        private string cName;
        private string cFormula;

        /// <summary>
        /// The reader must be on a row with NID, CNAME and CFORMULA; a DBNull NID makes
        /// Convert.ToInt32 throw InvalidCastException.
        /// </summary>
        public itFormulaItem(SqlDataReader r)
        {
            nId = Convert.ToInt32(r["NID"]);
            cName = r["CNAME"].ToString();
            cFormula = r["CFORMULA"].ToString();
        }

        /// <summary>
        /// Новая формула: добавляется в базу (sprFormulaAdd)
        /// </summary>
        public itFormulaItem(string name, string formula)
        {
            SqlCommand cmd = MSSQLConnections.GetConnectionDATA().CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sprFormulaAdd";
            cmd.Parameters.Add("@cName", SqlDbType.NVarChar).Value = name;
            cmd.Parameters.Add("@cFormula", SqlDbType.NVarChar).Value = formula;
            cmd.Parameters.Add("@nID", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            cmd.ExecuteNonQuery();
            // The BigInt output is narrowed to int; an id above Int32.MaxValue throws
            // OverflowException here, after the row has already been inserted.
            nId = Convert.ToInt32(cmd.Parameters["@nID"].Value);
            cName = name;
            cFormula = formula;
        }

        public bool Alter(string name, string formula)
        {
            SqlCommand cmd = MSSQLConnections.GetConnectionDATA().CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sprFormulaUpdate";
            cmd.Parameters.Add("@cName", SqlDbType.NVarChar).Value = name;
            cmd.Parameters.Add("@cFormula", SqlDbType.NVarChar).Value = formula;
            cmd.Parameters.Add("@nID", SqlDbType.BigInt).Value = nId;
            cmd.ExecuteNonQuery();
            cName = name;
            cFormula = formula;
            // Always true; a database failure shows up as an exception from ExecuteNonQuery
            // instead.
            return true;
        }

        /// <summary>
        /// Удаление после подтверждения; false - пользователь отказался
        /// </summary>
        public bool Del()
        {
            // Any answer other than Yes returns false and deletes nothing. After deletion the
            // object keeps its id and fields.
            if (MessageBox.Show("Вы действительно хотите удалить формулу \"" + cName + "\"?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return false;
            SqlCommand cmd = MSSQLConnections.GetConnectionDATA().CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sprFormulaDelete";
            cmd.Parameters.Add("@nID", SqlDbType.BigInt).Value = nId;
            cmd.ExecuteNonQuery();
            return true;
        }

        public static itFormulaItem[] GetFormulaList()
        {
            List<itFormulaItem> res = new List<itFormulaItem>();
            SqlCommand cmd = MSSQLConnections.GetConnectionDATA().CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sprFormulaSelect";
            // The reader is disposed once the loop ends; an empty result gives an empty array.
            using (SqlDataReader r = cmd.ExecuteReader())
                while (r.Read()) res.Add(new itFormulaItem(r));
            return res.ToArray();
        }

        public void SetToListView(ListViewItem lvi)
        {
            // lvi must already have at least two subitems, otherwise SubItems[1] throws
            // ArgumentOutOfRangeException.
            lvi.SubItems[0].Text = cName;
            lvi.SubItems[1].Text = cFormula;
        }

        /// <summary>
        /// Same order as SetToListView: name first, then formula.
        /// </summary>
        public string[] VisualProp { get { return new string[] { cName, cFormula }; } }
        public int Id { get { return nId; } }
        public string Name { get { return cName; } }
        public string Formula { get { return cFormula; } }
    }
}
