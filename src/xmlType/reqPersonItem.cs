/*
 * Reads and writes person records through stored procedures and turns each result row into a
 * reqPersonItem, which holds the name parts, contacts, a parsed location and one identity
 * document. Every database method gets its connection from MSSQLConnections.GetConnectionDATA,
 * builds a stored-procedure command and never opens or closes the connection, so that connection
 * must already be open. Readers are always drained into objects through the SqlDataReader
 * constructor and closed before the method returns. Add and Update build or change the object from
 * their own arguments once the procedure succeeds, and PersonGetItems sorts its list by using one
 * of the loaded items as the comparer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using kiCommonType;

namespace xmlType
{
    /// <summary>
    /// The class is its own comparer, so any instance, even an empty one, can be passed to
    /// List.Sort to order a list of persons by surname, first name and patronymic.
    /// </summary>
    public class reqPersonItem : IComparer<reqPersonItem>
    {
        public Int64 Id_User;
        public Int64 Id_Person;
        public string F_person;
        public string I_person;
        public string O_person;
        public string SNILS;
        public string E_mail;
        public string Phone;
        /// <summary>
        /// Private raw text of the location as stored in the database; Location is always built
        /// from it, in both constructors and in PersonUpdate, so the two never disagree after those
        /// calls.
        /// </summary>
        string db_location;
        public reqLocationItem Location;

        /// <summary>
        /// Code_Document through Desc describe the person's identity document and are saved and
        /// loaded together with the person in the same procedures.
        /// </summary>
        public string Code_Document;
        public string Name;
        public string Series;
        public string Number;
        public DateTime Date;
        public string IssueOrgan;
        public string Desc;

        /// <summary>
        /// Leaves every string and Location null and Date at DateTime.MinValue, so ToString gives
        /// two spaces and comparing such an item as the left argument throws.
        /// </summary>
        public reqPersonItem()
        { 
        }
        /// <summary>
        /// Always two spaces between parts, so a missing O_person leaves a trailing space, for
        /// example "Ivanov Ivan ".
        /// </summary>
        public override string ToString()
        {
            return this.F_person + " " + this.I_person + " " + this.O_person;
        }
        /// <summary>
        /// Joins document name, series and number with single spaces, so an empty series gives two
        /// spaces in a row, as in "Name  Number".
        /// </summary>
        public string GetDoc()
        {
            return this.Name + " " + this.Series +" "+ this.Number;
        }
        /// <summary>
        /// Orders by F_person, then I_person, then O_person, using culture-sensitive string
        /// comparison. A null part on the left throws NullReferenceException.
        /// </summary>
        int IComparer<reqPersonItem>.Compare(reqPersonItem oii1,reqPersonItem oii2)
        {
            // The != test is ordinal equality, used only to skip parts that match exactly; the
            // ordering itself comes from culture-sensitive CompareTo, so "Ivanov" against
            // "Ivanova" returns a negative number here.
            if (oii1.F_person != oii2.F_person) return oii1.F_person.CompareTo(oii2.F_person);
            if (oii1.I_person != oii2.I_person) return oii1.I_person.CompareTo(oii2.I_person);
            // Reached only when surname and first name match exactly; a null O_person on the right
            // side compares as smaller, since CompareTo(null) returns 1.
            return oii1.O_person.CompareTo(oii2.O_person);
        }
        /// <summary>
        /// Stores the arguments as given with no checks; PersonAdd uses it so the returned object
        /// reflects what was sent, not a fresh read from the database.
        /// </summary>
        public reqPersonItem(Int64 id_User,Int64 id_Person, string f_person, string i_person, string o_person, string sNILS, string e_mail,
                                    string phone, string location, string code_Document, string name, string series,
                                   string number, DateTime date, string issueOrgan, string desc)
        {
            Id_User = id_User;
            Id_Person = id_Person;
            F_person = f_person;
            I_person = i_person;
            O_person = o_person;
            SNILS = sNILS;
            E_mail = e_mail;
            Phone = phone;
            db_location = location;
            // The raw location string is kept in db_location, and Location is rebuilt from it
            // every time it changes.
            Location = new reqLocationItem(db_location);


            Code_Document = code_Document;
            Name = name;
            Series = series;
            Number = number;
            Date = date;
            IssueOrgan = issueOrgan;
            Desc = desc;
        }
        /// <summary>
        /// Id_User and Id_Person must not be DBNull, or Convert throws. The document date and
        /// description come from the columns date_doc and Desc_doc.
        /// </summary>
        public reqPersonItem(SqlDataReader r)
        {
            Id_User = Convert.ToInt64(r["Id_User"]);
            Id_Person = Convert.ToInt64(r["Id_Person"]);
            F_person = NullConvertorMS.ToString(r["F_person"]);
            I_person = NullConvertorMS.ToString(r["I_person"]);
            O_person = NullConvertorMS.ToString(r["O_person"]);
            SNILS = NullConvertorMS.ToString(r["SNILS"]);
            E_mail = NullConvertorMS.ToString(r["E_mail"]);
            Phone = NullConvertorMS.ToString(r["Phone"]);
            db_location = NullConvertorMS.ToString(r["Location"]);
            Location = new reqLocationItem(db_location);
            Code_Document = NullConvertorMS.ToString(r["code_Document"]);
            Name = NullConvertorMS.ToString(r["Name"]);
            Series = NullConvertorMS.ToString(r["Series"]);
            Number = NullConvertorMS.ToString(r["Number"]);
            Date = NullConvertorMS.DBToDateTime(r["date_doc"]);
            IssueOrgan = NullConvertorMS.ToString(r["IssueOrgan"]);
            Desc = NullConvertorMS.ToString(r["Desc_doc"]);
        }
        /// <summary>
        /// The last row wins. With no row, the result is null, which callers check for before using
        /// it.
        /// </summary>
        static public reqPersonItem PersonGetItem(Int64 id_person)
        {
            reqPersonItem Person = null;
            SqlConnection DATA_CON = MSSQLConnections.GetConnectionDATA();
            SqlCommand comm = DATA_CON.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "reqPersonGetItem";
            comm.Parameters.Add("@id_person", SqlDbType.BigInt).Value = id_person;
            // While this reader is open the connection cannot run another command unless multiple
            // active result sets are enabled, which is why it is closed before returning.
            SqlDataReader rdr = comm.ExecuteReader();
            while (rdr.Read())
            {
                Person = new reqPersonItem(rdr);
            }
            rdr.Close();
            return Person;
        }
        /// <summary>
        /// Returns an empty array when the user has no persons; otherwise the array is sorted by
        /// the comparer above.
        /// </summary>
        static public reqPersonItem[] PersonGetItems(Int64 id_user)
        {
            List<reqPersonItem> Persons = new List<reqPersonItem>();
            SqlConnection DATA_CON = MSSQLConnections.GetConnectionDATA();
            SqlCommand comm = DATA_CON.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "reqPersonGetItems";
            comm.Parameters.Add("@id_user", SqlDbType.BigInt).Value = id_user;
            SqlDataReader rdr = comm.ExecuteReader();
            while (rdr.Read())
            {
                Persons.Add(new reqPersonItem(rdr));
            }
            rdr.Close();
            // Any element can act as the comparer because the comparison does not use the
            // instance. The Count check avoids indexing into an empty list.
            if(Persons.Count > 0) Persons.Sort(Persons[0]);
            return Persons.ToArray();
        }


        /// <summary>
        /// Always returns true. A failure surfaces as an exception from ExecuteNonQuery, and in
        /// that case the fields stay unchanged. Id_User is not sent to the database.
        /// </summary>
        public bool PersonUpdate(string f_person, string i_person, string o_person, string sNILS, string e_mail,
                                    string phone, string location, string code_Document, string name, string series,
                                   string number, DateTime date, string issueOrgan, string desc)
        {
            // Used as returned; if it is not open, the execute call throws and no field changes.
            SqlConnection DATA_CON = MSSQLConnections.GetConnectionDATA();
            SqlCommand comm = DATA_CON.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "reqPersonUpdate";

            // The row is chosen by this instance's Id_Person, so the object must come from
            // PersonGetItem, PersonGetItems or PersonAdd for the update to hit a real row.
            comm.Parameters.Add("@Id_Person", SqlDbType.BigInt).Value = Id_Person;
            comm.Parameters.Add("@f_person", SqlDbType.NVarChar).Value = f_person;
            comm.Parameters.Add("@i_person", SqlDbType.NVarChar).Value = i_person;
            comm.Parameters.Add("@o_person", SqlDbType.NVarChar).Value = o_person;
            comm.Parameters.Add("@sNILS", SqlDbType.NVarChar).Value = sNILS;
            comm.Parameters.Add("@e_mail", SqlDbType.NVarChar).Value = e_mail;
            comm.Parameters.Add("@phone", SqlDbType.NVarChar).Value = phone;
            comm.Parameters.Add("@Location", SqlDbType.NVarChar).Value = location;
            comm.Parameters.Add("@code_Document", SqlDbType.NVarChar).Value = code_Document;
            comm.Parameters.Add("@name", SqlDbType.NVarChar).Value = name;
            comm.Parameters.Add("@series", SqlDbType.NVarChar).Value = series;
            comm.Parameters.Add("@number", SqlDbType.NVarChar).Value = number;
            comm.Parameters.Add("@issueOrgan", SqlDbType.NVarChar).Value = issueOrgan;
            comm.Parameters.Add("@desc_doc", SqlDbType.NVarChar).Value = desc;
            // Sent as SQL date, so the time-of-day part of the DateTime value is dropped in the
            // database but kept in this object.
            comm.Parameters.Add("@date_doc", SqlDbType.Date).Value = date;
            comm.ExecuteNonQuery();
            F_person = f_person;
            I_person = i_person;
            O_person = o_person;
            SNILS = sNILS;
            E_mail = e_mail;
            Phone = phone;
            // db_location and Location are replaced together so Location matches the new raw
            // string.
            db_location = location;
            Location = new reqLocationItem(db_location);


            Code_Document = code_Document;
            Name = name;
            Series = series;
            Number = number;
            Date = date;
            IssueOrgan = issueOrgan;
            Desc = desc;
            return true;
        }

        /// <summary>
        /// Inserts a person owned by id_User and returns a new object holding exactly the arguments
        /// plus the generated key; values the procedure itself changes on insert are not read back.
        /// </summary>
        static public reqPersonItem PersonAdd(Int64 id_User, string f_person, string i_person, string o_person, string sNILS, string e_mail,
                                                    string phone, string location, string code_Document, string name, string series,
                                                    string number, DateTime date, string issueOrgan, string desc)
        {
  

            SqlConnection DATA_CON = MSSQLConnections.GetConnectionDATA();
            SqlCommand comm = DATA_CON.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "reqPersonAdd";

            // The owner is set only here; PersonUpdate has no owner parameter, so ownership stays
            // fixed after insert.
            comm.Parameters.Add("@id_User", SqlDbType.BigInt).Value = id_User;
            comm.Parameters.Add("@f_person", SqlDbType.NVarChar).Value = f_person;
            comm.Parameters.Add("@i_person", SqlDbType.NVarChar).Value = i_person;
            comm.Parameters.Add("@o_person", SqlDbType.NVarChar).Value = o_person;
            comm.Parameters.Add("@sNILS", SqlDbType.NVarChar).Value = sNILS;
            comm.Parameters.Add("@e_mail", SqlDbType.NVarChar).Value = e_mail;
            comm.Parameters.Add("@phone", SqlDbType.NVarChar).Value = phone;
            comm.Parameters.Add("@Location", SqlDbType.NVarChar).Value = location;

            comm.Parameters.Add("@code_Document", SqlDbType.NVarChar).Value = code_Document;
            comm.Parameters.Add("@name", SqlDbType.NVarChar).Value = name;
            comm.Parameters.Add("@series", SqlDbType.NVarChar).Value = series;
            comm.Parameters.Add("@number", SqlDbType.NVarChar).Value = number;
            comm.Parameters.Add("@issueOrgan", SqlDbType.NVarChar).Value = issueOrgan;
            comm.Parameters.Add("@desc_doc", SqlDbType.NVarChar).Value = desc;
            comm.Parameters.Add("@date_doc", SqlDbType.Date).Value = date;

            // Declared with no value; the procedure fills it, and it is read only after
            // ExecuteNonQuery returns.
            comm.Parameters.Add("@Id_Person", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            comm.ExecuteNonQuery();
            // The new key is narrowed with Convert.ToInt32, so keys above 2147483647 throw
            // OverflowException.
            return  new reqPersonItem(id_User, Convert.ToInt32(comm.Parameters["@Id_Person"].Value),
                                        f_person, i_person, o_person, sNILS,
                                        e_mail, phone, location, 
                                        code_Document, name, series, number, date, 
                                        issueOrgan, desc);

        }
        /// <summary>
        /// Deletes by key alone; what happens to rows that refer to this person is left to the
        /// reqPersonDelete procedure.
        /// </summary>
        static public void PersonDelete(Int64 id_Person)
        {
            SqlConnection DATA_CON = MSSQLConnections.GetConnectionDATA();
            SqlCommand comm = DATA_CON.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "reqPersonDelete";
            comm.Parameters.Add("@Id_Person", SqlDbType.BigInt).Value = id_Person;
            comm.ExecuteNonQuery();        
        }
        /// <summary>
        /// Removes only the database row; this object keeps its fields, including Id_Person, so a
        /// later PersonUpdate on it targets a key that no longer exists.
        /// </summary>
        public void PersonDelete()
        {
            PersonDelete(this.Id_Person);
        }
    }
}
