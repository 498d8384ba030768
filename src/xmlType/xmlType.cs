/*
 * Maps three kinds of stored records (a foreign organization, a governance body and a document)
 * between SQL Server stored procedures and in-memory objects. It also turns a pipe-delimited
 * location string into structured address parts, and supplies helpers that add XML elements and
 * attributes only when a value is worth writing. Each record class follows the same path: a
 * SqlDataReader constructor fills fields from one result row, static GetItem/GetItems methods run
 * a read procedure and wrap each row, Add runs an insert procedure and builds the object from its
 * inputs plus the new id returned in an output parameter, Update writes to the database and then
 * mirrors the values into the instance, and Delete removes by id. The two organization classes
 * keep the raw location string in a private field and rebuild a reqLocationItem from it whenever
 * it changes. Every database call takes its connection from MSSQLConnections.GetConnectionDATA.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Collections.Generic;
using System.Xml;
using xmlControl;
using kiCommonType;

namespace xmlType
	{
        #region Иностранная организация
		/// <summary>
		/// Holds one foreign organization row owned by a user; the parameterless constructor leaves
		/// every field at its default, including For_Location, which stays null until a location
		/// string is supplied.
		/// </summary>
		public class reqForeignOrganizationItem
			{
			public long Id_User;
			public long Id_ForeignOrganization;
			public string For_Name;
			public string For_Country;
			public string For_RegNumber;
			public DateTime For_RegDate;
			/// <summary>
			/// Raw pipe-delimited location text as stored in the For_Location column; the
			/// constructors that take a location and ForeignOrganizationUpdate rebuild For_Location
			/// from it, so the two stay in step only when set through those paths.
			/// </summary>
			string db_location;
			/// <summary>
			/// Parsed view of db_location; see the reqLocationItem constructor for the positions
			/// the string must follow.
			/// </summary>
			public reqLocationItem For_Location;
			public string For_Email;
			public string For_Telephone;
			public reqForeignOrganizationItem()
				{
				}
			public override string ToString()
				{
				return For_Name;
				}

			/// <summary>
			/// Builds an instance from already known values, as ForeignOrganizationAdd does after
			/// the insert; a null location throws because reqLocationItem splits the string at
			/// once.
			/// </summary>
			public reqForeignOrganizationItem(long id_User, long id_ForeignOrganization, string for_Name, string for_Country, string for_RegNumber, DateTime for_RegDate, string location, string for_Email, string for_Telephone)
				{
				this.Id_User = id_User;
				this.Id_ForeignOrganization = id_ForeignOrganization;
				this.For_Name = for_Name;
				this.For_RegDate = for_RegDate;
				this.For_Country = for_Country;
				this.For_RegNumber = for_RegNumber;
				this.db_location = location;
				this.For_Location = new reqLocationItem(db_location);
				this.For_Email = for_Email;
				this.For_Telephone = for_Telephone;
				}

			/// <summary>
			/// Fills the instance from the current row of r, so the caller must already have called
			/// Read and got true. Convert.ToInt64 throws on DBNull, so both id columns must be
			/// non-null in the result.
			/// </summary>
			public reqForeignOrganizationItem(SqlDataReader r)
				{
				this.Id_User = Convert.ToInt64(r["Id_User"]);
				this.Id_ForeignOrganization = Convert.ToInt64(r["Id_ForeignOrganization"]);
				this.For_Name = NullConvertorMS.ToString(r["For_Name"]);
				this.For_RegDate = NullConvertorMS.DBToDateTime(r["For_RegDate"]);
				this.For_Country = NullConvertorMS.ToString(r["For_Country"]);
				this.For_RegNumber = NullConvertorMS.ToString(r["For_RegNumber"]);
				// The location column is parsed right away; missing or non-numeric positions
				// become empty text or 0 through SS and SI rather than raising an error.
				this.db_location = NullConvertorMS.ToString(r["For_Location"]);
				this.For_Location = new reqLocationItem(db_location);
				this.For_Email = NullConvertorMS.ToString(r["For_Email"]);
				this.For_Telephone = NullConvertorMS.ToString(r["For_Telephone"]);
				}

			#region ИНОСТРАННАЯ ОРГАНИЗАЦИЯ
			/// <summary>
			/// Runs reqForeignOrganizationGetItem and returns the organization for the id, or null
			/// when the procedure returns no rows.
			/// </summary>
			public static reqForeignOrganizationItem ForeignOrganizationGetItem(long id_ForeignOrganization)
				{
				reqForeignOrganizationItem p = null;
				SqlConnection con = MSSQLConnections.GetConnectionDATA();
				SqlCommand cmd = con.CreateCommand();
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "reqForeignOrganizationGetItem";
				cmd.Parameters.Add("@id_ForeignOrganization", SqlDbType.BigInt).Value = id_ForeignOrganization;

				SqlDataReader r = cmd.ExecuteReader();

				// Each row overwrites p, so if the procedure returns several rows the last one
				// read wins.
				while (r.Read())
					{
					p = new reqForeignOrganizationItem(r);
					}

				r.Close();
				return p;
				}

			/// <summary>
			/// Returns every organization the procedure yields for the user, in the procedure's row
			/// order; no rows gives an empty array, not null.
			/// </summary>
			public static reqForeignOrganizationItem[] ForeignOrganizationGetItems(long id_user)
				{
				List<reqForeignOrganizationItem> list = new List<reqForeignOrganizationItem>();

				SqlConnection con = MSSQLConnections.GetConnectionDATA();
				SqlCommand cmd = con.CreateCommand();
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "reqForeignOrganizationGetItems";
				cmd.Parameters.Add("@id_user", SqlDbType.BigInt).Value = id_user;

				SqlDataReader r = cmd.ExecuteReader();

				while (r.Read())
					{
					list.Add(new reqForeignOrganizationItem(r));
					}

				r.Close();
				return list.ToArray();
				}

			/// <summary>
			/// Sends the new values to reqForeignOrganizationUpdate, keyed by this instance's
			/// Id_ForeignOrganization and Id_User fields, then copies them into the fields. Call it
			/// on an object that came from the database or from ForeignOrganizationAdd so the id
			/// refers to a real row.
			/// </summary>
			public bool ForeignOrganizationUpdate(long id_User, string for_Name, string for_Country, string for_RegNumber, DateTime for_RegDate, string location, string for_Email, string for_Telephone)
				{
				SqlConnection con = MSSQLConnections.GetConnectionDATA();
				SqlCommand cmd = con.CreateCommand();
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "reqForeignOrganizationUpdate";
				cmd.Parameters.Add("@Id_ForeignOrganization", SqlDbType.BigInt).Value = Id_ForeignOrganization;
				cmd.Parameters.Add("@Id_User", SqlDbType.BigInt).Value = Id_User;
				cmd.Parameters.Add("@for_Name", SqlDbType.NVarChar).Value = for_Name;
				cmd.Parameters.Add("@for_Country", SqlDbType.NVarChar).Value = for_Country;
				cmd.Parameters.Add("@for_RegNumber", SqlDbType.NVarChar).Value = for_RegNumber;
				cmd.Parameters.Add("@for_location", SqlDbType.NVarChar).Value = location;
				cmd.Parameters.Add("@for_Email", SqlDbType.NVarChar).Value = for_Email;
				cmd.Parameters.Add("@for_Telephone", SqlDbType.NVarChar).Value = for_Telephone;
				// for_RegDate is sent as SqlDbType.Date, so the database keeps only the calendar
				// date while the instance keeps the full DateTime passed in.
				cmd.Parameters.Add("@for_RegDate", SqlDbType.Date).Value = for_RegDate;
				
				// The fields below change only after this call returns; if it throws, the instance
				// keeps its old values.
				cmd.ExecuteNonQuery();

				For_Name = for_Name;
				For_RegDate = for_RegDate;
				For_Country = for_Country;
				For_RegNumber = for_RegNumber;
				db_location = location;
				For_Location = new reqLocationItem(db_location);
				For_Email = for_Email;
				For_Telephone = for_Telephone;

				// True is returned whenever the procedure ran without an exception; no
				// affected-row count is checked.
				return true;
				}

			/// <summary>
			/// Inserts a new organization and returns an instance built from the arguments plus the
			/// id the procedure writes back; values are not re-read from the database, so the
			/// returned date keeps any time part the argument had.
			/// </summary>
			public static reqForeignOrganizationItem ForeignOrganizationAdd(long id_User, string for_Name, string for_Country, string for_RegNumber, DateTime for_RegDate, string location, string for_Email, string for_Telephone)
				{
				SqlConnection con = MSSQLConnections.GetConnectionDATA();
				SqlCommand cmd = con.CreateCommand();
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "reqForeignOrganizationAdd";
				cmd.Parameters.Add("@Id_User", SqlDbType.BigInt).Value = id_User;
				cmd.Parameters.Add("@for_Name", SqlDbType.NVarChar).Value = for_Name;
				cmd.Parameters.Add("@for_Country", SqlDbType.NVarChar).Value = for_Country;
				cmd.Parameters.Add("@for_RegNumber", SqlDbType.NVarChar).Value = for_RegNumber;
				cmd.Parameters.Add("@for_location", SqlDbType.NVarChar).Value = location;
				cmd.Parameters.Add("@for_Email", SqlDbType.NVarChar).Value = for_Email;
				cmd.Parameters.Add("@for_Telephone", SqlDbType.NVarChar).Value = for_Telephone;
				cmd.Parameters.Add("@for_RegDate", SqlDbType.Date).Value = for_RegDate;
				// Output parameter that receives the new row's id; it must be declared before
				// ExecuteNonQuery so its Value is filled afterwards.
				cmd.Parameters.Add("@Id_ForeignOrganization", SqlDbType.BigInt).Direction = ParameterDirection.Output;

				cmd.ExecuteNonQuery();

				// Convert.ToInt64 on the output value throws if the procedure leaves it as DBNull,
				// so the procedure must set the id on every successful insert.
				reqForeignOrganizationItem p = new reqForeignOrganizationItem(
					id_User,
					Convert.ToInt64(cmd.Parameters["@Id_ForeignOrganization"].Value),
					for_Name,
                    for_Country,
                    for_RegNumber,
                    for_RegDate,
					location,
                    for_Email,
                    for_Telephone);

				return p;
				}

			/// <summary>
			/// Deletes by id through reqForeignOrganizationDelete without checking whether a row
			/// existed.
			/// </summary>
			public static void ForeignOrganizationDelete(long id_ForeignOrganization)
				{
				SqlConnection con = MSSQLConnections.GetConnectionDATA();
				SqlCommand cmd = con.CreateCommand();
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "reqForeignOrganizationDelete";
				cmd.Parameters.Add("@Id_ForeignOrganization", SqlDbType.BigInt).Value = id_ForeignOrganization;

				cmd.ExecuteNonQuery();
				}

			/// <summary>
			/// Instance form that deletes this object's own row by Id_ForeignOrganization; the
			/// in-memory fields are left unchanged afterwards.
			/// </summary>
			public void ForeignOrganizationDelete()
				{
				ForeignOrganizationDelete(Id_ForeignOrganization);
				}
			#endregion
			}
        #endregion
        #region Государственное учреждение
        /// <summary>
        /// Holds one governance body row for a user; it mirrors reqForeignOrganizationItem but
        /// carries a governance code instead of country, registration number and date. The
        /// parameterless constructor leaves Gov_Location null.
        /// </summary>
        public class reqGovernanceItem
            {
            public long Id_User;
            public long Id_Governance;
            public string Gov_Name;
            public string Gov_GovernanceCode;
            /// <summary>
            /// Raw pipe-delimited location text from the Gov_Location column, kept so Gov_Location
            /// can be rebuilt in the constructors and in GovernanceUpdate.
            /// </summary>
            string db_location;
            public reqLocationItem Gov_Location;
            public string Gov_Email;
            public string Gov_Telephone;
            public reqGovernanceItem()
                {
                }
            public override string ToString()
                {
                return Gov_Name;
                }

            /// <summary>
            /// Builds an instance from known values, as GovernanceAdd does after the insert;
            /// location must be non-null because it is split at once.
            /// </summary>
            public reqGovernanceItem(long id_User, long id_Governance, string gov_Name, string gov_GovernanceCode, string location, string gov_Email, string gov_Telephone)
                {
                this.Id_User = id_User;
                this.Id_Governance = id_Governance;
                this.Gov_Name = gov_Name;
                this.Gov_GovernanceCode = gov_GovernanceCode;
                this.db_location = location;
                Gov_Location = new reqLocationItem(db_location);
                this.Gov_Email = gov_Email;
                this.Gov_Telephone = gov_Telephone;
                }

            /// <summary>
            /// Reads the current row of r, which must already be positioned by Read; Id_User and
            /// Id_Governance go through Convert.ToInt64 and so must not be DBNull.
            /// </summary>
            public reqGovernanceItem(SqlDataReader r)
                {
                this.Id_User = Convert.ToInt64(r["Id_User"]);
                this.Id_Governance = Convert.ToInt64(r["Id_Governance"]);
                this.Gov_Name = NullConvertorMS.ToString(r["Gov_Name"]);
                this.Gov_GovernanceCode = NullConvertorMS.ToString(r["Gov_GovernanceCode"]);
                this.db_location = NullConvertorMS.ToString(r["Gov_Location"]);
                this.Gov_Location = new reqLocationItem(db_location);
                this.Gov_Email = NullConvertorMS.ToString(r["Gov_Email"]);
                this.Gov_Telephone = NullConvertorMS.ToString(r["Gov_Telephone"]);
                }

            #region ГОСУДАРСТВЕННОЕ УЧРЕЖДЕНИЕ
            /// <summary>
            /// Returns the governance body for the id, or null when reqGovernanceGetItem yields no
            /// row; with several rows the last one read is kept.
            /// </summary>
            public static reqGovernanceItem GovernanceGetItem(long id_Governance)
                {
                reqGovernanceItem p = null;
                SqlConnection con = MSSQLConnections.GetConnectionDATA();
                SqlCommand cmd = con.CreateCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "reqGovernanceGetItem";
                cmd.Parameters.Add("@id_Governance", SqlDbType.BigInt).Value = id_Governance;

                SqlDataReader r = cmd.ExecuteReader();

                while (r.Read())
                    {
                    p = new reqGovernanceItem(r);
                    }

                r.Close();
                return p;
                }

            /// <summary>
            /// Collects every row of reqGovernanceGetItems for the user into an array, which is
            /// empty when there are none.
            /// </summary>
            public static reqGovernanceItem[] GovernanceGetItems(long id_user)
                {
                List<reqGovernanceItem> list = new List<reqGovernanceItem>();

                SqlConnection con = MSSQLConnections.GetConnectionDATA();
                SqlCommand cmd = con.CreateCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "reqGovernanceGetItems";
                cmd.Parameters.Add("@id_user", SqlDbType.BigInt).Value = id_user;

                SqlDataReader r = cmd.ExecuteReader();

                while (r.Read())
                    {
                    list.Add(new reqGovernanceItem(r));
                    }

                r.Close();
                return list.ToArray();
                }

            /// <summary>
            /// Writes the new values under this instance's Id_Governance and Id_User fields, then
            /// copies them into the fields, rebuilding Gov_Location from location.
            /// </summary>
            public bool GovernanceUpdate(long id_User, string gov_Name, string gov_GovernanceCode, string location, string gov_Email, string gov_Telephone)
                {
                SqlConnection con = MSSQLConnections.GetConnectionDATA();
                SqlCommand cmd = con.CreateCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "reqGovernanceUpdate";
                cmd.Parameters.Add("@Id_Governance", SqlDbType.BigInt).Value = Id_Governance;
                cmd.Parameters.Add("@Id_User", SqlDbType.BigInt).Value = Id_User;
                cmd.Parameters.Add("@gov_Name", SqlDbType.NVarChar).Value = gov_Name;
                cmd.Parameters.Add("@gov_GovernanceCode", SqlDbType.NVarChar).Value = gov_GovernanceCode;
                cmd.Parameters.Add("@gov_location", SqlDbType.NVarChar).Value = location;
                cmd.Parameters.Add("@gov_Email", SqlDbType.NVarChar).Value = gov_Email;
                cmd.Parameters.Add("@gov_Telephone", SqlDbType.NVarChar).Value = gov_Telephone;
                
                // If this throws, none of the fields below are changed, so the object still
                // matches its last saved state.
                cmd.ExecuteNonQuery();

                Gov_Name = gov_Name;
                Gov_GovernanceCode = gov_GovernanceCode;
                db_location = location;
                Gov_Location = new reqLocationItem(db_location);
                Gov_Email = gov_Email;
                Gov_Telephone = gov_Telephone;

                // Always true once the procedure has run; failures arrive only as exceptions.
                return true;
                }

            public static reqGovernanceItem GovernanceAdd(long id_User, string gov_Name, string gov_GovernanceCode, string location, string gov_Email, string gov_Telephone)
                {
                SqlConnection con = MSSQLConnections.GetConnectionDATA();
                SqlCommand cmd = con.CreateCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "reqGovernanceAdd";
                cmd.Parameters.Add("@Id_User", SqlDbType.BigInt).Value = id_User;
                cmd.Parameters.Add("@gov_Name", SqlDbType.NVarChar).Value = gov_Name;
                cmd.Parameters.Add("@gov_GovernanceCode", SqlDbType.NVarChar).Value = gov_GovernanceCode;
                cmd.Parameters.Add("@gov_location", SqlDbType.NVarChar).Value = location;
                cmd.Parameters.Add("@gov_Email", SqlDbType.NVarChar).Value = gov_Email;
                cmd.Parameters.Add("@gov_Telephone", SqlDbType.NVarChar).Value = gov_Telephone;
                // Declared as output so ExecuteNonQuery fills its Value; it is converted with
                // Convert.ToInt64 below, which throws if it comes back DBNull.
                cmd.Parameters.Add("@Id_Governance", SqlDbType.BigInt).Direction = ParameterDirection.Output;

                cmd.ExecuteNonQuery();

                reqGovernanceItem p = new reqGovernanceItem(
                    id_User,
                    Convert.ToInt64(cmd.Parameters["@Id_Governance"].Value),
                    gov_Name,
                    gov_GovernanceCode,
                    location,
                    gov_Email,
                    gov_Telephone);

                return p;
                }

            /// <summary>
            /// Removes the row through reqGovernanceDelete; no result is read, so a missing id goes
            /// unnoticed here.
            /// </summary>
            public static void GovernanceDelete(long id_Governance)
                {
                SqlConnection con = MSSQLConnections.GetConnectionDATA();
                SqlCommand cmd = con.CreateCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "reqGovernanceDelete";
                cmd.Parameters.Add("@Id_Governance", SqlDbType.BigInt).Value = id_Governance;

                cmd.ExecuteNonQuery();
                }

            /// <summary>
            /// Deletes this instance's own row by Id_Governance, leaving the object's fields as
            /// they were.
            /// </summary>
            public void GovernanceDelete()
                {
                GovernanceDelete(Id_Governance);
                }
            #endregion
            }
        #endregion
		#region Документ
		/// <summary>
		/// Holds one document attached to a user's request: its type code, name, series, number,
		/// date, issuing body and a free-text description. Unlike the organization classes it has
		/// no location part.
		/// </summary>
		public class reqDocumentItem
			{
			public long Id_User;
			public long Id_Request;
			public long Id_Document;
			public string Code_Document;
			public string Name;
			public string Series;
			public string Number;
			public DateTime Date;
			public string IssueOrgan;
			public string Desc;

			public reqDocumentItem()
				{
				}
			public override string ToString()
				{
				// Display text is the name, a space, the number sign and then the number; for Name
				// "A" and Number "12" it gives "A №12".
				return Name + " №" + Number;
				}

			public reqDocumentItem(long id_User, long id_Request, long id_Document, string code_Document, string name, string series, string number, DateTime date, string issueOrgan, string desc)
				{
				Id_User = id_User;
				Id_Request = id_Request;
				Id_Document = id_Document;
				Code_Document = code_Document;
				Name = name;
				Series = series;
				Number = number;
				Date = date;
				IssueOrgan = issueOrgan;
				Desc = desc;
				}

			/// <summary>
			/// Reads the current row of r; the date and description come from columns date_doc and
			/// Desc_doc, which differ from the field names, and the three id columns must be
			/// non-null for Convert.ToInt64.
			/// </summary>
			public reqDocumentItem(SqlDataReader r)
				{
				Id_User = Convert.ToInt64(r["Id_User"]);
				Id_Document = Convert.ToInt64(r["Id_Document"]);
				Id_Request = Convert.ToInt64(r["Id_Request"]);
				Code_Document = NullConvertorMS.ToString(r["code_Document"]);
				Name = NullConvertorMS.ToString(r["Name"]);
				Series = NullConvertorMS.ToString(r["Series"]);
				Number = NullConvertorMS.ToString(r["Number"]);
				Date = NullConvertorMS.DBToDateTime(r["date_doc"]);
				IssueOrgan = NullConvertorMS.ToString(r["IssueOrgan"]);
				Desc = NullConvertorMS.ToString(r["Desc_doc"]);
				}

			#region ДОКУМЕНТ
			/// <summary>
			/// Returns the document with the given id, or null if reqDocumentGetItem yields no row;
			/// with several rows the last one wins.
			/// </summary>
			public static reqDocumentItem DocumentGetItem(long id_document)
				{
				reqDocumentItem p = null;
				SqlConnection con = MSSQLConnections.GetConnectionDATA();
				SqlCommand cmd = con.CreateCommand();
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "reqDocumentGetItem";
				cmd.Parameters.Add("@id_document", SqlDbType.BigInt).Value = id_document;

				SqlDataReader r = cmd.ExecuteReader();
				while (r.Read())
					{
					p = new reqDocumentItem(r);
					}

				r.Close();
				return p;
				}

			/// <summary>
			/// Returns every document the procedure yields for the user and request pair, as an
			/// empty array when there are none.
			/// </summary>
			public static reqDocumentItem[] DocumentGetItems(long id_user, long id_request)
				{
				List<reqDocumentItem> list = new List<reqDocumentItem>();

				SqlConnection con = MSSQLConnections.GetConnectionDATA();
				SqlCommand cmd = con.CreateCommand();
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "reqDocumentGetItems";
				cmd.Parameters.Add("@id_user", SqlDbType.BigInt).Value = id_user;
				cmd.Parameters.Add("@id_request", SqlDbType.BigInt).Value = id_request;

				SqlDataReader r = cmd.ExecuteReader();
				while (r.Read())
					{
					list.Add(new reqDocumentItem(r));
					}

				r.Close();
				return list.ToArray();
				}

			public static reqDocumentItem DocumentAdd(long id_User, long id_Request, string code_Document, string name, string series, string number, DateTime date, string issueOrgan, string desc)
				{
				SqlConnection con = MSSQLConnections.GetConnectionDATA();
				SqlCommand cmd = con.CreateCommand();
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "reqDocumentAdd";
				cmd.Parameters.Add("@id_User", SqlDbType.BigInt).Value = id_User;
				cmd.Parameters.Add("@id_Request", SqlDbType.BigInt).Value = id_Request;
				cmd.Parameters.Add("@code_Document", SqlDbType.NVarChar).Value = code_Document;
				cmd.Parameters.Add("@name", SqlDbType.NVarChar).Value = name;
				cmd.Parameters.Add("@series", SqlDbType.NVarChar).Value = series;
				cmd.Parameters.Add("@number", SqlDbType.NVarChar).Value = number;
				cmd.Parameters.Add("@issueOrgan", SqlDbType.NVarChar).Value = issueOrgan;
				cmd.Parameters.Add("@desc_doc", SqlDbType.NVarChar).Value = desc;
				cmd.Parameters.Add("@date_doc", SqlDbType.Date).Value = date;
				// Output-only parameter read after ExecuteNonQuery; it must be declared before the
				// call for its Value to be filled.
				cmd.Parameters.Add("@Id_Document", SqlDbType.BigInt).Direction = ParameterDirection.Output;
				
				cmd.ExecuteNonQuery();

				// The returned id goes through Convert.ToInt32, so an id above Int32.MaxValue
				// throws OverflowException here, and DBNull throws as well; smaller ids widen into
				// the long field unchanged.
				reqDocumentItem p = new reqDocumentItem(
                    id_User,
                    id_Request,
                    Convert.ToInt32(cmd.Parameters["@Id_Document"].Value),
                    code_Document,
                    name,
                    series,
                    number,
                    date,
                    issueOrgan,
                    desc);

				return p;
				}

			/// <summary>
			/// Updates this document by its Id_Document; the user and request it belongs to are not
			/// sent, so only the descriptive fields change. Fields are copied only after the
			/// procedure succeeds.
			/// </summary>
			public void DocumentUpdate(string code_Document, string name, string series, string number, DateTime date, string issueOrgan, string desc)
				{
				SqlConnection con = MSSQLConnections.GetConnectionDATA();
				SqlCommand cmd = con.CreateCommand();
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "reqDocumentUpdate";
				cmd.Parameters.Add("@code_Document", SqlDbType.NVarChar).Value = code_Document;
				cmd.Parameters.Add("@name", SqlDbType.NVarChar).Value = name;
				cmd.Parameters.Add("@series", SqlDbType.NVarChar).Value = series;
				cmd.Parameters.Add("@number", SqlDbType.NVarChar).Value = number;
				cmd.Parameters.Add("@issueOrgan", SqlDbType.NVarChar).Value = issueOrgan;
				cmd.Parameters.Add("@desc_doc", SqlDbType.NVarChar).Value = desc;
				// Sent as SqlDbType.Date, so the database keeps only the calendar date while Date
				// on the instance keeps whatever time part was passed.
				cmd.Parameters.Add("@date_doc", SqlDbType.Date).Value = date;
				cmd.Parameters.Add("@Id_Document", SqlDbType.BigInt).Value = Id_Document;

				// Any exception here leaves the instance fields unchanged, since they are assigned
				// only after this call.
				cmd.ExecuteNonQuery();

				Code_Document = code_Document;
				Name = name;
				Series = series;
				Number = number;
				Date = date;
				IssueOrgan = issueOrgan;
				Desc = desc;
				}
			#endregion
			}
		#endregion
        #region Адрес
        /// <summary>
        /// Structured form of an address stored as a single pipe-delimited string, plus static
        /// helpers that split KLADR codes into their numeric levels. The constructor is the only
        /// place the fields are filled from the string, and DB_CODE keeps that string as given.
        /// </summary>
        public class reqLocationItem
            {
            public string Code_OKATO;
            public string Code_KLADR;
            public string Postal_Code;
            public strLocationItem Region;
            public strLocationItem District;
            public strLocationItem City;
            public strLocationItem Urban_District;
            public strLocationItem Soviet_Village;
            public strLocationItem Locality;
            public strLocationItem Street;
            public strLocationLevelItem Level1;
            public strLocationLevelItem Level2;
            public strLocationLevelItem Level3;
            public strLocationLevelItem Apartment;
            public string Other;
            public string Note;
            /// <summary>
            /// The string passed to the constructor; ToString checks it to decide whether the
            /// address is empty.
            /// </summary>
            public string DB_CODE;

            /// <summary>
            /// Reads items[index] as an int, returning 0 when the index is past the end, the item
            /// is empty or it does not parse; for items {"12","x"} it gives 12 at 0, 0 at 1 and 0
            /// at 5.
            /// </summary>
            public static int SI(string[] items, int index)
                {
                int i = 0;
                if (items.Length > index)
                    {
                    if (items[index] != string.Empty)
                        {
                        if (!int.TryParse(items[index], out i))
                            i = 0;
                        }
                    }
                return i;
                }
            /// <summary>
            /// Returns items[index], or an empty string when the index is past the end, so short
            /// location strings leave the remaining parts as empty text.
            /// </summary>
            public static string SS(string[] items, int index)
                {
                string i = string.Empty;
                if (items.Length > index)
                    {
                    i = items[index];
                    }
                return i;
                }
            /// <summary>
            /// Parses the first two characters of a KLADR code as the region number, e.g.
            /// "5000100200300" gives 50; shorter input gives 0, non-digit characters make
            /// Convert.ToInt32 throw FormatException, and kladr must not be null.
            /// </summary>
            public static int GetRegionCode(string kladr)
                {
                int i = 0;
                if (kladr.Length > 1)
                    {
                    i = Convert.ToInt32(kladr.Substring(0, 2));
                    }
                return i;
                }
            /// <summary>
            /// Parses characters 2 to 4 as the district number; for "5000100200300" that is "001",
            /// so 1. Codes of five characters or fewer give 0.
            /// </summary>
            public static int GetDistrictCode(string kladr)
                {
                int i = 0;
                if (kladr.Length > 4)
                    {
                    i = Convert.ToInt32(kladr.Substring(2, 3));
                    }
                return i;
                }
            /// <summary>
            /// Parses characters 5 to 7 as the city number; for "5000100200300" that is "002", so
            /// 2. It needs at least eight characters, otherwise 0.
            /// </summary>
            public static int GetCityCode(string kladr)
                {
                int i = 0;
                if (kladr.Length > 7)
                    {
                    i = Convert.ToInt32(kladr.Substring(5, 3));
                    }
                return i;
                }
            /// <summary>
            /// Parses characters 8 to 10 as the locality number; for "5000100200300" that is "003",
            /// so 3. It needs at least eleven characters, otherwise 0.
            /// </summary>
            public static int GetLocalityCode(string kladr)
                {
                int i = 0;
                if (kladr.Length > 10)
                    {
                    i = Convert.ToInt32(kladr.Substring(8, 3));
                    }
                return i;
                }
            /// <summary>
            /// Parses characters 11 to 14 as the street number, so it needs at least fifteen
            /// characters; a 13-character code such as "5000100200300" gives 0.
            /// </summary>
            public static int GetStreetCode(string kladr)
                {
                int i = 0;
                if (kladr.Length > 14)
                    {
                    i = Convert.ToInt32(kladr.Substring(11, 4));
                    }
                return i;
                }
            /// <summary>
            /// Builds the 13-character code of the region alone by keeping the first two characters
            /// and zero-filling the rest, so "5000100200300" becomes "5000000000000". An empty
            /// string comes back when the region number is 0 or the code is shorter than two
            /// characters.
            /// </summary>
            public static string GetRegionKLADR(string kladr)
                {
                string i = string.Empty;
                if (kladr.Length >= 2 && GetRegionCode(kladr) > 0)
                    {
                    i = kladr.Substring(0, 2) + "00000000000";
                    }
                return i;
                }
            public static string GetDistrictKLADR(string kladr)
                {
                string i = string.Empty;
                if (kladr.Length >= 5 && GetDistrictCode(kladr) > 0)
                    {
                    i = kladr.Substring(0, 5) + "00000000";
                    }
                return i;
                }
            /// <summary>
            /// Keeps the first eight characters and pads with five zeros when the city number is
            /// non-zero, so "5000100200300" gives "5000100200000". The district and locality
            /// helpers follow the same pattern, keeping five and eleven characters.
            /// </summary>
            public static string GetCityKLADR(string kladr)
                {
                string i = string.Empty;
                if (kladr.Length >= 8 && GetCityCode(kladr) > 0)
                    {
                    i = kladr.Substring(0, 8) + "00000";
                    }
                return i;
                }
            public static string GetLocalityKLADR(string kladr)
                {
                string i = string.Empty;
                if (kladr.Length >= 11 && GetLocalityCode(kladr) > 0)
                    {
                    i = kladr.Substring(0, 11) + "00";
                    }
                return i;
                }
            /// <summary>
            /// Keeps the first fifteen characters and appends two zeros, giving a 17-character
            /// code; it needs a non-zero street number, so any code shorter than fifteen characters
            /// yields an empty string.
            /// </summary>
            public static string GetStreetKLADR(string kladr)
                {
                string i = string.Empty;
                if (kladr.Length >= 15 && GetStreetCode(kladr) > 0)
                    {
                    i = kladr.Substring(0, 15) + "00";
                    }
                return i;
                }
            /// <summary>
            /// Splits kladr on '%' and returns the part at index, but only when there are at least
            /// two parts and the first two are non-empty. "a%b%c" with index 2 gives "c", while
            /// "%b" or "a" give an empty string, as does an index past the end.
            /// </summary>
            public static string GetTypeValue(string kladr, int index)
                {
                string i = string.Empty;
                string[] items = kladr.Split('%');
                if (items.Length > 1)
                    {
                    if (items[0] != string.Empty && items[1] != string.Empty)
                        if (items.Length > index)
                            {
                            i = items[index];
                            }
                    }
                return i;
                }

            /// <summary>
            /// Splits the string on '|' and reads fixed positions: a four-item group (a number then
            /// three texts) for the region at 0–3, the KLADR, OKATO and postal codes at 4–6,
            /// four-item groups for District, City, Soviet_Village, Street, Urban_District and
            /// Locality from 7 to 30, three-item groups for Level1 to Level3 and Apartment from 31
            /// to 42, then Note at 43 and Other at 44. Missing positions become 0 or empty text; a
            /// null string throws.
            /// </summary>
            public reqLocationItem(string db_location)
                {
                DB_CODE = db_location;
                // An empty string splits into one empty item, so every part ends up 0 or empty.
                string[] items = DB_CODE.Split('|');
                Region = new strLocationItem(SI(items, 0), SS(items, 1), SS(items, 2), SS(items, 3));
                Code_KLADR = SS(items, 4);
                Code_OKATO = SS(items, 5);
                Postal_Code = SS(items, 6);
                District = new strLocationItem(SI(items, 7), SS(items, 8), SS(items, 9), SS(items, 10));
                City = new strLocationItem(SI(items, 11), SS(items, 12), SS(items, 13), SS(items, 14));
                Soviet_Village = new strLocationItem(SI(items, 15), SS(items, 16), SS(items, 17), SS(items, 18));
                Street = new strLocationItem(SI(items, 19), SS(items, 20), SS(items, 21), SS(items, 22));
                Urban_District = new strLocationItem(SI(items, 23), SS(items, 24), SS(items, 25), SS(items, 26));
                Locality = new strLocationItem(SI(items, 27), SS(items, 28), SS(items, 29), SS(items, 30));
                // The level groups take three text items each and no number, unlike the address
                // groups above.
                Level1 = new strLocationLevelItem(SS(items, 31), SS(items, 32), SS(items, 33));
                Level2 = new strLocationLevelItem(SS(items, 34), SS(items, 35), SS(items, 36));
                Level3 = new strLocationLevelItem(SS(items, 37), SS(items, 38), SS(items, 39));
                Apartment = new strLocationLevelItem(SS(items, 40), SS(items, 41), SS(items, 42));
                Note = SS(items, 43);
                Other = SS(items, 44);
                }

            /// <summary>
            /// Joins region, district, city, locality, street, the three levels, apartment, Other
            /// and Note with ", ", padding the region number to two digits (5 becomes "05").
            /// Soviet_Village, Urban_District and the three codes are not included, and parts with
            /// empty names still leave their separators.
            /// </summary>
            public override string ToString()
                {
                // An address built from an empty string renders as nothing rather than a row of
                // separators.
                if (DB_CODE == string.Empty)
                    return string.Empty;
                else
                    return
                        Region.Code.ToString().PadLeft(2, '0') + ", " +
                        District.Type + " " + District.Name + ", " +
                        City.Type + " " + City.Name + ", " +
                        Locality.Type + " " + Locality.Name + ", " +
                        Street.Type + " " + Street.Name + ", " +
                        Level1.Type + " " + Level1.Value + ", " +
                        Level2.Type + " " + Level2.Value + ", " +
                        Level3.Type + " " + Level3.Value + ", " +
                        Apartment.Type + " " + Apartment.Value + ", " +
                        Other + ", " + Note;
                }
            }
        #endregion
        #region XML
        /// <summary>
        /// Static helpers for building XML in which isEmpty means "leave the node out when the
        /// value counts as empty"; what counts as empty depends on the overload.
        /// </summary>
        public class XMLFunc
			{
			/// <summary>
			/// Sets the text of an already created node and appends it, returning true, unless the
			/// value is empty and isEmpty is true, in which case nothing is appended and false is
			/// returned.
			/// </summary>
			public static bool AddValue(XmlNode parentnode, XmlNode node, string value, bool isEmpty)
				{
				if (value != string.Empty || !isEmpty)
					{
					node.InnerText = value;
					parentnode.AppendChild(node);
					return true;
					}
				else return false;
				}
			/// <summary>
			/// Writes the date as yyyy-MM-dd; dates on or before 1 January 1910, such as
			/// DateTime.MinValue for an unset date, count as empty and are skipped when isEmpty is
			/// true.
			/// </summary>
			public static bool AddValue(XmlNode parentnode, XmlNode node, DateTime value, bool isEmpty)
				{
				if (value > new DateTime(1910, 1, 1) || !isEmpty)
					{
					node.InnerText = value.ToString("yyyy-MM-dd");
					parentnode.AppendChild(node);
					return true;
					}
				else return false;
				}
			/// <summary>
			/// Always appends the node with "1" or "0" and returns true; isEmpty is ignored, so a
			/// boolean is never skipped.
			/// </summary>
			public static bool AddValue(XmlNode parentnode, XmlNode node, bool value, bool isEmpty)
				{
				node.InnerText = value ? "1" : "0";
				parentnode.AppendChild(node);
				return true;
				}
			/// <summary>
			/// Negative numbers count as empty, so with isEmpty true a value of -1 is skipped while
			/// 0 is written.
			/// </summary>
			public static bool AddValue(XmlNode parentnode, XmlNode node, int value, bool isEmpty)
				{
				if (value >= 0 || !isEmpty)
					{
					node.InnerText = value.ToString();
					parentnode.AppendChild(node);
					return true;
					}
				else return false;
				}
			/// <summary>
			/// A null node is ignored, so the result of a builder that may produce nothing can be
			/// passed straight in.
			/// </summary>
			public static void AddNode(XmlNode parentnode, XmlNode node)
				{
				if (node != null)
					parentnode.AppendChild(node);
				}
			/// <summary>
			/// Creates the element from file and appends it unless value is empty and isEmpty is
			/// true; when skipped, no element is created at all.
			/// </summary>
			public static void AddNode(XmlDocument file, XmlNode parentnode, string name, string value, bool isEmpty)
				{
				if (value != string.Empty || !isEmpty)
					{
					XmlNode cn = file.CreateElement(name);
					cn.InnerText = value;
					parentnode.AppendChild(cn);
					}
				}
			/// <summary>
			/// Writes "true" or "false", unlike AddValue, which writes "1" or "0"; with isEmpty
			/// true a false value is left out.
			/// </summary>
			public static void AddNode(XmlDocument file, XmlNode parentnode, string name, bool value, bool isEmpty)
				{
				if (value || !isEmpty)
					{
					XmlNode cn = file.CreateElement(name);
					cn.InnerText = value ? "true" : "false";
					parentnode.AppendChild(cn);
					}
				}
			/// <summary>
			/// Appends only when node is not null and add is true, so inclusion is decided
			/// separately from creation.
			/// </summary>
			public static void AddNode(XmlNode parentnode, XmlNode node, bool add)
				{
				if (node != null)
					{
					if (add) parentnode.AppendChild(node);
					}
				}
			/// <summary>
			/// The attribute is created even when it is not added; it is appended only if isEmpty
			/// is false or value is non-empty.
			/// </summary>
			public static void AddAttribute(XmlDocument file, XmlNode node, string name, string value, bool isEmpty)
				{
				XmlAttribute at = file.CreateAttribute(name);
				at.Value = value;
				if (!isEmpty || value != string.Empty)
					node.Attributes.Append(at);
				}
			/// <summary>
			/// Negative values count as empty here, as in AddValue; the long overload below applies
			/// the same rule.
			/// </summary>
			public static void AddAttribute(XmlDocument file, XmlNode node, string name, int value, bool isEmpty)
				{
				XmlAttribute at = file.CreateAttribute(name);
				at.Value = value.ToString();
				if (!isEmpty || value >= 0)
					node.Attributes.Append(at);
				}
			public static void AddAttribute(XmlDocument file, XmlNode node, string name, long value, bool isEmpty)
				{
				XmlAttribute at = file.CreateAttribute(name);
				at.Value = value.ToString();
				if (!isEmpty || value >= 0)
					node.Attributes.Append(at);
				}

			}
        #endregion

    }
