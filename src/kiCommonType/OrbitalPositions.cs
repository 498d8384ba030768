/*
 * Gathers small data holders and persistence helpers. OKSSostavKP turns the checked rows of a list
 * box and a set of flags into read-only switches. AllParamXML reads and writes appSettings keys in
 * the executable's configuration file. AllCulturalHeritage parses and rebuilds a '$'-delimited
 * record and formats the documents it refers to. ALLCarPositionDelta, ALLCarPositionPoint and
 * ALLExplanation each map one table through stored procedures on the connection from
 * MSSQLConnections.GetConnectionDATA, keeping the row key in the inherited nId. For those three,
 * the value constructor inserts a row, the reader constructor loads one, and Update, Del and
 * GetList work on stored rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace kiCommonType
{

    /// <summary>
    /// Immutable set of switches fixed at construction: sixteen numbered table flags taken from
    /// list-box positions, plus eight flags passed straight through. There are no setters, so a new
    /// instance is needed to change any flag.
    /// </summary>
    public class OKSSostavKP
    {
        private bool _Tabl1;
        private bool _Tabl2;
        private bool _Tabl3;
        private bool _Tabl4;
        private bool _Tabl5;
        private bool _Tabl6;
        private bool _Tabl7;
        private bool _Tabl8;
        private bool _Tabl9;
        private bool _Tabl10;
        private bool _Tabl11;
        private bool _Tabl12;
        private bool _Tabl13;
        private bool _Tabl14;
        private bool _Tabl15;
        private bool _Tabl16;
        private bool _Other;
        private bool _XY;
        private bool _Group;
        private bool _ZuOther;
        private bool _AllPage;
        private bool _EZP;
        private bool _UO;
        private bool _AllSrc;
        /// <summary>
        /// Both constructors create exactly sixteen entries, each set to an empty string. Nothing
        /// in this class writes them later; any content comes from callers through this public
        /// field.
        /// </summary>
        public String[] Pages;
        /// <summary>
        /// Only list-box positions 0 to 15 map to flags; a checked item at position 16 or higher is
        /// ignored. An unchecked list leaves all sixteen table flags false.
        /// </summary>
        public OKSSostavKP(CheckedListBox _cbListBox, Boolean _other, Boolean _xy, Boolean _group, Boolean _zuother, Boolean _allPage, Boolean _ezp, Boolean _uo, Boolean _allsrc)
        {
            this._XY = _xy;
            Pages = new String[16];
            Pages[0] = Pages[1] = Pages[2] = Pages[3] = Pages[4] = Pages[5] = Pages[6] = Pages[7] =
            Pages[8] = Pages[9] = Pages[10] = Pages[11] = Pages[12] = Pages[13] = Pages[14] = Pages[15] = String.Empty;
            // All table flags start false, so only positions found among the checked indices turn
            // a flag on. _Other is overwritten from the argument further down.
            this._Other = this._Tabl16 = this._Tabl15 = this._Tabl14 = this._Tabl13 =
            this._Tabl12 = this._Tabl11 = this._Tabl10 = this._Tabl9 = this._Tabl8 = this._Tabl7 =
            this._Tabl6 = this._Tabl5 = this._Tabl4 = this._Tabl3 = this._Tabl2 = this._Tabl1 = false;
            if (_cbListBox.CheckedIndices.Count > 0)
            {
                // The loop runs from 1 with an offset of i - 1, so it visits every checked index
                // exactly once. Example: items 0 and 3 checked gives CheckedIndices [0, 3], which
                // sets Tabl1 and Tabl4 and leaves the other fourteen false.
                for (int i = 1; i <= _cbListBox.CheckedIndices.Count; i++)
                {
                    if (_cbListBox.CheckedIndices[i - 1] == 0) this._Tabl1 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 1) this._Tabl2 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 2) this._Tabl3 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 3) this._Tabl4 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 4) this._Tabl5 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 5) this._Tabl6 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 6) this._Tabl7 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 7) this._Tabl8 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 8) this._Tabl9 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 9) this._Tabl10 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 10) this._Tabl11 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 11) this._Tabl12 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 12) this._Tabl13 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 13) this._Tabl14 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 14) this._Tabl15 = true;
                    if (_cbListBox.CheckedIndices[i - 1] == 15) this._Tabl16 = true;
                }
            }
            // The remaining flags are copied as given, independent of the list box.
            this._Other = _other;
            this._Group = _group;
            this._ZuOther = _zuother;
            this._AllPage = _allPage;
            this._EZP = _ezp;
            this._UO = _uo;
            this._AllSrc = _allsrc;
        }

        /// <summary>
        /// Same as the list-box constructor but with no list, so Tabl1 to Tabl16 always stay false.
        /// </summary>
        public OKSSostavKP(Boolean _other, Boolean _xy, Boolean _group, Boolean _zuother, Boolean _allPage, Boolean _ezp,
            Boolean _uo, Boolean _allsrc)
        {
            this._XY = _xy;
            Pages = new String[16];
            Pages[0] = Pages[1] = Pages[2] = Pages[3] = Pages[4] = Pages[5] = Pages[6] = Pages[7] =
                Pages[8] = Pages[9] = Pages[10] = Pages[11] = Pages[12] = Pages[13] = Pages[14] = Pages[15] = String.Empty;
            this._Other = this._Tabl16 = this._Tabl15 = this._Tabl14 = this._Tabl13 =
                this._Tabl12 = this._Tabl11 = this._Tabl10 = this._Tabl9 = this._Tabl8 = this._Tabl7 =
                    this._Tabl6 = this._Tabl5 = this._Tabl4 = this._Tabl3 = this._Tabl2 = this._Tabl1 = false;
            this._Other = _other;
            this._Group = _group;
            this._ZuOther = _zuother;
            this._AllPage = _allPage;
            this._EZP = _ezp;
            this._UO = _uo;
            this._AllSrc = _allsrc;
        }

        /// <summary>
        /// Tabl1 through Tabl16 report list-box positions 0 through 15 in order.
        /// </summary>
        public Boolean Tabl1
        {
            get { return this._Tabl1; }
        }
        public Boolean Tabl2
        {
            get { return this._Tabl2; }
        }
        public Boolean Tabl3
        {
            get { return this._Tabl3; }
        }
        public Boolean Tabl4
        {
            get { return this._Tabl4; }
        }
        public Boolean Tabl5
        {
            get { return this._Tabl5; }
        }
        public Boolean Tabl6
        {
            get { return this._Tabl6; }
        }
        public Boolean Tabl7
        {
            get { return this._Tabl7; }
        }
        public Boolean Tabl8
        {
            get { return this._Tabl8; }
        }
        public Boolean Tabl9
        {
            get { return this._Tabl9; }
        }
        public Boolean Tabl10
        {
            get { return this._Tabl10; }
        }
        public Boolean Tabl11
        {
            get { return this._Tabl11; }
        }
        public Boolean Tabl12
        {
            get { return this._Tabl12; }
        }
        public Boolean Tabl13
        {
            get { return this._Tabl13; }
        }
        public Boolean Tabl14
        {
            get { return this._Tabl14; }
        }
        public Boolean Tabl15
        {
            get { return this._Tabl15; }
        }
        public Boolean Tabl16
        {
            get { return this._Tabl16; }
        }
        public Boolean Other
        {
            get { return this._Other; }
        }
        public Boolean XY
        {
            get { return this._XY; }
        }
        public Boolean Group
        {
            get { return this._Group; }
        }
        public Boolean ZuOther
        {
            get { return this._ZuOther; }
        }
        public Boolean AllPage
        {
            get { return this._AllPage; }
        }
        public Boolean EZP
        {
            get { return this._EZP; }
        }
        public Boolean UO
        {
            get { return this._UO; }
        }
        public Boolean AllSrc
        {
            get { return this._AllSrc; }
        }

    }

    public class AllParamXML
    {
        /// <summary>
        /// Opens the executable's configuration afresh on every call, so it sees any value saved
        /// earlier by SetConfigParam. A missing key yields an empty string, not null, which means
        /// callers cannot tell a missing key from one set to an empty value.
        /// </summary>
        public static string GetConfigParam(string name)
        {
            string rez = string.Empty;
            System.Configuration.Configuration cfg = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
            if (cfg.AppSettings.Settings[name] != null)
                rez = cfg.AppSettings.Settings[name].Value;

            return rez;
        }

        /// <summary>
        /// Updates the key when it exists and adds it otherwise, then saves. Any exception raised
        /// while opening, changing or saving is caught and dropped, so a failed write leaves the
        /// caller with no signal.
        /// </summary>
        public static void SetConfigParam(string name, string val)
        {
            try
            {
                System.Configuration.Configuration cfg = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
                if (cfg.AppSettings.Settings[name] != null)
                    cfg.AppSettings.Settings[name].Value = val;
                else
                    cfg.AppSettings.Settings.Add(name, val);
                // Modified mode writes only the settings that changed, not the whole
                // configuration.
                cfg.Save(System.Configuration.ConfigurationSaveMode.Modified);
            }
            catch
            {

            }
        }
    }

    /// <summary>
    /// Plain record of paired values, the 1 and 2 fields side by side, plus a disputed flag.
    /// </summary>
    public class ActKPTItem
    {
        public String Num;
        public String Name1;
        public String Name2;
        public String KN1;
        public String KN2;
        public String Vozr1;
        public String Vozr2;
        public String Sud1;
        public String Sud2;
        /// <summary>
        /// Defaults to false; the constructor always overwrites it with aSpor.
        /// </summary>
        public Boolean isSpor = false;
        public ActKPTItem(String aNum, String aName1, String aName2, Boolean aSpor, String aKN1, String aKN2, String aVozr1, String aVozr2, String aSud1, String aSud2)
        {
            this.Num = aNum;
            this.Name1 = aName1;
            this.Name2 = aName2;
            this.KN1 = aKN1;
            this.KN2 = aKN2;
            this.Vozr1 = aVozr1;
            this.Vozr2 = aVozr2;
            this.Sud1 = aSud1;
            this.Sud2 = aSud2;
            this.isSpor = aSpor;
        }
        /// <summary>
        /// Fixed label derived from isSpor: the disputed text when it is true, the agreed text
        /// otherwise.
        /// </summary>
        public String Metka
        {
            get { return this.isSpor ? "Спорно" : "Согласовано"; }
        }
    }
    /// <summary>
    /// Record parsed from and written back to one string of the form
    /// flag$EGROKN$RegNum$ObjCultural$NameCultural$DetailsDocument$id&amp;id&amp;... A '$' inside
    /// any text field would shift every later field when the string is parsed back, and '&amp;'
    /// does the same within the id list.
    /// </summary>
    public class AllCulturalHeritage
    {
        /// <summary>
        /// конструктор
        /// </summary>
        /// <param name="item">строка о данных ВОКС</param>
        public AllCulturalHeritage(string item)
        {
            // Field 0 must be exactly "1" for the record to count as filled. Any other value,
            // including a missing field, marks it empty. GetDataString writes it back as "1" or
            // "0" to match.
            isEmpty = GetSubstring(item, '$', 0) != "1";
            Documents = new List<long>();
            isEGROKN = GetSubstring(item, '$', 1) == "1";
            RegNum = GetSubstring(item, '$', 2);
            ObjCultural = GetSubstring(item, '$', 3);
            NameCultural = GetSubstring(item, '$',4);
            string tmp = GetSubstring(item, '$', 5);
            // A missing or empty field gives -1, which GetDetailsDoc treats as no document. A
            // non-numeric value makes Convert.ToInt64 throw a FormatException.
            DetailsDocument = string.IsNullOrEmpty(tmp) ? -1 : Convert.ToInt64(tmp);
            tmp = GetSubstring(item, '$', 6);
            if (!string.IsNullOrEmpty(tmp))
            {
                // Empty pieces are skipped, so a trailing '&' or doubled '&&' adds no id. Example:
                // "7&&9&" yields Documents [7, 9].
                string[] s = tmp.Split('&');
                foreach (var i in s)
                {
                    if (!string.IsNullOrEmpty(i))
                    {
                        Documents.Add(Convert.ToInt64(i));
                    }
                }
            }
        }

        /// <summary>
        /// Set from field 0. When true, both ToString overloads return an empty string.
        /// </summary>
        public bool isEmpty;
        public bool isEGROKN;

        /// <summary>
        /// Rebuilds the same layout the constructor reads. Example: parsing
        /// "1$0$123$5$Name$42$7&amp;9" and calling this returns "1$0$123$5$Name$42$7&amp;9". With
        /// no documents the result ends in "$", which parses back to an empty list.
        /// </summary>
        public string GetDataString()
        {
            string rez = string.Empty;
            rez = (isEmpty ? "0" : "1") + "$" + 
                (isEGROKN ? "1" : "0") +
                "$" + RegNum + "$" +
                ObjCultural + "$" +
                NameCultural + "$" +
                DetailsDocument.ToString() + "$";

            // Each id is followed by '&', and the final TrimEnd removes the last one, leaving
            // separators only between ids.
            foreach(var i in Documents)
            {
                rez += i.ToString() + "&";
            }

            return rez.TrimEnd('&');
        }

        public string RegNum;
        public string ObjCultural;
        public string NameCultural;
        /// <summary>
        /// Document id for the details field; -1 when the source field was empty.
        /// </summary>
        public long DetailsDocument;
        /// <summary>
        /// Ids in parse order. GetViewDoc skips entries that are zero or negative.
        /// </summary>
        public List<long> Documents;

        /// <summary>
        /// Splits the whole string on each call, so the constructor splits it once per field. An
        /// index past the last piece returns an empty string instead of throwing.
        /// </summary>
        public static string GetSubstring(string value, char div, int index)
        {
            string[] s = value.Split(div);
            if (s.Length > index)
                return s[index];
            else
                return string.Empty;
        }

        public override string ToString()
        {
            if (isEmpty)
                return string.Empty;
            else
                return RegNum + ", " + NameCultural;
        }

        /// <summary>
        /// With tp_doc true, ObjCultural is passed through a new dictCulturaleHeritage's
        /// GetValueByCode and the result sits between the number and the name. Otherwise the output
        /// matches ToString().
        /// </summary>
        public string ToString(bool tp_doc)
        {
            if (isEmpty)
                return string.Empty;
            else
            {
                if (tp_doc)
                {
                    dictCulturaleHeritage dch = new dictCulturaleHeritage();
                    return RegNum + ", " + dch.GetValueByCode(ObjCultural) + ", " + NameCultural;
                }
                else
                    return ToString();
            }
        }

        /// <summary>
        /// Builds one line per document id that is positive and resolves through
        /// ALLDocInfoItem.GetDoc. Ids that resolve to null are left out without a blank line.
        /// </summary>
        public string GetViewDoc(ALLBaseInfoItem bii)
        {
            string rez = string.Empty;
            foreach (var i in Documents)
            {
                string res = string.Empty;
                if (i > 0)
                {
                    ALLDocInfoItem di = ALLDocInfoItem.GetDoc(bii, i);
                    if (di!=null)
                    {
                        // The name is always present. ", № " and the number follow only when the
                        // number is not null, and " от " with the date text follows only when the
                        // date is not DateTime.MinValue. Example: name A, number 5, no date gives
                        // "A, № 5".
                        res = di.doDocName+((di.doDocNum!=null) ? ", № " + di.doDocNum : string.Empty)+ ((di.doDocDate!= DateTime.MinValue) ? " от " + di.dpDocDateStr : string.Empty);
                        rez += res + Environment.NewLine;
                    }
                }
            }

            // TrimEnd with the newline characters drops the trailing line break, and with it any
            // trailing line-break characters in the last description. No matching documents gives
            // an empty string.
            return rez.TrimEnd(Environment.NewLine.ToCharArray());
        }

        /// <summary>
        /// Same formatting as one line of GetViewDoc, applied only to DetailsDocument. A value of
        /// -1 or 0, or an unresolved id, returns an empty string.
        /// </summary>
        public string GetDetailsDoc(ALLBaseInfoItem bii)
        {
            string rez = string.Empty;
            long i = DetailsDocument;

            string res = string.Empty;
            if (i > 0)
            {
                ALLDocInfoItem di = ALLDocInfoItem.GetDoc(bii, i);
                if (di != null)
                {
                    res = di.doDocName + ((di.doDocNum != null) ? ", № " + di.doDocNum : string.Empty) + ((di.doDocDate != DateTime.MinValue) ? " от " + di.dpDocDateStr : string.Empty);
                    rez = res;
                }
            }

            return rez;
        }
    }

    /// <summary>
    /// One stored row tied to an object id and a CarPositionTypePoint, carrying a mark number, a
    /// point number and a delta. Local fields change only after the stored procedure call returns
    /// without an exception.
    /// </summary>
    public class ALLCarPositionDelta : ALLBaseInfoItem
    {

        public ALLCarPositionDelta(Int64 aOBJID, CarPositionTypePoint aPTYPE, string aNUM_METKA, string aNUM_POINT, double aDELTA)
        {
            System.Data.SqlClient.SqlConnection sc = MSSQLConnections.GetConnectionDATA();
            System.Data.SqlClient.SqlCommand c = sc.CreateCommand();
            c.CommandType = CommandType.StoredProcedure;
            c.CommandText = "zudCarPlacePositionAdd";
            c.Parameters.Add("@ObjId", SqlDbType.BigInt).Value = aOBJID;
            c.Parameters.Add("@PTYPE", SqlDbType.Int).Value = (int)aPTYPE;
            c.Parameters.Add("@NUM_METKA", SqlDbType.NVarChar).Value = aNUM_METKA;
            c.Parameters.Add("@NUM_POINT", SqlDbType.NVarChar).Value = aNUM_POINT;
            c.Parameters.Add("@DELTA", SqlDbType.Decimal).Value = aDELTA;
            c.Parameters.Add("@ID", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            c.ExecuteNonQuery();
            // The BigInt output is read through Convert.ToInt32 into nId.
            nId = Convert.ToInt32(c.Parameters["@ID"].Value);
            this._OBJID = aOBJID;
            this._PTYPE = aPTYPE;
            this._NUM_METKA = aNUM_METKA;
            this._NUM_POINT = aNUM_POINT;
            this._DELTA = aDELTA;
        }

        /// <summary>
        /// Loads an already stored row from the current record of an open reader without touching
        /// the database. DELTA and PTYPE go through NullConvertorMS so that database nulls do not
        /// reach the casts directly.
        /// </summary>
        public ALLCarPositionDelta(System.Data.SqlClient.SqlDataReader r)
        {
            nId = Convert.ToInt64(r["ID"]);
            this._OBJID = Convert.ToInt64(r["OBJID"]);
            this._NUM_METKA = r["NUM_METKA"].ToString();
            this._NUM_POINT = r["NUM_POINT"].ToString();
            this._DELTA = NullConvertorMS.DBToDouble(r["DELTA"]);
            this._PTYPE = (CarPositionTypePoint)NullConvertorMS.DBToInt(r["PTYPE"]);
        }

        /// <summary>
        /// Sends the stored object id and type unchanged, so only the mark, point and delta can be
        /// changed here. The row is identified by nId.
        /// </summary>
        public void Update(string aNUM_METKA, string aNUM_POINT, double aDELTA)
        {
            System.Data.SqlClient.SqlConnection sc = MSSQLConnections.GetConnectionDATA();
            System.Data.SqlClient.SqlCommand c = sc.CreateCommand();
            c.CommandType = CommandType.StoredProcedure;
            c.CommandText = "zudCarPlacePositionUpdate";
            c.Parameters.Add("@ObjId", SqlDbType.BigInt).Value = this._OBJID;
            c.Parameters.Add("@PTYPE", SqlDbType.Int).Value = (int)_PTYPE;
            c.Parameters.Add("@NUM_METKA", SqlDbType.NVarChar).Value = aNUM_METKA;
            c.Parameters.Add("@NUM_POINT", SqlDbType.NVarChar).Value = aNUM_POINT;
            c.Parameters.Add("@DELTA", SqlDbType.Decimal).Value = aDELTA;
            c.Parameters.Add("@ID", SqlDbType.BigInt).Value = nId;
            c.ExecuteNonQuery();
            // These assignments run only if ExecuteNonQuery did not throw, so a failed update
            // leaves the object holding its previous values.
            this._NUM_METKA = aNUM_METKA;
            this._NUM_POINT = aNUM_POINT;
            this._DELTA = aDELTA;

        }

        /// <summary>
        /// Returns true whenever it returns at all. A database failure surfaces as an exception,
        /// not as false.
        /// </summary>
        public bool Del()
        {
            // Int32.MinValue in nId is treated as "no stored row yet", and deleting in that state
            // throws before any database call.
            if (nId == Int32.MinValue)
                throw new Exception("Объект еще не создан в базе. Удаление невозможно.");
            System.Data.SqlClient.SqlConnection sc = MSSQLConnections.GetConnectionDATA();
            System.Data.SqlClient.SqlCommand c = sc.CreateCommand();
            c.CommandType = CommandType.StoredProcedure;
            c.CommandText = "zudCarPlacePositionDelete";
            c.Parameters.Add("@ID", SqlDbType.BigInt).Value = nId;
            c.ExecuteNonQuery();

            return true;
        }
        /// <summary>
        /// The procedure receives only the object id. Rows of every point type come back and are
        /// filtered here by comparing PTYPE with tp, so the list keeps database order within the
        /// requested type.
        /// </summary>
        public static List<ALLCarPositionDelta> GetList(ALLObjectInfoItem obj, CarPositionTypePoint tp)
        {
            List<ALLCarPositionDelta> rez = new List<ALLCarPositionDelta>();
            System.Data.SqlClient.SqlConnection sc = MSSQLConnections.GetConnectionDATA();
            System.Data.SqlClient.SqlCommand c = sc.CreateCommand();
            c.CommandType = CommandType.StoredProcedure;
            c.CommandText = "zudCarPlacePositionSelect";
            c.Parameters.Add("@ObjId", SqlDbType.BigInt).Value = obj.Id;
            System.Data.SqlClient.SqlDataReader r = c.ExecuteReader();
            while (r.Read())
            {
                ALLCarPositionDelta ali = new ALLCarPositionDelta(r);
                // Reading the private _PTYPE of another instance is allowed because the code is
                // inside the same class.
                if (ali._PTYPE == tp)
                    rez.Add(ali);
            }
            r.Close();
            return rez;
        }

        /// <summary>
        /// Always allows editing for this type.
        /// </summary>
        public override bool CanEdit()
        {
            return true;
        }


        public string NUM_POINT
        {
            get { return this._NUM_POINT; }
        }

        public string NUM_METKA
        {
            get { return this._NUM_METKA; }
        }

        public double DELTA
        {
            get { return this._DELTA; }
        }

        public CarPositionTypePoint PTYPE
        {
            get { return this._PTYPE; }
        }

        public Int64 OBJID
        {
            get { return this._OBJID; }
        }
        private Int64 _OBJID;
        private CarPositionTypePoint _PTYPE;
        private string _NUM_METKA;
        private string _NUM_POINT;
        private double _DELTA;
    }

    /// <summary>
    /// Stored point row with X, Y and delta for an object id and point type. Its lifecycle follows
    /// ALLCarPositionDelta but uses the D-suffixed procedures.
    /// </summary>
    public class ALLCarPositionPoint : ALLBaseInfoItem
    {

        public ALLCarPositionPoint(Int64 aOBJID, CarPositionTypePoint aPTYPE, string aNUM_POINT, double aX, double aY, double aDELTA)
        {
            System.Data.SqlClient.SqlConnection sc = MSSQLConnections.GetConnectionDATA();
            System.Data.SqlClient.SqlCommand c = sc.CreateCommand();
            c.CommandType = CommandType.StoredProcedure;
            c.CommandText = "zudCarPlacePositionDAdd";
            c.Parameters.Add("@ObjId", SqlDbType.BigInt).Value = aOBJID;
            c.Parameters.Add("@PTYPE", SqlDbType.Int).Value = (int)aPTYPE;
            c.Parameters.Add("@NUM_POINT", SqlDbType.NVarChar).Value = aNUM_POINT;
            c.Parameters.Add("@DELTA", SqlDbType.Decimal).Value = aDELTA;
            c.Parameters.Add("@X", SqlDbType.Decimal).Value = aX;
            c.Parameters.Add("@Y", SqlDbType.Decimal).Value = aY;
            c.Parameters.Add("@ID", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            c.ExecuteNonQuery();
            nId = Convert.ToInt32(c.Parameters["@ID"].Value);
            this._OBJID = aOBJID;
            this._PTYPE = aPTYPE;
            this._NUM_POINT = aNUM_POINT;
            this._DELTA = aDELTA;
            this._X = aX; this._Y = aY;
        }

        /// <summary>
        /// Fills the fields from the reader's current record. X, Y and DELTA go through
        /// NullConvertorMS like the delta type.
        /// </summary>
        public ALLCarPositionPoint(System.Data.SqlClient.SqlDataReader r)
        {
            nId = Convert.ToInt64(r["ID"]);
            this._OBJID = Convert.ToInt64(r["OBJID"]);
            this._NUM_POINT = r["NUM_POINT"].ToString();
            this._DELTA = NullConvertorMS.DBToDouble(r["DELTA"]);
            this._X = NullConvertorMS.DBToDouble(r["X"]);
            this._Y = NullConvertorMS.DBToDouble(r["Y"]);
            this._PTYPE = (CarPositionTypePoint)NullConvertorMS.DBToInt(r["PTYPE"]);
        }

        /// <summary>
        /// Object id and type stay fixed. The number, coordinates and delta are stored first and
        /// copied into the fields only after the call succeeds.
        /// </summary>
        public void Update(string aNUM_POINT, double aX, double aY, double aDELTA)
        {
            System.Data.SqlClient.SqlConnection sc = MSSQLConnections.GetConnectionDATA();
            System.Data.SqlClient.SqlCommand c = sc.CreateCommand();
            c.CommandType = CommandType.StoredProcedure;
            c.CommandText = "zudCarPlacePositionDUpdate";
            c.Parameters.Add("@ObjId", SqlDbType.BigInt).Value = this._OBJID;
            c.Parameters.Add("@PTYPE", SqlDbType.Int).Value = (int)_PTYPE;
            c.Parameters.Add("@NUM_POINT", SqlDbType.NVarChar).Value = aNUM_POINT;
            c.Parameters.Add("@DELTA", SqlDbType.Decimal).Value = aDELTA;
            c.Parameters.Add("@X", SqlDbType.Decimal).Value = aX;
            c.Parameters.Add("@Y", SqlDbType.Decimal).Value = aY;
            c.Parameters.Add("@ID", SqlDbType.BigInt).Value =  nId;
            c.ExecuteNonQuery();
            this._NUM_POINT = aNUM_POINT;
            this._DELTA = aDELTA;
            this._X = aX; this._Y = aY;
        }

        /// <summary>
        /// Uses the same Int32.MinValue guard as the delta type, so it throws before any database
        /// call when no row has been stored.
        /// </summary>
        public bool Del()
        {
            if (nId == Int32.MinValue)
                throw new Exception("Объект еще не создан в базе. Удаление невозможно.");
            System.Data.SqlClient.SqlConnection sc = MSSQLConnections.GetConnectionDATA();
            System.Data.SqlClient.SqlCommand c = sc.CreateCommand();
            c.CommandType = CommandType.StoredProcedure;
            c.CommandText = "zudCarPlacePositionDDelete";
            c.Parameters.Add("@ID", SqlDbType.BigInt).Value = nId;
            c.ExecuteNonQuery();

            return true;
        }
        /// <summary>
        /// Selects every point of the object and keeps only those whose type equals tp.
        /// </summary>
        public static List<ALLCarPositionPoint> GetList(ALLObjectInfoItem obj, CarPositionTypePoint tp)
        {
            List<ALLCarPositionPoint> rez = new List<ALLCarPositionPoint>();
            System.Data.SqlClient.SqlConnection sc = MSSQLConnections.GetConnectionDATA();
            System.Data.SqlClient.SqlCommand c = sc.CreateCommand();
            c.CommandType = CommandType.StoredProcedure;
            c.CommandText = "zudCarPlacePositionDSelect";
            c.Parameters.Add("@ObjId", SqlDbType.BigInt).Value = obj.Id;
            System.Data.SqlClient.SqlDataReader r = c.ExecuteReader();
            while (r.Read())
            {
                ALLCarPositionPoint ali = new ALLCarPositionPoint(r);
                if (ali._PTYPE == tp)
                    rez.Add(ali);
            }
            r.Close();
            return rez;
        }

        public override bool CanEdit()
        {
            return true;
        }


        public string NUM_POINT
        {
            get { return this._NUM_POINT; }
        }

        public double DELTA
        {
            get { return this._DELTA; }
        }

        public double X
        {
            get { return this._X; }
        }

        public double Y
        {
            get { return this._Y; }
        }

        public CarPositionTypePoint PTYPE
        {
            get { return this._PTYPE; }
        }

        public Int64 OBJID
        {
            get { return this._OBJID; }
        }
        private Int64 _OBJID;
        private CarPositionTypePoint _PTYPE;
        private string _NUM_POINT;
        private double _X;
        private double _Y;
        private double _DELTA;
    }

    /// <summary>
    /// Text row attached to an object id. It is stored, updated and deleted through its own stored
    /// procedures, in the same pattern as the position types.
    /// </summary>
    public class ALLExplanation : ALLBaseInfoItem
    {
        public ALLExplanation(Int64 aOBJID, string aTXT)
        {
            System.Data.SqlClient.SqlConnection sc = MSSQLConnections.GetConnectionDATA();
            System.Data.SqlClient.SqlCommand c = sc.CreateCommand();
            c.CommandType = CommandType.StoredProcedure;
            c.CommandText = "zudExplanationAdd";
            c.Parameters.Add("@ObjId", SqlDbType.BigInt).Value = aOBJID;
            c.Parameters.Add("@TXT", SqlDbType.NVarChar).Value = aTXT;
            c.Parameters.Add("@ID", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            c.ExecuteNonQuery();
            nId = Convert.ToInt32(c.Parameters["@ID"].Value);
            this._OBJID = aOBJID;
            this._TXT = aTXT;
        }

        public ALLExplanation(System.Data.SqlClient.SqlDataReader r)
        {
            nId = Convert.ToInt64(r["ID"]);
            this._OBJID = Convert.ToInt64(r["OBJID"]);
            this._TXT = r["TXT"].ToString();
        }

        /// <summary>
        /// Only the text changes. The object id is re-sent unchanged and nId selects the row.
        /// </summary>
        public void Update(string aTXT)
        {
            System.Data.SqlClient.SqlConnection sc = MSSQLConnections.GetConnectionDATA();
            System.Data.SqlClient.SqlCommand c = sc.CreateCommand();
            c.CommandType = CommandType.StoredProcedure;
            c.CommandText = "zudExplanationUpdate";
            c.Parameters.Add("@ObjId", SqlDbType.BigInt).Value = this._OBJID;
            c.Parameters.Add("@TXT", SqlDbType.NVarChar).Value = aTXT;
            c.Parameters.Add("@ID", SqlDbType.BigInt).Value = nId;
            c.ExecuteNonQuery();
            this._TXT = aTXT;
        }

        /// <summary>
        /// Throws when nId is Int32.MinValue. Otherwise it deletes by nId and returns true.
        /// </summary>
        public bool Del()
        {
            if (nId == Int32.MinValue)
                throw new Exception("Объект еще не создан в базе. Удаление невозможно.");
            System.Data.SqlClient.SqlConnection sc = MSSQLConnections.GetConnectionDATA();
            System.Data.SqlClient.SqlCommand c = sc.CreateCommand();
            c.CommandType = CommandType.StoredProcedure;
            c.CommandText = "zudExplanationDelete";
            c.Parameters.Add("@ID", SqlDbType.BigInt).Value = nId;
            c.ExecuteNonQuery();

            return true;
        }

        /// <summary>
        /// Returns every row for obj.Id in reader order, or an empty list when there are none.
        /// </summary>
        public static List<ALLExplanation> GetList(ALLObjectInfoItem obj)
        {
            List<ALLExplanation> rez = new List<ALLExplanation>();
            System.Data.SqlClient.SqlConnection sc = MSSQLConnections.GetConnectionDATA();
            System.Data.SqlClient.SqlCommand c = sc.CreateCommand();
            c.CommandType = CommandType.StoredProcedure;
            c.CommandText = "zudExplanationSelect";
            c.Parameters.Add("@ObjId", SqlDbType.BigInt).Value = obj.Id;
            System.Data.SqlClient.SqlDataReader r = c.ExecuteReader();
            while (r.Read())
            {
                rez.Add(new ALLExplanation(r));
            }
            r.Close();
            return rez;
        }

        /// <summary>
        /// Runs the same select as GetList and joins all texts, one per line.
        /// </summary>
        public static string GetText(ALLObjectInfoItem obj)
        {
            List<ALLExplanation> rez = new List<ALLExplanation>();
            System.Data.SqlClient.SqlConnection sc = MSSQLConnections.GetConnectionDATA();
            System.Data.SqlClient.SqlCommand c = sc.CreateCommand();
            c.CommandType = CommandType.StoredProcedure;
            c.CommandText = "zudExplanationSelect";
            c.Parameters.Add("@ObjId", SqlDbType.BigInt).Value = obj.Id;
            System.Data.SqlClient.SqlDataReader r = c.ExecuteReader();

            while (r.Read())
            {
                rez.Add(new ALLExplanation(r));
            }
            r.Close();

            string res = String.Empty;
            // Each text is followed by a newline. Example: texts "a" and "b" give "a\r\nb\r\n" on
            // Windows before trimming.
            foreach (var a in rez)
            {
                res = res + a.TXT + System.Environment.NewLine;
            }
            // Strips the final line break, and with it any trailing line-break characters inside
            // the last text. No rows yields an empty string.
            res = res.TrimEnd(Environment.NewLine.ToCharArray());
            return res;
        }

        public override bool CanEdit()
        {
            return true;
        }

        public string TXT
        {
            get { return this._TXT; }
        }

        public Int64 OBJID
        {
            get { return this._OBJID; }
        }
        private Int64 _OBJID;
        private string _TXT;
    }
}
