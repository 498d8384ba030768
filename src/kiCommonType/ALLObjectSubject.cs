/*
 * Links subjects to an object and keeps for each link three ids, a right type and the RightChisl
 * and RightZnam pair, stored through the lnkObjectSubject procedures. Name fields start empty and
 * are filled only by FillName or by the reader constructor with full set, both using
 * itSubjectItem.GetSubjectName. GetList returns links without names, while GetListFull reads all
 * rows, closes the reader, then fills names and sorts by SubjectName. An instance also serves as
 * the comparer for that sort. Update leaves names untouched, so FillName must run again to refresh
 * them after ids change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

namespace kiCommonType
{
    /// <summary>
    /// Коллекция покупателей/клиентов по объекту кондоминимума
    /// </summary>
    public class ALLObjectSubject : ALLBaseInfoItem,IComparer<ALLObjectSubject>
    {
        private ALLObjectInfoItem _Object;
        private long _nIdSubject;
        private long _nIdPred;
        private long _nIdDov;

        /// <summary>
        /// Empty until a name lookup runs; ToString and the comparer both read it.
        /// </summary>
        private string _SubjectName;
        private string _PredName;

        private long _nRightType;
        private long _nRightChisl;
        private long _nRightZnam;

        public override string ToString()
        {
            return _SubjectName;
        }

        /// <summary>
        /// Ignores this instance and compares the two arguments by SubjectName with
        /// string.CompareTo, so any instance can act as the comparer; "Bravo" against "Alpha" gives
        /// a positive result, which puts Alpha first.
        /// </summary>
        int System.Collections.Generic.IComparer<ALLObjectSubject>.Compare(ALLObjectSubject oii1, ALLObjectSubject oii2)
        {
            return oii1.SubjectName.CompareTo(oii2.SubjectName);
        }

        /// <summary>
        /// Inserts the link before setting any field, so a failed insert throws with no state kept;
        /// names stay empty until FillName is called.
        /// </summary>
        public ALLObjectSubject(ALLObjectInfoItem obj, Int64 _IdSubject, Int64 _IdPred, Int64 _IdDov, Int64 _RightType, Int64 _RightChisl, Int64 _RightZnam)
        {
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "lnkObjectSubjectAdd";
            // The owning object must already have an Id, since it becomes the link's @NOBJECTID.
            cmd.Parameters.Add("@NOBJECTID", SqlDbType.BigInt).Value = obj.Id;
            cmd.Parameters.Add("@NSUBJECTID", SqlDbType.BigInt).Value = _IdSubject;
            cmd.Parameters.Add("@PREDID", SqlDbType.BigInt).Value = _IdPred;
            cmd.Parameters.Add("@DOVID", SqlDbType.BigInt).Value = _IdDov;
            cmd.Parameters.Add("@rightTypeId", SqlDbType.BigInt).Value = _RightType;
            cmd.Parameters.Add("@rightDolChisl", SqlDbType.BigInt).Value = _RightChisl;
            cmd.Parameters.Add("@rightDolZnam", SqlDbType.BigInt).Value = _RightZnam;
            cmd.Parameters.Add("@nID", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            cmd.ExecuteNonQuery();
            nId = Convert.ToInt32(cmd.Parameters["@nID"].Value);

            _Object = obj;
            _nIdSubject = _IdSubject;
            _nIdPred = _IdPred;
            _nIdDov = _IdDov;
            _SubjectName = string.Empty;
            _PredName = string.Empty;
            _nRightType = _RightType;
            _nRightChisl = _RightChisl;
            _nRightZnam = _RightZnam;
        }

        /// <summary>
        /// Used by both list methods; reads ids and right values from the current row but makes no
        /// name lookup, leaving both names empty.
        /// </summary>
        public ALLObjectSubject(ALLObjectInfoItem obj, SqlDataReader r)
        {
            _Object = obj;
            nId = Convert.ToInt64(r["nID"]);
            _nIdSubject = Convert.ToInt64(r["nSUBJECTID"]);
            _nIdPred = NullConvertorMS.DBToInt64(r["PredID"]);
            _nIdDov = NullConvertorMS.DBToInt64(r["DovID"]);
            _SubjectName = string.Empty ;
            _PredName = string.Empty;
            _nRightType = NullConvertorMS.DBToInt64(r["rightTypeId"],1);
            _nRightChisl = NullConvertorMS.DBToInt64(r["rightDolChisl"], 1);
            _nRightZnam = NullConvertorMS.DBToInt64(r["rightDolZnam"], 1);
        }

        /// <summary>
        /// With full true, names are looked up while the reader is still open; with false it
        /// behaves like the two-argument constructor.
        /// </summary>
        public ALLObjectSubject(ALLObjectInfoItem obj, SqlDataReader r,bool full)
        {
            _Object = obj;
            nId = Convert.ToInt64(r["nID"]);
            _nIdSubject = Convert.ToInt64(r["nSUBJECTID"]);
            _nIdPred = NullConvertorMS.DBToInt64(r["PredID"]);
            _nIdDov = NullConvertorMS.DBToInt64(r["DovID"]);
            if (full)
            {
                _SubjectName = itSubjectItem.GetSubjectName(_nIdSubject);
                _PredName = itSubjectItem.GetSubjectName(_nIdPred);
            }
            else
            {
                _SubjectName = string.Empty;
                _PredName = string.Empty;
            }
            _nRightType = NullConvertorMS.DBToInt64(r["rightTypeId"], 1);
            _nRightChisl = NullConvertorMS.DBToInt64(r["rightDolChisl"], 1);
            _nRightZnam = NullConvertorMS.DBToInt64(r["rightDolZnam"], 1);
        }

        /// <summary>
        /// Sends every value including the unchanged object id and nId, and copies the new values
        /// locally only after success.
        /// </summary>
        public void Update(Int64 _IdSubject, Int64 _IdPred, Int64 _IdDov, Int64 _RightType, Int64 _RightChisl, Int64 _RightZnam)
        {
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "lnkObjectSubjectUpdate";
            cmd.Parameters.Add("@NOBJECTID", SqlDbType.BigInt).Value = _Object.Id;
            cmd.Parameters.Add("@NSUBJECTID", SqlDbType.BigInt).Value = _IdSubject;
            cmd.Parameters.Add("@PREDID", SqlDbType.BigInt).Value = _IdPred;
            cmd.Parameters.Add("@DOVID", SqlDbType.BigInt).Value = _IdDov;
            cmd.Parameters.Add("@rightTypeId", SqlDbType.BigInt).Value = _RightType;
            cmd.Parameters.Add("@rightDolChisl", SqlDbType.BigInt).Value = _RightChisl;
            cmd.Parameters.Add("@rightDolZnam", SqlDbType.BigInt).Value = _RightZnam;
            cmd.Parameters.Add("@nID", SqlDbType.BigInt).Value = nId;
            cmd.ExecuteNonQuery();

            // SubjectName and PredName are not touched here, so after changing _IdSubject or
            // _IdPred they show the old names until FillName runs.
            _nIdSubject = _IdSubject;
            _nIdPred = _IdPred;
            _nIdDov = _IdDov;
            _nRightType = _RightType;
            _nRightChisl = _RightChisl;
            _nRightZnam = _RightZnam;
        }

        public bool Del()
        {
            // nId equal to Int32.MinValue means the link was never stored, and the delete stops
            // with an exception before any call.
            if (nId == Int32.MinValue)
                throw new Exception("Объект еще не создан в базе. Удаление невозможно.");
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "lnkObjectSubjectDelete";
            cmd.Parameters.Add("@nID", SqlDbType.BigInt).Value = nId;
            cmd.ExecuteNonQuery();
            return true;
        }

        /// <summary>
        /// Makes two lookups per call, one for IdPred and one for IdSubject; GetListFull runs this
        /// once per link, so a list of n links costs 2n lookups.
        /// </summary>
        public void FillName()
        {
            _PredName = itSubjectItem.GetSubjectName(_nIdPred);
            _SubjectName = itSubjectItem.GetSubjectName(_nIdSubject);
        }

        /// <summary>
        /// Returns an empty array when the object has no links; each link's names are left empty.
        /// </summary>
        public static ALLObjectSubject[] GetList(ALLObjectInfoItem obj)
        {
            List<ALLObjectSubject> lst = new List<ALLObjectSubject>();

            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "lnkObjectSubjectSelect";
            cmd.Parameters.Add("@NOBJECTID", SqlDbType.BigInt).Value = obj.Id;
            SqlDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                lst.Add(new ALLObjectSubject(obj, r));
            }
            r.Close();
            
            return lst.ToArray();
        }

        public static ALLObjectSubject[] GetListFull(ALLObjectInfoItem obj)
        {
            List<ALLObjectSubject> lst = new List<ALLObjectSubject>();

            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "lnkObjectSubjectSelect";
            cmd.Parameters.Add("@NOBJECTID", SqlDbType.BigInt).Value = obj.Id;
            SqlDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                lst.Add(new ALLObjectSubject(obj, r));
            }
            r.Close();
            // Names are filled only after r.Close(), so no lookup runs while the reader is open,
            // unlike the constructor with full set.
            foreach (ALLObjectSubject rr in lst)
            {
                rr.FillName();
            }
            // The count check is needed because lst[0] throws on an empty list; the first element
            // only supplies the comparer, so names "Bravo", "Alpha" end up as Alpha, Bravo.
            if (lst.Count > 0)
                lst.Sort(lst[0]);

            return lst.ToArray();
        }

        #region Реализация интерфейсов

        public override bool CanEdit()
        {
            return true;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Returns the object passed to whichever constructor built this link.
        /// </summary>
        public ALLObjectInfoItem File
        {
            get
            {
                return _Object;
            }
        }

        public string SubjectName
        {
            get
            {
                return _SubjectName;
            }
        }

        public string PredName
        {
            get
            {
                return _PredName;
            }
        }

        public long IdSubject
        {
            get
            {
                return _nIdSubject;
            }
        }

        public long IdPred
        {
            get
            {
                return _nIdPred;
            }
        }

        public long IdDov
        {
            get
            {
                return _nIdDov;
            }
        }

        public long RightType
        {
            get
            {
                return _nRightType;
            }
        }

        public long RightChisl
        {
            get
            {
                return _nRightChisl;
            }
        }
        public long RightZnam
        {
            get
            {
                return _nRightZnam;
            }
        }
        #endregion


    }
}
