/*
 * Keeps one registration record tied to a file (a registration number, a registration date and an
 * archive name) through the lnkFileSoglasovanie* stored procedures on the connection from
 * MSSQLConnections.GetConnectionDATA. Records come from three paths: GetList builds one per reader
 * row, the static Add inserts at once, and the id-less constructor is followed by Save. Save
 * chooses insert or update by whether nId still equals Int32.MinValue. SetValue changes the fields
 * only in memory, so Save must follow it for the change to persist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;

namespace kiCommonType
{
    public class ALLLinkInformationKarta : ALLBaseInfoItem
    {
        private ALLFileInfoItem _file;
        private string _NumberReg;
        private DateTime _DateReg;
        private string _NameArchive;
        #region  Конструкторы

        /// <summary>
        /// Wraps a row that already exists, with its key in nId; Add calls this once the insert has
        /// returned the key.
        /// </summary>
        public ALLLinkInformationKarta(int id, ALLFileInfoItem file, string numberReg, DateTime dateReg, string nameArchive)
        {
            _file = file;
            _NumberReg = numberReg;
            _DateReg = dateReg;
            _NameArchive = nameArchive;
            this.nId = id;
        }

        /// <summary>
        /// Leaves nId as the base class set it, so a later Save inserts a new row only while that
        /// value is Int32.MinValue.
        /// </summary>
        public ALLLinkInformationKarta(ALLFileInfoItem file, string numberReg, DateTime dateReg, string nameArchive)
        {
            _file = file;
            _NumberReg = numberReg;
            _DateReg = dateReg;
            _NameArchive = nameArchive;
        }

        /// <summary>
        /// Maps the current reader row: NLINKID must be present and convertible to int, and the
        /// other three columns pass through NullConvertorMS.
        /// </summary>
        public ALLLinkInformationKarta(ALLFileInfoItem file, System.Data.SqlClient.SqlDataReader r)
        {
            _file = file;
            this.nId = Convert.ToInt32(r["NLINKID"]);
            _NumberReg =NullConvertorMS.ToString( r["NumberReg"]);
            _DateReg = NullConvertorMS.DBToDateTime(r["DateReg"]);
            _NameArchive = NullConvertorMS.ToString( r["NameArchive"]);
        }
        #endregion
        #region Методы
        public bool Save()
        {
            // Int32.MinValue marks an item not yet stored, so this branch inserts and captures the
            // new key; the other branch updates the row named by nId.
            if (this.nId == Int32.MinValue)
            {
                SqlConnection cn = MSSQLConnections.GetConnectionDATA();

                SqlCommand cmd = cn.CreateCommand();
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "lnkFileSoglasovanieAdd";
                cmd.Parameters.Add("@NFILEID", System.Data.SqlDbType.BigInt).Value = _file.Id;
                cmd.Parameters.Add("@NumberReg", System.Data.SqlDbType.NVarChar).Value = _NumberReg;
                cmd.Parameters.Add("@DateReg", System.Data.SqlDbType.Date).Value = _DateReg;
                cmd.Parameters.Add("@NameArchive", System.Data.SqlDbType.NVarChar).Value = _NameArchive;
                cmd.Parameters.Add("@NLINKID", System.Data.SqlDbType.BigInt).Direction = System.Data.ParameterDirection.Output;

                cmd.ExecuteNonQuery();

                // Convert.ToInt32 throws OverflowException for a returned BigInt key beyond Int32
                // range; once nId is set, later Save calls take the update branch.
                this.nId = Convert.ToInt32(cmd.Parameters["@NLINKID"].Value);

                return true;
            }
            else
            {
                SqlConnection cn = MSSQLConnections.GetConnectionDATA();

                SqlCommand cmd = cn.CreateCommand();
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                // No @NFILEID is sent here, so an update changes the number, date and archive name
                // but never which file the row belongs to.
                cmd.CommandText = "lnkFileSoglasovanieUpdate";
                cmd.Parameters.Add("@NumberReg", System.Data.SqlDbType.NVarChar).Value = _NumberReg;
                cmd.Parameters.Add("@DateReg", System.Data.SqlDbType.Date).Value = _DateReg;
                cmd.Parameters.Add("@NameArchive", System.Data.SqlDbType.NVarChar).Value = _NameArchive;
                cmd.Parameters.Add("@NLINKID", System.Data.SqlDbType.BigInt).Value = this.nId;

                cmd.ExecuteNonQuery();

                return true;
            }
        }

        /// <summary>
        /// Inserts immediately and returns an item already carrying its new key, the same outcome
        /// as the id-less constructor followed by Save.
        /// </summary>
        public static ALLLinkInformationKarta Add(ALLFileInfoItem file, string numberReg, DateTime dateReg, string nameArchive)
        {
            SqlConnection cn = MSSQLConnections.GetConnectionDATA();

            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "lnkFileSoglasovanieAdd";
            cmd.Parameters.Add("@NFILEID", System.Data.SqlDbType.BigInt).Value = file.Id;
            cmd.Parameters.Add("@NumberReg", System.Data.SqlDbType.NVarChar).Value = numberReg;
            cmd.Parameters.Add("@DateReg", System.Data.SqlDbType.Date).Value = dateReg;
            cmd.Parameters.Add("@NameArchive", System.Data.SqlDbType.NVarChar).Value = nameArchive;
            cmd.Parameters.Add("@NLINKID", System.Data.SqlDbType.BigInt).Direction = System.Data.ParameterDirection.Output;

            cmd.ExecuteNonQuery();

            int id = Convert.ToInt32(cmd.Parameters["@NLINKID"].Value);

            return new ALLLinkInformationKarta(id, file, numberReg, dateReg, nameArchive);
        }

        public bool Del()
        {
            // Refuses items that were never stored; after a successful delete nId is left
            // unchanged.
            if (this.nId == Int32.MinValue) throw new Exception("Объект еще не создан в базе. Удаление невозможно.");

            SqlConnection cn = MSSQLConnections.GetConnectionDATA();

            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "lnkFileSoglasovanieDelete";
            cmd.Parameters.Add("@NLINKID", System.Data.SqlDbType.BigInt).Value = this.nId;
            cmd.ExecuteNonQuery();

            return true;
        }

        /// <summary>
        /// Returns one item per row for fii.Id, and every item shares the same fii instance as its
        /// file; with no rows the result is an empty array.
        /// </summary>
        public static ALLLinkInformationKarta[] GetList(ALLFileInfoItem fii)
        {
            List<ALLLinkInformationKarta> Results = new List<ALLLinkInformationKarta>();
            SqlConnection cn = MSSQLConnections.GetConnectionDATA();

            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "lnkFileSoglasovanieSelect";
            cmd.Parameters.Add("@nFileID", System.Data.SqlDbType.BigInt).Value = fii.Id;
            

            SqlDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                Results.Add(new ALLLinkInformationKarta(fii,r));
            }
            r.Close();

            return Results.ToArray();
        }
        #region Переопределенные функции
        /// <summary>
        /// This item is editable exactly when its parent file reports CanEdit.
        /// </summary>
        public override bool CanEdit()
        {
            return _file.CanEdit();
        }
        #endregion
        /// <summary>
        /// Touches only memory; the database sees the new values once Save runs, which takes the
        /// update branch for a stored item.
        /// </summary>
        public void SetValue(string numberReg, DateTime dateReg, string nameArchive)  
        {
            _NumberReg = numberReg;
            _DateReg = dateReg;
            _NameArchive = nameArchive;
        }


        #endregion

        public ALLFileInfoItem File
        {
            get { return _file; }
        }

        public string NumberReg
        {
            get { return _NumberReg; }
        }

        public DateTime DateReg
        {
            get { return _DateReg; }
        }

        public string NameArchive
        {
            get { return _NameArchive; }
        }
    }
}
