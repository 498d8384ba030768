/*
 * Holds a set of lookup dictionaries, each a recArray picked out by a numeric dictionary id, and
 * fills them from the database when the object is constructed. The constructor first sets the
 * name, id and default on each recArray. It then fills most of them through Load, LoadD or Load2,
 * which all call the same stored procedure and differ only in how rows become records. One
 * dictionary is built from fixed values instead of a query. GetDictionary keeps one shared
 * instance created on first call, while Add and Update write single entries back through stored
 * procedures without changing any in-memory recArray.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using xmlControl;

namespace soltaRix
{
    public class AllDictionary
    {

        /// <summary>
        /// Shared instance handed out by GetDictionary; it stays null until the first call.
        /// </summary>
        private static AllDictionary allDictionary;

        public recArray dictDocUse;
        public recArray dictDocCheck;
        public recArray dictDocName;
        public recArray dictVidExcludeFull;
        public recArray dictTypeExclude;
        public recArray dictTypeWork;
        public recArray dictTypeNPA;
        public recArray dictTypeNPAD;
        public recArray dictStatusNPA;
        public recArray dictTypeEducation;
        public recArray dictTypeMera;
        public recArray dictTypeER;

        /// <summary>
        /// Creates the instance on the first call, which runs every database load in the
        /// constructor, and returns that same object on later calls.
        /// </summary>
        public static AllDictionary GetDictionary()
        {
            if (allDictionary == null)
                allDictionary = new AllDictionary();

            return allDictionary;
        }

        public AllDictionary()
        {
            dictDocUse= new recArray();
            dictDocUse.NameDictionary = "Справочник наличия документов";
            dictDocUse.IdDictionary = 1;
            dictDocUse.Default = 0;

            dictDocCheck= new recArray();
            dictDocCheck.NameDictionary = "Справочник заверения документов";
            dictDocCheck.IdDictionary = 2;
            dictDocCheck.Default = 0;

            // This dictionary carries two values per record, matching the two column names given
            // here and the two-element arrays that Load2 builds.
            dictVidExcludeFull = new recArray(new string[] { "Описание", "Печать" });
            dictVidExcludeFull.NameDictionary = "Справочник причин исключения";
            dictVidExcludeFull.IdDictionary = 3;
            dictVidExcludeFull.Default = 0;
            dictVidExcludeFull.Countfield = 2;

            dictTypeExclude = new recArray();
            dictTypeExclude.NameDictionary = "Справочник статусов членов";
            dictTypeExclude.IdDictionary = 4;
            dictTypeExclude.Default = 0;

            dictDocName = new recArray();
            dictDocName.NameDictionary = "Справочник названий документов";
            dictDocName.IdDictionary = 5;
            // Unlike the other loaded dictionaries, the default here is -1 rather than 0.
            dictDocName.Default = -1;


            dictTypeWork = new recArray();
            dictTypeWork.NameDictionary = "Справочник типов работы";
            dictTypeWork.IdDictionary = 6;
            dictTypeWork.Default = 0;

            dictTypeEducation = new recArray();
            dictTypeEducation.NameDictionary = "Справочник видов образования";
            dictTypeEducation.IdDictionary = 7;
            dictTypeEducation.Default = 0;

            dictTypeNPA = new recArray();
            dictTypeNPA.NameDictionary = "Справочник видов документов НПА";
            dictTypeNPA.IdDictionary = 8;
            dictTypeNPA.Default = 0;

            dictTypeNPAD = new recArray();
            dictTypeNPAD.NameDictionary = "Справочник видов документов НПА";
            dictTypeNPAD.IdDictionary = 8;
            dictTypeNPA.Default = 0;

            dictStatusNPA = new recArray();
            dictStatusNPA.NameDictionary = "Статус документов НПА";
            dictStatusNPA.IdDictionary = 9;
            dictStatusNPA.Default = 0;

            dictTypeMera = new recArray();
            dictTypeMera.NameDictionary = "Меры воздействия";
            dictTypeMera.IdDictionary = 10;
            dictTypeMera.Default = 0;


            // Loading comes after all ids are set, because each load reads IdDictionary to choose
            // which rows to fetch.
            Load(ref dictDocUse);
            Load(ref dictDocCheck);
            Load(ref dictDocName);
            Load2(ref dictVidExcludeFull);
            Load(ref dictTypeExclude);
            Load(ref dictTypeWork);
            Load(ref dictTypeEducation);
            Load(ref dictTypeNPA);
            // Shares its dictionary id with dictTypeNPA, so it gets the same rows except the
            // record whose key is 4246.
            LoadD(ref dictTypeNPAD, 4246);
            Load(ref dictStatusNPA);
            Load(ref dictTypeMera);

            // Filled from fixed entries after the loads, so no query is made for id 33.
            dictTypeER = new recArray();
            dictTypeER.NameDictionary = "Статус документов";
            dictTypeER.IdDictionary = 33;
            dictTypeER.Default = 0;
            dictTypeER.Add(1, new string[] {"Отправлено"},null);
            dictTypeER.Add(2, new string[] { "Получено с замечаниями" }, null);
            dictTypeER.Add(3, new string[] { "Отправлено повторно" }, null);
            dictTypeER.Add(4, new string[] { "Получено без замечаний" }, null);
        }

        /// <summary>
        /// Empties dict, then adds one record per row returned for its IdDictionary. KEY_RECORD is
        /// used both as the key and as the third argument, and VAL_RECORD becomes the single value.
        /// KEY_RECORD must unbox as int, or the cast throws.
        /// </summary>
        public static void Load(ref recArray dict)
        {
            dict.Clear();

            // Each call gets its own connection and disposes of it when the using block ends; the
            // reader is closed before that.
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "objDictSelect";
            cmd.Parameters.Add("@ID_DICTIONARY", SqlDbType.BigInt).Value = dict.IdDictionary;

            SqlDataReader reader = cmd.ExecuteReader();

            while (reader.Read())
            {
                dict.Add((int)reader["KEY_RECORD"],new string[]{reader["VAL_RECORD"].ToString()},(int) reader["KEY_RECORD"]);
            }

            reader.Close();
            }

        }

        /// <summary>
        /// Works like Load, except that rows whose key equals escape are skipped.
        /// </summary>
        public static void LoadD(ref recArray dict,int escape)
        {
            dict.Clear();

            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "objDictSelect";
            cmd.Parameters.Add("@ID_DICTIONARY", SqlDbType.BigInt).Value = dict.IdDictionary;

            SqlDataReader reader = cmd.ExecuteReader();

            while (reader.Read())
            {
                // Keys are compared in their string forms, so a row with key 4246 matches escape
                // 4246 and is left out.
                if (reader["KEY_RECORD"].ToString() != escape.ToString())
                    dict.Add((int)reader["KEY_RECORD"], new string[] { reader["VAL_RECORD"].ToString() }, (int)reader["KEY_RECORD"]);
            }

            reader.Close();
            }

        }

        /// <summary>
        /// Works like Load, but splits each value into two parts for dictionaries that hold two
        /// strings per record.
        /// </summary>
        public static void Load2(ref recArray dict)
        {
            dict.Clear();

            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "objDictSelect";
            cmd.Parameters.Add("@ID_DICTIONARY", SqlDbType.BigInt).Value = dict.IdDictionary;

            SqlDataReader reader = cmd.ExecuteReader();

            while (reader.Read())
            {
                // Splitting on '$' turns "a$b" into {"a","b"} and "a" into {"a",""}. For "a$b$c"
                // it gives {"a","b"} and drops the rest.
                string[] massr = reader["VAL_RECORD"].ToString().Split(new char[] {'$'});
                string re1 = massr[0];
                string re2 = "";
                if (massr.Length > 1)
                    re2 = massr[1];


                dict.Add((int)reader["KEY_RECORD"], new string[] { re1, re2 }, (int)reader["KEY_RECORD"]);
            }

            reader.Close();
            }
        }

        /// <summary>
        /// Inserts value under a fresh random key in this dictionary and returns that key. Only
        /// keys already in the in-memory dict are checked, so that copy should be current. The new
        /// entry is not added to it.
        /// </summary>
        public static long Add(string value, recArray dict)
        {
            Random r = new Random();
            // Random.Next excludes its upper bound, so keys fall in 1..31999. The loop draws again
            // while dict already returns a record with that id.
            int mustr = r.Next(1, 32000); 
            while (dict.GetRecById(mustr).Id == mustr) mustr = r.Next(1, 32000);

            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "objDictAdd";
            cmd.Parameters.Add("@ID_DICTIONARY", SqlDbType.BigInt).Value = dict.IdDictionary;
            cmd.Parameters.Add("@KEY_RECORD", SqlDbType.Int).Value = mustr;
            cmd.Parameters.Add("@VAL_RECORD", SqlDbType.NVarChar).Value = value;
            cmd.Parameters.Add("@ID_RECORD", SqlDbType.BigInt).Direction = ParameterDirection.Output;


            cmd.ExecuteNonQuery();


            return mustr;
            }
        }

        /// <summary>
        /// Overwrites the value stored under key id in dict's dictionary. The in-memory dict keeps
        /// the old value until it is loaded again.
        /// </summary>
        public static void Update(string value, int id, recArray dict)
        {
            Random r = new Random();
             

            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "objDictUpdate";
            cmd.Parameters.Add("@VAL_RECORD", SqlDbType.NVarChar).Value = value;
            cmd.Parameters.Add("@ID_DICTIONARY", SqlDbType.BigInt).Value = dict.IdDictionary;
            cmd.Parameters.Add("@KEY_RECORD", SqlDbType.Int).Value = id;

            cmd.ExecuteNonQuery();
            }

        }
        

    }
}
