/*
 * Represents one subject record, either a natural person (type 1) or an organisation, held in a
 * wide set of fiz* and ur* fields, and moves it to and from SQL Server through stored procedures.
 * Add, AddOrSelect, both Alter overloads, both Del overloads and the GetSubject* readers each take
 * a connection from MSSQLConnections.GetConnectionDATA and build a stored-procedure command with
 * one parameter per field. They then either execute the command or map each result row through the
 * SqlDataReader constructor. From outside, fields change only through the constructors and the
 * instance Alter, which writes to the database first and then copies its arguments in. The
 * remaining members build display strings (names, identity documents, addresses, signature forms)
 * by branching on nTypeSubject and calling dictPersonDocument, refKLADR and itIdNameItem for
 * lookups.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Data;

namespace kiCommonType
{
    /// <summary>
    /// One instance always stores both the person column set and the organisation column set,
    /// whatever its type; nTypeSubject decides which set the description members read.
    /// </summary>
    public class itSubjectItem
    {
        // Типы субъекта (nTypeSubject): 1 - физическое лицо, 2 - иностранная организация
        public const int cns_TYPESUBJECT_FIZPERSON = 1;
        public const int cns_TYPESUBJECT_INORGANIZATION = 2;
        #region Private Fields
        private long _nSubjectID;
		/// <summary>
		/// Members compare this against the literal 1, the value of cns_TYPESUBJECT_FIZPERSON. 1
		/// selects the person branch, and every other value, including 2, selects the organisation
		/// branch.
		/// </summary>
		private int _nTypeSubject;
		private string _fizLastName;
		private string _fizFirstName;
		private string _fizPatronymic;
		private string _fizDocType;
		private string _fizDocSeries;
		private string _fizDocNum;
		/// <summary>
		/// DateTime.MinValue is the parameterless constructor's empty date, and the description
		/// members treat MinValue as "no date" when printing the issue clause.
		/// </summary>
		private DateTime _fizDocDate;
		/// <summary>
		/// Decides how fizDocIssueName resolves. A negative value returns the stored
		/// _fizDocIssueName text, while zero or a positive value triggers a lookup by id.
		/// </summary>
		private long _fizDocIssueID;
        private string _fizDocIssueName;
		private string _fizSNILS;
		private string _fizINN;
		private string _fizEmail;
		private string _fizTelefon;
		private string _fizDolgnost;
		private string _urFullName;
		private string _urShortName;
		private string _urINN;
		private string _urOKOGU;
		private string _urOKPO;
		private string _urOGRN;
		/// <summary>
		/// Also exposed as fizBirdDate, so the same stored value appears under both property names.
		/// </summary>
		private DateTime _urOGRNDate;
		private string _urEGRUL;
		private DateTime _urEGRULDate;
		private string _urEmail;
		private string _urTelefon;
		/// <summary>
		/// Also exposed as fizBirdPlace.
		/// </summary>
		private string _urContact;
		private string _urFIO;
		private string _urDolgnost;
		private string _urCountry;
		private string _urTypeOrg;
		/// <summary>
		/// Passed to refKLADR.GetAdressView whenever a description includes the address.
		/// </summary>
		private string _Adres;
        #endregion

        #region Constructor
        /// <summary>
        /// Maps the row the reader is currently positioned on, so Read must already have returned
        /// true. Every column is accessed by name, and each listed name must exist in the result
        /// set or the indexer throws. String columns use ToString, so DBNull becomes an empty
        /// string. nTypeSubject and nSubjectID go through Convert, which throws on DBNull.
        /// </summary>
        public itSubjectItem(SqlDataReader r)
        {
			_nTypeSubject = Convert.ToInt32( r["nTypeSubject"] );
			_fizLastName = r["fizLastName"].ToString();
			_fizFirstName = r["fizFirstName"].ToString();
			_fizPatronymic = r["fizPatronymic"].ToString();
			_fizDocType = r["fizDocType"].ToString();
			_fizDocSeries = r["fizDocSeries"].ToString();
			_fizDocNum = r["fizDocNum"].ToString();
			// Columns that may be NULL, such as dates and the issuer id, go through
			// NullConvertorMS instead of Convert.
			_fizDocDate = NullConvertorMS.DBToDateTime( r["fizDocDate"] );
			_fizDocIssueID = NullConvertorMS.DBToInt64( r["fizDocIssueID"] );
            _fizDocIssueName = r["fizDocIssueName"].ToString();
			_fizSNILS = r["fizSNILS"].ToString();
			_fizINN = r["fizINN"].ToString();
			_fizEmail = r["fizEmail"].ToString();
			_fizTelefon = r["fizTelefon"].ToString();
			_fizDolgnost = r["fizDolgnost"].ToString();
			_urFullName = r["urFullName"].ToString();
			_urShortName = r["urShortName"].ToString();
			_urINN = r["urINN"].ToString();
			_urOKOGU = r["urOKOGU"].ToString();
			_urOKPO = r["urOKPO"].ToString();
			_urOGRN = r["urOGRN"].ToString();
			_urOGRNDate = NullConvertorMS.DBToDateTime( r["urOGRNDate"] );
			_urEGRUL = r["urEGRUL"].ToString();
			_urEGRULDate = NullConvertorMS.DBToDateTime( r["urEGRULDate"] );
			_urEmail = r["urEmail"].ToString();
			_urTelefon = r["urTelefon"].ToString();
			_urContact = r["urContact"].ToString();
			_urFIO = r["urFIO"].ToString();
			_urDolgnost = r["urDolgnost"].ToString();
			_urCountry = r["urCountry"].ToString();
			_urTypeOrg = r["urTypeOrg"].ToString();
			_Adres = r["Adres"].ToString();
            // The key is read last. Order does not matter here because every access is by column
            // name.
            _nSubjectID = Convert.ToInt64(r["nSubjectID"]);
        }

		/// <summary>
		/// Copies each argument into its field with no checks. Add and AddOrSelect build their
		/// returned objects with it, so a string passed as null stays null here, unlike in
		/// reader-built items.
		/// </summary>
		public itSubjectItem(long anSubjectID, int anTypeSubject, string afizLastName, string afizFirstName, string afizPatronymic, string afizDocType, string afizDocSeries, string afizDocNum, DateTime afizDocDate, long afizDocIssueID, string afizDocIssueName, string afizSNILS, string afizINN, string afizEmail, string afizTelefon, string afizDolgnost, string aurFullName, string aurShortName, string aurINN, string aurOKOGU, string aurOKPO, string aurOGRN, DateTime aurOGRNDate, string aurEGRUL, DateTime aurEGRULDate, string aurEmail, string aurTelefon, string aurContact, string aurFIO, string aurDolgnost, string aurCountry, string aurTypeOrg, string aAdres)
         {
			_nSubjectID = anSubjectID;
			_nTypeSubject = anTypeSubject;
			_fizLastName = afizLastName;
			_fizFirstName = afizFirstName;
			_fizPatronymic = afizPatronymic;
			_fizDocType = afizDocType;
			_fizDocSeries = afizDocSeries;
			_fizDocNum = afizDocNum;
			_fizDocDate = afizDocDate;
			_fizDocIssueID = afizDocIssueID;
            _fizDocIssueName = afizDocIssueName;
			_fizSNILS = afizSNILS;
			_fizINN = afizINN;
			_fizEmail = afizEmail;
			_fizTelefon = afizTelefon;
			_fizDolgnost = afizDolgnost;
			_urFullName = aurFullName;
			_urShortName = aurShortName;
			_urINN = aurINN;
			_urOKOGU = aurOKOGU;
			_urOKPO = aurOKPO;
			_urOGRN = aurOGRN;
			_urOGRNDate = aurOGRNDate;
			_urEGRUL = aurEGRUL;
			_urEGRULDate = aurEGRULDate;
			_urEmail = aurEmail;
			_urTelefon = aurTelefon;
			_urContact = aurContact;
			_urFIO = aurFIO;
			_urDolgnost = aurDolgnost;
			_urCountry = aurCountry;
			_urTypeOrg = aurTypeOrg;
			_Adres = aAdres;
        }

		/// <summary>
		/// Builds an empty item: id Int32.MinValue, type 8, empty strings and DateTime.MinValue
		/// dates. Because 8 is not 1, ToString, Email and the other branching members take the
		/// organisation path and return text based on the empty urFullName. The negative issuer id
		/// keeps fizDocIssueName on the stored empty name without a lookup.
		/// </summary>
		public itSubjectItem()
         {
			_nSubjectID = Int32.MinValue;
			_nTypeSubject = 8;
			_fizLastName = string.Empty;
			_fizFirstName = string.Empty;
			_fizPatronymic = string.Empty;
			_fizDocType = string.Empty;
			_fizDocSeries = string.Empty;
			_fizDocNum = string.Empty;
			_fizDocDate = DateTime.MinValue;
			_fizDocIssueID = Int32.MinValue;
            _fizDocIssueName = string.Empty;
			_fizSNILS = string.Empty;
			_fizINN = string.Empty;
			_fizEmail = string.Empty;
			_fizTelefon = string.Empty;
			_fizDolgnost = string.Empty;
			_urFullName = string.Empty;
			_urShortName = string.Empty;
			_urINN = string.Empty;
			_urOKOGU = string.Empty;
			_urOKPO = string.Empty;
			_urOGRN = string.Empty;
			_urOGRNDate = DateTime.MinValue;
			_urEGRUL = string.Empty;
			_urEGRULDate = DateTime.MinValue;
			_urEmail = string.Empty;
			_urTelefon = string.Empty;
			_urContact = string.Empty;
			_urFIO = string.Empty;
			_urDolgnost = string.Empty;
			_urCountry = string.Empty;
			_urTypeOrg = string.Empty;
			_Adres = string.Empty;
        }
        #endregion



		#region Static Methods

        public static itSubjectItem Add(int anTypeSubject, string afizLastName, string afizFirstName, string afizPatronymic, string afizDocType, string afizDocSeries, string afizDocNum, DateTime afizDocDate, long afizDocIssueID, string afizDocIssueName, string afizSNILS, string afizINN, string afizEmail, string afizTelefon, string afizDolgnost, string aurFullName, string aurShortName, string aurINN, string aurOKOGU, string aurOKPO, string aurOGRN, DateTime aurOGRNDate, string aurEGRUL, DateTime aurEGRULDate, string aurEmail, string aurTelefon, string aurContact, string aurFIO, string aurDolgnost, string aurCountry, string aurTypeOrg, string aAdres)
		{
            // The command is created on whatever connection GetConnectionDATA supplies; this
            // method neither opens nor closes it.
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sprSubjectAdd";
            cmd.Parameters.Add("@nTypeSubject",SqlDbType.Int).Value = anTypeSubject;
            cmd.Parameters.Add("@fizLastName",SqlDbType.NVarChar).Value = afizLastName;
            cmd.Parameters.Add("@fizFirstName",SqlDbType.NVarChar).Value = afizFirstName;
            cmd.Parameters.Add("@fizPatronymic",SqlDbType.NVarChar).Value = afizPatronymic;
            cmd.Parameters.Add("@fizDocType",SqlDbType.NVarChar).Value = afizDocType;
            cmd.Parameters.Add("@fizDocSeries",SqlDbType.NVarChar).Value = afizDocSeries;
            cmd.Parameters.Add("@fizDocNum",SqlDbType.NVarChar).Value = afizDocNum;
            // Both dates and the issuer id go through NullConvertorMS converters before binding,
            // while string arguments are bound exactly as given.
            cmd.Parameters.Add("@fizDocDate",SqlDbType.Date).Value = NullConvertorMS.DateTimeToDB( afizDocDate );
            cmd.Parameters.Add("@fizDocIssueID",SqlDbType.BigInt).Value = NullConvertorMS.Int64ToDB( afizDocIssueID );
            cmd.Parameters.Add("@fizDocIssueName",SqlDbType.NVarChar).Value = afizDocIssueName;
            cmd.Parameters.Add("@fizSNILS",SqlDbType.NVarChar).Value = afizSNILS;
            cmd.Parameters.Add("@fizINN",SqlDbType.NVarChar).Value = afizINN;
            cmd.Parameters.Add("@fizEmail",SqlDbType.NVarChar).Value = afizEmail;
            cmd.Parameters.Add("@fizTelefon",SqlDbType.NVarChar).Value = afizTelefon;
            cmd.Parameters.Add("@fizDolgnost",SqlDbType.NVarChar).Value = afizDolgnost;
            cmd.Parameters.Add("@urFullName",SqlDbType.NVarChar).Value = aurFullName;
            cmd.Parameters.Add("@urShortName",SqlDbType.NVarChar).Value = aurShortName;
            cmd.Parameters.Add("@urINN",SqlDbType.NVarChar).Value = aurINN;
            cmd.Parameters.Add("@urOKOGU",SqlDbType.NVarChar).Value = aurOKOGU;
            cmd.Parameters.Add("@urOKPO",SqlDbType.NVarChar).Value = aurOKPO;
            cmd.Parameters.Add("@urOGRN",SqlDbType.NVarChar).Value = aurOGRN;
            cmd.Parameters.Add("@urOGRNDate",SqlDbType.Date).Value = NullConvertorMS.DateTimeToDB( aurOGRNDate );
            cmd.Parameters.Add("@urEGRUL",SqlDbType.NVarChar).Value = aurEGRUL;
            cmd.Parameters.Add("@urEGRULDate",SqlDbType.Date).Value = NullConvertorMS.DateTimeToDB( aurEGRULDate );
            cmd.Parameters.Add("@urEmail",SqlDbType.NVarChar).Value = aurEmail;
            cmd.Parameters.Add("@urTelefon",SqlDbType.NVarChar).Value = aurTelefon;
            cmd.Parameters.Add("@urContact",SqlDbType.NVarChar).Value = aurContact;
            cmd.Parameters.Add("@urFIO",SqlDbType.NVarChar).Value = aurFIO;
            cmd.Parameters.Add("@urDolgnost",SqlDbType.NVarChar).Value = aurDolgnost;
            cmd.Parameters.Add("@urCountry",SqlDbType.NVarChar).Value = aurCountry;
            cmd.Parameters.Add("@urTypeOrg",SqlDbType.NVarChar).Value = aurTypeOrg;
            cmd.Parameters.Add("@Adres",SqlDbType.NVarChar).Value = aAdres;
            // Output-only parameter. Its value after execution becomes the id of the returned
            // item.
            cmd.Parameters.Add("@nSubjectID", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            cmd.ExecuteNonQuery();
            // Convert.ToInt64 throws InvalidCastException if the output comes back as DBNull, so
            // an item is returned only when the procedure sets the key.
            long aid = Convert.ToInt64( cmd.Parameters["@nSubjectID"].Value );
            return new itSubjectItem(aid, anTypeSubject, afizLastName, afizFirstName, afizPatronymic, afizDocType, afizDocSeries, afizDocNum, afizDocDate, afizDocIssueID, afizDocIssueName, afizSNILS, afizINN, afizEmail, afizTelefon, afizDolgnost, aurFullName, aurShortName, aurINN, aurOKOGU, aurOKPO, aurOGRN, aurOGRNDate, aurEGRUL, aurEGRULDate, aurEmail, aurTelefon, aurContact, aurFIO, aurDolgnost, aurCountry, aurTypeOrg, aAdres);
        }

        public static itSubjectItem AddOrSelect(int anTypeSubject, string afizLastName, string afizFirstName, string afizPatronymic, string afizDocType, string afizDocSeries, string afizDocNum, DateTime afizDocDate, long afizDocIssueID, string afizDocIssueName, string afizSNILS, string afizINN, string afizEmail, string afizTelefon, string afizDolgnost, string aurFullName, string aurShortName, string aurINN, string aurOKOGU, string aurOKPO, string aurOGRN, DateTime aurOGRNDate, string aurEGRUL, DateTime aurEGRULDate, string aurEmail, string aurTelefon, string aurContact, string aurFIO, string aurDolgnost, string aurCountry, string aurTypeOrg, string aAdres)
        {
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sprSubjectAddOrSelect";
            cmd.Parameters.Add("@nTypeSubject", SqlDbType.Int).Value = anTypeSubject;
            cmd.Parameters.Add("@fizLastName", SqlDbType.NVarChar).Value = afizLastName;
            cmd.Parameters.Add("@fizFirstName", SqlDbType.NVarChar).Value = afizFirstName;
            cmd.Parameters.Add("@fizPatronymic", SqlDbType.NVarChar).Value = afizPatronymic;
            cmd.Parameters.Add("@fizDocType", SqlDbType.NVarChar).Value = afizDocType;
            cmd.Parameters.Add("@fizDocSeries", SqlDbType.NVarChar).Value = afizDocSeries;
            cmd.Parameters.Add("@fizDocNum", SqlDbType.NVarChar).Value = afizDocNum;
            cmd.Parameters.Add("@fizDocDate", SqlDbType.Date).Value = NullConvertorMS.DateTimeToDB(afizDocDate);
            cmd.Parameters.Add("@fizDocIssueID", SqlDbType.BigInt).Value = NullConvertorMS.Int64ToDB(afizDocIssueID);
            cmd.Parameters.Add("@fizDocIssueName", SqlDbType.NVarChar).Value = afizDocIssueName;
            cmd.Parameters.Add("@fizSNILS", SqlDbType.NVarChar).Value = afizSNILS;
            cmd.Parameters.Add("@fizINN", SqlDbType.NVarChar).Value = afizINN;
            cmd.Parameters.Add("@fizEmail", SqlDbType.NVarChar).Value = afizEmail;
            cmd.Parameters.Add("@fizTelefon", SqlDbType.NVarChar).Value = afizTelefon;
            cmd.Parameters.Add("@fizDolgnost", SqlDbType.NVarChar).Value = afizDolgnost;
            cmd.Parameters.Add("@urFullName", SqlDbType.NVarChar).Value = aurFullName;
            cmd.Parameters.Add("@urShortName", SqlDbType.NVarChar).Value = aurShortName;
            cmd.Parameters.Add("@urINN", SqlDbType.NVarChar).Value = aurINN;
            cmd.Parameters.Add("@urOKOGU", SqlDbType.NVarChar).Value = aurOKOGU;
            cmd.Parameters.Add("@urOKPO", SqlDbType.NVarChar).Value = aurOKPO;
            cmd.Parameters.Add("@urOGRN", SqlDbType.NVarChar).Value = aurOGRN;
            cmd.Parameters.Add("@urOGRNDate", SqlDbType.Date).Value = NullConvertorMS.DateTimeToDB(aurOGRNDate);
            cmd.Parameters.Add("@urEGRUL", SqlDbType.NVarChar).Value = aurEGRUL;
            cmd.Parameters.Add("@urEGRULDate", SqlDbType.Date).Value = NullConvertorMS.DateTimeToDB(aurEGRULDate);
            cmd.Parameters.Add("@urEmail", SqlDbType.NVarChar).Value = aurEmail;
            cmd.Parameters.Add("@urTelefon", SqlDbType.NVarChar).Value = aurTelefon;
            cmd.Parameters.Add("@urContact", SqlDbType.NVarChar).Value = aurContact;
            cmd.Parameters.Add("@urFIO", SqlDbType.NVarChar).Value = aurFIO;
            cmd.Parameters.Add("@urDolgnost", SqlDbType.NVarChar).Value = aurDolgnost;
            cmd.Parameters.Add("@urCountry", SqlDbType.NVarChar).Value = aurCountry;
            cmd.Parameters.Add("@urTypeOrg", SqlDbType.NVarChar).Value = aurTypeOrg;
            cmd.Parameters.Add("@Adres", SqlDbType.NVarChar).Value = aAdres;
            cmd.Parameters.Add("@nSubjectID", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            cmd.Parameters.Add("@POUT", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            cmd.ExecuteNonQuery();
            long aid = Convert.ToInt64(cmd.Parameters["@nSubjectID"].Value);
            return new itSubjectItem(aid, anTypeSubject, afizLastName, afizFirstName, afizPatronymic, afizDocType, afizDocSeries, afizDocNum, afizDocDate, afizDocIssueID, afizDocIssueName, afizSNILS, afizINN, afizEmail, afizTelefon, afizDolgnost, aurFullName, aurShortName, aurINN, aurOKOGU, aurOKPO, aurOGRN, aurOGRNDate, aurEGRUL, aurEGRULDate, aurEmail, aurTelefon, aurContact, aurFIO, aurDolgnost, aurCountry, aurTypeOrg, aAdres);
        }

        /// <summary>
        /// Updates the row for this item's _nSubjectID through sprSubjectUpdate, then copies every
        /// argument into the fields. The copy runs only after ExecuteNonQuery returns, so a
        /// database exception leaves the object unchanged. The id itself never changes, and the
        /// method returns true whenever no exception is thrown.
        /// </summary>
        public bool Alter(int anTypeSubject, string afizLastName, string afizFirstName, string afizPatronymic, string afizDocType, string afizDocSeries, string afizDocNum, DateTime afizDocDate, long afizDocIssueID, string afizDocIssueName, string afizSNILS, string afizINN, string afizEmail, string afizTelefon, string afizDolgnost, string aurFullName, string aurShortName, string aurINN, string aurOKOGU, string aurOKPO, string aurOGRN, DateTime aurOGRNDate, string aurEGRUL, DateTime aurEGRULDate, string aurEmail, string aurTelefon, string aurContact, string aurFIO, string aurDolgnost, string aurCountry, string aurTypeOrg, string aAdres)
		{
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sprSubjectUpdate";
            cmd.Parameters.Add("@nTypeSubject",SqlDbType.Int).Value = anTypeSubject;
            cmd.Parameters.Add("@fizLastName",SqlDbType.NVarChar).Value = afizLastName;
            cmd.Parameters.Add("@fizFirstName",SqlDbType.NVarChar).Value = afizFirstName;
            cmd.Parameters.Add("@fizPatronymic",SqlDbType.NVarChar).Value = afizPatronymic;
            cmd.Parameters.Add("@fizDocType",SqlDbType.NVarChar).Value = afizDocType;
            cmd.Parameters.Add("@fizDocSeries",SqlDbType.NVarChar).Value = afizDocSeries;
            cmd.Parameters.Add("@fizDocNum",SqlDbType.NVarChar).Value = afizDocNum;
            cmd.Parameters.Add("@fizDocDate",SqlDbType.Date).Value = NullConvertorMS.DateTimeToDB( afizDocDate );
            cmd.Parameters.Add("@fizDocIssueID",SqlDbType.BigInt).Value = NullConvertorMS.Int64ToDB( afizDocIssueID );
            cmd.Parameters.Add("@fizDocIssueName",SqlDbType.NVarChar).Value = afizDocIssueName;
            cmd.Parameters.Add("@fizSNILS",SqlDbType.NVarChar).Value = afizSNILS;
            cmd.Parameters.Add("@fizINN",SqlDbType.NVarChar).Value = afizINN;
            cmd.Parameters.Add("@fizEmail",SqlDbType.NVarChar).Value = afizEmail;
            cmd.Parameters.Add("@fizTelefon",SqlDbType.NVarChar).Value = afizTelefon;
            cmd.Parameters.Add("@fizDolgnost",SqlDbType.NVarChar).Value = afizDolgnost;
            cmd.Parameters.Add("@urFullName",SqlDbType.NVarChar).Value = aurFullName;
            cmd.Parameters.Add("@urShortName",SqlDbType.NVarChar).Value = aurShortName;
            cmd.Parameters.Add("@urINN",SqlDbType.NVarChar).Value = aurINN;
            cmd.Parameters.Add("@urOKOGU",SqlDbType.NVarChar).Value = aurOKOGU;
            cmd.Parameters.Add("@urOKPO",SqlDbType.NVarChar).Value = aurOKPO;
            cmd.Parameters.Add("@urOGRN",SqlDbType.NVarChar).Value = aurOGRN;
            cmd.Parameters.Add("@urOGRNDate",SqlDbType.Date).Value = NullConvertorMS.DateTimeToDB( aurOGRNDate );
            cmd.Parameters.Add("@urEGRUL",SqlDbType.NVarChar).Value = aurEGRUL;
            cmd.Parameters.Add("@urEGRULDate",SqlDbType.Date).Value = NullConvertorMS.DateTimeToDB( aurEGRULDate );
            cmd.Parameters.Add("@urEmail",SqlDbType.NVarChar).Value = aurEmail;
            cmd.Parameters.Add("@urTelefon",SqlDbType.NVarChar).Value = aurTelefon;
            cmd.Parameters.Add("@urContact",SqlDbType.NVarChar).Value = aurContact;
            cmd.Parameters.Add("@urFIO",SqlDbType.NVarChar).Value = aurFIO;
            cmd.Parameters.Add("@urDolgnost",SqlDbType.NVarChar).Value = aurDolgnost;
            cmd.Parameters.Add("@urCountry",SqlDbType.NVarChar).Value = aurCountry;
            cmd.Parameters.Add("@urTypeOrg",SqlDbType.NVarChar).Value = aurTypeOrg;
            cmd.Parameters.Add("@Adres",SqlDbType.NVarChar).Value = aAdres;
            // The key comes from the instance, not from an argument; on a default-built item it is
            // Int32.MinValue.
            cmd.Parameters.Add("@nSubjectID", SqlDbType.BigInt).Value = _nSubjectID;
            cmd.ExecuteNonQuery();
			
            // Mirrors the sent values locally so later property reads match the update without
            // reloading the row.
            _nTypeSubject = anTypeSubject;
            _fizLastName = afizLastName;
            _fizFirstName = afizFirstName;
            _fizPatronymic = afizPatronymic;
            _fizDocType = afizDocType;
            _fizDocSeries = afizDocSeries;
            _fizDocNum = afizDocNum;
            _fizDocDate = afizDocDate;
            _fizDocIssueID = afizDocIssueID;
            _fizDocIssueName = afizDocIssueName;
            _fizSNILS = afizSNILS;
            _fizINN = afizINN;
            _fizEmail = afizEmail;
            _fizTelefon = afizTelefon;
            _fizDolgnost = afizDolgnost;
            _urFullName = aurFullName;
            _urShortName = aurShortName;
            _urINN = aurINN;
            _urOKOGU = aurOKOGU;
            _urOKPO = aurOKPO;
            _urOGRN = aurOGRN;
            _urOGRNDate = aurOGRNDate;
            _urEGRUL = aurEGRUL;
            _urEGRULDate = aurEGRULDate;
            _urEmail = aurEmail;
            _urTelefon = aurTelefon;
            _urContact = aurContact;
            _urFIO = aurFIO;
            _urDolgnost = aurDolgnost;
            _urCountry = aurCountry;
            _urTypeOrg = aurTypeOrg;
            _Adres = aAdres;
            return true;
        }

		/// <summary>
		/// Performs the same update as the instance overload but for an explicit id. No in-memory
		/// item is touched, so an existing object for that id keeps its old values until it is
		/// reloaded.
		/// </summary>
		public static bool Alter(long anSubjectId, int anTypeSubject, string afizLastName, string afizFirstName, string afizPatronymic, string afizDocType, string afizDocSeries, string afizDocNum, DateTime afizDocDate, long afizDocIssueID, string afizDocIssueName, string afizSNILS, string afizINN, string afizEmail, string afizTelefon, string afizDolgnost, string aurFullName, string aurShortName, string aurINN, string aurOKOGU, string aurOKPO, string aurOGRN, DateTime aurOGRNDate, string aurEGRUL, DateTime aurEGRULDate, string aurEmail, string aurTelefon, string aurContact, string aurFIO, string aurDolgnost, string aurCountry, string aurTypeOrg, string aAdres)
		{ 
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sprSubjectUpdate";
            cmd.Parameters.Add("@nTypeSubject",SqlDbType.Int).Value = anTypeSubject;
            cmd.Parameters.Add("@fizLastName",SqlDbType.NVarChar).Value = afizLastName;
            cmd.Parameters.Add("@fizFirstName",SqlDbType.NVarChar).Value = afizFirstName;
            cmd.Parameters.Add("@fizPatronymic",SqlDbType.NVarChar).Value = afizPatronymic;
            cmd.Parameters.Add("@fizDocType",SqlDbType.NVarChar).Value = afizDocType;
            cmd.Parameters.Add("@fizDocSeries",SqlDbType.NVarChar).Value = afizDocSeries;
            cmd.Parameters.Add("@fizDocNum",SqlDbType.NVarChar).Value = afizDocNum;
            cmd.Parameters.Add("@fizDocDate",SqlDbType.Date).Value = NullConvertorMS.DateTimeToDB( afizDocDate );
            cmd.Parameters.Add("@fizDocIssueID",SqlDbType.BigInt).Value = NullConvertorMS.Int64ToDB( afizDocIssueID );
            cmd.Parameters.Add("@fizDocIssueName",SqlDbType.NVarChar).Value = afizDocIssueName;
            cmd.Parameters.Add("@fizSNILS",SqlDbType.NVarChar).Value = afizSNILS;
            cmd.Parameters.Add("@fizINN",SqlDbType.NVarChar).Value = afizINN;
            cmd.Parameters.Add("@fizEmail",SqlDbType.NVarChar).Value = afizEmail;
            cmd.Parameters.Add("@fizTelefon",SqlDbType.NVarChar).Value = afizTelefon;
            cmd.Parameters.Add("@fizDolgnost",SqlDbType.NVarChar).Value = afizDolgnost;
            cmd.Parameters.Add("@urFullName",SqlDbType.NVarChar).Value = aurFullName;
            cmd.Parameters.Add("@urShortName",SqlDbType.NVarChar).Value = aurShortName;
            cmd.Parameters.Add("@urINN",SqlDbType.NVarChar).Value = aurINN;
            cmd.Parameters.Add("@urOKOGU",SqlDbType.NVarChar).Value = aurOKOGU;
            cmd.Parameters.Add("@urOKPO",SqlDbType.NVarChar).Value = aurOKPO;
            cmd.Parameters.Add("@urOGRN",SqlDbType.NVarChar).Value = aurOGRN;
            cmd.Parameters.Add("@urOGRNDate",SqlDbType.Date).Value = NullConvertorMS.DateTimeToDB( aurOGRNDate );
            cmd.Parameters.Add("@urEGRUL",SqlDbType.NVarChar).Value = aurEGRUL;
            cmd.Parameters.Add("@urEGRULDate",SqlDbType.Date).Value = NullConvertorMS.DateTimeToDB( aurEGRULDate );
            cmd.Parameters.Add("@urEmail",SqlDbType.NVarChar).Value = aurEmail;
            cmd.Parameters.Add("@urTelefon",SqlDbType.NVarChar).Value = aurTelefon;
            cmd.Parameters.Add("@urContact",SqlDbType.NVarChar).Value = aurContact;
            cmd.Parameters.Add("@urFIO",SqlDbType.NVarChar).Value = aurFIO;
            cmd.Parameters.Add("@urDolgnost",SqlDbType.NVarChar).Value = aurDolgnost;
            cmd.Parameters.Add("@urCountry",SqlDbType.NVarChar).Value = aurCountry;
            cmd.Parameters.Add("@urTypeOrg",SqlDbType.NVarChar).Value = aurTypeOrg;
            cmd.Parameters.Add("@Adres",SqlDbType.NVarChar).Value = aAdres;
            // The key is the caller's anSubjectId. The method returns true whenever execution does
            // not throw, whatever the procedure does with an unknown id.
            cmd.Parameters.Add("@nSubjectID", SqlDbType.BigInt).Value = anSubjectId;
            cmd.ExecuteNonQuery();
            return true;
        }

        /// <summary>
        /// Deletes the row for _nSubjectID through sprSubjectDelete. The object keeps its id and
        /// fields afterwards, and the method returns true unless execution throws.
        /// </summary>
        public bool Del()
        {
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sprSubjectDelete";
            cmd.Parameters.Add("@nSubjectID", SqlDbType.BigInt).Value = _nSubjectID;
            cmd.ExecuteNonQuery();
            return true;
        }

        /// <summary>
        /// Static form of the delete that takes the key directly and involves no instance.
        /// </summary>
        public static bool Del(long id)
        {
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sprSubjectDelete";
            cmd.Parameters.Add("@nSubjectID", SqlDbType.BigInt).Value = id;
            cmd.ExecuteNonQuery();
            return true;
        }

		/// <summary>
		/// Runs sprSubjectSelect with no parameters and maps each row through the reader
		/// constructor. An empty result gives a zero-length array, never null.
		/// </summary>
		public static itSubjectItem[] GetSubjectList() 
		{

			List<itSubjectItem> ret = new List<itSubjectItem>();
            {
                SqlConnection conn = MSSQLConnections.GetConnectionDATA();
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "sprSubjectSelect";
                SqlDataReader r = cmd.ExecuteReader();
                while (r.Read())
                {
                    // Each row is mapped before the next Read, because the reader constructor
                    // reads from the current row.
                    ret.Add(new itSubjectItem(r));
                }
                r.Close();
                return ret.ToArray();
            };
		}

        /// <summary>
        /// Returns null when sprSubjectSelectByID yields no row. If it yields several, each is
        /// built in turn and the last one wins.
        /// </summary>
        public static itSubjectItem GetSubject(long SubjectId)
        {

            itSubjectItem oret = null;
            {
                SqlConnection conn = MSSQLConnections.GetConnectionDATA();
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "sprSubjectSelectByID";
                cmd.Parameters.Add("@nSubjectID", SqlDbType.BigInt).Value = SubjectId;
                SqlDataReader r = cmd.ExecuteReader();
                while (r.Read())
                {
                    oret = new itSubjectItem(r);
                }
                r.Close();
                return oret;
            };
        }

        /// <summary>
        /// Runs the same lookup as GetSubject but returns the item's ToString(). That is the
        /// space-joined person name for type 1 and urFullName otherwise, or an empty string when no
        /// row is found.
        /// </summary>
        public static string GetSubjectName(long SubjectId)
        {

            string oret = string.Empty;
            {
                SqlConnection conn = MSSQLConnections.GetConnectionDATA();
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "sprSubjectSelectByID";
                cmd.Parameters.Add("@nSubjectID", SqlDbType.BigInt).Value = SubjectId;
                SqlDataReader r = cmd.ExecuteReader();
                while (r.Read())
                {
                    // A full item is built just to call ToString, so every column must still map
                    // as in the reader constructor.
                    oret = (new itSubjectItem(r)).ToString();
                }
                r.Close();
                return oret;
            };
        }

		/// <summary>
		/// Filters through sprSubjectSelectByType using the given type, for example the constants
		/// above. Like the unfiltered overload, it returns an empty array when nothing matches.
		/// </summary>
		public static itSubjectItem[] GetSubjectList(int TypeSubject) 
		{

			List<itSubjectItem> ret = new List<itSubjectItem>();
			{
                SqlConnection conn = MSSQLConnections.GetConnectionDATA();
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "sprSubjectSelectByType";
                cmd.Parameters.Add("@nTypeSubject",SqlDbType.Int).Value = TypeSubject;
                SqlDataReader r = cmd.ExecuteReader();
                while (r.Read())
                {
                    ret.Add(new itSubjectItem(r));
                }
                r.Close();
                return ret.ToArray();
            };
		}
        #endregion

		#region Methods
		/// <summary>
		/// Type 1 joins last name, first name and patronymic with single spaces, so an empty part
		/// leaves a doubled or trailing space: "Aaa Bbb " for an empty patronymic. Every other
		/// type, including the default 8, returns urFullName.
		/// </summary>
		public override string ToString()
		{
            if (nTypeSubject== 1)
                return fizLastName + " " + fizFirstName + " " + fizPatronymic;
            else
                return urFullName;

		}

        /// <summary>
        /// Picks fizEmail for type 1 and urEmail for every other type, with no fallback when the
        /// chosen one is empty.
        /// </summary>
        public string Email()
        {
            if (nTypeSubject == 1)
                return fizEmail;
            else
                return urEmail;
        }
		#endregion
		


		#region Public Properties

		public long nSubjectID
		{
			get => _nSubjectID;
		}
		public int nTypeSubject
		{
			get => _nTypeSubject;
		}
		public string fizLastName
		{
			get => _fizLastName;
		}
		public string fizFirstName
		{
			get => _fizFirstName;
		}
		public string fizPatronymic
		{
			get => _fizPatronymic;
		}
		public string fizDocType
		{
			get => _fizDocType;
		}
        /// <summary>
        /// Resolves fizDocType through a new dictPersonDocument on every read; several description
        /// members repeat the same lookup inline.
        /// </summary>
        public string fizDocName
        {
            get =>  new dictPersonDocument().GetValueByCode(fizDocType);
        }
		public string fizDocSeries
		{
			get => _fizDocSeries;
		}
		public string fizDocNum
		{
			get => _fizDocNum;
		}
		public DateTime fizDocDate
		{
			get => _fizDocDate;
		}
		public long fizDocIssueID
		{
			get => _fizDocIssueID;
		}
        /// <summary>
        /// A negative id returns the free-text _fizDocIssueName. Otherwise the name comes from
        /// itIdNameItem.GetItem by id, the stored text is ignored, and an empty string is returned
        /// when GetItem gives null. Each read repeats the lookup.
        /// </summary>
        public string fizDocIssueName
        {
            get
            {
                if (_fizDocIssueID < 0) return _fizDocIssueName;
                itIdNameItem c = itIdNameItem.GetItem("sprIssueOrgSelectByID", "nId", "nName", _fizDocIssueID);
                if (c == null) return string.Empty;
                return c.Name;
            }
        }

        /// <summary>
        /// Returns the character at ind as a one-character string, or "-" when value is too short,
        /// so fizSNILSFormat can fill every slot. value must be non-null and ind non-negative.
        /// </summary>
        public string getPos(string value, int ind)
        {
            if (value.Length > ind) return value[ind].ToString();
            return "-";
        }

        public string fizSNILS
        {
            get => _fizSNILS;
        }
        /// <summary>
        /// Lays out the first eleven characters of fizSNILSeX as ddd-ddd-ddd dd. For example, "123
        /// 456 789 01" strips to "12345678901" and becomes "123-456-789 01". Characters past the
        /// eleventh are dropped, and missing ones show as "-", so "12345" gives "123-45----- --".
        /// </summary>
        public string fizSNILSFormat
        {
            get => string.Format("{0}{1}{2}-{3}{4}{5}-{6}{7}{8} {9}{10}", getPos(fizSNILSeX, 0), getPos(fizSNILSeX, 1), getPos(fizSNILSeX, 2), getPos(fizSNILSeX, 3), getPos(fizSNILSeX, 4), getPos(fizSNILSeX, 5), getPos(fizSNILSeX, 6), getPos(fizSNILSeX, 7), getPos(fizSNILSeX, 8), getPos(fizSNILSeX, 9), getPos(fizSNILSeX, 10));
        }
        /// <summary>
        /// Removes every space and hyphen from the stored value and keeps all other characters, so
        /// "123-456-789 01" becomes "12345678901".
        /// </summary>
        public string fizSNILSeX
        {
            get => _fizSNILS.Replace(" ", "").Replace("-", "");
        }
        public string fizINN
		{
			get => _fizINN;
		}
		public string fizEmail
		{
			get => _fizEmail;
		}
		public string fizTelefon
		{
			get => _fizTelefon;
		}
		public string fizDolgnost
		{
			get => _fizDolgnost;
		}

        /// <summary>
        /// fizBirdDate and fizBirdPlace read the organisation fields _urOGRNDate and _urContact, so
        /// setting those slots sets these values too.
        /// </summary>
        public DateTime fizBirdDate          { get => _urOGRNDate; }
        public string fizBirdPlace           { get => _urContact; }

        public string urFullName
		{
			get => _urFullName;
		}
		public string urShortName
		{
			get => _urShortName;
		}
		public string urINN
		{
			get => _urINN;
		}
		public string urOKOGU
		{
			get => _urOKOGU;
		}
		public string urOKPO
		{
			get => _urOKPO;
		}
		public string urOGRN
		{
			get => _urOGRN;
		}
		public DateTime urOGRNDate
		{
			get => _urOGRNDate;
		}
		public string urEGRUL
		{
			get => _urEGRUL;
		}
		public DateTime urEGRULDate
		{
			get => _urEGRULDate;
		}
		public string urEmail
		{
			get => _urEmail;
		}
		public string urTelefon
		{
			get => _urTelefon;
		}
		public string urContact
		{
			get => _urContact;
		}
		public string urFIO
		{
			get => _urFIO;
		}
		public string urDolgnost
		{
			get => _urDolgnost;
		}
		public string urCountry
		{
			get => _urCountry;
		}
		public string urTypeOrg
		{
			get => _urTypeOrg;
		}
		public string Adres
		{
			get => _Adres;
		}

        /// <summary>
        /// Starts from urFullName and appends OGRN, INN and registration country in that order,
        /// each only when non-empty, for example "Name, ОГРН 1, ИНН 2".
        /// </summary>
        public string descTitulUr
        {
            get
            {
                string ar = urFullName;
                if (urOGRN != "")
                    ar = ar + ", ОГРН " + urOGRN;
                if (urINN != "")
                    ar = ar + ", ИНН " + urINN;
                if (urCountry != "")
                    ar = ar + ", страна регистрации - " + urCountry;
                return ar;
            }
        }

        /// <summary>
        /// With an empty fizSNILS, the result is the ToString name followed by document kind,
        /// series, number, issue clause and the refKLADR address, each added only when present.
        /// </summary>
        public string descTitulFiz
        {
            get
            {
                string ar = ToString();
                string ar1 = (new dictPersonDocument()).GetValueByCode(fizDocType);
                if (ar1 != "")
                    ar = ar + ", " + ar1;
                // Series is tested for null as well as empty; number, issuer and address are
                // compared only with "".
                if (fizDocSeries != "" && fizDocSeries != null)
                    ar = ar + " серия " + fizDocSeries;
                if (fizDocNum != "")
                    ar = ar + " номер " + fizDocNum;
                // The issue clause appears when there is an issuer name, a real date, or both.
                // With no issuer it reads " выдан  01.02.2003" with two spaces, and with no date
                // it ends in a trailing space. fizDocIssueName is read twice here, so its lookup
                // runs twice.
                if (fizDocIssueName != "" || fizDocDate != DateTime.MinValue)
                    ar = ar + " выдан " + fizDocIssueName + ' ' + (fizDocDate != DateTime.MinValue ? fizDocDate.ToString("dd.MM.yyyy") : "");
                if (Adres != "")
                    ar = ar + ", " + refKLADR.GetAdressView(Adres);
                if (fizSNILS != "") return ToString() + ", СНИЛС " + fizSNILS;
                return ar;
            }
        }

        /// <summary>
        /// Same text as ToString(), so a non-person type yields urFullName.
        /// </summary>
        public string descTitulFizFIO
        {
            get
            {
                return ToString();
            }
        }
        /// <summary>
        /// Empty when Adres is empty; otherwise the refKLADR rendering of it.
        /// </summary>
        public string descTitulFizAdres
        {
            get
            {
                string ar = string.Empty;
                if (Adres != "")
                    ar = refKLADR.GetAdressView(Adres);
                return ar;
            }
        }

        /// <summary>
        /// Document kind, series and number with no name or leading comma. If the kind lookup is
        /// empty but a series exists, the result starts with a space, as in " серия 12".
        /// </summary>
        public string descTitulFizDocPart1
        {
            get
            {
                string ar = string.Empty;
                string ar1 = (new dictPersonDocument()).GetValueByCode(fizDocType);
                if (ar1 != "")
                    ar = ar1;
                if (fizDocSeries != "" && fizDocSeries != null)
                    ar = ar + " серия " + fizDocSeries;
                if (fizDocNum != "")
                    ar = ar + " номер " + fizDocNum;
                return ar;
            }
        }
        /// <summary>
        /// Only the issue clause, without the leading space used in the combined members.
        /// </summary>
        public string descTitulFizDocPart2
        {
            get
            {
                string ar = string.Empty;
                if (fizDocIssueName != "" || fizDocDate != DateTime.MinValue)
                    ar = "выдан " + fizDocIssueName + ' ' + (fizDocDate != DateTime.MinValue ? fizDocDate.ToString("dd.MM.yyyy") : "");
                return ar;
            }
        }

        /// <summary>
        /// Same text as ToString(), like descTitulFizFIO.
        /// </summary>
        public string descTitulFizAct
        {
            get
            {
                return ToString();
            }
        }

        /// <summary>
        /// Document details alone. When the kind lookup succeeds, the result begins with ", "
        /// because it is appended to an empty string.
        /// </summary>
        public string descTitulFizDoc
        {
            get
            {
                string ar = string.Empty;
                string ar1 = (new dictPersonDocument()).GetValueByCode(fizDocType);
                if (ar1 != "")
                    ar = ar + ", " + ar1;
                if (fizDocSeries != "" && fizDocSeries != null)
                    ar = ar + " серия " + fizDocSeries;
                if (fizDocNum != "")
                    ar = ar + " номер " + fizDocNum;
                if (fizDocIssueName != "" || fizDocDate != DateTime.MinValue)
                    ar = ar + " выдан " + fizDocIssueName + ' ' + (fizDocDate != DateTime.MinValue ? fizDocDate.ToString("dd.MM.yyyy") : "");
                return ar;
            }
        }

        /// <summary>
        /// Follows the same steps and conditions as descTitulFiz, including the document, issue and
        /// address parts.
        /// </summary>
        public string descTitulFizMP
        {
            get
            {
                string ar = ToString();
                string ar1 = (new dictPersonDocument()).GetValueByCode(fizDocType);
                if (ar1 != "")
                    ar = ar + ", " + ar1;
                if (fizDocSeries != "" && fizDocSeries != null)
                    ar = ar + " серия " + fizDocSeries;
                if (fizDocNum != "")
                    ar = ar + " номер " + fizDocNum;
                if (fizDocIssueName != "" || fizDocDate != DateTime.MinValue)
                    ar = ar + " выдан " + fizDocIssueName + ' ' + (fizDocDate != DateTime.MinValue ? fizDocDate.ToString("dd.MM.yyyy") : "");
                if (Adres != "")
                    ar = ar + ", " + refKLADR.GetAdressView(Adres);
                if (fizSNILS != "") return ToString() + ", СНИЛС " + fizSNILS;
                return ar;
            }

        }

        /// <summary>
        /// Surname followed by initials: "Aaa", "Bbb", "Ccc" give "Aaa B. C.". Empty parts are
        /// skipped, and an empty surname leaves a leading space, as in " B. C.". Only empty strings
        /// are tested, so a null name part throws.
        /// </summary>
        public string descPodpisFiz
        {
            get
            {
                string ar = string.Empty;
                if (fizLastName != "")
                    ar = fizLastName;
                if (fizFirstName != "")
                    ar = ar + " " + fizFirstName[0] + ".";
                if (fizPatronymic != "")
                    ar = ar + " " + fizPatronymic[0] + ".";
                return ar;
            }
        }
        /// <summary>
        /// Splits urFIO on single spaces and keeps the first word plus the initials of the second
        /// and third; further words are ignored. Repeated spaces create empty pieces that are
        /// skipped, so "Aaa  Bbb Ccc" splits to ["Aaa","","Bbb","Ccc"] and gives "Aaa B.". An empty
        /// urFIO yields one empty piece and an empty result.
        /// </summary>
        public string descPodpisUr
        {
            get
            {
                string [] spl = urFIO.Split(' ');
                string ar = string.Empty;
                if (spl[0] != "") ar = spl[0];
                if (spl.Length > 1) if (spl[1] != "") ar = ar + " " + spl[1][0] + ".";

                if (spl.Length > 2) if (spl[2] != "") ar = ar + " " + spl[2][0] + ".";
                return ar;

            }
        }
        /// <summary>
        /// For a person: name, document kind, series, number and issue clause, with no address or
        /// SNILS. For any other type: urFullName, plus ", ИНН " and the INN when present.
        /// </summary>
        public string descAct
        {
            get
            {
                if (nTypeSubject == 1)
                {
                    string ar = ToString();
                    string ar1 = (new dictPersonDocument()).GetValueByCode(fizDocType);
                    if (ar1 != "")
                        ar = ar + ", " + ar1;
                    if (fizDocSeries != "" && fizDocSeries != null)
                        ar = ar + " серия " + fizDocSeries;
                    if (fizDocNum != "")
                        ar = ar + " номер " + fizDocNum;
                    if (fizDocIssueName != "" || fizDocDate != DateTime.MinValue)
                        ar = ar + " выдан " + fizDocIssueName + ' ' + (fizDocDate != DateTime.MinValue ? fizDocDate.ToString("dd.MM.yyyy") : "");
                    return ar;
                }
                else
                {
                    string ar = urFullName;
                    if (urINN != "")
                        ar = ar + ", ИНН " + urINN;
                    return ar;
                }
            }
        }

        /// <summary>
        /// For a person this is just the name. Organisations get the same urFullName and INN text
        /// as descAct.
        /// </summary>
        public string descActSub
        {
            get
            {
                if (nTypeSubject == 1)
                {
                    return ToString();
                }
                else
                {
                    string ar = urFullName;
                    if (urINN != "")
                        ar = ar + ", ИНН " + urINN;
                    return ar;
                }
            }
        }

        /// <summary>
        /// For a person this is the signature-style surname with initials from descPodpisFiz.
        /// Organisations get the same text as descActSub.
        /// </summary>
        public string descActSubShort
        {
            get
            {
                if (nTypeSubject == 1)
                {
                    return descPodpisFiz;
                }
                else
                {
                    string ar = urFullName;
                    if (urINN != "")
                        ar = ar + ", ИНН " + urINN;
                    return ar;
                }

            }
        }

        /// <summary>
        /// small chooses descPodpisFiz ("Aaa B. C.") over the full name for persons. The flag has
        /// no effect for organisations, which always get urFullName with the optional INN.
        /// </summary>
        public string fdescActSubShort(bool small)
        {
            if (nTypeSubject == 1)
            {
                return small ? descPodpisFiz : descTitulFizAct;
            }
            else
            {
                string ar = urFullName;
                if (urINN != "")
                    ar = ar + ", ИНН " + urINN;
                return ar;
            }
        }

        /// <summary>
        /// Organisations always get an empty string. For persons, the kind name starts the text
        /// with no separator, unlike the leading ", " of descTitulFizDoc.
        /// </summary>
        public string descActDoc
        {
            get
            {
                if (nTypeSubject == 1)
                {
                    string ar = string.Empty;
                    string ar1 = (new dictPersonDocument()).GetValueByCode(fizDocType);
                    if (ar1 != "")
                        ar = ar + ar1;
                    if (fizDocSeries != "" && fizDocSeries != null)
                        ar = ar + " серия " + fizDocSeries;
                    if (fizDocNum != "")
                        ar = ar + " номер " + fizDocNum;
                    if (fizDocIssueName != "" || fizDocDate != DateTime.MinValue)
                        ar = ar + " выдан " + fizDocIssueName + ' ' + (fizDocDate != DateTime.MinValue ? fizDocDate.ToString("dd.MM.yyyy") : "");
                    return ar;
                }
                else
                {
                    string ar = string.Empty;
                    return ar;
                }
            }
        }

        /// <summary>
        /// Name, then address and phone when non-empty, each after ", ". The phone comes from
        /// fizTelefon for type 1 and from urTelefon otherwise, and the name is ToString() or
        /// urFullName by the same test.
        /// </summary>
        public string descIzvAll
        {
            get
            {
                if (nTypeSubject == 1)
                {
                    string ar = ToString();
                    if (Adres != "")
                        ar = ar + ", " + refKLADR.GetAdressView(Adres);
                    if (fizTelefon != "")
                        ar = ar + ", " + fizTelefon;
                    return ar;
                }
                else
                {
                    string ar = urFullName;
                    if (Adres != "")
                        ar = ar + ", " + refKLADR.GetAdressView(Adres);
                    if (urTelefon != "")
                        ar = ar + ", " + urTelefon;
                    return ar;
                }
            }
        }

        /// <summary>
        /// Unlike the description members, this calls refKLADR.GetAdressView even when Adres is
        /// empty.
        /// </summary>
        public string GetAdressView()
        {
            return refKLADR.GetAdressView(Adres);
        }

        #endregion
    }
}
