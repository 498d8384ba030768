/*
 * Stores earlier numbers linked to an object and reads and writes them through stored procedures
 * on the connection from MSSQLConnections.GetConnectionDATA. The select procedure takes only the
 * object id. Each fetch method therefore builds every row with the SqlDataReader constructor and
 * keeps only the rows whose type value matches the caller's. Add returns a new instance holding
 * the id the procedure reports back, and Update and Del later send that id. GetNumberToString and
 * DateXML format loaded values for display and XML output.
 */
using System;
using System.Collections.Generic;


using System.Data.SqlClient;
using System.Data;

namespace kiCommonType
{
    /// <summary>
    /// Старый номер
    /// </summary>
    public class AllOldNumber
    {
       long _id;
       /// <summary>
       /// Object the number is attached to; fetch methods select by it, and no method here changes
       /// it after construction.
       /// </summary>
       long _id_object;
       string _type_number;
       string _number;
       DateTime _date;
       string _organ;
       /// <summary>
       /// Type value from CTYPEOBJECT; the fetch methods compare it with the caller's type to
       /// decide which rows to keep.
       /// </summary>
       ALLICFileType _type_object;

        /// <summary>
        /// Старый номер
        /// </summary>
        /// <param name="id"></param>
        /// <param name="id_object"></param>
        /// <param name="type_number"></param>
        /// <param name="number"></param>
        /// <param name="type_object"></param>
        /// <param name="date"></param>
        /// <param name="organ"></param>
        public AllOldNumber(long id,long id_object, string type_number, string number, ALLICFileType type_object, DateTime date, string organ)
        {
            // Values are stored as given, with no checks; Add calls this with the id the procedure
            // returned.
            _id = id;
            _id_object = id_object;
            _type_number = type_number;
            _number = number;
            _type_object = type_object;
            _date = date;
            this._organ = organ;
        } //AllOldNumber

        /// <summary>
        /// Старый номер
        /// </summary>
        /// <param name="r"></param>
        public AllOldNumber(SqlDataReader r)
        {
            // Columns are read by name, so the reader must already be on a row (Read returned
            // true) that holds NID, NIDOBJECT, CTYPENUMBER, CNUMBER, CTYPEOBJECT, CDATA and
            // CORGAN.
            _id = Convert.ToInt32(r["NID"]);
            _id_object = Convert.ToInt32(r["NIDOBJECT"]);
            _type_number = NullConvertorMS.ToString(r["CTYPENUMBER"]);
            _number = NullConvertorMS.ToString(r["CNUMBER"]);
            // The column value is unboxed straight to Int32 before the enum cast, so it must
            // arrive as an int; DBNull or another numeric type throws InvalidCastException.
            _type_object = (ALLICFileType)(Int32)r["CTYPEOBJECT"];
            _date = NullConvertorMS.DBToDateTime(r["CDATA"]);
            _organ = NullConvertorMS.ToString(r["CORGAN"]);
        }  //AllOldNumber

        /// <summary>
        /// Получить старый номер объекта
        /// </summary>
        /// <param name="id_object"></param>
        /// <param name="type_object"></param>
        /// <returns></returns>
        public static AllOldNumber[] GetOldNumber(long id_object, ALLICFileType type_object)
        {
            List<AllOldNumber> numbers = new List<AllOldNumber>();
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand comm = conn.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "lnkObjectOldNumberSelect";
            // Only the object id goes to the procedure; the type filter is applied per row below.
            comm.Parameters.Add("@nIDObject", SqlDbType.BigInt).Value = id_object;

            SqlDataReader r = comm.ExecuteReader();
            while (r.Read())
            {
                AllOldNumber num = new AllOldNumber(r);
                // Rows of other types for the same object are dropped: if object 5 has rows of
                // types A, A and B and the caller asks for A, two instances are returned.
                if (num.Type_Object == type_object) numbers.Add(num);
            }
            // The reader is closed once every row has been consumed; an object with no matching
            // rows yields an empty array, not null.
            r.Close();
            return numbers.ToArray();
        }

        /// <summary>
        /// Получить старые номера объектов
        /// </summary>
        /// <param name="objs"></param>
        /// <param name="type_object"></param>
        /// <returns></returns>
        public static AllOldNumber[] GetOldNumber(ALLObjectInfoItem[] objs, ALLICFileType type_object)
        {
            List<AllOldNumber> numbers = new List<AllOldNumber>();
            // Runs one procedure call per element, appending matches in the order of objs and then
            // of rows; an empty objs array gives an empty result.
            foreach (ALLObjectInfoItem obj in objs)
            {

                SqlConnection conn = MSSQLConnections.GetConnectionDATA();
                SqlCommand comm = conn.CreateCommand();
                comm.CommandType = CommandType.StoredProcedure;
                comm.CommandText = "lnkObjectOldNumberSelect";
                comm.Parameters.Add("@nIDObject", SqlDbType.BigInt).Value = obj.Id;

                SqlDataReader r = comm.ExecuteReader();
                while (r.Read())
                {
                    AllOldNumber num = new AllOldNumber(r);
                    // Same in-memory type filter as the single-object overload, so both return the
                    // same rows for a one-element objs array.
                    if (num.Type_Object == type_object) numbers.Add(num);
                }
                r.Close();
            }
            return numbers.ToArray();
        }


        /// <summary>
        /// Обновить старый номер 
        /// </summary>
        /// <param name="type_number"></param>
        /// <param name="number"></param>
        /// <param name="date"></param>
        /// <param name="organ"></param>
        /// <returns></returns>
        public bool Update(string type_number, string number, DateTime date, string organ)
        {
            // Sends Id together with all four new values; Id_Object and Type_Object are not part
            // of the update and stay as loaded.
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand comm = conn.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "lnkObjectOldNumberUpdate";
            comm.Parameters.Add("@NID", SqlDbType.BigInt).Value = Id;
            comm.Parameters.Add("@CTYPENUMBER", SqlDbType.NVarChar).Value = type_number;
            comm.Parameters.Add("@CNUMBER", SqlDbType.NVarChar).Value = number;
            comm.Parameters.Add("@CORGAN", SqlDbType.NVarChar).Value = organ;
            comm.Parameters.Add("@CDATA", SqlDbType.Date).Value = date;
            // Fields change only after the procedure returns, so if ExecuteNonQuery throws, the
            // instance keeps its previous values and the exception reaches the caller.
            comm.ExecuteNonQuery();
            _type_number = type_number;
            _number = number;
            _date = date;
            _organ = organ;
            // True is the only value returned; failure surfaces as an exception, not as false.
            return true;
        } //Update

        /// <summary>
        /// Добавить old_number
        /// </summary>
        /// <param name="type_number"></param>
        /// <param name="number"></param>
        /// <param name="id_object"></param>
        /// <param name="type_object"></param>
        /// <param name="date"></param>
        /// <param name="organ"></param>
        /// <returns></returns>
        public static AllOldNumber Add(long id_object, 
            string type_number, 
            string number, 
            ALLICFileType type_object, 
            DateTime date, 
            string organ)
        {
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand comm = conn.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "lnkObjectOldNumberAdd";
            comm.Parameters.Add("@CTYPENUMBER", SqlDbType.NVarChar).Value = type_number;
            comm.Parameters.Add("@CNUMBER", SqlDbType.NVarChar).Value = number;
            comm.Parameters.Add("@NIDOBJECT", SqlDbType.BigInt).Value = id_object;
            // The enum goes to the procedure as its Int32 value, the same form the reader
            // constructor casts back from CTYPEOBJECT.
            comm.Parameters.Add("@CTYPEOBJECT", SqlDbType.Int).Value = (Int32)(type_object);
            comm.Parameters.Add("@CORGAN", SqlDbType.NVarChar).Value = organ;
            comm.Parameters.Add("@CDATA", SqlDbType.Date).Value = date;
            // @NID is an output parameter: the procedure fills it with the new record's key, read
            // after execution below.
            comm.Parameters.Add("@NID", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            comm.ExecuteNonQuery();
            // The returned instance is built from the caller's arguments plus the new key, without
            // reading the row back.
            return new AllOldNumber(Convert.ToInt32(comm.Parameters["@NID"].Value), id_object, type_number, number, type_object, date, organ);
        }  //Add

        /// <summary>
        /// Удалить старый номер 
        /// </summary>
        /// <returns></returns>
        public bool Del()
        {
            // Deletion is refused when Id equals Int32.MinValue, the value treated here as marking
            // a record not yet stored.
            if (Id == Int32.MinValue) throw new Exception("Объект еще не создан в базе. Удаление невозможно.");
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand comm = conn.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "lnkObjectOldNumberDelete";
            comm.Parameters.Add("@NID", SqlDbType.BigInt).Value = Id;
            comm.ExecuteNonQuery();
            return true;
        }  //Del

        /// <summary>
        /// Joins the Number of every element in array order with ", "; an empty array gives
        /// string.Empty, and a null array throws at the foreach.
        /// </summary>
        public static string GetNumberToString(AllOldNumber[] numbers)
        {
            string result=string.Empty;
            foreach (AllOldNumber num in numbers)
            {
                result += num.Number+", ";
            }
            // The trailing separator is removed in two steps: for numbers "A" and "B" the loop
            // builds "A, B, ", trimming spaces gives "A, B," and trimming commas gives "A, B". Any
            // trailing spaces or commas in the last number itself are stripped as well.
            result = result.TrimEnd(' ').TrimEnd(',');
            return result;
        }


        /// <summary>
        /// Идентификатор
        /// </summary>
        public long Id
        {
            get
            {
                return _id;
            } //get
        } //Id

        /// <summary>
        /// Идентификатор объекта
        /// </summary>
        public long Id_Object
        {
            get
            {
                return _id_object;
            } //get
        } //Id_Object

        ///<summary>
        ///тип номера
        ///</summary>
        public string Type_Number
        {
            get
            {
                return _type_number;
            }
        }

        ///<summary>
        ///Старый номер
        ///</summary>
        public string Number
        {
            get
            {
                return _number;
            }
        }

        /// <summary>
        /// Орган
        /// </summary>
        public string Organ
        {
            get
            {
                return _organ;
            }
        }

        ///<summary>
        ///Дата
        ///</summary>
        public DateTime Date
        {
            get
            {
                return _date;
            }
        }

        ///<summary>
        ///Тип объекта
        ///</summary>
        public ALLICFileType Type_Object
        {
            get
            {
                return _type_object;
            }
        }

        ///<summary>
        ///Дата для записи в XML
        ///</summary>
        public string DateXML
        {
            get
            {
                // Dates after the 01.01.1910 threshold are formatted as yyyy-MM-dd, e.g. 7 March
                // 2015 gives "2015-03-07"; earlier dates such as DateTime.MinValue give an empty
                // string, so the XML gets no date.
                if (_date > Convert.ToDateTime("01.01.1910")) return _date.ToString("yyyy-MM-dd");
                else return string.Empty;
            }
        }

    } //AllOldNumber
}
