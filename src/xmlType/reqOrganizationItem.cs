/*
 * Holds a legal entity owned by a user and moves it to and from MSSQL through stored procedures.
 * Read methods build objects from reader rows. Add and update send the values first and only then
 * set the fields, and delete acts by id. The location is kept twice: as the raw string stored in
 * the database and as a reqLocationItem rebuilt from that string whenever it is set. ToString
 * gives the organization name, which is what reqDeclarantItem.GetDeclarantName shows for
 * organization applicants.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using kiCommonType;


namespace xmlType
{
    public class reqOrganizationItem
    {
        public Int64 Id_User;
            public Int64  Id_Organization;
            public string  Org_Name;
            public DateTime  Org_RegDate;
            public string  Org_INN;
            public string  Org_CodeOGRN;
            string db_location;
            public reqLocationItem Org_Location;
            public string  Org_Email;
            public string  Org_Telephone ;

        /// <summary>
        /// Leaves every field at its default, so Org_Location and db_location stay null until set
        /// by hand.
        /// </summary>
        public reqOrganizationItem()
        {
 
        }
        /// <summary>
        /// reqDeclarantItem uses this as the display name of an organization applicant.
        /// </summary>
        public override string ToString()
        {
            return this.Org_Name;
        }

        public reqOrganizationItem(long id_User, long id_Organization, string org_Name, DateTime org_RegDate, string org_INN, string org_CodeOGRN, string location, string org_Email, string org_Telephone)
        {
            Id_User = id_User;
            Id_Organization = id_Organization;
            Org_Name = org_Name;
            Org_RegDate = org_RegDate;
            Org_INN = org_INN;
            Org_CodeOGRN = org_CodeOGRN;
            db_location = location;
            Org_Location = new reqLocationItem(db_location);
            Org_Email = org_Email;
            Org_Telephone = org_Telephone;
        }
        /// <summary>
        /// Expects the reader to be positioned on a row. Id_User and Id_Organization use
        /// Convert.ToInt64 and must not be DBNull; the remaining columns go through
        /// NullConvertorMS.
        /// </summary>
        public reqOrganizationItem(SqlDataReader r)
        {
            Id_User = Convert.ToInt64(r["Id_User"]);
            Id_Organization = Convert.ToInt64(r["Id_Organization"]);
           
            Org_Name = NullConvertorMS.ToString(r["Org_Name"]);
            Org_INN = NullConvertorMS.ToString(r["Org_INN"]);
            Org_CodeOGRN = NullConvertorMS.ToString(r["Org_CodeOGRN"]);
            db_location = NullConvertorMS.ToString(r["Org_Location"]);
            Org_Location = new reqLocationItem(db_location);
            Org_RegDate = NullConvertorMS.DBToDateTime(r["Org_RegDate"]);
            Org_Email = NullConvertorMS.ToString(r["Org_Email"]);
            Org_Telephone = NullConvertorMS.ToString(r["Org_Telephone"]);
        }
        /// <summary>
        /// Returns null when no row comes back. If several rows come back, the last one wins.
        /// </summary>
        static public reqOrganizationItem OrganizationGetItem(Int64 id_Organization)
        {
            reqOrganizationItem organization = null;
            SqlConnection DATA_CON = MSSQLConnections.GetConnectionDATA();
            SqlCommand comm = DATA_CON.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "reqOrganizationGetItem";
            comm.Parameters.Add("@id_Organization", SqlDbType.BigInt).Value = id_Organization;
            SqlDataReader rdr = comm.ExecuteReader();
            while (rdr.Read())
            {
                organization = new reqOrganizationItem(rdr);
            }
            // Closed before returning so the shared connection can run the next command.
            rdr.Close();
            return organization;
        }
        /// <summary>
        /// Lists the organizations the procedure returns for a user, as an empty array when there
        /// are none.
        /// </summary>
        static public reqOrganizationItem[] OrganizationGetItems(Int64 id_user)
        {
            List <reqOrganizationItem>  organization = new List<reqOrganizationItem>();
            SqlConnection DATA_CON = MSSQLConnections.GetConnectionDATA();
            SqlCommand comm = DATA_CON.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "reqOrganizationGetItems";
            comm.Parameters.Add("@id_user", SqlDbType.BigInt).Value = id_user;
            SqlDataReader rdr = comm.ExecuteReader();
            while (rdr.Read())
            {
                organization.Add(new reqOrganizationItem(rdr));
            }
            rdr.Close();
            return organization.ToArray(); 
        }
        /// <summary>
        /// Sends the object's own Id_Organization and Id_User fields as keys, then copies the new
        /// values into the fields once the procedure has run. Returns true whenever no exception is
        /// thrown, so failures surface only as exceptions.
        /// </summary>
        public bool OrganizationUpdate(Int64 id_User, string org_Name, DateTime org_RegDate, string org_INN, string org_CodeOGRN, string  location, string org_Email, string org_Telephone)
        {
            SqlConnection DATA_CON = MSSQLConnections.GetConnectionDATA();
            SqlCommand comm = DATA_CON.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "reqOrganizationUpdate";

            comm.Parameters.Add("@Id_Organization", SqlDbType.BigInt).Value = Id_Organization;
            comm.Parameters.Add("@Id_User", SqlDbType.BigInt).Value = Id_User;
            comm.Parameters.Add("@org_Name", SqlDbType.NVarChar).Value = org_Name;
            comm.Parameters.Add("@org_INN", SqlDbType.NVarChar).Value = org_INN;
            comm.Parameters.Add("@org_CodeOGRN", SqlDbType.NVarChar).Value = org_CodeOGRN;
            comm.Parameters.Add("@org_location", SqlDbType.NVarChar).Value = location;
            comm.Parameters.Add("@org_Email", SqlDbType.NVarChar).Value = org_Email;
            comm.Parameters.Add("@org_Telephone", SqlDbType.NVarChar).Value = org_Telephone;
            // SqlDbType.Date keeps only the date part in the database, while Org_RegDate below
            // keeps the full DateTime that was passed in, including any time of day.
            comm.Parameters.Add("@org_RegDate", SqlDbType.Date).Value = org_RegDate;

            comm.ExecuteNonQuery();
            Org_Name = org_Name;
            Org_RegDate = org_RegDate;
            Org_INN = org_INN;
            Org_CodeOGRN = org_CodeOGRN;
            db_location = location;
            Org_Location = new reqLocationItem(db_location);
            Org_Email = org_Email;
            Org_Telephone = org_Telephone;

            return true;
        }

        static public reqOrganizationItem OrganizationAdd(Int64 id_User, string org_Name, DateTime org_RegDate, string org_INN, string org_CodeOGRN, string location, string org_Email, string org_Telephone)
        {
            SqlConnection DATA_CON = MSSQLConnections.GetConnectionDATA();
            SqlCommand comm = DATA_CON.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "reqOrganizationAdd";

            comm.Parameters.Add("@Id_User", SqlDbType.BigInt).Value = id_User;
            comm.Parameters.Add("@org_Name", SqlDbType.NVarChar).Value = org_Name;
            comm.Parameters.Add("@org_INN", SqlDbType.NVarChar).Value = org_INN;
            comm.Parameters.Add("@org_CodeOGRN", SqlDbType.NVarChar).Value = org_CodeOGRN;
            comm.Parameters.Add("@org_location", SqlDbType.NVarChar).Value = location;
            comm.Parameters.Add("@org_Email", SqlDbType.NVarChar).Value = org_Email;
            comm.Parameters.Add("@org_Telephone", SqlDbType.NVarChar).Value = org_Telephone;
            comm.Parameters.Add("@org_RegDate", SqlDbType.Date).Value = org_RegDate;

            // Registered before execution so the procedure can return the new key, which
            // Convert.ToInt64 reads once the command completes.
            comm.Parameters.Add("@Id_Organization", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            comm.ExecuteNonQuery();
            reqOrganizationItem OrganizationItem = new reqOrganizationItem(id_User,
                                                            Convert.ToInt64(comm.Parameters["@Id_Organization"].Value),
                                                            org_Name, org_RegDate, org_INN, org_CodeOGRN, location, org_Email, org_Telephone);
            return OrganizationItem;
        }
        /// <summary>
        /// Deletes by id through reqOrganizationDelete. The instance overload below passes the
        /// object's own Id_Organization and leaves its fields unchanged.
        /// </summary>
        static public void OrganizationDelete(Int64 id_Organization)
        {
            SqlConnection DATA_CON = MSSQLConnections.GetConnectionDATA();
            SqlCommand comm = DATA_CON.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "reqOrganizationDelete";

            comm.Parameters.Add("@Id_Organization", SqlDbType.BigInt).Value = id_Organization;
            comm.ExecuteNonQuery();        
        }

        public void OrganizationDelete()
        {
            OrganizationDelete(this.Id_Organization);
        }
    }
}
