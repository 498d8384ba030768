/*
 * Keeps territorial-zone records for a parent object (a type of use, a use, a use code, minimum
 * and maximum values and an extra text) through the lnkTerritorialZone* stored procedures. As with
 * reallocations, the full constructor inserts the row while it runs. The reader constructor maps
 * rows for GetList, Update writes before changing the fields, and Del removes by nId. The use code
 * may hold two codes joined by '*', which UseCodeOld and UseCodeNew split apart.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace kiCommonType
{
    public class ALLTerritorialZone : ALLBaseInfoItem
    {
        private ALLObjectInfoItem _Object;
        private string _nTypeUse;
        private string _nUse;
        private string _nUseCode;
        private double _nMin;
        private double _nMax;
        private string _nDop;
        public ALLTerritorialZone(ALLObjectInfoItem obj, string _TypeUse, string _Use, string _UseCode, double _Min, double _Max, string _Dop)
        {
            #region Добавление в базу
            SqlConnection cn = MSSQLConnections.GetConnectionDATA();

            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "lnkTerritorialZoneAdd";
            cmd.Parameters.Add("@NOBJECTID", System.Data.SqlDbType.BigInt).Value = obj.Id;
            cmd.Parameters.Add("@nTypeUse", System.Data.SqlDbType.NVarChar).Value = _TypeUse;
            cmd.Parameters.Add("@nUse", System.Data.SqlDbType.NVarChar).Value = _Use;
            cmd.Parameters.Add("@nUseCode", System.Data.SqlDbType.NVarChar).Value = _UseCode;
            // Min and max go through NullConvertorMS.DoubleToDB here and in Update, so both paths
            // convert these values alike before sending them as Decimal.
            cmd.Parameters.Add("@nMin", System.Data.SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(_Min);
            cmd.Parameters.Add("@nMax", System.Data.SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(_Max);
            cmd.Parameters.Add("@nDop", System.Data.SqlDbType.NVarChar).Value = _Dop;

            cmd.Parameters.Add("@nID", System.Data.SqlDbType.BigInt).Direction = System.Data.ParameterDirection.Output;

            cmd.ExecuteNonQuery();

            // Convert.ToInt32 throws OverflowException for a BigInt key beyond Int32 range.
            this.nId = Convert.ToInt32(cmd.Parameters["@nID"].Value);
            #endregion

            _Object = obj;
            _nTypeUse = _TypeUse;
            _nUse = _Use;
            _nUseCode = _UseCode;
            _nMin = _Min;
            _nMax = _Max;
            _nDop = _Dop;
        }
        public ALLTerritorialZone(ALLObjectInfoItem obj, System.Data.SqlClient.SqlDataReader r)
        {
            _Object = obj;
            this.nId = Convert.ToInt32(r["nID"]);
            // A database null becomes an empty string through ToString, so the text fields of
            // zones read here are never null and the use-code split properties can run on them.
            _nTypeUse = r["nTypeUse"].ToString();
            _nUse = r["nUse"].ToString();
            _nUseCode = r["nUseCode"].ToString();
            _nMin = NullConvertorMS.DBToDouble(r["nMin"]);
            _nMax = NullConvertorMS.DBToDouble(r["nMax"]);
            _nDop = r["nDop"].ToString();
          
        }

        public void Update(string _TypeUse, string _Use, string _UseCode, double _Min, double _Max, string _Dop)
        {
            SqlConnection cn = MSSQLConnections.GetConnectionDATA();

            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "lnkTerritorialZoneUpdate";
            cmd.Parameters.Add("@NOBJECTID", System.Data.SqlDbType.BigInt).Value = _Object.Id;
            cmd.Parameters.Add("@nTypeUse", System.Data.SqlDbType.NVarChar).Value = _TypeUse;
            cmd.Parameters.Add("@nUse", System.Data.SqlDbType.NVarChar).Value = _Use;
            cmd.Parameters.Add("@nUseCode", System.Data.SqlDbType.NVarChar).Value = _UseCode;
            cmd.Parameters.Add("@nMin", System.Data.SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(_Min);
            cmd.Parameters.Add("@nMax", System.Data.SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(_Max);
            cmd.Parameters.Add("@nDop", System.Data.SqlDbType.NVarChar).Value = _Dop;
            cmd.Parameters.Add("@nID", System.Data.SqlDbType.BigInt).Value = this.nId;

            cmd.ExecuteNonQuery();
            
            _nTypeUse = _TypeUse;
            _nUse = _Use;
            _nUseCode = _UseCode;
            _nMin = _Min;
            _nMax = _Max;
            _nDop = _Dop;
        }

        public bool Del()
        {
            // Refuses zones whose nId is Int32.MinValue; nId is not reset after deletion.
            if (this.nId == Int32.MinValue) throw new Exception("Объект еще не создан в базе. Удаление невозможно.");

            SqlConnection cn = MSSQLConnections.GetConnectionDATA();

            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "lnkTerritorialZoneDelete";
            cmd.Parameters.Add("@nID", System.Data.SqlDbType.BigInt).Value = this.nId;
            cmd.ExecuteNonQuery();

            return true;
        }

        /// <summary>
        /// Builds one zone per row for obj.Id, each sharing obj as its parent; no rows give an
        /// empty array.
        /// </summary>
        public static ALLTerritorialZone[] GetList(ALLObjectInfoItem obj)
        {
            List<ALLTerritorialZone> Results = new List<ALLTerritorialZone>();
            SqlConnection cn = MSSQLConnections.GetConnectionDATA();

            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "lnkTerritorialZoneSelect";
            cmd.Parameters.Add("@NOBJECTID", System.Data.SqlDbType.BigInt).Value = obj.Id;

            SqlDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                Results.Add(new ALLTerritorialZone(obj, r));
            }
            r.Close();

            return Results.ToArray();
        }

        #region Переопределенные функции
        /// <summary>
        /// Always editable, independent of the parent object.
        /// </summary>
        public override bool CanEdit()
        {
            return true;
        }
        #endregion

        /// <summary>
        /// Takes ALLReallocation entries and builds the same "Number - SQ" list as
        /// ALLReallocation.GetNumberToString, joining with ", " and trimming the trailing
        /// separator; an empty array gives an empty string.
        /// </summary>
        public static string GetNumberToString(ALLReallocation[] numbers)
        {
            string r = string.Empty;
            foreach (ALLReallocation number in numbers)
            {
                r = r + number.Number + " - " + number.SQ.ToString() + ", ";
            }
            r = r.TrimEnd(new char[] { ' ' }).TrimEnd(new char[] { ',' });

            return r;
        }
     
        public ALLObjectInfoItem File
        {
            get { return _Object; }
        }

        public string TypeUse
        {
            get { return _nTypeUse; }
        }

        public string Use
        {
            get { return _nUse; }
        }

        public string UseCode
        {
            get { return _nUseCode; }
        }
        /// <summary>
        /// Text before the first '*': "A*B" gives "A", and a code without '*' comes back whole.
        /// </summary>
        public string UseCodeOld
        {
            get { return _nUseCode.Split(new char[] {'*'})[0]; }
        }
        /// <summary>
        /// Text between the first and second '*', or empty without a '*': "A*B" gives "B", "A"
        /// gives "", "A*B*C" gives "B"; both split properties throw NullReferenceException if the
        /// use code was passed in as null.
        /// </summary>
        public string UseCodeNew
        {
            get
            {
                if (_nUseCode.Split(new char[] { '*' }).Length > 1) return _nUseCode.Split(new char[] { '*' })[1];
                else return string.Empty;
            }
        }

        public double Min
        {
            get { return _nMin; }
        }

        public double Max
        {
            get { return _nMax; }
        }

        public string Dop
        {
            get { return _nDop; }
        }
    }
}
