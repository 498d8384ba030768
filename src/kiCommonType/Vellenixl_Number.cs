/*
 * Holds three record classes that share one pattern: each loads rows through its own select
 * procedure, builds each row with its SqlDataReader constructor, keeps rows whose type value
 * matches the caller's, and writes through matching Add, Update and Delete procedures on
 * MSSQLConnections.GetConnectionDATA. AllPrevVellenixlNumber and AllInnerVellenixlNumber store an
 * object id, a number and an ALLICFileType. AllProvidingPassVellenixlNumber also stores contour
 * and document ids with an ALLICNumberType, and its select takes both object and contour ids. The
 * key each Add receives through @NID is the one later Update and Del calls send. Only
 * AllPrevVellenixlNumber has static helpers that fold a set of numbers into one string.
 */
using System;
using System.Collections.Generic;


using System.Data.SqlClient;
using System.Data;


using alvaVel;
using xmlControl;


namespace kiCommonType
{
    /// <summary>
    /// Преддыдущий кадастровый номер
    /// </summary>
    public class AllPrevVellenixlNumber
    {
        long _id;
        long _id_object;
        string _number;
        /// <summary>
        /// Type read from CTYPEOBJECT; the fetch methods filter on it.
        /// </summary>
        ALLICFileType _type_object;

        /// <summary>
        /// Преддыдущий кадастровый номер
        /// </summary>
        /// <param name="id"></param>
        /// <param name="id_object"></param>
        /// <param name="number"></param>
        public AllPrevVellenixlNumber(long id, long id_object, string number,ALLICFileType type_object)
        {
            // Stores values as given; Add uses this with the key the procedure returned.
            _id = id;
            _id_object = id_object;
            this._number = number;
            this._type_object = type_object;
        }

        /// <summary>
        /// Преддыдущий кадастровый номер
        /// </summary>
        /// <param name="r"></param>
        public AllPrevVellenixlNumber(SqlDataReader r)
        {
            // The reader must be positioned on a row that has NID, NIDOBJECT, CNUMBER and
            // CTYPEOBJECT.
            _id = Convert.ToInt64(r["NID"]);
            _id_object =Convert.ToInt64(r["NIDOBJECT"]);
            _number = NullConvertorMS.ToString(r["CNUMBER"]);
            // Unboxes the column straight to Int32, so it must come back as an int; DBNull or
            // another numeric type throws InvalidCastException.
            _type_object = (ALLICFileType)(Int32)r["CTYPEOBJECT"];
        }


        /// <summary>
        /// Passes only the object id to the procedure and keeps the rows whose Type_Object equals
        /// type_object; no matches give an empty array.
        /// </summary>
        public static AllPrevVellenixlNumber[] GetPrevVellenixlNumber(long id_object, ALLICFileType type_object)
        {
            List<AllPrevVellenixlNumber> numbers = new List<AllPrevVellenixlNumber>();
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand comm = conn.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "lnkObjectPrevVellenixlNumberSelect";
            comm.Parameters.Add("@nIDObject", SqlDbType.BigInt).Value = id_object;

            SqlDataReader r = comm.ExecuteReader();
            while (r.Read())
            {
                AllPrevVellenixlNumber num = new AllPrevVellenixlNumber(r);
                // Rows for the same object but another type are skipped here, not in the database.
                if (num.Type_Object == type_object) numbers.Add(num);
            }
            r.Close();

            return numbers.ToArray();
        }

        /// <summary>
        /// Получить преддыдущие кадастровые номера объектов
        /// </summary>
        /// <param name="objs"></param>
        /// <param name="type_object"></param>
        /// <returns></returns>
        public static AllPrevVellenixlNumber[] GetPrevVellenixlNumber(ALLObjectInfoItem[] objs, ALLICFileType type_object)
        {
            List<AllPrevVellenixlNumber> numbers = new List<AllPrevVellenixlNumber>();
            // One procedure call per element of objs; matches are appended in objs order, so an
            // empty objs array returns an empty array.
            foreach (ALLObjectInfoItem obj in objs)
            {
                
                SqlConnection conn = MSSQLConnections.GetConnectionDATA();
                SqlCommand comm = conn.CreateCommand();
                comm.CommandType = CommandType.StoredProcedure;
                comm.CommandText = "lnkObjectPrevVellenixlNumberSelect";
                comm.Parameters.Add("@nIDObject", SqlDbType.BigInt).Value =obj.Id;

                SqlDataReader r = comm.ExecuteReader();
                while (r.Read())
                {
                    AllPrevVellenixlNumber num = new AllPrevVellenixlNumber(r);
                    if (num.Type_Object == type_object) numbers.Add(num);
                }
                r.Close();
            }
            return numbers.ToArray();
        }
                
     

        ///<summary>
        ///Обновить кадастровый номер. 
        ///</summary>
        public bool Update(string number)
        {
            // Only the number changes; the object id and type stay as they were when loaded or
            // added.
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand comm = conn.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "lnkObjectPrevVellenixlNumberUpdate";
            comm.Parameters.Add("@NID", SqlDbType.BigInt).Value = Id;
            comm.Parameters.Add("@CNUMBER", SqlDbType.NVarChar).Value = number;
            // _number is updated after the call returns, so a failing call leaves the old value in
            // place.
            comm.ExecuteNonQuery();
            _number = number;
            return true;

        } //Update

        public static AllPrevVellenixlNumber Add(long id_object, string number, ALLICFileType type_object)
        {
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand comm = conn.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "lnkObjectPrevVellenixlNumberAdd";
            comm.Parameters.Add("@CNUMBER", SqlDbType.NVarChar).Value = number;
            comm.Parameters.Add("@NIDOBJECT", SqlDbType.BigInt).Value = id_object;
            comm.Parameters.Add("@CTYPEOBJECT",SqlDbType.Int).Value=(Int32)type_object;
            // Output parameter that the procedure fills with the new key; it is read only after
            // ExecuteNonQuery.
            comm.Parameters.Add("@NID", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            comm.ExecuteNonQuery();
            return new AllPrevVellenixlNumber(Convert.ToInt32(comm.Parameters["@NID"].Value), id_object, number, type_object);

        } //Add

        /// <summary>
        /// Удалить кадастровый номер 
        /// </summary>
        /// <returns></returns>
        public bool Del()
        {
            // Refuses to delete when Id equals Int32.MinValue, the value treated as marking an
            // unsaved record.
            if (Id == Int32.MinValue) throw new Exception("Объект еще не создан в базе. Удаление невозможно.");
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand comm = conn.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "lnkObjectPrevVellenixlNumberDelete";
            comm.Parameters.Add("@NID", SqlDbType.BigInt).Value = Id;
            comm.ExecuteNonQuery();
            return true;
        }  //Del


        // string.Empty  - если нет номеров
        //1  - если один
        //множество если несколько

        public static string GetNumberToString(AllPrevVellenixlNumber[] numbers)
        {
            // For numbers "X" and "Y" the loop builds "X, Y, ", and the two TrimEnd calls turn it
            // into "X, Y".
            string result = string.Empty;
            foreach (AllPrevVellenixlNumber num in numbers)
            {
                result += num.VellenixlNumber + ", ";
            }
            result = result.TrimEnd(' ').TrimEnd(',');
            return result;
        }

        /// <summary>
        /// Collects the distinct first two characters of every number in order of first appearance,
        /// and returns them joined with ", " only when there are at least two. For "12:01", "12:02"
        /// and "34:05" it returns "12, 34". When all numbers share one prefix, or the array is
        /// empty, it returns string.Empty.
        /// </summary>
        public static string GetNumberKOToString(AllPrevVellenixlNumber[] numbers)
        {
            string result = string.Empty;
            List<string> ko = new List<string>();
            foreach (AllPrevVellenixlNumber num in numbers)
            {
                // Substring(0, 2) throws ArgumentOutOfRangeException for a number shorter than two
                // characters, so every number must be at least that long.
                if (!ko.Contains(num.VellenixlNumber.Substring(0, 2))) ko.Add(num.VellenixlNumber.Substring(0, 2));
            }
            if (ko.Count > 1)
            {
                foreach (var item in ko)
                {
                    result += item + ", ";
                }
                result = result.TrimEnd(' ').TrimEnd(',');
            }
            return result;
        }

        /// <summary>
        /// The loop overwrites result on every pass, so it returns the number of the last element,
        /// or string.Empty when the array is empty.
        /// </summary>
        public static string GetCodeToString(AllPrevVellenixlNumber[] numbers)
        {
            string result = string.Empty;
            foreach (AllPrevVellenixlNumber num in numbers)
            {
                result = num.VellenixlNumber;
            }
            return result;
        }

        /// <summary>
        /// Looks up each number as a code in dict and keeps the Value of the last lookup; an empty
        /// array gives string.Empty.
        /// </summary>
        public static string GetNumberToString(recArrayCODE dict, AllPrevVellenixlNumber[] numbers)
        {
            string result = string.Empty;
            foreach (AllPrevVellenixlNumber num in numbers)
            {
                // Each pass replaces result, so only the final element's lookup determines the
                // return value.
                result = dict.GetRecByCode(num.VellenixlNumber).Value;
            }
            return result;
        }

        /// <summary>
        /// Идентификатор
        /// </summary>
        public long Id
        {
            // Key from NID or from the Add output parameter.
            get { return _id; }
        }

        /// <summary>
        /// Номер объекта
        /// </summary>
        public long Id_Object
        {
            get { return _id_object; }
        }

        /// <summary>
        /// Кадастровый номер
        /// </summary>
        public string VellenixlNumber
        {
            get { return _number; }
        }

        /// <summary>
        /// Type used by the fetch methods as the row filter; set only at construction.
        /// </summary>
        public ALLICFileType Type_Object
        {
            get { return _type_object; }
        }

    }//AllPrevVellenixlNumber

    /// <summary>
    /// Внутренний кадастровый номер может быть только у ЗУ
    /// </summary>
    public class AllInnerVellenixlNumber
    {
        long _id;
        long _id_object;
        string _number;
        /// <summary>
        /// Type read from CTYPEOBJECT; GetInnerVellenixlNumber keeps only rows whose type matches.
        /// </summary>
        ALLICFileType _type_object;

        /// <summary>
        /// Внутренний кадастровый номер
        /// </summary>
        /// <param name="id"></param>
        /// <param name="id_object"></param>
        /// <param name="number"></param>
        public AllInnerVellenixlNumber(long id,long id_object, string number,ALLICFileType type_object)
        {
            // Stores values as given, with no checks.
            _id = id;
            _id_object = id_object;
            this._number = number;
            this._type_object = type_object;
        }

        /// <summary>
        /// Внутренний кадастровый номер
        /// </summary>
        /// <param name="r"></param>
        public AllInnerVellenixlNumber(SqlDataReader r)
        {
            // The reader must be on a row that has NID, NIDOBJECT, CNUMBER and CTYPEOBJECT;
            // CTYPEOBJECT is unboxed straight to Int32 below.
            _id = Convert.ToInt32(r["NID"]);
            _id_object = Convert.ToInt32(r["NIDOBJECT"]);
            _number = NullConvertorMS.ToString(r["CNUMBER"]);
            _type_object = (ALLICFileType)(Int32)r["CTYPEOBJECT"];
        }


        /// <summary>
        /// Single-object fetch: the procedure gets the object id and the type filter runs per row,
        /// so no matches give an empty array.
        /// </summary>
        public static AllInnerVellenixlNumber[] GetInnerVellenixlNumber(long id_object, ALLICFileType type_object)
        {
            List<AllInnerVellenixlNumber> numbers = new List<AllInnerVellenixlNumber>();
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand comm = conn.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "lnkObjectInnerVellenixlNumberSelect";
            comm.Parameters.Add("@nIDObject", SqlDbType.BigInt).Value = id_object;

            SqlDataReader r = comm.ExecuteReader();
            while (r.Read())
            {
                AllInnerVellenixlNumber num = new AllInnerVellenixlNumber(r);
                if (num.Type_Object == type_object) numbers.Add(num);
            }
            r.Close();

            return numbers.ToArray();
        }

      

        ///<summary>
        ///Обновить кадастровый номер. 
        ///</summary>
        public bool Update(string number)
        {
            // Sends Id and the new number only; the field changes after the call returns, so a
            // failing call leaves the old number.
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand comm = conn.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "lnkObjectInnerVellenixlNumberUpdate";
            comm.Parameters.Add("@NID", SqlDbType.BigInt).Value = Id;
            comm.Parameters.Add("@CNUMBER", SqlDbType.NVarChar).Value = number;
            comm.ExecuteNonQuery();
            _number = number;
            return true;

        } //Update


        public static AllInnerVellenixlNumber Add(long id_object, string number, ALLICFileType type_object)
        {
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand comm = conn.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "lnkObjectInnerVellenixlNumberAdd";
            comm.Parameters.Add("@CNUMBER", SqlDbType.NVarChar).Value = number;
            comm.Parameters.Add("@NIDOBJECT", SqlDbType.BigInt).Value = id_object;
            comm.Parameters.Add("@CTYPEOBJECT", SqlDbType.Int).Value = (Int32)type_object;
            comm.Parameters.Add("@NID", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            comm.ExecuteNonQuery();
            return new AllInnerVellenixlNumber(Convert.ToInt32(comm.Parameters["@NID"].Value), id_object, number, type_object);

        } //Add

        /// <summary>
        /// Удалить кадастровый номер 
        /// </summary>
        /// <returns></returns>
        public bool Del()
        {
            // Refuses to delete when Id equals Int32.MinValue, treated as marking an unsaved
            // record.
            if (Id == Int32.MinValue) throw new Exception("Объект еще не создан в базе. Удаление невозможно.");
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand comm = conn.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "lnkObjectInnerVellenixlNumberDelete";
            comm.Parameters.Add("@NID", SqlDbType.BigInt).Value = Id;
            comm.ExecuteNonQuery();
            return true;
        }  //Del

        /// <summary>
        /// Идентификатор
        /// </summary>
        public long Id
        {
            get { return _id; }
        }

        /// <summary>
        /// Номер объекта
        /// </summary>
        public long Id_Object
        {
            get { return _id_object; }
        }

        /// <summary>
        /// Кадастровый номер
        /// </summary>
        public string VellenixlNumber
        {
            get { return _number; }
        }

        public ALLICFileType Type_Object
        {
            get { return _type_object; }
        }

    }//AllInnerVellenixlNumber

    /// <summary>
    /// Класс для работы со связью FILE_VELLENIXL_NUMBER
    /// </summary>
    public class AllProvidingPassVellenixlNumber
    {
        long _id;
        long _id_object;
        /// <summary>
        /// Contour the number belongs to; together with the object id it selects the rows.
        /// </summary>
        long _id_contour;
        long _id_doc;
        string _number;
        /// <summary>
        /// Number type read from the CTYPEOBJECT column and compared with the caller's type when
        /// fetching.
        /// </summary>
        ALLICNumberType _type_number;

        /// <summary>
        /// Кадастровый номер выделенный для сдачи на Кадастровый учет.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="id_object"></param>
        /// <param name="id_contour"></param>
        /// <param name="id_doc"></param>
        /// <param name="number"></param>
        /// <param name="type_number"></param>
        public AllProvidingPassVellenixlNumber(long id, long id_object, long id_contour, long id_doc, string number, ALLICNumberType type_number)
        {
            // Stores values as given; Add uses this with the key the procedure returned.
            _id = id;
            _id_object = id_object;
            _id_doc = id_doc;
            _number = number;
            _type_number = type_number;
            _id_contour = id_contour;
        }

        public AllProvidingPassVellenixlNumber(SqlDataReader r)
        {
            // The reader must be on a row that has NID, NIDOBJECT, IDCONTOUR, NIDDOC, CNUMBER and
            // CTYPEOBJECT.
            _id = Convert.ToInt32(r["NID"]);
            _id_object = Convert.ToInt32(r["NIDOBJECT"]);
            _id_contour = Convert.ToInt32(r["IDCONTOUR"]);
            _id_doc = Convert.ToInt32(r["NIDDOC"]);
            _number = NullConvertorMS.ToString(r["CNUMBER"]);
            // CTYPEOBJECT is unboxed to Int32 and cast to ALLICNumberType, so the column must come
            // back as an int.
            _type_number = (ALLICNumberType)(Int32)r["CTYPEOBJECT"];
        }



        /// <summary>
        /// Sends both the object id and the contour id to the procedure, then keeps the rows whose
        /// Type_Number equals type_object; no matches give an empty array.
        /// </summary>
        public static AllProvidingPassVellenixlNumber[] GetAllProvidingPassVellenixlNumber(long id_object, long id_contour, ALLICNumberType type_object)
        {
            List<AllProvidingPassVellenixlNumber> numbers = new List<AllProvidingPassVellenixlNumber>();
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand comm = conn.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "lnkObjectProvidingPassVellenixlNumbersSelect";
            comm.Parameters.Add("@nIDObject", SqlDbType.BigInt).Value = id_object;
            comm.Parameters.Add("@IDContour", SqlDbType.BigInt).Value = id_contour;

            SqlDataReader r = comm.ExecuteReader();
            while (r.Read())
            {
                AllProvidingPassVellenixlNumber num = new AllProvidingPassVellenixlNumber(r);
                if (num.Type_Number == type_object) numbers.Add(num);
            }
            r.Close();

            return numbers.ToArray();
        }

        /// <summary>
        /// Обновить кадастровый номер. 
        /// </summary>
        public bool Update(long id_contour, long id_doc, string number, ALLICNumberType type_object)
        {
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand comm = conn.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "lnkObjectProvidingPassVellenixlNumbersUpdate";
            // Unlike the other Update methods, this one can change contour, document, number and
            // type; the object id is not sent and stays as loaded.
            comm.Parameters.Add("@NID", SqlDbType.BigInt).Value = Id;
            comm.Parameters.Add("@NIDCONTOUR", SqlDbType.BigInt).Value = id_contour;
            comm.Parameters.Add("@CNUMBER", SqlDbType.NVarChar).Value = number;
            comm.Parameters.Add("@NIDDOC", SqlDbType.BigInt).Value = id_doc;
            comm.Parameters.Add("@CTYPEOBJECT", SqlDbType.Int).Value = type_object;

            comm.ExecuteNonQuery();
            // Fields are reassigned only after ExecuteNonQuery returns, so a failing call leaves
            // the instance unchanged.
            _number = number;
            _id_doc = id_doc;
            _id_contour = id_contour;
            _type_number = type_object;
            return true;

        } //Update


        public static AllProvidingPassVellenixlNumber Add(long id_object, long id_contour, long id_doc, string number, ALLICNumberType type_object)
        {
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand comm = conn.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "lnkObjectProvidingPassVellenixlNumbersAdd";
            comm.Parameters.Add("@CNUMBER", SqlDbType.NVarChar).Value = number;
            comm.Parameters.Add("@NIDOBJECT", SqlDbType.BigInt).Value = id_object;
            comm.Parameters.Add("@NIDDOC", SqlDbType.BigInt).Value = id_doc;
            comm.Parameters.Add("@CTYPEOBJECT", SqlDbType.Int).Value = (Int32)type_object;
            comm.Parameters.Add("@NIDCONTOUR", SqlDbType.BigInt).Value = id_contour;
            comm.Parameters.Add("@NID", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            comm.ExecuteNonQuery();
            // The result is built from the caller's arguments, not read back from the database.
            return new AllProvidingPassVellenixlNumber(Convert.ToInt32(comm.Parameters["@NID"].Value), id_object, id_contour, id_doc, number, type_object);

        } //Add

        /// <summary>
        /// Удалить кадастровый номер 
        /// </summary>
        /// <returns></returns>
        public bool Del()
        {
            // Refuses to delete when Id equals Int32.MinValue, treated as marking an unsaved
            // record.
            if (Id == Int32.MinValue) throw new Exception("Объект еще не создан в базе. Удаление невозможно.");
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand comm = conn.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "lnkObjectProvidingPassVellenixlNumbersDelete";
            comm.Parameters.Add("@NID", SqlDbType.BigInt).Value = Id;
            comm.ExecuteNonQuery();
            return true;
        }  //Del

        /// <summary>
        /// Идентификатор
        /// </summary>
        public long Id
        {
            get { return _id; }
        }

        /// <summary>
        /// Номер объекта
        /// </summary>
        public long Id_Object
        {
            get { return _id_object; }
        }

        /// <summary>
        /// Идентификатор контура
        /// </summary>
        public long Id_Contour
        {
            get { return _id_contour; }
        }

        /// <summary>
        /// Идентификатор документа
        /// </summary>
        public long Id_Doc
        {
            get { return _id_doc; }
        }

        /// <summary>
        /// Кадастровый номер
        /// </summary>
        public string Number
        {
            get { return _number; }
        }

        /// <summary>
        /// Number type used by GetAllProvidingPassVellenixlNumber as its filter; only Update
        /// changes it after construction.
        /// </summary>
        public ALLICNumberType Type_Number
        {
            get { return _type_number; }
        }

    }
}
