/*
 * Holds one saved edit ("TMP") record for a listener (слушатель) and reads and writes it through
 * the objSubTmp* stored procedures. The record has name parts, login and password, register,
 * protocol and certificate numbers with their dates, enrolment and dismissal dates, filial,
 * seminar hours, an edit date and an edit status. The static Get methods run a select procedure
 * and pass every row through the full constructor into an array. Add inserts a row and builds the
 * object from its own arguments plus the generated ID, Update writes first and then copies the
 * values into the fields, and Delete removes a row by its TMP ID. The region and okrug properties
 * look up objSUBJECT_CONT by the listener ID each time they are read.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using alvaVel;
using xmlControl;
using System.Windows.Forms;
using System.Data;
namespace soltaRix
{
  /// <summary>
  /// TMP для слушателей
  /// </summary>
  public class objSUBJECT_TMP
  {
    /// <summary>
    /// The defaults (0, DateTime.MinValue, tpSubject.None, null strings) stay in place when an
    /// object is built from objSUBJECT, because that constructor sets only the ID, type and names.
    /// </summary>
    private long _id_subject_tmp = 0;//ID_TMP
    private DateTime _date_prav = DateTime.MinValue;//дата правки
    private long _status_prav = 0;//статус TMP
    private long _id_subject = 0;//ID слушателя
    /// <summary>
    /// Read from the database as an int and cast to the enum, and written back as a SmallInt, so
    /// the enum values must fit in a short.
    /// </summary>
    private tpSubject _type_subject = tpSubject.None;//Тип слушателя
    private string _f_subject;//Фамилия слушателя
    private string _i_subject;//Имя слушателя
    private string _o_subject;//Отчество слушателя
    private string _login_subject;//Логин слушателя
    /// <summary>
    /// Held and returned exactly as read from the password_subject column or as passed to
    /// Add/Update.
    /// </summary>
    private string _password_subject;//Пароль слушателя
    private string _num_reestr;//Номер в реестре обучения
    private DateTime _date_reestr = DateTime.MinValue;//Дата в реестре обучения
    private string _num_protokol;//Номер в протоколе обучения
    private DateTime _date_protokol = DateTime.MinValue;//Дата в протоколе обучения
    private DateTime _date_input = DateTime.MinValue;//Дата зачисления
    private DateTime _date_output = DateTime.MinValue;//Дата отчисления
    private string _num_spravka;//Номер справки
    private DateTime _date_spravka = DateTime.MinValue;//Дата справки
    private long _id_filial = 0;//Идентификатор структурного подразделения
    /// <summary>
    /// Filled from the hour_sem column and parameter. It is exposed as Hour_Seminar.
    /// </summary>
    private int _hoursem = 0;//Количество семинаров
    /// <summary>
    /// May be null only when the object came from the objSUBJECT constructor or a null was passed
    /// in, because a DBNull column turns into an empty string through ToString.
    /// </summary>
    private string _num_ros;//Номер в Россотрудничестве
    /// <summary>
    /// Looks up the contact record by this listener's ID on every read, so nothing is cached and
    /// each access costs a lookup. It returns the second element of the dictSubjectRF record
    /// matching CONT_SB, or an empty string when the listener has no contact record.
    /// </summary>
    public string RegionSubject
    {
      get
      {
        // ID is the listener ID, not ID_TMP, so all TMP rows of one listener resolve to the same
        // contact record.
        objSUBJECT_CONT cont = objSUBJECT_CONT.GetContBySub(this.ID);
        if (cont != null)
          return ((recArray)new dictSubjectRF()).GetRecById(cont.CONT_SB).Value[1];
        return String.Empty;
      }
    }
    /// <summary>
    /// Works the same way as RegionSubject but resolves CONT_FO through dictFederalOkrug. It gives
    /// an empty string when no contact record exists.
    /// </summary>
    public string OkrugSubject
    {
      get
      {
        objSUBJECT_CONT cont = objSUBJECT_CONT.GetContBySub(this.ID);
        if (cont != null)
          return ((recArray)new dictFederalOkrug()).GetRecById(cont.CONT_FO).Value[1];
        return String.Empty;
      }

    }
    /// <summary>
    /// Returns the raw CONT_FO code, or -1 when GetContBySub returns null. Callers can test for -1
    /// instead of comparing names.
    /// </summary>
    public long OkrugSubjectCode
    {
      get
      {
        objSUBJECT_CONT cont = objSUBJECT_CONT.GetContBySub(this.ID);
        if (cont != null)
          return cont.CONT_FO;
        return -1;
      }
    }
    /// <summary>
    /// Returns the raw CONT_SB code, with -1 as the "no contact record" marker, the same as
    /// OkrugSubjectCode.
    /// </summary>
    public long RegionSubjectCode
    {
      get
      {
        objSUBJECT_CONT cont = objSUBJECT_CONT.GetContBySub(this.ID);
        if (cont != null)
          return cont.CONT_SB;
        return -1;
      }
    }
    #region Constructors
    /// <summary>
    /// The parameter order differs from Add and Update: here the TMP ID comes first and the edit
    /// date and status follow it. This is the order all four Get methods and Add rely on when they
    /// call it positionally.
    /// </summary>
    public objSUBJECT_TMP(long id_subject_tmp,          
          DateTime date_prav,
          long status_prav,
          long id_subject,
          tpSubject type_subject,
          string f_subject,            
          string i_subject,
          string o_subject,
          string login_subject,
          string password_subject,
          string num_reestr,
          DateTime date_reestr,
          string num_protokol,
          DateTime date_protokol,
          DateTime date_input,
          DateTime date_output,
          string num_spravka,
          DateTime date_spravka,
          long id_filial,
          int hour_sem,
          string num_ros)
	  {
      // Copies every argument into its field as given. No trimming or null replacement happens
      // here; Num_Ros and Num_spravka trim only when read.
      this._id_subject = id_subject;
      this._type_subject = type_subject;
      this._f_subject = f_subject;
      this._i_subject = i_subject;
      this._o_subject = o_subject;
      this._login_subject = login_subject;
      this._password_subject = password_subject;
      this._num_reestr = num_reestr;
      this._date_reestr = date_reestr;
      this._num_protokol = num_protokol;
      this._date_protokol = date_protokol;
      this._date_input = date_input;
      this._date_output = date_output;
      this._date_spravka = date_spravka;
      this._num_spravka = num_spravka;
      this._id_filial = id_filial;
      this._id_subject_tmp = id_subject_tmp;
      this._date_prav = date_prav;
      this._status_prav = status_prav;
     this._hoursem = hour_sem;
     this._num_ros = num_ros;
	  }
    /// <summary>
    /// Builds a TMP that is not yet saved from an existing listener. ID_TMP stays 0, so calling
    /// Delete() on such an object sends 0 as the TMP ID. The dates stay at MinValue and the numbers
    /// stay null.
    /// </summary>
    public objSUBJECT_TMP(objSUBJECT s)
    {
      this._id_subject = s.ID;
      this._type_subject = s.TypeSubject;
      this._f_subject = s.F_Subject;
      this._i_subject = s.I_Subject;
      this._o_subject = s.O_Subject;
    }
    #endregion
    /// <summary>
    /// Длинный вывод значения ФИО
    /// </summary>
    public override string ToString()
    {
      // String concatenation treats null as empty. With F="A", I="B", O="C" and register "7" this
      // gives "A B C (№7)". For an object built from objSUBJECT it gives "A B C (№)".
      return this._f_subject + " " + this._i_subject + " " + this._o_subject + " (№" + this._num_reestr + ")";
    }
    /// <summary>
    /// Длинный/короткий вывод значения ФИО
    /// </summary>
    /// <param name="num_reestr">Если TRUE - (с номером реестра) / FALSE - (без номера реестра)</param>
    public string ToString(bool num_reestr)
    {
      // With false the result stops after the patronymic. With true it is the same text as the
      // parameterless ToString.
      return !num_reestr
        ? this._f_subject + " " + this._i_subject + " " + this._o_subject
        : this._f_subject + " " + this._i_subject + " " + this._o_subject + " (№" + this._num_reestr + ")";
    }
    /// <summary>
    /// Получаем список TMP слушателей
    /// </summary>
    /// <param name="id_subject"> - ID слушателя</param>
    public static objSUBJECT_TMP[] GetSUBJECTList(long id_subject)
    {
      // The list is filled in reader order, so the returned array keeps the order the procedure
      // yields. No rows gives an empty array, never null.
      List<objSUBJECT_TMP> status_list = new List<objSUBJECT_TMP>();
      // The using block closes the connection after the return statement has built the array.
      // ExecuteReader needs the connection to be open when it runs.
      using (SqlConnection conn = Connections.GetNewConnectionDATA())
      {
      SqlCommand cmd = conn.CreateCommand();
      cmd.CommandType = System.Data.CommandType.StoredProcedure;
      cmd.CommandText = "objSubTmpSelectByID";
      // The listener ID is the only filter passed. Any further filtering belongs to
      // objSubTmpSelectByID.
      cmd.Parameters.Add("@ID_subject", System.Data.SqlDbType.BigInt).Value = id_subject;
      SqlDataReader reader = cmd.ExecuteReader();
      while (reader.Read())
      {
        // The ID, status and listener ID columns are unboxed directly as long, so a DBNull or a
        // non-bigint value there throws InvalidCastException. The other nullable columns go
        // through NullConvertor instead.
        status_list.Add(new objSUBJECT_TMP(
          (long)reader["Id_subject_tmp"],
          NullConvertor.DBToDateTime(reader["date_prav"]),
          (long)reader["status_prav"],
          (long)reader["Id_subject"],
          (tpSubject)NullConvertor.DBToInt(reader["type_subject"]),
          reader["f_subject"].ToString(),
          reader["i_subject"].ToString(),
          reader["o_subject"].ToString(),
          reader["login_subject"].ToString(),
          reader["password_subject"].ToString(),
          reader["num_reestr"].ToString(),
          NullConvertor.DBToDateTime(reader["date_reestr"]),
          reader["num_protokol"].ToString(),
          NullConvertor.DBToDateTime(reader["date_protokol"]),
          NullConvertor.DBToDateTime(reader["date_input"]),
          NullConvertor.DBToDateTime(reader["date_output"]),
          reader["num_spravka"].ToString(),
          NullConvertor.DBToDateTime(reader["date_spravka"]),
          NullConvertor.DBToInt64(reader["id_filial"]),
          NullConvertor.DBToInt(reader["hour_sem"]),
          reader["num_ros"].ToString()
        ));
      }
      // The reader is closed before the array is returned. The connection itself is released when
      // the using block ends.
      reader.Close();
      return status_list.ToArray();
      }
    }
    /// <summary>
    /// Получаем list TMP слушателей без выборки по периоду
    /// </summary>
    /// <param name="id_subject"> - ID слушателя</param>
    public static objSUBJECT_TMP[] GetSUBJECTListOtchet(long id_subject)
    {
      // Maps rows the same way as GetSUBJECTList. Only the procedure name
      // objSubTmpSelectByIDOtchet differs, so column changes must be made in all four readers.
      List<objSUBJECT_TMP> status_list = new List<objSUBJECT_TMP>();
      using (SqlConnection conn = Connections.GetNewConnectionDATA())
      {
      SqlCommand cmd = conn.CreateCommand();
      cmd.CommandType = System.Data.CommandType.StoredProcedure;
      // The procedure name alone distinguishes this reader from GetSUBJECTList; the parameter list
      // is identical.
      cmd.CommandText = "objSubTmpSelectByIDOtchet";
      cmd.Parameters.Add("@ID_subject", System.Data.SqlDbType.BigInt).Value = id_subject;
      SqlDataReader reader = cmd.ExecuteReader();
      while (reader.Read())
      {
        status_list.Add(new objSUBJECT_TMP(
          (long)reader["Id_subject_tmp"],
          NullConvertor.DBToDateTime(reader["date_prav"]),
          (long)reader["status_prav"],
          (long)reader["Id_subject"],
          (tpSubject)NullConvertor.DBToInt(reader["type_subject"]),
          reader["f_subject"].ToString(),
          reader["i_subject"].ToString(),
          reader["o_subject"].ToString(),
          reader["login_subject"].ToString(),
          reader["password_subject"].ToString(),
          reader["num_reestr"].ToString(),
          NullConvertor.DBToDateTime(reader["date_reestr"]),
          reader["num_protokol"].ToString(),
          NullConvertor.DBToDateTime(reader["date_protokol"]),
          NullConvertor.DBToDateTime(reader["date_input"]),
          NullConvertor.DBToDateTime(reader["date_output"]),
          reader["num_spravka"].ToString(),
          NullConvertor.DBToDateTime(reader["date_spravka"]),
          NullConvertor.DBToInt64(reader["id_filial"]),
          NullConvertor.DBToInt(reader["hour_sem"]),
          reader["num_ros"].ToString()
        ));
      }
      // The reader is closed here. The connection is disposed when the using block exits.
      reader.Close();
      return status_list.ToArray();
      }
    }
    /// <summary>
    /// Получаем список TMP для слушателя Филиала пользователя
    /// </summary>
    /// <param name="id_subject"> - ID слушателя</param>
    /// <param name="date_prav"> - Дата редактирования</param>
    public static objSUBJECT_TMP[] GetSUBJECTListOutUser(long id_subject, DateTime date_prav)
    {
      // Takes an edit date in addition to the listener ID. Row mapping is identical to the other
      // readers.
      List<objSUBJECT_TMP> status_list = new List<objSUBJECT_TMP>();
      using (SqlConnection conn = Connections.GetNewConnectionDATA())
      {
      SqlCommand cmd = conn.CreateCommand();
      cmd.CommandType = System.Data.CommandType.StoredProcedure;
      cmd.CommandText = "objSubTmpSelectByIDOutUser";
      cmd.Parameters.Add("@ID_subject", System.Data.SqlDbType.BigInt).Value = id_subject;
      // Date strips the time of day, so 15:30 and 09:00 on the same day send the same parameter.
      // The SQL Date type would drop the time anyway.
      cmd.Parameters.Add("@date_prav", System.Data.SqlDbType.Date).Value = date_prav.Date;
      SqlDataReader reader = cmd.ExecuteReader();
      while (reader.Read())
      {
        status_list.Add(new objSUBJECT_TMP(
          (long)reader["Id_subject_tmp"],
          NullConvertor.DBToDateTime(reader["date_prav"]),
          (long)reader["status_prav"],
          (long)reader["Id_subject"],
          (tpSubject)NullConvertor.DBToInt(reader["type_subject"]),
          reader["f_subject"].ToString(),
          reader["i_subject"].ToString(),
          reader["o_subject"].ToString(),
          reader["login_subject"].ToString(),
          reader["password_subject"].ToString(),
          reader["num_reestr"].ToString(),
          NullConvertor.DBToDateTime(reader["date_reestr"]),
          reader["num_protokol"].ToString(),
          NullConvertor.DBToDateTime(reader["date_protokol"]),
          NullConvertor.DBToDateTime(reader["date_input"]),
          NullConvertor.DBToDateTime(reader["date_output"]),
          reader["num_spravka"].ToString(),
          NullConvertor.DBToDateTime(reader["date_spravka"]),
          NullConvertor.DBToInt64(reader["id_filial"]),
          NullConvertor.DBToInt(reader["hour_sem"]),
          reader["num_ros"].ToString()
        ));
      }
      // The reader is closed before the array leaves. An empty result gives an empty array.
      reader.Close();
      return status_list.ToArray();
      }
    }
    /// <summary>
    /// Получаем список TMP для слушателя Филиала пользователя
    /// </summary>
    /// <param name="id_subject"> - ID слушателя</param>
    /// <param name="date_prav"> - Дата редактирования</param>
    public static objSUBJECT_TMP[] GetSUBJECTListOutMain(long id_subject, DateTime date_prav)
    {
      // Has the same shape as GetSUBJECTListOutUser but calls objSubTmpSelectByIDOutMain. Both
      // take the listener ID and the day of date_prav.
      List<objSUBJECT_TMP> status_list = new List<objSUBJECT_TMP>();
      using (SqlConnection conn = Connections.GetNewConnectionDATA())
      {
      SqlCommand cmd = conn.CreateCommand();
      cmd.CommandType = System.Data.CommandType.StoredProcedure;
      cmd.CommandText = "objSubTmpSelectByIDOutMain";
      cmd.Parameters.Add("@ID_subject", System.Data.SqlDbType.BigInt).Value = id_subject;
      // As in the OutUser variant, only the calendar day of date_prav reaches the procedure.
      cmd.Parameters.Add("@date_prav", System.Data.SqlDbType.Date).Value = date_prav.Date;
      SqlDataReader reader = cmd.ExecuteReader();
      while (reader.Read())
      {
        status_list.Add(new objSUBJECT_TMP(
          (long)reader["Id_subject_tmp"],
          NullConvertor.DBToDateTime(reader["date_prav"]),
          (long)reader["status_prav"],
          (long)reader["Id_subject"],
          (tpSubject)NullConvertor.DBToInt(reader["type_subject"]),
          reader["f_subject"].ToString(),
          reader["i_subject"].ToString(),
          reader["o_subject"].ToString(),
          reader["login_subject"].ToString(),
          reader["password_subject"].ToString(),
          reader["num_reestr"].ToString(),
          NullConvertor.DBToDateTime(reader["date_reestr"]),
          reader["num_protokol"].ToString(),
          NullConvertor.DBToDateTime(reader["date_protokol"]),
          NullConvertor.DBToDateTime(reader["date_input"]),
          NullConvertor.DBToDateTime(reader["date_output"]),
          reader["num_spravka"].ToString(),
          NullConvertor.DBToDateTime(reader["date_spravka"]),
          NullConvertor.DBToInt64(reader["id_filial"]),
          NullConvertor.DBToInt(reader["hour_sem"]),
          reader["num_ros"].ToString()
        ));
      }
      // The reader is closed here, and the using block then disposes the connection.
      reader.Close();
      return status_list.ToArray();
      }
    }
    /// <summary>
    /// Статичный метод удаления TMP слушателя
    /// </summary>
    public static bool Delete(long id)//ID_TMP
    {
      // The stacked usings dispose both the command and the connection, even when ExecuteNonQuery
      // throws.
      using (SqlConnection conn = Connections.GetNewConnectionDATA())

      using (SqlCommand cmd = conn.CreateCommand())
      {
      cmd.CommandType = System.Data.CommandType.StoredProcedure;
      cmd.CommandText = "objSubTmpDelete";
      cmd.Parameters.Add("@ID_SUBJECT_TMP", System.Data.SqlDbType.BigInt).Value = id;
      // The number of affected rows is not read, so deleting an ID with no row still reaches the
      // return below.
      cmd.ExecuteNonQuery();
      }

      // Reaching this line means only that the procedure ran without an exception. A failure
      // surfaces as an exception, not as false.
      return true;
    }
    /// <summary>
    /// Deletes by this object's TMP ID but does not change any field, so the object still holds its
    /// old values afterwards.
    /// </summary>
    public bool Delete()
    {
      return objSUBJECT_TMP.Delete(this._id_subject_tmp);
    }
    /// <summary>
    /// Статичный метод добавления времянки
    /// </summary>
    public static objSUBJECT_TMP Add(
      DateTime date_prav,
      long status_prav,
      long id_subject,
      tpSubject type_subject,
      string f_subject,
      string i_subject,
      string o_subject,
      string login_subject,
      string password_subject,
      string num_reestr,
      DateTime date_reestr,
      string num_protokol,
      DateTime date_protokol,
      DateTime date_input,
      DateTime date_output,
      string num_spravka,
      DateTime date_spravka,
      long id_filial,
      int hour_sem,
      string num_ros)
    {
      // The new row's ID comes back through an output parameter, so the object is built only after
      // ExecuteNonQuery has finished.
      using (SqlConnection conn = Connections.GetNewConnectionDATA())
      {

      SqlCommand cmd = conn.CreateCommand();
      cmd.CommandType = System.Data.CommandType.StoredProcedure;
      cmd.CommandText = "objSubTmpAdd";
      // The enum is narrowed to short to match the SmallInt parameter.
      cmd.Parameters.Add("@type_subject", System.Data.SqlDbType.SmallInt).Value = (short)type_subject;
      cmd.Parameters.Add("@F", System.Data.SqlDbType.NVarChar).Value = f_subject;
      cmd.Parameters.Add("@I", System.Data.SqlDbType.NVarChar).Value = i_subject;
      cmd.Parameters.Add("@O", System.Data.SqlDbType.NVarChar).Value = o_subject;
      cmd.Parameters.Add("@Login_subject", System.Data.SqlDbType.NVarChar).Value = login_subject;
      cmd.Parameters.Add("@Password_subject", System.Data.SqlDbType.NVarChar).Value = password_subject;
      cmd.Parameters.Add("@num_reestr", System.Data.SqlDbType.NVarChar).Value = num_reestr; 
      // SqlDbType.Date covers year 1 to 9999, so a DateTime.MinValue placeholder fits, and any
      // time of day is dropped.
      cmd.Parameters.Add("@date_reestr", System.Data.SqlDbType.Date).Value = date_reestr;
      cmd.Parameters.Add("@num_protokol", System.Data.SqlDbType.NVarChar).Value = num_protokol;
      cmd.Parameters.Add("@date_protokol", System.Data.SqlDbType.Date).Value = date_protokol;
      cmd.Parameters.Add("@date_input", System.Data.SqlDbType.Date).Value = date_input;
      cmd.Parameters.Add("@date_output", System.Data.SqlDbType.Date).Value = date_output;
      cmd.Parameters.Add("@num_spravka", System.Data.SqlDbType.NVarChar).Value = num_spravka;
      cmd.Parameters.Add("@num_ros", System.Data.SqlDbType.NVarChar).Value = num_ros;
      cmd.Parameters.Add("@date_spravka", System.Data.SqlDbType.Date).Value = date_spravka;
      // id_filial, id_subject and status_prav go through NullConvertor.IntIdToDB, while hour_sem
      // and the dates are sent as they are.
      cmd.Parameters.Add("@id_filial", System.Data.SqlDbType.BigInt)  .Value = NullConvertor.IntIdToDB(id_filial);
      cmd.Parameters.Add("@id_subject", System.Data.SqlDbType.BigInt) .Value = NullConvertor.IntIdToDB(id_subject);
      cmd.Parameters.Add("@date_prav", System.Data.SqlDbType.Date).Value = date_prav;
      cmd.Parameters.Add("@hour_sem", System.Data.SqlDbType.Int)    .Value = hour_sem;
      cmd.Parameters.Add("@status_prav", System.Data.SqlDbType.BigInt)    .Value = NullConvertor.IntIdToDB(status_prav);
      // SqlClient binds stored-procedure parameters by name, so registering the output parameter
      // last does not affect binding.
      cmd.Parameters.Add("@id_subject_tmp", System.Data.SqlDbType.BigInt).Direction = ParameterDirection.Output;
      cmd.ExecuteNonQuery();
      // The unboxing cast throws if the procedure leaves the output parameter unset (DBNull). All
      // other values come from the arguments, not from the database, so any defaults the procedure
      // applies are not reflected.
      objSUBJECT_TMP t = new objSUBJECT_TMP(
        (long)cmd.Parameters["@id_subject_tmp"].Value,
        date_prav, status_prav, id_subject,
        type_subject,
        f_subject, i_subject, o_subject, login_subject, password_subject,
        num_reestr, date_reestr,
        num_protokol, date_protokol,
        date_input, date_output,
        num_spravka, date_spravka, id_filial, hour_sem, num_ros);
      return t;
      }
    }
    /// <summary>
    /// Метод обновления TMP слушателя
    /// </summary>
    public void Update(DateTime date_prav,
      long status_prav,
      long id_subject,
      tpSubject type_subject,
      string f_subject,
      string i_subject,
      string o_subject,
      string login_subject,
      string password_subject,
      string num_reestr,
      DateTime date_reestr,
      string num_protokol,
      DateTime date_protokol,
      DateTime date_input,
      DateTime date_output,
      string num_spravka,
      DateTime date_spravka,
      long id_filial,
      int hour_sem,
      string num_ros)
    {
      // Sends the whole record keyed by this object's TMP ID. Fields change only after the
      // procedure returns.
      using (SqlConnection conn = Connections.GetNewConnectionDATA())
      {

      SqlCommand cmd = conn.CreateCommand();
      cmd.CommandType = System.Data.CommandType.StoredProcedure;
      cmd.CommandText = "objSubTmpUpdate";
      // The row is found by _id_subject_tmp, which Update never changes.
      cmd.Parameters.Add("@id_subject_tmp", System.Data.SqlDbType.BigInt).Value = this._id_subject_tmp;
      cmd.Parameters.Add("@id_subject", System.Data.SqlDbType.BigInt).Value = NullConvertor.IntIdToDB(id_subject);
      cmd.Parameters.Add("@date_prav", System.Data.SqlDbType.Date).Value = date_prav;
      cmd.Parameters.Add("@status_prav", System.Data.SqlDbType.BigInt).Value = NullConvertor.IntIdToDB(status_prav);
      // The same short narrowing as in Add keeps the SmallInt parameter in range for the enum
      // values.
      cmd.Parameters.Add("@type_subject", System.Data.SqlDbType.SmallInt).Value = (short)type_subject;
      cmd.Parameters.Add("@F", System.Data.SqlDbType.NVarChar).Value = f_subject;
      cmd.Parameters.Add("@I", System.Data.SqlDbType.NVarChar).Value = i_subject;
      cmd.Parameters.Add("@O", System.Data.SqlDbType.NVarChar).Value = o_subject;
      cmd.Parameters.Add("@Login_subject", System.Data.SqlDbType.NVarChar).Value = login_subject;
      cmd.Parameters.Add("@Password_subject", System.Data.SqlDbType.NVarChar).Value = password_subject;
      cmd.Parameters.Add("@num_reestr", System.Data.SqlDbType.NVarChar).Value = num_reestr;
      cmd.Parameters.Add("@date_reestr", System.Data.SqlDbType.Date).Value = date_reestr;
      cmd.Parameters.Add("@num_protokol", System.Data.SqlDbType.NVarChar).Value = num_protokol;
      cmd.Parameters.Add("@date_protokol", System.Data.SqlDbType.Date).Value = date_protokol;
      cmd.Parameters.Add("@date_input", System.Data.SqlDbType.Date).Value = date_input;
      cmd.Parameters.Add("@date_output", System.Data.SqlDbType.Date).Value = date_output;
      cmd.Parameters.Add("@num_spravka", System.Data.SqlDbType.NVarChar).Value = num_spravka;
      cmd.Parameters.Add("@num_ros", System.Data.SqlDbType.NVarChar).Value = num_ros;
      cmd.Parameters.Add("@date_spravka", System.Data.SqlDbType.Date).Value = date_spravka;
      cmd.Parameters.Add("@hour_sem", System.Data.SqlDbType.Int).Value = hour_sem;
      // The ID-like arguments go through IntIdToDB here, the same as in Add, so both paths store
      // them alike.
      cmd.Parameters.Add("@id_filial", System.Data.SqlDbType.BigInt).Value = NullConvertor.IntIdToDB(id_filial);
      cmd.ExecuteNonQuery();
      }

      // These assignments run only after ExecuteNonQuery has returned, so if the database call
      // throws, the object keeps its previous values.
      this._type_subject    = type_subject;
      this._f_subject       = f_subject;
      this._i_subject       = i_subject;
      this._o_subject       = o_subject;
      this._login_subject   = login_subject;
      this._password_subject= password_subject;
      this._num_reestr      = num_reestr;
      this._date_reestr     = date_reestr;
      this._num_protokol    = num_protokol;
      this._date_protokol   = date_protokol;
      this._date_input      = date_input;
      this._date_output     = date_output;
      this._date_spravka    = date_spravka;
      this._num_spravka     = num_spravka;
      this._id_filial       = id_filial;

      // The edit date, status, seminar hours and Rossotrudnichestvo number are copied last. Every
      // argument except id_subject ends up in a field.
      this._date_prav = date_prav;
      this._status_prav = status_prav;
      this._hoursem = hour_sem;
      this._num_ros = num_ros;
    }

    #region Public Property ID_TMP
    /// <summary>
    /// The TMP row ID. It is 0 for objects built from objSUBJECT, and otherwise comes from the
    /// database or from Add's output parameter.
    /// </summary>
    public long         ID_TMP          { get { return this._id_subject_tmp; } }
    #endregion

    #region Public Property DATE_PRAV
    public DateTime     DATE_PRAV       { get { return this._date_prav; } }
    #endregion

    #region Public Property STATUS_PRAV
    public long     STATUS_PRAV       { get { return this._status_prav; } }
    #endregion

    #region Public Property ID
    /// <summary>
    /// The listener ID, not the TMP row ID. RegionSubject and the other region and okrug properties
    /// use it for the contact lookup.
    /// </summary>
    public long         ID              { get { return this._id_subject; } }
    #endregion

    #region Public Property ID_FILIAL
    public long ID_FILIAL              { get { return this._id_filial; } }
    #endregion

    #region Public Property TypeSubject
    public tpSubject    TypeSubject     { get { return this._type_subject; } }
    #endregion

    #region Public Property F_Subject
    public string       F_Subject        { get { return this._f_subject; } }
    #endregion

    #region Public Property I_Subject
    public string       I_Subject       { get { return this._i_subject; } }
    #endregion

    #region Public Property O_Subject
    public string       O_Subject       { get { return this._o_subject; } }
    #endregion

    #region Public Property Login_Subject
    public string       Login_Subject   { get { return this._login_subject; } }
    #endregion

    #region Public Property Password_Subject
    /// <summary>
    /// Returns the stored value unchanged.
    /// </summary>
    public string       Password_Subject{ get { return this._password_subject; } }
    #endregion

    #region Public Property Num_reestr
    public string       Num_reestr      { get { return this._num_reestr; } }
    #endregion

    #region Public Property Date_reestr
    public DateTime     Date_reestr     { get { return this._date_reestr;  } }
    #endregion

    #region Public Property Num_protokol
    public string       Num_protokol    { get { return this._num_protokol; } }
    #endregion

    #region Public Property Date_protokol
    public DateTime     Date_protokol    { get { return this._date_protokol; } }
    #endregion

    #region Public Property DT_protokol
    /// <summary>
    /// Passes the protocol date through NullConvertor.DTtoDT, while Date_protokol returns the raw
    /// field.
    /// </summary>
    public DateTime DT_protokol
    {
      get 
      {
        return NullConvertor.DTtoDT(this._date_protokol);
      }
    }
    #endregion


    #region Public Property Date_input
    public DateTime     Date_input      { get { return this._date_input;  } }
    #endregion

    #region Public Property Date_output
    public DateTime     Date_output     { get { return this._date_output; } }
    #endregion

    #region Public Property Num_Ros
    /// <summary>
    /// Trims the stored text and maps null to an empty string, so callers always get a string. For
    /// example, "12  " is returned as "12".
    /// </summary>
    public string Num_Ros
    {
      get 
      {
        if (this._num_ros == null)
          return String.Empty;
        else return this._num_ros.Trim();
      }
    }
    #endregion


    #region Public Property Num_spravka
    /// <summary>
    /// Uses the same null-to-empty and Trim handling as Num_Ros. The other string properties return
    /// their fields untrimmed.
    /// </summary>
    public string Num_spravka
    {
      get 
      {
        if (this._num_spravka == null)
          return string.Empty;
        else return this._num_spravka.Trim();
      }
    }
    #endregion

    #region Public Property Date_spravka
    public DateTime Date_spravka    { get { return this._date_spravka; } }
    #endregion

    #region  Public Property Hour_Seminar
    /// <summary>
    /// Returns the seminar count as stored. It is 0 for objects built from objSUBJECT.
    /// </summary>
    public int Hour_Seminar         { get { return this._hoursem;} }
    #endregion // Hour_Seminar


  }
}
