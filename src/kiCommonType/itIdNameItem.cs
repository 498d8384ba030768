/*
 * Loads lookup lists of id and name pairs by running a stored procedure and reading two
 * caller-named columns into itIdNameItem objects, whose ToString gives the name for display. The
 * single-item lookup either calls a ...ByID procedure with the id as @nID or loads the whole list
 * and scans it. Another overload also reads a code column into IdNameDocItem. Every query uses the
 * connection from MSSQLConnections.GetConnectionDATA.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace kiCommonType
{
    /// <summary>
    /// Элемент справочника: идентификатор и наименование. ToString() - наименование.
    /// </summary>
    public class itIdNameItem
    {
        public itIdNameItem(int id, string name)
        {
            Id = id;
            Name = name;
        }
        public int Id { get; set; }
        public string Name { get; set; }
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Весь справочник: процедура без параметров, колонки id и name
        /// </summary>
        public static itIdNameItem[] GetItem(string proc, string id, string name)
        {
            List<itIdNameItem> res = new List<itIdNameItem>();
            SqlCommand cmd = MSSQLConnections.GetConnectionDATA().CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = proc;
            // id and name are column names, not values. Convert.ToInt32 throws on a DBNull or
            // out-of-range id, while a DBNull name becomes an empty string.
            using (SqlDataReader r = cmd.ExecuteReader())
                while (r.Read())
                    res.Add(new itIdNameItem(Convert.ToInt32(r[id]), r[name].ToString()));
            return res.ToArray();
        }

        /// <summary>
        /// Элемент справочника с идентификатором value; null, если такого нет
        /// </summary>
        public static itIdNameItem GetItem(string proc, string id, string name, long value)
        {
            // Процедура ...ByID принимает идентификатор (@nID), иначе ищем в полном списке
            if (!proc.EndsWith("ByID", StringComparison.OrdinalIgnoreCase))
            {
                // Id widens to long for the comparison, and the first match wins, so a later
                // duplicate id is never returned.
                foreach (itIdNameItem it in GetItem(proc, id, name))
                    if (it.Id == value) return it;
                return null;
            }
            SqlCommand cmd = MSSQLConnections.GetConnectionDATA().CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = proc;
            cmd.Parameters.Add("@nID", SqlDbType.BigInt).Value = value;
            // Only the first row is read, and an empty result gives null, as the list search does.
            using (SqlDataReader r = cmd.ExecuteReader())
                return r.Read() ? new itIdNameItem(Convert.ToInt32(r[id]), r[name].ToString()) : null;
        }

        /// <summary>
        /// Справочник с кодом (колонка kod)
        /// </summary>
        public static List<IdNameDocItem> GetItem(string proc, string id, string name, string kod)
        {
            List<IdNameDocItem> res = new List<IdNameDocItem>();
            SqlCommand cmd = MSSQLConnections.GetConnectionDATA().CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = proc;
            // kod is also a column name, and its string type is what picks this overload over the
            // long value one.
            using (SqlDataReader r = cmd.ExecuteReader())
                while (r.Read())
                    res.Add(new IdNameDocItem(Convert.ToInt32(r[id]), r[name].ToString(), r[kod].ToString()));
            return res;
        }
    }

    /// <summary>
    /// Элемент справочника типов документов: идентификатор, наименование и код
    /// </summary>
    public class IdNameDocItem : itIdNameItem
    {
        public IdNameDocItem(int id, string name, string kod) : base(id, name)
        {
            KOD = kod;
        }
        public string KOD { get; set; }
    }
}
