/*
 * Holds small report and reference objects: two summary accumulators, a sorted distinct list of
 * commission protocols, a wrapper for newly registered subjects, and branch and holiday records
 * read from the database. objSvodVZ and objSvodCheck are filled by repeated Add calls. Each call
 * either sums counts into the item with the same key or appends a new item. Their SortItems sorts
 * the list in place, using one of its own items as the comparer. objFILIAL and objHoliday open a
 * new connection through Connections.GetNewConnectionDATA on every call and run stored procedures,
 * and objHoliday.GetNextWorkDay counts forward over the days that GetHolidays does not return.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
namespace soltaRix
{
    /// <summary>
    /// Объект для сведений для сводки по исполнителям
    /// </summary>
    public class objSvodVZItem : IComparer<objSvodVZItem>
    {
        /// <summary>
        /// Key that objSvodVZ.Add matches on; the three count fields are running totals for this
        /// key.
        /// </summary>
        private long _Id;
        private string _SRF;
        private string _FIO;
        private int _countPREDPISANIE;
        private int _countPREDUPREJDENIE;
        private int _countZAM;
        public objSvodVZItem(long aId, string aSRF, string aFIO, int acountPREDPISANIE, int acountPREDUPREJDENIE, int acountZAM)
        {
            _Id = aId;
            _SRF = aSRF;
            _FIO = aFIO;
            _countPREDPISANIE = acountPREDPISANIE;
            _countPREDUPREJDENIE = acountPREDUPREJDENIE;
            _countZAM = acountZAM;
        }
        public override string ToString()
        {
            return _FIO;
        }
        /// <summary>
        /// Orders by _SRF, then by _FIO, with culture-sensitive string.CompareTo. The method reads
        /// only its arguments and no instance state, so any item can serve as the comparer for the
        /// whole list.
        /// </summary>
        int IComparer<objSvodVZItem>.Compare(objSvodVZItem oii1, objSvodVZItem oii2)
        {
            if (oii1._SRF == oii2._SRF)
                return oii1._FIO.CompareTo(oii2._FIO);
            else
                return oii1._SRF.CompareTo(oii2._SRF);
        }
        /// <summary>
        /// Sums the new counts into the running totals. Identity fields are never changed after
        /// construction.
        /// </summary>
        public void Add(int acountPREDPISANIE, int acountPREDUPREJDENIE, int acountZAM)
        {
            _countPREDPISANIE += acountPREDPISANIE;
            _countPREDUPREJDENIE += acountPREDUPREJDENIE;
            _countZAM += acountZAM;
        }
        #region Доступные объекты
        public long Id { get { return _Id; } }
        public string SRF { get { return _SRF; } }
        public string FIO { get { return _FIO; } }
        public int countPREDPISANIE { get { return _countPREDPISANIE; } }
        public int countPREDUPREJDENIE { get { return _countPREDUPREJDENIE; } }
        public int countZAM { get { return _countZAM; } }
        #endregion
    }
    /// <summary>
    /// Объект для сведений для сводки по исполнителям
    /// </summary>
    public class objSvodVZ
    {
        private List<objSvodVZItem> _Items;
        public objSvodVZ()
        {
            _Items = new List<objSvodVZItem>();
        }
        /// <summary>
        /// Merges rows by Id with a linear scan. A new item is appended only when no Id matches, so
        /// each Id appears at most once. For example, Add(5,"A","X",1,0,2) followed by
        /// Add(5,"B","Y",3,1,0) leaves one item with SRF "A", FIO "X" and counts 4,1,2. The second
        /// call's aSRF and aFIO are ignored.
        /// </summary>
        public void Add(long aId, string aSRF, string aFIO, int acountPREDPISANIE, int acountPREDUPREJDENIE, int acountZAM)
        {
            bool add = false;
            foreach (objSvodVZItem osv in _Items)
            {
                if (osv.Id == aId)
                {
                    add = true;
                    osv.Add(acountPREDPISANIE, acountPREDUPREJDENIE, acountZAM);
                }
            }
            if (!add)
            {
                _Items.Add(new objSvodVZItem(aId, aSRF, aFIO, acountPREDPISANIE, acountPREDUPREJDENIE, acountZAM));
            }
        }
        #region Доступные объекты
        /// <summary>
        /// Список объектов
        /// </summary>
        public List<objSvodVZItem> Items { get { return _Items; } }
        /// <summary>
        /// Сортированный список объектов
        /// </summary>
        public List<objSvodVZItem> SortItems
        {
            get
            {
                if (_Items.Count > 0)
                {
                    // The first item is used only as a comparer object. The guard is needed
                    // because an empty list has no item to pass. Sorting happens in place, so
                    // Items also shows the sorted order after this getter runs.
                    _Items.Sort(_Items[0]);
                }
                return _Items;
            }
        }
        #endregion
    }
    /// <summary>
    /// Объект для сводки по проверкам
    /// </summary>
    public class objSvodCheckItem : IComparer<objSvodCheckItem>
    {
        /// <summary>
        /// Grouping key; objSvodCheck.Add matches items by this string.
        /// </summary>
        private string _SRF;
        private int _countPlan;
        private int _countNoPlan;
        public objSvodCheckItem(string aSRF, int acountPlan, int acountNoPlan)
        {
            _SRF = aSRF;
            _countPlan = acountPlan;
            _countNoPlan = acountNoPlan;
        }
        public override string ToString()
        {
            return _SRF;
        }
        /// <summary>
        /// Orders only by _SRF, with culture-sensitive comparison.
        /// </summary>
        int IComparer<objSvodCheckItem>.Compare(objSvodCheckItem oii1, objSvodCheckItem oii2)
        {
            return oii1._SRF.CompareTo(oii2._SRF);
        }
        public void Add(int acountPlan, int acountNoPlan)
        {
            _countPlan += acountPlan;
            _countNoPlan += acountNoPlan;
        }
        #region Доступные объекты
        public string SRF { get { return _SRF; } }
        public int countPlan { get { return _countPlan; } }
        public int countNoPlan { get { return _countNoPlan; } }
        #endregion
    }
    /// <summary>
    /// Объект для сводки по проверкам
    /// </summary>
    public class objSvodCheck
    {
        private List<objSvodCheckItem> _Items;
        public objSvodCheck()
        {
            _Items = new List<objSvodCheckItem>();
        }
        /// <summary>
        /// Matches on SRF with string ==, which is ordinal and case-sensitive, so "A" and "a"
        /// become separate items. For example, Add("A",2,1) then Add("A",0,3) gives one item with
        /// countPlan 2 and countNoPlan 4.
        /// </summary>
        public void Add(string aSRF, int acountPlan, int acountNoPlan)
        {
            bool add = false;
            foreach (objSvodCheckItem osv in _Items)
            {
                if (osv.SRF == aSRF)
                {
                    add = true;
                    osv.Add(acountPlan, acountNoPlan);
                }
            }
            if (!add)
            {
                _Items.Add(new objSvodCheckItem(aSRF, acountPlan, acountNoPlan));
            }
        }
        #region Доступные объекты
        /// <summary>
        /// Список объектов
        /// </summary>
        public List<objSvodCheckItem> Items { get { return _Items; } }
        /// <summary>
        /// Сортированный список объектов
        /// </summary>
        public List<objSvodCheckItem> SortItems
        {
            get
            {
                if (_Items.Count > 0)
                {
                    // Same in-place sort as in objSvodVZ: any item can act as the comparer, and an
                    // empty list is returned unchanged.
                    _Items.Sort(_Items[0]);
                }
                return _Items;
            }
        }
        #endregion
    }
    /// <summary>
    /// Объект протоколы межведомственной комиссии
    /// </summary>
    public class objProtokol : IComparer<objProtokol>
    {
        /// <summary>
        /// Protocol number, kept as a string; it is compared as text when sorting.
        /// </summary>
        private string _num;
        private DateTime _date;
        #region Конструкторы
        public objProtokol(string num, DateTime date)
        {
            _num = num;
            _date = date;
        }
        #endregion
        #region Доступные объекты
        public override string ToString()
        {
            return _num + " от " + NullConvertor.DTtoSTR(_date);
        }
        /// <summary>
        /// Collects distinct (number, date) pairs from the subjects that
        /// objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true) returns, then sorts them by date and
        /// then by number. Duplicates are removed by scanning the list for each subject, so the
        /// cost grows with the square of the count.
        /// </summary>
        public static List<objProtokol> GetProtokols()
        {
            List<objProtokol> listRet = new List<objProtokol>();

            objSUBJECT[] subjs = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);
            foreach (objSUBJECT os in subjs)
            {
                string num = os.Num_protokol;
                DateTime dt = os.DT_protokol;
                bool add = false;
                foreach (objProtokol op in listRet)
                {
                    // & evaluates both comparisons but gives the same result as &&. A pair counts
                    // as a duplicate only when the number and the full DateTime, including time of
                    // day, both match.
                    if (num == op.NUM & dt == op.DATE)
                        add = true;
                }
                if (!add)
                    listRet.Add(new objProtokol(num, dt));
            }
            // listRet[0] is only the comparer instance; the guard avoids indexing into an empty
            // list.
            if (listRet.Count > 0)
                listRet.Sort(listRet[0]);
            return listRet;
        }
        /// <summary>
        /// Sorts by DATE first, then by NUM as text. For the same date, "10" therefore sorts before
        /// "9".
        /// </summary>
        int IComparer<objProtokol>.Compare(objProtokol oii1, objProtokol oii2)
        {
            if (oii1.DATE == oii2.DATE)
                return oii1.NUM.CompareTo(oii2.NUM);
            else
                return oii1.DATE.CompareTo(oii2.DATE);
        }
        #region Доступные свойства объекта
        public string NUM { get { return _num; } }
        public DateTime DATE { get { return _date; } }
        #endregion
        #endregion
    }
    /// <summary>
    /// Объект новоиспеченных субъектов
    /// </summary>
    public class objNewSubject : IComparer<objNewSubject>
    {
        /// <summary>
        /// Holds the subject object itself. _date is copied from its Date_input when the wrapper is
        /// created.
        /// </summary>
        private objSUBJECT _num;
        private DateTime _date;
        private DateTime _datepay;
        /// <summary>
        /// Chooses the ToString format. Only the constructor without a payment date sets it to
        /// true.
        /// </summary>
        private bool _update;
        #region Конструкторы
        /// <summary>
        /// Wrapper that carries a last payment date, shown by ToString after the input date.
        /// </summary>
        public objNewSubject(objSUBJECT num, DateTime lastpay)
        {
            _num = num;
            _date = num.Date_input;
            _datepay = lastpay;
            _update = false;
        }
        /// <summary>
        /// Wrapper without a payment date: _datepay is DateTime.MinValue and ToString delegates to
        /// the subject's ToString(true).
        /// </summary>
        public objNewSubject(objSUBJECT num)
        {
            _num = num;
            _date = num.Date_input;
            _datepay = DateTime.MinValue;
            _update = true;
        }
        #endregion
        #region Доступные объекты
        public override string ToString()
        {
            if (_update)
                return _num.ToString(true);
            else
                return _num.ToString(false) + " (" + NullConvertor.DTtoSTR(_date) + ") оплата - " + NullConvertor.DTtoSTR(_datepay);
        }
        /// <summary>
        /// Orders by input date, then by F_Subject, then by I_Subject. It reads subject fields
        /// through Subject, so both arguments need non-null subjects.
        /// </summary>
        int IComparer<objNewSubject>.Compare(objNewSubject oii1, objNewSubject oii2)
        {
            if (oii1._date == oii2._date)
            {
                if (oii1.Subject.F_Subject == oii2.Subject.F_Subject)
                {
                    return oii1.Subject.I_Subject.CompareTo(oii2.Subject.I_Subject);
                }
                else
                    return oii1.Subject.F_Subject.CompareTo(oii2.Subject.F_Subject);
            }
            else
                return oii1._date.CompareTo(oii2._date);
        }
        #region Доступные свойства объекта
        /// <summary>
        /// Субъект хозяйственной деятельности
        /// </summary>
        public objSUBJECT Subject { get { return _num; } }
        #endregion
        #endregion
    }
    /// <summary>
    /// объект Филиалы
    /// </summary>
    public class objFILIAL
    {
        private long _id_filial;
        private string _name_filial;
        private string _owner_filial;
        private string _contact_filial;
        private string _adres_filial;
        private string _tel_filial;
        private string _mail_filial;
        #region Конструкторы
        /// <summary>
        /// Конструктор объекта Филиалы
        /// </summary>
        public objFILIAL(long id_filial, string name_filial, string owner_filial, string contact_filial, string adres_filial, string tel_filial, string mail_filial)
        {
            _id_filial = id_filial;
            _name_filial = name_filial;
            _owner_filial = owner_filial;
            _contact_filial = contact_filial;
            _adres_filial = adres_filial;
            _tel_filial = tel_filial;
            _mail_filial = mail_filial;
        }
        #endregion
        #region Доступные объекты
        /// <summary>
        /// Преобразование в строку
        /// </summary>
        /// <returns>Строковое представление объекта</returns>
        public override string ToString()
        {
            return _name_filial;
        }

        /// <summary>
        /// Возвращает массив филиалов
        /// </summary>
        /// <returns>Массив сведений</returns>
        public static objFILIAL[] GetFilials()
        {
            List<objFILIAL> retList = new List<objFILIAL>();
            // Each call gets its own connection, and the using block disposes of it when the block
            // exits.
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmdDB = conn.CreateCommand();
            cmdDB.CommandType = CommandType.StoredProcedure;
            cmdDB.CommandText = "objFilialSelect";
            SqlDataReader rdrDB = cmdDB.ExecuteReader();
            
            while (rdrDB.Read())
            {
                // The (long) cast unboxes id_filial, so the column must come back as bigint and
                // not DBNull. The text columns go through ToString, which turns DBNull into an
                // empty string.
                retList.Add(new objFILIAL(
                    (long)rdrDB["id_filial"],
                    rdrDB["name_filial"].ToString(),
                    rdrDB["owner_filial"].ToString(),
                    rdrDB["contact_filial"].ToString(),
                    rdrDB["adres_filial"].ToString(),
                    rdrDB["tel_filial"].ToString(),
                    rdrDB["mail_filial"].ToString()));
            }
            rdrDB.Close();
            }
            return retList.ToArray();
        }
        /// <summary>
        /// Возвращает филиал с заданным ID
        /// </summary>
        /// <param name="id">Идентификатор требуемого филиала</param>
        /// <returns>Требуемый объекта или null</returns>
        public static objFILIAL GetFilial(long id)
        {
            // Stays null when the procedure returns no row. If it returns several rows, the last
            // row read wins.
            objFILIAL retObject = null;
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmdDB = conn.CreateCommand();
            cmdDB.CommandType = CommandType.StoredProcedure;
            cmdDB.CommandText = "objFilialSelectID";
            cmdDB.Parameters.Add("@ID_FILIAL", SqlDbType.BigInt).Value = id;
            SqlDataReader rdrDB = cmdDB.ExecuteReader();
            
            while (rdrDB.Read())
            {
                retObject = new objFILIAL(
                    (long)rdrDB["id_filial"],
                   rdrDB["name_filial"].ToString(),
                    rdrDB["owner_filial"].ToString(),
                    rdrDB["contact_filial"].ToString(),
                    rdrDB["adres_filial"].ToString(),
                    rdrDB["tel_filial"].ToString(),
                    rdrDB["mail_filial"].ToString());
            }
            rdrDB.Close();
            }
            return retObject;
        }
        /// <summary>
        /// Удаление сведений о филиале
        /// </summary>
        /// <returns>Признак успешного завершения операции</returns>
        public bool Delete()
        {
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmdDB = conn.CreateCommand();
            cmdDB.CommandType = CommandType.StoredProcedure;
            cmdDB.CommandText = "objFilialDelete";
            cmdDB.Parameters.Add("@ID_filial", SqlDbType.BigInt).Value = _id_filial;
            cmdDB.ExecuteNonQuery();
            }
            return true;
        }
        /// <summary>
        /// Добавление нового филиала
        /// </summary>
        /// <returns>Объект филиал</returns>
        public static objFILIAL Add(string name_filial, string owner_filial, string contact_filial, string adres_filial, string tel_filial, string mail_filial)
        {
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmdDB = conn.CreateCommand();
            cmdDB.CommandType = CommandType.StoredProcedure;
            cmdDB.CommandText = "objFilialAdd";
            cmdDB.Parameters.Add("@name_filial", SqlDbType.NVarChar).Value = name_filial;
            cmdDB.Parameters.Add("@owner_filial", SqlDbType.NVarChar).Value = owner_filial;
            cmdDB.Parameters.Add("@contact_filial", SqlDbType.NVarChar).Value = contact_filial;
            cmdDB.Parameters.Add("@adres_filial", SqlDbType.NVarChar).Value = adres_filial;
            cmdDB.Parameters.Add("@tel_filial", SqlDbType.NVarChar).Value = tel_filial;
            cmdDB.Parameters.Add("@mail_filial", SqlDbType.NVarChar).Value = mail_filial;
            cmdDB.Parameters.Add("@id_filial", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            cmdDB.ExecuteNonQuery();
            objFILIAL retObject = new objFILIAL((long)cmdDB.Parameters["@id_filial"].Value, name_filial, owner_filial, contact_filial, adres_filial, tel_filial, mail_filial);
            return retObject;
            }
        }
        /// <summary>
        /// Обновление записи о филиале
        /// </summary>
        /// <param name="name_filial">Наименование</param>
        /// <param name="tel_filial">Телефон</param>
        /// <param name="mail_filial">Электронная почта</param>
        public void Update(string name_filial, string owner_filial, string contact_filial, string adres_filial, string tel_filial, string mail_filial)
        {
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmdDB = conn.CreateCommand();
            cmdDB.CommandType = CommandType.StoredProcedure;
            cmdDB.CommandText = "objFilialUpdate";
            cmdDB.Parameters.Add("@id_filial", SqlDbType.BigInt).Value = ID_FILIAL;
            cmdDB.Parameters.Add("@name_filial", SqlDbType.NVarChar).Value = name_filial;
            cmdDB.Parameters.Add("@owner_filial", SqlDbType.NVarChar).Value = owner_filial;
            cmdDB.Parameters.Add("@contact_filial", SqlDbType.NVarChar).Value = contact_filial;
            cmdDB.Parameters.Add("@adres_filial", SqlDbType.NVarChar).Value = adres_filial;
            cmdDB.Parameters.Add("@tel_filial", SqlDbType.NVarChar).Value = tel_filial;
            cmdDB.Parameters.Add("@mail_filial", SqlDbType.NVarChar).Value = mail_filial;
            cmdDB.ExecuteNonQuery();
            }
            _name_filial = name_filial;
            _owner_filial = owner_filial;
            _contact_filial = contact_filial;
            _adres_filial = adres_filial;
            _tel_filial = tel_filial;
            _mail_filial = mail_filial;

        }
        /// <summary>
        /// Доступные свойства объекта
        /// </summary>
        public long ID_FILIAL { get { return _id_filial; } }
        /// <summary>
        /// These setters change only the in-memory object; Update is what writes changes to the
        /// database.
        /// </summary>
        public string Name_filial { get { return _name_filial; } set { _name_filial = value; } }
        public string Owner_filial { get { return _owner_filial; } set { _owner_filial = value; } }
        public string Contact_filial { get { return _contact_filial; } set { _contact_filial = value; } }
        public string Adres_filial { get { return _adres_filial; } set { _adres_filial = value; } }
        public string Tel_filial { get { return _tel_filial; } set { _tel_filial = value; } }
        public string Mail_filial { get { return _mail_filial; } set { _mail_filial = value; } }
        #endregion
    }
    /// <summary>
    /// Объект праздничных и выходных дней
    /// </summary>
    public class objHoliday
    {
        private long _id;
        private DateTime _holiday;
        private string _comment;
        public objHoliday(long id, DateTime holiday, string comment)
        {
            this._id = id;
            this._holiday = holiday;
            this._comment = comment;
        }
        public override string ToString()
        {
            // Always formats the date as day.month.year, whatever the current culture.
            return _holiday.ToString("dd.MM.yyyy") + " (" + _comment + ")";
        }
        /// <summary>
        /// Список всех выходных дней за указанный период
        /// </summary>
        public static List<objHoliday> GetHolidays(DateTime begin, DateTime end)
        {
            List<objHoliday> retList = new List<objHoliday>();
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmdDB = conn.CreateCommand();
            cmdDB.CommandType = CommandType.StoredProcedure;
            cmdDB.CommandText = "tbHolidaySelect";
            cmdDB.Parameters.Add("@begin", SqlDbType.Date).Value = begin.Date;
            cmdDB.Parameters.Add("@end", SqlDbType.Date).Value = end.Date;
            SqlDataReader rdrDB = cmdDB.ExecuteReader();
            while (rdrDB.Read())
            {
                retList.Add(new objHoliday(
                    (long)rdrDB["id"],
                    NullConvertor.DBToDateTime(rdrDB["holyday"]),
                    rdrDB["comment"].ToString()));
            }
            rdrDB.Close();
            }
            return retList;
        }
        /// <summary>
        /// Returns the count-th day, counting from 1, among the 365 days that start at now.Date,
        /// leaving out days found in the holiday table. Weekends count as work days unless the
        /// table lists them. If today is not listed, count 1 returns today. Example: today is
        /// Monday, and Monday and Tuesday are listed; count 2 skips them, takes Wednesday as 1 and
        /// returns Thursday. count must be at least 1.
        /// </summary>
        public static DateTime GetNextWorkDay(DateTime now, int count)
        {
            DateTime ret = DateTime.MinValue;
            int daycnt = 365;
            // Passing now rather than now.Date makes no difference, because GetHolidays truncates
            // both bounds.
            List<objHoliday> lholy = GetHolidays(now, now.AddDays(daycnt));
            List<DateTime> listWD = new List<DateTime>();
            for (int i = 0; i < daycnt; i++)
            {
                DateTime curDT = now.Date.AddDays(i);
                // Exact DateTime equality against a midnight value, so a holiday matches only if
                // its stored value has no time part.
                objHoliday oh = lholy.Find(x => (x._holiday == curDT));
                if (oh == null)
                    listWD.Add(curDT);
            }
            // If fewer than count work days fall inside the 365-day window, DateTime.MinValue is
            // returned instead.
            if (listWD.Count >= count)
                ret = listWD[count - 1];
            return ret;
        }
        /// <summary>
        /// Same search starting from today's date.
        /// </summary>
        public static DateTime GetNextWorkDay(int count)
        {
            return GetNextWorkDay(DateTime.Now.Date, count);
        }
        #region Доступные свойства объекта
        public long ID { get { return _id; } }
        public DateTime Holiday { get { return _holiday; } }
        public string Comment { get { return _comment; } }
        #endregion
    }

}
