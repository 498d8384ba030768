/*
 * Keeps reallocation entries for a parent object (a number, an area, a parts string and X and Y
 * values) through the lnkReallocation* stored procedures. The full constructor performs the
 * insert, so every object built that way already has a database key. The reader constructor only
 * maps rows fetched by GetList. Update writes first and then copies the new values into the
 * fields, and Del removes the row by nId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;

namespace kiCommonType
{
    public class ALLReallocation : ALLBaseInfoItem
    {
        private ALLObjectInfoItem _Object;
        private string _Number;
        private double _SQ;
        private double _X;
        private double _Y;
        private string _Parts;
        public ALLReallocation(ALLObjectInfoItem obj, string numberReg, double sq, string parts, double x, double y)
        {
            #region Добавление в базу
            SqlConnection cn = MSSQLConnections.GetConnectionDATA();

            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "lnkReallocationAdd";
            cmd.Parameters.Add("@rObjId", System.Data.SqlDbType.BigInt).Value = obj.Id;
            cmd.Parameters.Add("@rNumber", System.Data.SqlDbType.NVarChar).Value = numberReg;
            cmd.Parameters.Add("@rSQ", System.Data.SqlDbType.Decimal).Value = sq;
            cmd.Parameters.Add("@cX", System.Data.SqlDbType.Decimal).Value = x;
            cmd.Parameters.Add("@cY", System.Data.SqlDbType.Decimal).Value = y;
            cmd.Parameters.Add("@rParts", System.Data.SqlDbType.NVarChar).Value = parts;

            cmd.Parameters.Add("@rID", System.Data.SqlDbType.BigInt).Direction = System.Data.ParameterDirection.Output;

            cmd.ExecuteNonQuery();

            // Convert.ToInt32 throws OverflowException if the BigInt key is beyond Int32 range.
            this.nId = Convert.ToInt32(cmd.Parameters["@rID"].Value);
            #endregion

            _Object = obj;
            _Number = numberReg;
            _SQ = sq;
            _X = x;
            _Y = y;
            _Parts = parts;
        }
        public ALLReallocation(ALLObjectInfoItem obj, System.Data.SqlClient.SqlDataReader r)
        {
            _Object = obj;
            this.nId = Convert.ToInt32(r["rID"]);
            // ToString on a database null yields an empty string, so rNumber and rParts are never
            // null here, while the numeric columns pass through NullConvertorMS.
            _Number = r["rNumber"].ToString();
            _SQ = NullConvertorMS.DBToDouble(r["rSQ"]);
            _X = NullConvertorMS.DBToDouble(r["cX"]);
            _Y = NullConvertorMS.DBToDouble(r["cY"]);
            _Parts = r["rParts"].ToString(); 
        }

        public void Update(string numberReg, double sq, string parts, double x, double y)
        {
            SqlConnection cn = MSSQLConnections.GetConnectionDATA();

            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "lnkReallocationUpdate";
            cmd.Parameters.Add("@rNumber", System.Data.SqlDbType.NVarChar).Value = numberReg;
            cmd.Parameters.Add("@rSQ", System.Data.SqlDbType.Decimal).Value = sq;
            cmd.Parameters.Add("@cX", System.Data.SqlDbType.Decimal).Value = x;
            cmd.Parameters.Add("@cY", System.Data.SqlDbType.Decimal).Value = y;
            cmd.Parameters.Add("@rParts", System.Data.SqlDbType.NVarChar).Value = parts;



            cmd.Parameters.Add("@rID", System.Data.SqlDbType.BigInt).Value = this.nId;

            cmd.ExecuteNonQuery();

            _Number = numberReg;
            _SQ = sq;
            _Parts = parts;
            _X = x;
            _Y = y;
        }

        public bool Del()
        {
            // Refuses objects whose nId is Int32.MinValue; nId stays unchanged after deletion.
            if (this.nId == Int32.MinValue) throw new Exception("Объект еще не создан в базе. Удаление невозможно.");

            SqlConnection cn = MSSQLConnections.GetConnectionDATA();

            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "lnkReallocationDelete";
            cmd.Parameters.Add("@rID", System.Data.SqlDbType.BigInt).Value = this.nId;
            cmd.ExecuteNonQuery();

            return true;
        }

        /// <summary>
        /// Builds one entry per row for obj.Id, each sharing obj as its parent; no rows give an
        /// empty array.
        /// </summary>
        public static ALLReallocation[] GetList(ALLObjectInfoItem obj)
        {
            List<ALLReallocation> Results = new List<ALLReallocation>();
            SqlConnection cn = MSSQLConnections.GetConnectionDATA();

            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "lnkReallocationSelect";
            cmd.Parameters.Add("@rObjId", System.Data.SqlDbType.BigInt).Value = obj.Id;

            SqlDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                Results.Add(new ALLReallocation(obj, r));
            }
            r.Close();

            return Results.ToArray();
        }

        #region Переопределенные функции
        /// <summary>
        /// Always editable, regardless of the parent object.
        /// </summary>
        public override bool CanEdit()
        {
            return true;
        }
        #endregion

        /// <summary>
        /// Appends "Number - SQ, " per entry, then strips trailing spaces and commas: entries 12
        /// with SQ 3.5 and 14 with SQ 2 build "12 - 3.5, 14 - 2, " and return "12 - 3.5, 14 - 2";
        /// an empty array returns an empty string, and SQ is formatted in the current culture.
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

        /// <summary>
        /// Returns the parent object given at construction.
        /// </summary>
        public ALLObjectInfoItem File
        {
            get { return _Object; }
        }

        public string Number
        {
            get { return _Number; }
        }

        public double SQ
        {
            get { return _SQ; }
        }

        public double X
        {
            get { return _X; }
        }
        public double Y
        {
            get { return _Y; }
        }

        public string Parts
        {
            get { return _Parts; }
        }
    }
}
