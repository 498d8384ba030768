/*
 * Keeps explanation sections of a project, each a paragraph label plus text, in step with the
 * database through stored procedures. One constructor inserts a row and takes the new id from an
 * output parameter; the other maps the current row of an open reader, which is how GetList fills
 * its array. Update and Del work on the row named by nId. The project id is fixed at creation and
 * sent back unchanged on every update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;

namespace kiCommonType
{
    /// <summary>
    /// Коллекция Пояснения по смете
    /// </summary>
    public class ALLExplanationsSections : ALLBaseInfoItem
    {
        private string _cText;
        private string _cParagraph;
        private long _nProjectId;
        /// <summary>
        /// Creating an instance this way writes a row; if ExecuteNonQuery throws, the exception
        /// leaves the constructor and no object is produced.
        /// </summary>
        public ALLExplanationsSections(Int64 nProjectId, string cText, string cParagraph)
        {
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "zudProjectKRAdd";
            cmd.Parameters.Add("@cText", SqlDbType.NVarChar).Value = cText;
            cmd.Parameters.Add("@cParagraph", SqlDbType.NVarChar).Value = cParagraph;
            cmd.Parameters.Add("@nProjectId", SqlDbType.BigInt).Value = nProjectId;

            // The procedure hands back the new row's id through this output parameter, which is
            // read into nId once the command has run.
            cmd.Parameters.Add("@nID", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            cmd.ExecuteNonQuery();
            nId = Convert.ToInt64(cmd.Parameters["@nID"].Value);

            _cText = cText;
            _cParagraph = cParagraph;
            _nProjectId = nProjectId;
        }

        /// <summary>
        /// Reads the row the reader currently stands on, so the caller must already have called
        /// Read and got true; nothing is sent to the database.
        /// </summary>
        public ALLExplanationsSections(SqlDataReader r)
        {
            nId = Convert.ToInt64(r["nID"]);
            _nProjectId = Convert.ToInt64(r["nProjectId"]);
            _cText = NullConvertorMS.ToString(r["cText"]);
            _cParagraph = NullConvertorMS.ToString(r["cParagraph"]);
        }

        public void Update(string cText, string cParagraph)
        {
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "zudProjectKRUpdate";
            cmd.Parameters.Add("@cText", SqlDbType.NVarChar).Value = cText;
            cmd.Parameters.Add("@cParagraph", SqlDbType.NVarChar).Value = cParagraph;
            // The project id comes from the field, so Update cannot move a section to another
            // project.
            cmd.Parameters.Add("@nProjectId", SqlDbType.BigInt).Value = this._nProjectId;
            cmd.Parameters.Add("@nID", SqlDbType.BigInt).Value = nId;
            cmd.ExecuteNonQuery();

            // Local copies change only after ExecuteNonQuery returns, so a failed call leaves the
            // object holding its old text and paragraph.
            _cText = cText;
            _cParagraph = cParagraph;
        }

        public bool Del()
        {
            // An nId equal to Int32.MinValue counts as not yet stored, as the message says, and
            // stops the delete before any database call.
            if (nId == Int32.MinValue)
                throw new Exception("Объект еще не создан в базе. Удаление невозможно.");
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "zudProjectKRDelete";
            cmd.Parameters.Add("@nID", SqlDbType.BigInt).Value = nId;
            cmd.ExecuteNonQuery();
            return true;
        }

        /// <summary>
        /// Returns an empty array, not null, when the project has no sections; the reader is closed
        /// before the array is built.
        /// </summary>
        public static ALLExplanationsSections[] GetList(Int64 nProjectId)
        {
            List<ALLExplanationsSections> lst = new List<ALLExplanationsSections>();
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "zudProjectKRSelect";
            cmd.Parameters.Add("@nProjectId", SqlDbType.BigInt).Value = nProjectId;
            SqlDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                lst.Add(new ALLExplanationsSections(r));
            }
            r.Close();
            return lst.ToArray();
        }

        #region Реализация интерфейсов

     
        public override bool CanEdit()
        {
            return true;
        }
        #endregion


        /// <summary>
        /// Joins paragraph and text with a dot and a space, e.g. paragraph "3" and text "Materials"
        /// give "3. Materials".
        /// </summary>
        public override string ToString()
        {
            return this.refParagraph + ". " + this.refText;
        }

        #region Properties

        public string refText
        {
            get
            {
                return _cText;
            }
        }

        public string refParagraph
        {
            get
            {
                return _cParagraph;
            }
        }
        #endregion
    }
}
