/*
 * Holds one record that belongs to a parent, given by an id plus an ALLSmegZUParentType, inside a
 * file: an object number, owner, agent, proxy and document ids, a rights text with a list of
 * document ids, a notice type and date, and objection fields. Items come from GetList, which reads
 * every row of one parent, or from the field-by-field constructor, and Alter replaces all editable
 * fields at once. Save packs the rights text and the document ids into one '|'-separated column
 * and either inserts or updates; the reader constructor splits that column back. The notice type
 * field is itself a '|'-separated list that several properties read by position, and the display
 * properties resolve ids through itSubjectItem and ALLDocInfoItem each time they are read.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;

namespace kiCommonType
{
    public class ALLSmegZUInfoItem : ALLBaseInfoItem
    {
        protected ALLFileInfoItem _file;
        protected long _id_parent;
        protected ALLSmegZUParentType _type_parent;

        protected String _kn_obj;
        protected long _id_owner;
        protected long _id_agent;
        protected long _id_dov;
        protected long _id_doc;

        protected string _right_obj;
        private List<long> _doc_ids;

        protected string _izv_type;
        protected DateTime _izv_date;

        protected string _vozr_text;
        protected string _vozr_sposob;
        protected DateTime _vozr_date_end;

        /// <summary>
        /// Two items are equal when they share both the id and the object number. Null or an object
        /// of another type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            ALLSmegZUInfoItem rlt = obj as ALLSmegZUInfoItem;
            if (rlt == null) return false;
            return nId == rlt.Id && this.smegKn == rlt.smegKn;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }


        /// <summary>
        /// Добавление информации об объекте
        /// </summary>
        public ALLSmegZUInfoItem(ALLFileInfoItem afile, long aid_parent, ALLSmegZUParentType atype_parent,
            String akn_obj, long aid_owner, long aid_agent, long aid_dov, long aid_doc, string aright_obj,
            string aizv_type, DateTime aizv_date, string avozr_text, string avozr_sposob, DateTime avozr_date_end, List<long> docs)
        {
            // Keeps a reference to the caller's docs list rather than a copy, so later changes to
            // that list show up in Save and in the document properties.
            _file = afile;
            _id_parent = aid_parent;
            _type_parent = atype_parent;
            _kn_obj = akn_obj;
            _id_owner = aid_owner;
            _id_agent = aid_agent;
            _id_dov = aid_dov;
            _id_doc = aid_doc;
            _right_obj = aright_obj;
            _izv_type = aizv_type;
            _izv_date = aizv_date;
            _vozr_text = avozr_text;
            _vozr_sposob = avozr_sposob;
            _vozr_date_end = avozr_date_end;
            _doc_ids = docs;
        }

        /// <summary>
        /// Builds an item from the current row of the reader that GetList advances. The parent id
        /// and type come from the query arguments, not from the row.
        /// </summary>
        public ALLSmegZUInfoItem(ALLFileInfoItem afile, long aid_parent, ALLSmegZUParentType atype_parent, SqlDataReader r)
        {
            _file = afile;
            _id_parent = aid_parent;
            _type_parent = atype_parent;
            nId = Convert.ToInt32(r["nLinkId"]);

            _kn_obj = NullConvertorMS.ToString(r["kn_obj"]);
            _id_owner = NullConvertorMS.DBToInt(r["id_owner"]);
            _id_agent = NullConvertorMS.DBToInt(r["id_agent"]);
            _id_dov = NullConvertorMS.DBToInt(r["id_dov"]);
            _id_doc = NullConvertorMS.DBToInt(r["id_doc"]);
            String right_obj = NullConvertorMS.ToString(r["right_obj"]);
            // right_obj holds the rights text, optionally followed by '|' and the document ids
            // separated by ';'. For example "text|12;15;" gives _right_obj "text" and ids 12 and
            // 15, and the empty piece after the last ';' is skipped. With no '|' the id list stays
            // empty, and any part after a second '|' is ignored.
            String[] p_right_obj = right_obj.Split('|');
            _right_obj = p_right_obj[0];
            // The list is always created here, so Save and the document properties can count on it
            // being non-null for loaded items.
            _doc_ids = new List<long>();
            if (p_right_obj.Length > 1)
            {
                String[] ids_doc = p_right_obj[1].Split(';');
                foreach (String s in ids_doc)
                {
                    if (!String.IsNullOrEmpty(s))
                    {
                        _doc_ids.Add(Convert.ToInt64(s));
                    }
                }
            }
            _izv_type = NullConvertorMS.ToString(r["izv_type"]);
            _izv_date = NullConvertorMS.DBToDateTime(r["izv_date"]);
            _vozr_text = NullConvertorMS.ToString(r["vozr_text"]);
            _vozr_sposob = NullConvertorMS.ToString(r["vozr_sposob"]);
            _vozr_date_end = NullConvertorMS.DBToDateTime(r["vozr_date_end"]);
        }

        /// <summary>
        /// Replaces every field except the file and the parent. Nothing reaches the database until
        /// Save is called.
        /// </summary>
        public void Alter(String akn_obj, long aid_owner, long aid_agent, long aid_dov, long aid_doc, string aright_obj,
            string aizv_type, DateTime aizv_date, string avozr_text, string avozr_sposob, DateTime avozr_date_end, List<long> docs)
        {
            _kn_obj = akn_obj;
            _id_owner = aid_owner;
            _id_agent = aid_agent;
            _id_dov = aid_dov;
            _id_doc = aid_doc;
            _right_obj = aright_obj;
            _izv_type = aizv_type;
            _izv_date = aizv_date;
            _vozr_text = avozr_text;
            _vozr_sposob = avozr_sposob;
            _vozr_date_end = avozr_date_end;
            _doc_ids = docs;
        }

        /// <summary>
        /// Packs the rights text into the format that the reader constructor parses. With ids 12
        /// and 15 the loop builds "text|12;15;" and TrimEnd turns it into "text|12;15"; with no ids
        /// only the text is sent. _doc_ids must be non-null here.
        /// </summary>
        public bool Save(bool _new)
        {
            String strRightDB = _right_obj;
            if (_doc_ids.Count > 0)
            {
                strRightDB += "|";
                foreach (long l in _doc_ids)
                {
                    strRightDB += l.ToString() + ";";
                }
                strRightDB=strRightDB.TrimEnd(';');
            }

            // _new forces the insert branch even when nId is already set, and the item then takes
            // the newly returned id.
            if (nId == int.MinValue || _new)
            {
                SqlConnection c = MSSQLConnections.GetConnectionDATA();
                SqlCommand cmd = c.CreateCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "lnkSmegZUAdd";

                cmd.Parameters.Add("@ID_PARENT", SqlDbType.BigInt).Value = _id_parent;
                cmd.Parameters.Add("@TYPE_PARENT", SqlDbType.Int).Value =(int)_type_parent;

                cmd.Parameters.Add("@KN_OBJ", SqlDbType.NVarChar).Value = _kn_obj;
                // Ids and dates go through NullConvertorMS, the counterpart of the DBToInt and
                // DBToDateTime calls used when reading. Strings are sent as they are.
                cmd.Parameters.Add("@ID_OWNER", SqlDbType.BigInt).Value = NullConvertorMS.IntIdToDB(_id_owner);
                cmd.Parameters.Add("@ID_AGENT", SqlDbType.BigInt).Value = NullConvertorMS.IntIdToDB(_id_agent);
                cmd.Parameters.Add("@ID_DOV", SqlDbType.BigInt).Value = NullConvertorMS.IntIdToDB(_id_dov);
                cmd.Parameters.Add("@ID_DOC", SqlDbType.BigInt).Value = NullConvertorMS.IntIdToDB(_id_doc);
                cmd.Parameters.Add("@RIGHT_OBJ", SqlDbType.NVarChar).Value = strRightDB;
                cmd.Parameters.Add("@IZV_TYPE", SqlDbType.NVarChar).Value = _izv_type;
                cmd.Parameters.Add("@IZV_DATE", SqlDbType.Date).Value = NullConvertorMS.DateTimeToDB(_izv_date);
                cmd.Parameters.Add("@VOZR_TEXT", SqlDbType.NVarChar).Value = _vozr_text;
                cmd.Parameters.Add("@VOZR_SPOSOB", SqlDbType.NVarChar).Value = _vozr_sposob;
                cmd.Parameters.Add("@VOZR_DATE_END", SqlDbType.Date).Value = NullConvertorMS.DateTimeToDB(_vozr_date_end);

                cmd.Parameters.Add("@NLINKID", SqlDbType.BigInt).Direction = ParameterDirection.Output;

                cmd.ExecuteNonQuery();

                // The new link id comes back through the output parameter and replaces nId.
                nId = Convert.ToInt64(cmd.Parameters["@NLINKID"].Value);

                return true;
            }
            else
            {
                // The update sends the same columns plus the existing link id, so a parent changed
                // through smegIdParent is written here too.
                SqlConnection c = MSSQLConnections.GetConnectionDATA();
                SqlCommand cmd = c.CreateCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "lnkSmegZUUpdate";
                
                cmd.Parameters.Add("@ID_PARENT", SqlDbType.BigInt).Value = _id_parent;
                cmd.Parameters.Add("@TYPE_PARENT", SqlDbType.Int).Value = (int)_type_parent;
                cmd.Parameters.Add("@KN_OBJ", SqlDbType.NVarChar).Value = _kn_obj;
                cmd.Parameters.Add("@ID_OWNER", SqlDbType.BigInt).Value = NullConvertorMS.IntIdToDB(_id_owner);
                cmd.Parameters.Add("@ID_AGENT", SqlDbType.BigInt).Value = NullConvertorMS.IntIdToDB(_id_agent);
                cmd.Parameters.Add("@ID_DOV", SqlDbType.BigInt).Value = NullConvertorMS.IntIdToDB(_id_dov);
                cmd.Parameters.Add("@ID_DOC", SqlDbType.BigInt).Value =NullConvertorMS.IntIdToDB(_id_doc);
                cmd.Parameters.Add("@RIGHT_OBJ", SqlDbType.NVarChar).Value = strRightDB;
                cmd.Parameters.Add("@IZV_TYPE", SqlDbType.NVarChar).Value = _izv_type;
                cmd.Parameters.Add("@IZV_DATE", SqlDbType.Date).Value = NullConvertorMS.DateTimeToDB(_izv_date);
                cmd.Parameters.Add("@VOZR_TEXT", SqlDbType.NVarChar).Value = _vozr_text;
                cmd.Parameters.Add("@VOZR_SPOSOB", SqlDbType.NVarChar).Value = _vozr_sposob;
                cmd.Parameters.Add("@VOZR_DATE_END", SqlDbType.Date).Value = NullConvertorMS.DateTimeToDB(_vozr_date_end);

                cmd.Parameters.Add("@NLINKID", SqlDbType.BigInt).Value = nId;

                cmd.ExecuteNonQuery();

                return true;
            }
        }


        /// <summary>
        /// Removes the row whose id is nId.
        /// </summary>
        public bool Del()
        {
            SqlConnection c = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = c.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "lnkSmegZUDelete";
            cmd.Parameters.Add("@NLINKID", SqlDbType.BigInt).Value = nId;

            cmd.ExecuteNonQuery();

            return true;
        }

        /// <summary>
        /// Removes every record of one parent in a single procedure call, without loading any of
        /// them.
        /// </summary>
        public static bool DelAllSmegZU(long aid_parent, ALLSmegZUParentType atype_parent)
        {
            SqlConnection c = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = c.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "lnkSmegZUDeleteAll";
            cmd.Parameters.Add("@ID_PARENT", SqlDbType.BigInt).Value = aid_parent;
            cmd.Parameters.Add("@TYPE_PARENT", SqlDbType.Int).Value = (int)atype_parent;

            cmd.ExecuteNonQuery();

            return true;
        }

        /// <summary>
        /// Every returned item shares afile and the given parent. An empty result gives an empty
        /// array.
        /// </summary>
        public static ALLSmegZUInfoItem[] GetList(ALLFileInfoItem afile, long aid_parent, ALLSmegZUParentType atype_parent)
        {
            SqlConnection c = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = c.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "lnkSmegZUSelectByParent";
            cmd.Parameters.Add("@ID_PARENT", SqlDbType.BigInt).Value = aid_parent;
            cmd.Parameters.Add("@TYPE_PARENT", SqlDbType.Int).Value = (int)atype_parent;
            SqlDataReader r = cmd.ExecuteReader();
            List<ALLSmegZUInfoItem> lst = new List<ALLSmegZUInfoItem>();
            while (r.Read())
            {
                lst.Add(new ALLSmegZUInfoItem(afile, aid_parent, atype_parent, r));
            }
            r.Close();
            return lst.ToArray();
        }

        /// <summary>
        /// Items of this type are always editable, whatever the file allows.
        /// </summary>
        public override bool CanEdit()
        {
            return true;
        }

        /// <summary>
        /// The only field settable outside Alter. Changing it decides which parent the next Save
        /// writes.
        /// </summary>
        public long smegIdParent
        {
            get { return _id_parent; }
            set { _id_parent = value; }
        }

        public ALLFileInfoItem File
        {
            get { return _file; }
        }

        public ALLSmegZUParentType smegTypeParent
        {
            get { return _type_parent; }
        }

        public String smegKn
        {
            get { return _kn_obj; }
        }

        public long smegIdOwner
        {
            get { return _id_owner; }
        }
        /// <summary>
        /// This property and the dop ones below look up the subject or document by id on every
        /// read; nothing is cached in this item.
        /// </summary>
        public string dopOwner
        {
            get { return itSubjectItem.GetSubjectName(_id_owner); }
        }

        public string dopOwnerAct
        {
            get { return itSubjectItem.GetSubject(_id_owner).descAct; }
        }

        public string dopOwnerActSub
        {
            get { return itSubjectItem.GetSubject(_id_owner).descActSub; }
        }

        public string dopOwnerActSubShort
        {
            get { return itSubjectItem.GetSubject(_id_owner).descActSubShort; }
        }

        public string fdopOwnerActSubShort(Boolean small)
        {
            return itSubjectItem.GetSubject(_id_owner).fdescActSubShort(small);
        }

        public string dopOwnerActDoc
        {
            get { return itSubjectItem.GetSubject(_id_owner).descActDoc; }
        }

        public string dopAgentActSub
        {
            get { return itSubjectItem.GetSubject(_id_agent).descActSub; }
        }

        public string dopAgentActSubShort
        {
            get { return itSubjectItem.GetSubject(_id_agent).descActSubShort; }
        }

        public string fdopAgentActSubShort(Boolean small)
        {
            return itSubjectItem.GetSubject(_id_agent).fdescActSubShort(small);
        }

        public string dopAgentActDoc
        {
            get { return itSubjectItem.GetSubject(_id_agent).descActDoc; }
        }

        /// <summary>
        /// Uses the proxy document's name instead of the agent's document when that name,
        /// upper-cased, contains a fixed marker word. dopDoverennostEx applies the same test but
        /// swaps the name for a fixed phrase.
        /// </summary>
        public string dopAgentActDocEx()
        {
            string strDov = dopDoverennost;
            if (strDov.ToUpper().Contains("РОЖДЕНИИ")) return dopDoverennost;
            else return itSubjectItem.GetSubject(_id_agent).descActDoc;
        }

        public string dopDoverennostEx()
        {
            string strDov = dopDoverennost;
            if (strDov.ToUpper().Contains("РОЖДЕНИИ")) return "от имени несовершеннолетнего акт подписан законным представителем";
            else return strDov;
        }

        /// <summary>
        /// Chooses the text by the owner's nTypeSubject. Type 1 uses dopAgentActDocEx, type 2
        /// appends smegDolgnost after ", " when it is not empty, type 4 returns smegDolgnost alone,
        /// and any other type gives an empty string. For type 2 with position "director", the
        /// result is the agent's document text followed by ", director".
        /// </summary>
        public string dopAgentActDoc9
        {
            get
            {
                int iTS = itSubjectItem.GetSubject(_id_owner).nTypeSubject;
                if (iTS == 1) return dopAgentActDocEx();
                else if (iTS == 2) return itSubjectItem.GetSubject(_id_agent).descActDoc + (!string.IsNullOrEmpty(smegDolgnost) ? ", " + smegDolgnost : "");
                else if (iTS == 4) return smegDolgnost;
                else return string.Empty;
            }
        }

        public long smegIdAgent
        {
            get { return _id_agent; }
        }
        public string dopAgent
        {
            get { return itSubjectItem.GetSubjectName(_id_agent); }
        }

        public long smegIdDov
        {
            get { return _id_dov; }
        }
        public string dopDoverennost
        {
            get { return ALLDocInfoItem.GetDocName(_file, _id_dov); }
        }

        public long smegIdDoc
        {
            get { return _id_doc; }
        }
        public string dopDocument
        {
            get { return ALLDocInfoItem.GetDocName(_file, _id_doc); }
        }

        public String smegRigth
        {
            get { return _right_obj; }
        }

        public List<long> Doc_Ids
        {
            get { return _doc_ids; }
        }

        /// <summary>
        /// Lists the names of the linked documents, each followed by ';' and a line break. Ids
        /// whose name comes back empty are left out, and an empty id list gives an empty string.
        /// </summary>
        public String smegDocVozr
        {
            get {
                String ret = String.Empty;
                if (_doc_ids.Count > 0)
                {

                    foreach (long l in _doc_ids)
                    {
                        String strDoc = ALLDocInfoItem.GetDocName(_file, l);
                        if (!String.IsNullOrEmpty(strDoc))
                            ret = ret + strDoc + ";" + Environment.NewLine;
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Rebuilds the same packed rights text that Save writes.
        /// </summary>
        public String smegRigthArx
        {
            get
            {
                string strRightDB = _right_obj;
                if (_doc_ids.Count > 0)
                {
                    strRightDB += "|";
                    foreach (long l in _doc_ids)
                    {
                        strRightDB += l.ToString() + ";";
                    }
                    strRightDB = strRightDB.TrimEnd(';');
                }
                return strRightDB;
            }
        }

        /// <summary>
        /// _izv_type is a '|'-separated list read by position. Part 0 is this value, and parts 1 to
        /// 5 feed smegSudId, smegRezSoglas, smegDateRezSoglas, smegDolgnost and smegIzvSource. A
        /// value without '|' yields only part 0, and the others fall back to empty, -1 or
        /// DateTime.MinValue.
        /// </summary>
        public String smegIzvType
        {
            get
            {
                String[] s = _izv_type.Split('|');
                return s[0];
            }
        }

        public String smegIzvSource
        {
            get
            {
                String[] s = _izv_type.Split('|');
                if (s.Length > 5) return s[5];
                else return String.Empty;
            }
        }

        /// <summary>
        /// Part 1 must be a number when present, and an empty part 1, as in "a||b", makes
        /// Convert.ToInt64 throw. The value -1 marks a missing part, and smegSudDoc passes it on to
        /// the document name lookup.
        /// </summary>
        public long smegSudId
        {
            get
            {
                String[] s = _izv_type.Split('|');
                if (s.Length > 1) return Convert.ToInt64(s[1]);
                else return -1;
            }
        }
        public String smegRezSoglas
        {
            get
            {
                String[] s = _izv_type.Split('|');
                if (s.Length > 2) return s[2];
                else return String.Empty;
            }
        }
        /// <summary>
        /// An empty part 3 gives DateTime.MinValue instead of a parse error. A non-empty part is
        /// parsed by Convert.ToDateTime with the current culture.
        /// </summary>
        public DateTime smegDateRezSoglas
        {
            get
            {
                String[] s = _izv_type.Split('|');
                if (s.Length > 3)
                {
                    if (!String.IsNullOrEmpty(s[3]))
                        return Convert.ToDateTime(s[3]);
                    else
                        return DateTime.MinValue;
                }
                else return DateTime.MinValue;
            }
        }
        public String smegDolgnost
        {
            get
            {
                String[] s = _izv_type.Split('|');
                if (s.Length > 4) return s[4];
                else return String.Empty;
            }
        }

        /// <summary>
        /// Appends ", " and the date as dd.MM.yyyy only when a date was set, then adds two line
        /// breaks. An empty result with no date gives just the two line breaks.
        /// </summary>
        public String smegRezSoglas9
        {
            get
            {
                return smegRezSoglas + (smegDateRezSoglas > DateTime.MinValue ? ", " + smegDateRezSoglas.ToString("dd.MM.yyyy") : "") + Environment.NewLine + Environment.NewLine;
            }
        }

        public string smegSudDoc
        {
            get { return ALLDocInfoItem.GetDocName(_file, smegSudId); }
        }


        public DateTime smegIzvDate
        {
            get { return _izv_date; }
        }

        public String smegVozrText
        {
            get { return _vozr_text; }
        }

        public String smegVozrSposob
        {
            get { return _vozr_sposob; }
        }

        public DateTime smegVozrDateEnd
        {
            get { return _vozr_date_end; }
        }

        /// <summary>
        /// OwnerAct and OwnerName both return the owner's name. This property and those below
        /// re-expose values already available under the smeg and dop names.
        /// </summary>
        public String OwnerAct
        {
            get { return dopOwner; }
        }
        public String RekvizitAct
        {
            get { return dopDocument; }
        }
        public String OwnerName
        {
            get { return dopOwner; }
        }
        /// <summary>
        /// Returns an empty string when no owner subject is found; otherwise it formats the
        /// subject's address through refKLADR.
        /// </summary>
        public String OwnerAdres
        {
            get
            {
                itSubjectItem sbj = itSubjectItem.GetSubject(_id_owner);
                if (sbj != null) return refKLADR.GetAdressView(sbj.Adres);
                return String.Empty;
            }
        }

        /// <summary>
        /// When both exist, joins the address and the e-mail with ';' and a line break. With no
        /// address the e-mail alone is returned, and with no subject an empty string.
        /// </summary>
        public String OwnerAdresActKPT
        {
            get
            {
                string strRet = String.Empty;
                itSubjectItem sbj = itSubjectItem.GetSubject(_id_owner);
                if (sbj != null)
                {
                    strRet = refKLADR.GetAdressViewKPT(sbj.Adres);
                    if (!String.IsNullOrEmpty(strRet))
                    {
                        if (!String.IsNullOrEmpty(sbj.Email()))
                        {
                            strRet = strRet + ";" + Environment.NewLine + sbj.Email();
                        }
                    }
                    else
                    {
                        strRet = sbj.Email();
                    }
                }
                return strRet;
            }
        }

        public String Doc
        {
            get { return dopDocument; }
        }
        public String SposobIzv
        {
            get { return smegIzvType; }
        }
        public String Sposob
        {
            get { return _vozr_sposob; }
        }
        public String Vozr
        {
            get { return _vozr_text; }
        }

        /// <summary>
        /// Always empty; the notice date is read through smegIzvDate.
        /// </summary>
        public String DateIzv
        {
            get { return ""; }
        }

        public DateTime Date
        {
            get { return _vozr_date_end; }
        }
    }
}
