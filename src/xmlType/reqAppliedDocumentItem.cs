/*
 * Represents one document attached to a request, with counts of originals and copies and of their
 * sheets, plus a document type and a file kind and name. It stores these through stored
 * procedures. Objects come from a SqlDataReader row in the lookup methods, or from
 * AppliedDocumentAdd, which inserts a row and takes the new key from an output parameter.
 * AppliedDocumentUpdate and the instance AppliedDocumentDelete act on the row named by the
 * object's Id_AppliedDocument. The linked reqDocumentItem is not kept: GetDocument and ToString
 * fetch it again on every call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using kiCommonType;

namespace xmlType
{
    /// <summary>
    /// The fields are public and writable, so assigning one directly does not reach the database.
    /// Only AppliedDocumentUpdate writes values back.
    /// </summary>
    public class reqAppliedDocumentItem
    {
        //Поля--------------------------
        public long Id_Request;
        public long Id_AppliedDocument;
        public long Id_Document;
        public int Quantity_Original;
        public int Quantity_Original_Sheet;
        public int Quantity_Copy;
        public int Quantity_Copy_Sheet;
        public reqAppliedDocumentType DocType;
		public string AppliedFileKind;
		public string AppliedFileName;

		//Методы------------------------
		public reqDocumentItem GetDocument()
        {
            return reqDocumentItem.DocumentGetItem(Id_Document);
        }

        /// <summary>
        /// Returns the linked document's text, or an empty string when the lookup gives null, so
        /// the result is never null.
        /// </summary>
        public override string ToString()
        {
            reqDocumentItem doc = reqDocumentItem.DocumentGetItem(Id_Document);
            return doc == null ? string.Empty : doc.ToString();
        }

		public reqAppliedDocumentItem(
					long id_Request,
					long id_AppliedDocument,
					long id_Document,
					int quantity_Original,
					int quantity_Original_Sheet,
					int quantity_Copy,
					int quantity_Copy_Sheet,
					reqAppliedDocumentType docType,
					string appliedFileKind,
					string appliedFileName)
        {
            this.Id_Request = id_Request;
            this.Id_AppliedDocument = id_AppliedDocument;
            this.Id_Document = id_Document;
            this.Quantity_Original = quantity_Original;
			this.Quantity_Original_Sheet = quantity_Original_Sheet;
			this.Quantity_Copy = quantity_Copy;
			this.Quantity_Copy_Sheet = quantity_Copy_Sheet;
			this.DocType = docType;
			this.AppliedFileName = appliedFileName;
			this.AppliedFileKind = appliedFileKind;
		}

        /// <summary>
        /// The column names must match what the reqAppliedDocumentGetItem and
        /// reqAppliedDocumentGetItems procedures return. The four counts are read with
        /// Convert.ToInt32, and the file columns go through NullConvertorMS.
        /// </summary>
        public reqAppliedDocumentItem(SqlDataReader r)
        {
            this.Id_Request = Convert.ToInt64(r["Id_Request"]);
            this.Id_AppliedDocument = Convert.ToInt64(r["Id_AppliedDocument"]);
            this.Id_Document = Convert.ToInt64(r["Id_Document"]);
            this.Quantity_Original = Convert.ToInt32(r["Quantity_Original"]);
            this.Quantity_Original_Sheet = Convert.ToInt32(r["Quantity_Original_Sheet"]);
            this.Quantity_Copy = Convert.ToInt32(r["Quantity_Copy"]);
            this.Quantity_Copy_Sheet = Convert.ToInt32(r["Quantity_Copy_Sheet"]);
            // The integer is cast without a range check, so a value outside the enum's named
            // members still becomes an enum value.
            this.DocType = (reqAppliedDocumentType)Convert.ToInt32(r["Quantity_Electron"]);
			this.AppliedFileKind = NullConvertorMS.ToString(r["AppliedFileKind"]);
			this.AppliedFileName = NullConvertorMS.ToString(r["AppliedFileName"]);
		}

        /// <summary>
        /// Returns null when the id has no row. If several rows come back, the last one read wins.
        /// </summary>
        public static reqAppliedDocumentItem AppliedDocumentGetItem(long id_AppliedDocument)
        {
            reqAppliedDocumentItem result = null;
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "reqAppliedDocumentGetItem";
            cmd.Parameters.Add("@id_AppliedDocument", SqlDbType.BigInt).Value = id_AppliedDocument;
            SqlDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                result = new reqAppliedDocumentItem(r);
            }
            r.Close();
            return result;
        }
        /// <summary>
        /// Lists every applied document for a request. When there are none, the result is an empty
        /// array rather than null.
        /// </summary>
        public static reqAppliedDocumentItem[] AppliedDocumentGetItems(long id_request)
        {
            var list = new List<reqAppliedDocumentItem>();
            
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "reqAppliedDocumentGetItems";
            cmd.Parameters.Add("@id_request", SqlDbType.BigInt).Value = id_request;
            SqlDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                list.Add(new reqAppliedDocumentItem(r));
            }
            r.Close();
            return list.ToArray();
        }


        /// <summary>
        /// Updates the row keyed by this object's Id_AppliedDocument, and Id_Request is neither
        /// sent nor changed. The fields are copied only after ExecuteNonQuery returns, so an
        /// exception leaves the object as it was. The method returns true whenever it returns at
        /// all.
        /// </summary>
        public bool AppliedDocumentUpdate(
                        long id_Document,
                        int quantity_Original,
                        int quantity_Original_Sheet,
                        int quantity_Copy,
                        int quantity_Copy_Sheet,
                        reqAppliedDocumentType docType,
						string appliedFileKind,
						string appliedFileName)
        {
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "reqAppliedDocumentUpdate";
            cmd.Parameters.Add("@id_AppliedDocument", SqlDbType.BigInt).Value = this.Id_AppliedDocument;
            cmd.Parameters.Add("@id_Document", SqlDbType.BigInt).Value = id_Document;
            cmd.Parameters.Add("@quantity_Original", SqlDbType.Int).Value = quantity_Original;
            cmd.Parameters.Add("@quantity_Original_Sheet", SqlDbType.Int).Value = quantity_Original_Sheet;
            cmd.Parameters.Add("@quantity_Copy", SqlDbType.Int).Value = quantity_Copy;
            cmd.Parameters.Add("@quantity_Copy_Sheet", SqlDbType.Int).Value = quantity_Copy_Sheet;
            cmd.Parameters.Add("@quantity_electron", SqlDbType.Int).Value = (int)docType;
			cmd.Parameters.Add("@appliedFileKind", SqlDbType.NVarChar).Value = appliedFileKind;
			cmd.Parameters.Add("@appliedFileName", SqlDbType.NVarChar).Value = appliedFileName;
			cmd.ExecuteNonQuery();

            this.Id_Document = id_Document;
            this.Quantity_Original = quantity_Original;
            this.Quantity_Original_Sheet = quantity_Original_Sheet;
            this.Quantity_Copy = quantity_Copy;
            this.Quantity_Copy_Sheet = quantity_Copy_Sheet;
			this.DocType = docType;
			this.AppliedFileName = appliedFileName;
			this.AppliedFileKind = appliedFileKind;
			return true;
        }

        public static reqAppliedDocumentItem AppliedDocumentAdd(
                        long id_Request,
                        long id_Document,
                        int quantity_Original,
                        int quantity_Original_Sheet,
                        int quantity_Copy,
                        int quantity_Copy_Sheet,
                        reqAppliedDocumentType docType,
						string appliedFileKind,
						string appliedFileName)
        {			
			SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "reqAppliedDocumentAdd";
            cmd.Parameters.Add("@id_Request", SqlDbType.BigInt).Value = id_Request;
            cmd.Parameters.Add("@id_Document", SqlDbType.BigInt).Value = id_Document;
            cmd.Parameters.Add("@quantity_Original", SqlDbType.Int).Value = quantity_Original;
            cmd.Parameters.Add("@quantity_Original_Sheet", SqlDbType.Int).Value = quantity_Original_Sheet;
            cmd.Parameters.Add("@quantity_Copy", SqlDbType.Int).Value = quantity_Copy;
            cmd.Parameters.Add("@quantity_Copy_Sheet", SqlDbType.Int).Value = quantity_Copy_Sheet;
            cmd.Parameters.Add("@quantity_electron", SqlDbType.Int).Value = (int)docType;
			cmd.Parameters.Add("@appliedFileKind", SqlDbType.NVarChar).Value = appliedFileKind;
			cmd.Parameters.Add("@appliedFileName", SqlDbType.NVarChar).Value = appliedFileName;
			// This parameter is output-only; ExecuteNonQuery sets its Value, which is read only
			// afterwards.
			cmd.Parameters.Add("@Id_AppliedDocument", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            cmd.ExecuteNonQuery();
            return new reqAppliedDocumentItem(id_Request, Convert.ToInt32(cmd.Parameters["@Id_AppliedDocument"].Value), id_Document, quantity_Original, quantity_Original_Sheet, quantity_Copy, quantity_Copy_Sheet, docType, appliedFileKind, appliedFileName);
        }

        /// <summary>
        /// Deletes by key alone, so no loaded item is needed.
        /// </summary>
        public static void AppliedDocumentDelete(long id_AppliedDocument)
        {
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "reqAppliedDocumentDelete";
            cmd.Parameters.Add("@Id_AppliedDocument", SqlDbType.BigInt).Value = id_AppliedDocument;
            cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Deletes this item's row. The object keeps its field values afterwards and is not marked
        /// as deleted.
        /// </summary>
        public void AppliedDocumentDelete()
        {
            AppliedDocumentDelete(this.Id_AppliedDocument);
        }

    }
}
