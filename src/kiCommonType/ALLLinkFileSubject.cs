/*
 * Keeps one link between a file item and a subject id, and stores it through stored procedures on
 * the connection from MSSQLConnections.GetConnectionDATA. A link counts as unsaved while nId
 * equals int.MinValue. Save then inserts the link and reads back the new id; otherwise it updates
 * the subject of the existing row. Add does the insert and wraps the result in one call. GetList
 * loads every link of one file through the reader constructor, Del removes a stored link by its
 * id, and edit rights come from the owning file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;

namespace kiCommonType
{
    public class ALLLinkFileSubject : ALLBaseInfoItem
    {
        ALLFileInfoItem _file;
        long _subjectId;

        /// <summary>
        /// Builds a link that already has a stored id, as Add does after the insert returns one.
        /// </summary>
        public ALLLinkFileSubject(int id, ALLFileInfoItem file, long subjectid)
            : base()
        {
            _file = file;
            _subjectId = subjectid;
            this.nId = id;
        }
        /// <summary>
        /// Leaves nId as the base constructor set it, so Save takes the insert branch only if that
        /// value is int.MinValue.
        /// </summary>
        public ALLLinkFileSubject(ALLFileInfoItem file, long subjectid)
            : base()
        {
            _file = file;
            _subjectId = subjectid;
        }

        /// <summary>
        /// Reads the current row of the reader that GetList advances. The file is passed in rather
        /// than read from the row, and NSUBJECTID is narrowed to Int32 before it widens into the
        /// long field.
        /// </summary>
        public ALLLinkFileSubject(ALLFileInfoItem file, SqlDataReader r)
            : base()
        {
            _file = file;
            nId = Convert.ToInt32(r["NLINKID"]);
            _subjectId = Convert.ToInt32(r["NSUBJECTID"]);
        }


        public bool Save()
        {
            // An unsaved link is inserted with its file and subject and gets its id from the
            // output parameter. A stored link only has its subject updated, because the update
            // never sends the file id.
            if (nId == int.MinValue)
            {
                SqlConnection c = MSSQLConnections.GetConnectionDATA();
                SqlCommand cmd = c.CreateCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "lnkFileSubjectAdd";
                cmd.Parameters.Add("@NFILEID", SqlDbType.BigInt).Value = _file.Id;
                cmd.Parameters.Add("@NSUBJECTID", SqlDbType.BigInt).Value = _subjectId;
                cmd.Parameters.Add("@NLINKID", SqlDbType.BigInt).Direction=ParameterDirection.Output;

                cmd.ExecuteNonQuery();

                nId = Convert.ToInt32 (cmd.Parameters["@NLINKID"].Value);

                return true;
            }
            else
            {
                SqlConnection c = MSSQLConnections.GetConnectionDATA();
                SqlCommand cmd = c.CreateCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "lnkFileSubjectUpdate";
                cmd.Parameters.Add("@NLINKID", SqlDbType.BigInt).Value = nId;
                cmd.Parameters.Add("@NSUBJECTID", SqlDbType.BigInt).Value = _subjectId;

                cmd.ExecuteNonQuery();

                return true;
            }
        }

        /// <summary>
        /// Inserts first and only then builds the object, so the returned link always carries the
        /// id that the database assigned.
        /// </summary>
        public static ALLLinkFileSubject Add(ALLFileInfoItem file,long subjectid)
        {
            SqlConnection c = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = c.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "lnkFileSubjectAdd";
            cmd.Parameters.Add("@NFILEID", SqlDbType.BigInt).Value = file.Id;
            cmd.Parameters.Add("@NSUBJECTID", SqlDbType.BigInt).Value = subjectid;
            cmd.Parameters.Add("@NLINKID", SqlDbType.BigInt).Direction=ParameterDirection.Output;

            cmd.ExecuteNonQuery();

            int _id = Convert.ToInt32 (cmd.Parameters["@NLINKID"].Value);

            return new ALLLinkFileSubject(_id,file,subjectid);
        }

        /// <summary>
        /// Refuses to delete a link that was never stored, since there is no row id to pass.
        /// </summary>
        public bool Del()
        {
            if (nId == int.MinValue)
                throw new Exception("Объект еще не создан в базе. Удаление невозможно.");

            SqlConnection c = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = c.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "lnkFileSubjectDelete";
            cmd.Parameters.Add("@NLINKID", SqlDbType.BigInt).Value = nId;

            cmd.ExecuteNonQuery();

            return true;
        }

        public static ALLLinkFileSubject[] GetList(ALLFileInfoItem fii)
        {
            List<ALLLinkFileSubject> L = new List<ALLLinkFileSubject>();

            SqlConnection c = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = c.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "lnkFileSubjectSelect";
            cmd.Parameters.Add("@nFileID", SqlDbType.BigInt).Value = fii.Id;
            SqlDataReader r = cmd.ExecuteReader();
            // Each row becomes one link bound to the same fii, so an empty result gives an empty
            // array.
            while (r.Read())
            {
                L.Add(new ALLLinkFileSubject(fii,r));
            }
            r.Close();
            return L.ToArray();
        }

        /// <summary>
        /// A link is editable exactly when its file is.
        /// </summary>
        public override bool CanEdit()
        {
            return _file.CanEdit();
        }

        public ALLFileInfoItem File
        {
            get { return _file; }
        }

        public long SubjectId
        {
            get { return _subjectId; }
        }

        /// <summary>
        /// Looks the subject up by id on every read; nothing is cached in the link.
        /// </summary>
        public itSubjectItem Subject
        {
            get { return itSubjectItem.GetSubject(_subjectId); }
        }
    }
}
