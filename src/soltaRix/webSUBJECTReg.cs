/*
 * Loads, creates and edits registered natural-person records held in the web database, one
 * webSUBJECTReg per row. Each call opens its own connection through
 * Connections.GetNewConnectionWeb and runs one stored procedure. The readers build an object from
 * a row and use the region_subject column twice: as the registration id, and as the key for a
 * region name looked up in dictSubjectRegion. Add returns an object built from its arguments plus
 * the id the database hands back. Update writes to the database first and only then copies the new
 * values into the instance, so a failed call leaves the object unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;

using xmlControl;

namespace soltaRix
{
    //класс зарегистрированных физиков
    public class webSUBJECTReg
    {
        private long _id_subject;               //id физика
        private string _f_subject;              //Фамилия физика
        private string _i_subject;              //Имя физика
        private string _o_subject;              //Отчество физика
        private string _snils;                  //СНИЛС физика
        private string _pass;                   //пароль физика - временное 
        /// <summary>
        /// Holds the region_subject column value, which GetSUBJECTSmalls(int) compares against its
        /// regcode argument.
        /// </summary>
        private int _id_reg;                    //id регистрации в ФИС ГЖИ физика
        /// <summary>
        /// When reading, this text comes from dictSubjectRegion by _id_reg. Add and Update take it
        /// as an argument and keep it only in memory; it is not sent to the database.
        /// </summary>
        private string _region;                 //Регион ФИС ГЖИ, по которому регистрирован физик в ФИС ГЖИ
        #region параметры для ai
        /// <summary>
        /// The constructor sets these five public fields to zero and to empty lists, so they are
        /// never null right after construction; this class only initialises them.
        /// </summary>
        public int count;
        public List<String> SRO;
        public List<String> KUVD;
        public List<DateTime> DATE;
        public List<String> STATUS;
        #endregion

        /// <summary>
        /// Stores the values as given, without checks. In the argument list, region follows id_reg
        /// and pass comes last.
        /// </summary>
        public webSUBJECTReg(long id_subject, string f_subject, string i_subject, string o_subject, string snils, int id_reg, string region,string pass)
        {
            _id_subject = id_subject;                          //id физика
            _f_subject = f_subject;                            //Фамилия физика
            _i_subject = i_subject;                            //Имя физика
            _o_subject = o_subject;                            //Отчество физика
            _snils = snils;                                    //СНИЛС физика
            _id_reg = id_reg;                                  //id регистрации в ФИС ГЖИ физика    
            _region = region;                                  //Регион ФИС ГЖИ, по которому регистрирован физик в ФИС ГЖИ
            _pass = pass;                                      //пароль физика - временное 
            #region параметры для ai
            count = 0;
            SRO = new List<string>    ();
            KUVD = new List<string>    ();
            DATE = new List<DateTime>    ();
            STATUS = new List<string>    ();
            #endregion
        }

        /// <summary>
        /// Gives surname, first name and patronymic separated by single spaces; a null part adds
        /// nothing between the spaces.
        /// </summary>
        public override string ToString()
        {
            return _f_subject + " " + _i_subject + " " + _o_subject;
        }

        public string ToString(bool snils)
        {
            return _f_subject + " " + _i_subject + " " + _o_subject;
        }

        #region static методы
        //метод, возвращающий массив всех zarегистрированных физиков
        static public webSUBJECTReg[] GetSUBJECTSmalls()
        {
            // Built once per call and reused for every row's region lookup.
            recArray regcode = new dictSubjectRegion();

            List<webSUBJECTReg> retArr = new List<webSUBJECTReg>();
            using (SqlConnection conn = Connections.GetNewConnectionWeb())
            {
                SqlCommand comm = conn.CreateCommand();
                // Allows the procedure 600 seconds before SqlCommand raises a timeout.
                comm.CommandTimeout = 600;
                comm.CommandType = System.Data.CommandType.StoredProcedure;
                comm.CommandText = "objSubRegSelect";
                // Rows are read one at a time. Id_subject is unboxed straight to long, so the
                // column must come back as a non-null bigint or the cast throws.
                SqlDataReader read = comm.ExecuteReader();
                while (read.Read())
                {
                    // region_subject is converted by NullConvertor.DBToInt and stored as the
                    // registration id. The same value, widened to long, selects the
                    // dictSubjectRegion record whose first value becomes REGION.
                    retArr.Add(new webSUBJECTReg((long)read["Id_subject"], read["f_subject"].ToString(), read["i_subject"].ToString(), read["o_subject"].ToString(),
                        read["snils_subject"].ToString(), NullConvertor.DBToInt(read["region_subject"]), regcode.GetRecById((long)NullConvertor.DBToInt(read["region_subject"])).Value[0], read["pass_subject"].ToString()));
                }
                // The reader is closed before the using block disposes the connection; the list
                // becomes an array only after that.
                read.Close();
            }
            return retArr.ToArray();
        }

        //метод, возвращающий массив zarегистрированных физиков заданного региона
        static public webSUBJECTReg[] GetSUBJECTSmalls(int regcode)
        {
            recArray reg = new dictSubjectRegion();

            List<webSUBJECTReg> retArr = new List<webSUBJECTReg>();
            using (SqlConnection conn = Connections.GetNewConnectionWeb())
            {
                SqlCommand comm = conn.CreateCommand();
                comm.CommandTimeout = 600;
                comm.CommandType = System.Data.CommandType.StoredProcedure;
                comm.CommandText = "objSubRegSelect";
                // This is the same procedure used for all subjects, and it takes no region
                // parameter. Every row is read, and the region filter is applied below in memory.
                SqlDataReader read = comm.ExecuteReader();
                while (read.Read())
                {
                    webSUBJECTReg w = new webSUBJECTReg((long)read["Id_subject"], read["f_subject"].ToString(), read["i_subject"].ToString(), read["o_subject"].ToString(), read["snils_subject"].ToString(), NullConvertor.DBToInt(read["region_subject"]), reg.GetRecById((long)NullConvertor.DBToInt(read["region_subject"])).Value[0], read["pass_subject"].ToString());
                    // Example: with regcode 5, a row whose region_subject is 5 is kept and one
                    // with 7 is dropped. The dictionary lookup still runs for dropped rows.
                    if (w.ID_REG == regcode)
                        retArr.Add(w);
                }
                read.Close();
            }
            return retArr.ToArray();
        }

        //метод, возвращающий физика, зарегистрированного по заданному в параметрах SNILS
        static public webSUBJECTReg GetSUBJECTSmallSnils(string snils)
        {
            recArray regcode = new dictSubjectRegion();

            // Stays null when the procedure returns no row, so an unknown SNILS gives the caller
            // null.
            webSUBJECTReg retArr=null;
            using (SqlConnection conn = Connections.GetNewConnectionWeb())
            {
                SqlCommand comm = conn.CreateCommand();
                comm.CommandTimeout = 600;
                comm.CommandType = System.Data.CommandType.StoredProcedure;
                comm.CommandText = "objSubRegSelectSnils";
                // The SNILS goes in as a typed parameter, not as part of the command text.
                comm.Parameters.Add("@snils", System.Data.SqlDbType.NVarChar).Value = snils;
                SqlDataReader read = comm.ExecuteReader();
                // If several rows come back, each replaces the previous one, so the last row wins.
                while (read.Read())
                {
                    retArr = new webSUBJECTReg((long)read["Id_subject"], read["f_subject"].ToString(), read["i_subject"].ToString(), 
                        read["o_subject"].ToString(), read["snils_subject"].ToString(), NullConvertor.DBToInt(read["region_subject"]), regcode.GetRecById((long)NullConvertor.DBToInt(read["region_subject"])).Value[0],
                        read["pass_subject"].ToString());
                }
                read.Close();
            }
            return retArr;
        }

        /// <summary>
        /// Inserts a new subject and returns it. Unlike the readers, it does not look up the region
        /// name but keeps the caller's text.
        /// </summary>
        static public webSUBJECTReg Add(string f_subject, string i_subject, string o_subject, string snils_subject, int id_reg, string region, string pass)
        {
            webSUBJECTReg obj = null;
            using (SqlConnection conn = Connections.GetNewConnectionWeb())
            {
                SqlCommand comm = conn.CreateCommand();
                comm.CommandTimeout = 600;
                comm.CommandType = System.Data.CommandType.StoredProcedure;
                comm.CommandText = "objSubRegAdd";
                comm.Parameters.Add("@F", System.Data.SqlDbType.NVarChar).Value = f_subject;
                comm.Parameters.Add("@I", System.Data.SqlDbType.NVarChar).Value = i_subject;
                comm.Parameters.Add("@O", System.Data.SqlDbType.NVarChar).Value = o_subject;
                comm.Parameters.Add("@snils", System.Data.SqlDbType.NVarChar).Value = snils_subject;
                comm.Parameters.Add("@pass_subject", System.Data.SqlDbType.NVarChar).Value = pass;
                // The numeric id_reg is what the database stores as region_subject.
                comm.Parameters.Add("@region_subject", System.Data.SqlDbType.Int).Value = id_reg;               
                // Output parameter filled by objSubRegAdd; it is read only after ExecuteNonQuery
                // has returned.
                comm.Parameters.Add("@id_subject", System.Data.SqlDbType.BigInt).Direction = System.Data.ParameterDirection.Output;
                comm.ExecuteNonQuery();
                // The cast to long needs the procedure to set @id_subject; a DBNull there makes
                // this unboxing throw.
                obj = new webSUBJECTReg((long)comm.Parameters["@id_subject"].Value, f_subject, i_subject, o_subject, snils_subject, id_reg, region, pass);
            }
            return obj;
        }
        #endregion

        #region методы

        /// <summary>
        /// Overwrites every column of the row matching this object's id. All arguments are sent, so
        /// values that should not change must be passed back as they are.
        /// </summary>
        public void Update(string f_subject, string i_subject, string o_subject, string snils_subject, int id_reg, string region, string pass)
        {
            using (SqlConnection conn = Connections.GetNewConnectionWeb())
            {
                SqlCommand comm = conn.CreateCommand();
                comm.CommandTimeout = 600;
                comm.CommandType = System.Data.CommandType.StoredProcedure;
                comm.CommandText = "objSubRegUpdate";
                comm.Parameters.Add("@F", System.Data.SqlDbType.NVarChar).Value = f_subject;
                comm.Parameters.Add("@I", System.Data.SqlDbType.NVarChar).Value = i_subject;
                comm.Parameters.Add("@O", System.Data.SqlDbType.NVarChar).Value = o_subject;
                comm.Parameters.Add("@snils", System.Data.SqlDbType.NVarChar).Value = snils_subject;
                comm.Parameters.Add("@pass_subject", System.Data.SqlDbType.NVarChar).Value = pass;
                comm.Parameters.Add("@region_subject", System.Data.SqlDbType.Int).Value = id_reg;               
                // The key comes from the instance, so Update never changes ID.
                comm.Parameters.Add("@id_subject", System.Data.SqlDbType.BigInt).Value = _id_subject;
                comm.ExecuteNonQuery();
            }
            // Of the values copied here, region is the only one that was not written to the
            // database.
            _f_subject = f_subject;
            _i_subject = i_subject;
            _o_subject = o_subject;
            _snils = snils_subject;
            _pass = pass;
            _id_reg = id_reg;
            _region = region;
        }
        #endregion

        #region Поля

        /// <summary>
        /// Read-only properties; the values change only through Update.
        /// </summary>
        public long ID
        {
            get { return _id_subject; }
        }
        public string F_Subject
        {
            get { return _f_subject; }
        }
        public string I_Subject
        {
            get { return _i_subject; }
        }
        public string O_Subject
        {
            get { return _o_subject; }
        }
        public string SNILS
        {
            get { return _snils; }
        }
        public int ID_REG
        {
            get { return _id_reg; }
        }
        public string REGION
        {
            get { return _region; }
        }
        public string PASS
        {
            get { return _pass; }
        }

        #endregion
    }
}
