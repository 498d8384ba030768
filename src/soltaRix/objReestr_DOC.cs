/*
 * Loads, adds, changes and deletes register documents through stored procedures, each call on its
 * own disposed connection. GetList reads every row into objects, and Add inserts a row and takes
 * the new key from an output parameter. Delete and Update work on the row with this instance's ID.
 * The document type travels as an int and is cast back to objReestrTypeDoc on reading. ToString
 * joins the cleaned name and the date into text that RemoveInvalidChars has made usable as a file
 * name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace soltaRix
{
    public class objReestr_DOC
    {
        /// <summary>
        /// Row key, which Delete and Update send through the ID property.
        /// </summary>
        private long _id_doc;

        /// <summary>
        /// Stored as an int column and turned back by an unchecked enum cast, so an int with no
        /// named member is still accepted.
        /// </summary>
        private objReestrTypeDoc _type_doc;
        private String _name_doc;
        private DateTime _date_doc;
        private String _speeker;

        private String _description;

        /// <summary>
        /// Assigns fields only and checks no argument.
        /// </summary>
        public objReestr_DOC(
            long id_doc,
            objReestrTypeDoc type_doc,
            String name_doc,
            DateTime date_doc,
            String speeker,
            String description)
        {
            _id_doc = id_doc;
            _type_doc = type_doc;
            _name_doc = name_doc;
            _date_doc = date_doc;
            _description = description;
            _speeker = speeker;
        }

        /// <summary>
        /// Replaces every character invalid in a file name with an underscore, so the text can be
        /// used as a file name.
        /// </summary>
        public String RemoveInvalidChars(String file_name)
        {
            // GetInvalidFileNameChars depends on the platform. On Windows it includes '/' and ':',
            // so "a/b:c" becomes "a_b_c". A null file_name throws at the first Replace.
            foreach (char c in System.IO.Path.GetInvalidFileNameChars())
            {
                // The replacement "_" is itself a valid character, so a single pass over the
                // invalid set is enough.
                file_name = file_name.Replace(c.ToString(), "_");
            }

            return file_name;
        }

        /// <summary>
        /// The dots are literal in a custom format string, so the date keeps dots whatever the
        /// culture's date separator is. Only the name needs cleaning.
        /// </summary>
        public override string ToString()
        {
            // Gives the document name with a "dd.MM.yyyy" date, such as "Minutes от 05.03.2014",
            // already fit for a file name.
            return RemoveInvalidChars(NAME_DOC) + " от " + DATE_DOC.ToString("dd.MM.yyyy");
        }

        public static List<objReestr_DOC> GetList()
        {
            // An empty list, not null, when no rows come back.
            List<objReestr_DOC> docs = new List<objReestr_DOC>();

            using (SqlConnection sqlconndata = Connections.GetNewConnectionDATA())
            {
                SqlCommand delcmd = sqlconndata.CreateCommand();
                // A 300-second timeout lets a long listing finish where the default 30 seconds would
                // cut it off.
                delcmd.CommandTimeout = 300;
                delcmd.CommandType = CommandType.StoredProcedure;
                delcmd.CommandText = "objReestrDocSelect";

                // Both the reader and the connection are disposed by their using blocks, also when
                // a row fails to convert.
                using (SqlDataReader myReader = delcmd.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        // The (int) unbox needs an int column: a NULL type_doc or another integer
                        // width throws InvalidCastException, and a NULL id_doc does the same for
                        // the long cast. Name, speaker and description turn DBNull into empty
                        // strings through ToString.
                        objReestr_DOC cur = new objReestr_DOC(
                                (long)myReader["id_doc"],
                                (objReestrTypeDoc)(int)myReader["type_doc"],
                                myReader["name_doc"].ToString(),
                                NullConvertor.DBToDateTime(myReader["date_doc"]),
                                myReader["speeker"].ToString(),
                                myReader["description"].ToString()
                            );
                        docs.Add(cur);
                    }

                    myReader.Close();
                }
            }

            return docs;
        }

        /// <summary>
        /// Returns true whenever no exception is thrown.
        /// </summary>
        public bool Delete()
        {
            using (SqlConnection sqlconndata = Connections.GetNewConnectionDATA())
            {
                SqlCommand delcmd = sqlconndata.CreateCommand();
                delcmd.CommandType = CommandType.StoredProcedure;
                delcmd.CommandText = "objReestrDocDelete";

                // The row is found by ID, and the instance keeps its fields after the call.
                delcmd.Parameters.Add("@ID_doc", SqlDbType.BigInt).Value = ID;

                delcmd.ExecuteNonQuery();
            }

            return true;
        }


        public static objReestr_DOC Add(
            objReestrTypeDoc type_doc,
            String name_doc,
            DateTime date_doc,
            String speeker,
            String description)
        {
            using (SqlConnection sqlconndata = Connections.GetNewConnectionDATA())
            {
                SqlCommand delcmd = sqlconndata.CreateCommand();
                delcmd.CommandType = CommandType.StoredProcedure;
                delcmd.CommandText = "objReestrDocAdd";

                // The enum is sent as its underlying int, the same form GetList casts back.
                delcmd.Parameters.Add("@type_doc", SqlDbType.Int).Value = (int)type_doc;
                delcmd.Parameters.Add("@name_doc", SqlDbType.NVarChar).Value = name_doc;
                // Date type drops the time part in the database; the returned object still keeps the
                // time passed in.
                delcmd.Parameters.Add("@date_doc", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_doc);
                // Stored-procedure parameters are matched by name, so sending description before
                // speaker, against the order of the signature, does not matter.
                delcmd.Parameters.Add("@description", SqlDbType.NVarChar).Value = description;
                delcmd.Parameters.Add("@speeker", SqlDbType.NVarChar).Value = speeker;

                // Filled by the stored procedure; the cast to long below throws if it stays NULL.
                delcmd.Parameters.Add("@id_doc", SqlDbType.BigInt).Direction = System.Data.ParameterDirection.Output;
                delcmd.ExecuteNonQuery();

                // Built from the caller's values, not re-read, so the returned object holds
                // exactly what was passed in.
                objReestr_DOC out_tb = new objReestr_DOC((long)delcmd.Parameters["@id_doc"].Value, type_doc, name_doc, date_doc, speeker, description);

                return out_tb;
            }
        }

        /// <summary>
        /// Fields change only after the database call succeeds.
        /// </summary>
        public void Update(
            objReestrTypeDoc type_doc,
            String name_doc,
            DateTime date_doc,
            String speeker,
            String description)
        {
            using (SqlConnection sqlconndata = Connections.GetNewConnectionDATA())
            {
                SqlCommand delcmd = sqlconndata.CreateCommand();
                delcmd.CommandType = CommandType.StoredProcedure;
                delcmd.CommandText = "objReestrDocUpdate";

                // Every column is sent on each call, so a caller changing one field must pass the
                // others with their current values.
                delcmd.Parameters.Add("@id_doc", SqlDbType.BigInt).Value = ID;
                delcmd.Parameters.Add("@type_doc", SqlDbType.Int).Value = (int)type_doc;
                delcmd.Parameters.Add("@name_doc", SqlDbType.NVarChar).Value = name_doc;
                delcmd.Parameters.Add("@date_doc", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_doc);
                delcmd.Parameters.Add("@description", SqlDbType.NVarChar).Value = description;
                delcmd.Parameters.Add("@speeker", SqlDbType.NVarChar).Value = speeker;


                delcmd.ExecuteNonQuery();
            }

            _type_doc = type_doc;
            _name_doc = name_doc;
            _date_doc = date_doc;
            _description = description;
            _speeker = speeker;
        }

        /// <summary>
        /// The properties have no setters, so after construction the fields change only through
        /// Update.
        /// </summary>
        public long ID
        {
            get { return _id_doc; }
        }

        public objReestrTypeDoc TYPE_DOC
        {
            get { return _type_doc; }
        }

        public string NAME_DOC
        {
            get { return _name_doc; }
        }

        public DateTime DATE_DOC
        {
            get { return _date_doc; }
        }

        public String SPEEKER
        {
            get { return _speeker; }
        }

        public string DESCRIPTION
        {
            get { return _description; }
        }
    }

}
