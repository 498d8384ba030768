/*
 * Maps one declarant of a request between MSSQL stored procedures and an in-memory object: a row
 * linking the request to an applicant (person, organization, governance body or foreign
 * organization), plus an agent and a document. Every read method builds its objects through the
 * SqlDataReader constructor. DeclarantAdd builds the object from its own arguments plus the id the
 * procedure returns, and DeclarantUpdate writes to the database first and then copies the values
 * into the fields. Display text comes from looking up the related item by id, so each name costs a
 * further query. Every call uses the connection from MSSQLConnections.GetConnectionDATA, which
 * these methods neither open nor close.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using kiCommonType;

namespace xmlType
{
    public class reqDeclarantItem
    {
        public Int64 Id_Request;    // -- Ссылка на заявку
        public Int64 Id_Declarant;  // -- Ссылка на заявителя
        public string Declarant_Kind;   // -- Тип заявителя (лицо, юр. лицо, ВО, МО)
        public Int64 Id_Person;     // -- Ссылка на лицо (если Declarant_Kind=Лицо), иначе NULL
        public Int64 Id_Organization;  // -- Ссылка на юр.лицо (если Declarant_Kind=Юридическое лицо), иначе NULL
        public Int64 Id_Governance;     // -- Ссылка на ВО (если Declarant_Kind=Представительский орган власти), иначе NULL
        public Int64 Id_ForeignOrganization; // -- Ссылка на МО (если Declarant_Kind=Международная организация), иначе NULL
        public Int64 Id_Agent;      // -- Ссылка на лицо-доверенное лицо
        public string Agent_Kind;   // -- Тип представителя (лично, по доверенности, законный представитель)
        public string Agent_Appointment;    // -- Пояснение к назначению представителя (если Agent_Kind=«законный представитель»)
        public Int64 Id_Document;   // -- Графический образ доверенности в виде скана (nodeXML) или заявления о представителе

        /// <summary>
        /// Copies each argument into its field as given, with no checks. DeclarantAdd uses it once
        /// the new Id_Declarant is known.
        /// </summary>
        public reqDeclarantItem(Int64 id_Request, Int64 id_Declarant, string declarant_Kind, Int64 id_Person, Int64 id_Organization, Int64 id_Governance, Int64 id_ForeignOrganization, Int64 id_Agent, string agent_Kind, string agent_Appointment, Int64 id_Document)
        {
            Id_Request = id_Request;
            Id_Declarant = id_Declarant;
            Declarant_Kind = declarant_Kind;
            Id_Person = id_Person;
            Id_Agent = id_Agent;
            Agent_Kind = agent_Kind;
            Agent_Appointment = agent_Appointment;
            Id_Document = id_Document;
            Id_Organization = id_Organization;
            Id_Governance = id_Governance;
            Id_ForeignOrganization = id_ForeignOrganization;
        }
        /// <summary>
        /// Reads the row at the reader's current position, so the caller must already have called
        /// Read. Id_Request, Id_Declarant and Id_Document go through Convert.ToInt64, which throws
        /// on DBNull, so those columns must hold values. The other columns pass through
        /// NullConvertorMS.
        /// </summary>
        public reqDeclarantItem(SqlDataReader r)
        {
            Id_Request = Convert.ToInt64(r["Id_Request"]);
            Id_Declarant = Convert.ToInt64(r["Id_Declarant"]);
            Declarant_Kind = NullConvertorMS.ToString(r["Declarant_Kind"]);
            Id_Person = NullConvertorMS.DBToInt64(r["Id_Person"]);
            Id_Organization = NullConvertorMS.DBToInt64(r["Id_Organization"]);
            Id_Governance = NullConvertorMS.DBToInt64(r["Id_Governance"]);
            Id_ForeignOrganization = NullConvertorMS.DBToInt64(r["Id_ForeignOrganization"]);
            Id_Agent = NullConvertorMS.DBToInt64(r["Id_Agent"]);
            Agent_Kind = NullConvertorMS.ToString(r["Agent_Kind"]);
            Agent_Appointment = NullConvertorMS.ToString(r["Agent_Appointment"]);
            Id_Document = Convert.ToInt64(r["Id_Document"]);
        }
        /// <summary>
        /// Checks the four applicant ids in turn and keeps the name from the last lookup that
        /// returns an item, so the order decides the result when several ids are set. With
        /// Id_Person 5 and Id_Governance 7, the governance name is returned if that lookup
        /// succeeds. The result is an empty string when no id is above zero or every lookup returns
        /// null.
        /// </summary>
        public string GetDeclarantName()
        {
            string documentName=string.Empty;
            if (Id_Person > 0)
            {
                reqPersonItem f = reqPersonItem.PersonGetItem( Id_Person);            
                if (f!=null)
                    documentName = f.ToString();
            }

            if (Id_Organization > 0)
            {
                reqOrganizationItem f = reqOrganizationItem.OrganizationGetItem(Id_Organization);
                if (f != null)
                    documentName = f.ToString();

            }
            if (Id_ForeignOrganization > 0)
            {
                reqForeignOrganizationItem f = reqForeignOrganizationItem.ForeignOrganizationGetItem(Id_ForeignOrganization);
                if (f != null)
                    documentName = f.ToString();

            }
            if (Id_Governance > 0)
            {
                reqGovernanceItem f = reqGovernanceItem.GovernanceGetItem(Id_Governance);
                if (f!=null)
                    documentName = f.ToString();
            }
            return documentName;
        }
        /// <summary>
        /// Queries the person by Id_Agent without first checking that it is positive. Returns an
        /// empty string when no person comes back.
        /// </summary>
        public string GetAgentName()
        {
            reqPersonItem p = reqPersonItem.PersonGetItem(Id_Agent);
            if (p != null)
                return p.ToString();
            return string.Empty;        
        }
        /// <summary>
        /// Runs reqDeclarantDelete for the given id. The affected-row count from ExecuteNonQuery is
        /// not returned to the caller.
        /// </summary>
        static public void DeclarantDelete(Int64 id_Declarant)
        {
            SqlConnection DATA_CON = MSSQLConnections.GetConnectionDATA();
            SqlCommand comm = DATA_CON.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "reqDeclarantDelete";
            comm.Parameters.Add("@Id_Declarant", SqlDbType.BigInt).Value = id_Declarant;
            comm.ExecuteNonQuery();    
        }
        /// <summary>
        /// Deletes this declarant's row by Id_Declarant. The object itself keeps its field values
        /// afterwards.
        /// </summary>
        public void DeclarantDelete()
        {
            DeclarantDelete(this.Id_Declarant);
        }

        /// <summary>
        /// Returns null when the procedure yields no rows. If it yields several, each one
        /// overwrites the previous, so the last row is returned.
        /// </summary>
        static public reqDeclarantItem DeclarantGetItem(Int64 id_Declarant)
        {
            reqDeclarantItem Declarant = null;
            SqlConnection DATA_CON = MSSQLConnections.GetConnectionDATA();
            SqlCommand comm = DATA_CON.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "reqDeclarantGetItem";
            comm.Parameters.Add("@id_Declarant", SqlDbType.BigInt).Value = id_Declarant;
            SqlDataReader rdr = comm.ExecuteReader();
            while (rdr.Read())
            {
                Declarant = new reqDeclarantItem(rdr);
            }
            // A SqlConnection allows only one open reader unless multiple active result sets are
            // enabled. Closing the reader here frees the shared connection for the next command.
            rdr.Close();
            return Declarant;
        }
        /// <summary>
        /// Returns an empty array, never null, when the request has no declarants.
        /// </summary>
        static public reqDeclarantItem[] DeclarantGetItems(Int64 id_request)
        {
            List<reqDeclarantItem> Declarants = new List<reqDeclarantItem>();
            SqlConnection DATA_CON = MSSQLConnections.GetConnectionDATA();
            SqlCommand comm = DATA_CON.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "reqDeclarantGetItems";
            comm.Parameters.Add("@id_request", SqlDbType.BigInt).Value = id_request;
            SqlDataReader rdr = comm.ExecuteReader();
            while (rdr.Read())
            {
                Declarants.Add(new reqDeclarantItem(rdr));
            }
            rdr.Close();
            return Declarants.ToArray();
        }
        /// <summary>
        /// Runs the same procedure as DeclarantGetItems and calls GetDeclarantName only after the
        /// reader is closed, because each name needs its own lookup query on the same connection.
        /// </summary>
        static public string DeclarantGetText(Int64 id_request)
        {
            string Declarants_String = string.Empty;
            List<reqDeclarantItem> Declarants = new List<reqDeclarantItem>();
            SqlConnection DATA_CON = MSSQLConnections.GetConnectionDATA();
            SqlCommand comm = DATA_CON.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "reqDeclarantGetItems";
            comm.Parameters.Add("@id_request", SqlDbType.BigInt).Value = id_request;
            SqlDataReader rdr = comm.ExecuteReader();
            while (rdr.Read())
            {
                Declarants.Add(new reqDeclarantItem(rdr));
            }
            rdr.Close();
            foreach (var it in Declarants)
            {
                Declarants_String += it.GetDeclarantName() + ", ";
            }
            // Each name is followed by ", " and the trailing separator is then trimmed: names "A"
            // and "B" give "A, B, ", then "A, B,", then "A, B". No rows give an empty string.
            return Declarants_String.TrimEnd(' ').TrimEnd(',');
        }


        /// <summary>
        /// Inserts through reqDeclarantAdd. The returned object holds the arguments as passed plus
        /// the generated key; it is not reread from the database.
        /// </summary>
        static public reqDeclarantItem DeclarantAdd(Int64 id_Request, string declarant_Kind, Int64 id_Person, Int64 id_Organization,
                Int64 id_Governance, Int64 id_ForeignOrganization, Int64 id_Agent, string agent_Kind, string agent_Appointment, Int64 id_Document)
        {

            SqlConnection DATA_CON = MSSQLConnections.GetConnectionDATA();
            SqlCommand comm = DATA_CON.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "reqDeclarantAdd";

            comm.Parameters.Add("@id_Request", SqlDbType.BigInt).Value = id_Request;
            comm.Parameters.Add("@declarant_Kind", SqlDbType.NVarChar).Value = declarant_Kind;
            comm.Parameters.Add("@id_Person", SqlDbType.BigInt).Value = id_Person;
            comm.Parameters.Add("@id_Organization", SqlDbType.BigInt).Value = id_Organization;
            comm.Parameters.Add("@id_Governance", SqlDbType.BigInt).Value = id_Governance;
            comm.Parameters.Add("@id_ForeignOrganization", SqlDbType.BigInt).Value = id_ForeignOrganization;
            comm.Parameters.Add("@id_Agent", SqlDbType.BigInt).Value = id_Agent;
            comm.Parameters.Add("@agent_Kind", SqlDbType.NVarChar).Value = agent_Kind;
            comm.Parameters.Add("@agent_Appointment", SqlDbType.NVarChar).Value = agent_Appointment;
            comm.Parameters.Add("@id_Document", SqlDbType.BigInt).Value = id_Document;

            // The output parameter must be registered before execution so the procedure can fill
            // in the new key, which is read back just below.
            comm.Parameters.Add("@Id_Declarant", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            comm.ExecuteNonQuery();
            reqDeclarantItem dc = new reqDeclarantItem(id_Request,
                                                 Convert.ToInt32(comm.Parameters["@Id_Declarant"].Value), 
                                                 declarant_Kind, id_Person, id_Organization, id_Governance, id_ForeignOrganization, id_Agent, agent_Kind, agent_Appointment, id_Document);
            return dc;
        }

        public void DeclarantUpdate(string declarant_Kind, Int64 id_Person, Int64 id_Organization,
                Int64 id_Governance, Int64 id_ForeignOrganization, Int64 id_Agent, string agent_Kind, string agent_Appointment, Int64 id_Document)
        {
            SqlConnection DATA_CON = MSSQLConnections.GetConnectionDATA();
            SqlCommand comm = DATA_CON.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "reqDeclarantUpdate";

            comm.Parameters.Add("@declarant_Kind", SqlDbType.NVarChar).Value = declarant_Kind;
            comm.Parameters.Add("@id_Person", SqlDbType.BigInt).Value = id_Person;
            comm.Parameters.Add("@id_Organization", SqlDbType.BigInt).Value = id_Organization;
            comm.Parameters.Add("@id_Governance", SqlDbType.BigInt).Value = id_Governance;
            comm.Parameters.Add("@id_ForeignOrganization", SqlDbType.BigInt).Value = id_ForeignOrganization;
            comm.Parameters.Add("@id_Agent", SqlDbType.BigInt).Value = id_Agent;
            comm.Parameters.Add("@agent_Kind", SqlDbType.NVarChar).Value = agent_Kind;
            comm.Parameters.Add("@agent_Appointment", SqlDbType.NVarChar).Value = agent_Appointment;
            comm.Parameters.Add("@id_Document", SqlDbType.BigInt).Value = id_Document;

            comm.Parameters.Add("@Id_Declarant", SqlDbType.BigInt).Value = this.Id_Declarant;
            comm.ExecuteNonQuery();
            // The fields change only after ExecuteNonQuery returns, so a failed update throws and
            // leaves the object as it was.
            this.Declarant_Kind = declarant_Kind;
            this.Id_Person = id_Person;
            this.Id_Agent = id_Agent;
            this.Agent_Kind = agent_Kind;
            this.Agent_Appointment = agent_Appointment;
            this.Id_Document = id_Document;
            this.Id_Organization = id_Organization;
            this.Id_Governance = id_Governance;
            this.Id_ForeignOrganization = id_ForeignOrganization;

        }
   }
}
