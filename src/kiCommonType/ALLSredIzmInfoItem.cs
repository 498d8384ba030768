using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace kiCommonType
{
    /// <summary>
    /// Сведения о средствах измерения
    /// </summary>
    public class ALLSredIzmInfoItem:ALLBaseInfoItem
    {
        #region Приватные поля

        /// <summary>
        /// Родительский файл
        /// </summary>
        private ALLFileInfoItem _file;
        /// <summary>
        /// Id средства измерения
        /// </summary>
        private int _sredizmId;
        /// <summary>
        /// Наименование СИТ
        /// </summary>
        private string _sredizmName;
        /// <summary>
        /// Заводской (серийный) номер
        /// </summary>
        private string _seriesnumber;
        /// <summary>
        /// Реквизиты свидетельства о поверке/протокола калибровки
        /// </summary>
        private string _sredizmSvidetelstvo;
        /// <summary>
        /// Инвентарный номер
        /// </summary>
        private string _number;
        /// <summary>
        /// Срок действия свидетельства о поверке
        /// </summary>
        private string _duration;

        #endregion

        #region Конструкторы, создание/загрузка/удаление

        /// <summary>
        /// Создание информации о средстве измерения (временная информация, ещё не сохранённая в базе)
        /// </summary>
        /// <param name="file">Родительский файл</param>
        /// <param name="sredizm">Информация о СИТ</param>
        public ALLSredIzmInfoItem(ALLFileInfoItem file, itSredIzmItem sredizm)
        {
            // Builds a file-to-instrument link held only in memory. nId keeps its unset value
            // until Save inserts the row.
            _file = file;
            _sredizmId = sredizm.Id;
            _sredizmName = sredizm.Name;
            _seriesnumber = sredizm.SeriesNumber;
            _sredizmSvidetelstvo = sredizm.Svidetelstvo;
            _number = sredizm.Number;
            _duration = sredizm.Duration;
        }

        /// <summary>
        /// Информация о СИТ из другого файла (создание временной записи)
        /// </summary>
        /// <param name="file">Родительский файл</param>
        /// <param name="id">Id средства измерения</param>
        public ALLSredIzmInfoItem(ALLFileInfoItem file, long id)
        {
            _file = file;
            // Only the id is filled; the name, numbers and duration stay null until Alter is
            // called. The long id is cast to int without a check.
            _sredizmId = (int)id;
        }

        /// <summary>
        /// Загрузка информации о средстве измерения из базы
        /// </summary>
        /// <param name="file">Родительский файл</param>
        /// <param name="r">Рекордсет</param>
        public ALLSredIzmInfoItem(ALLFileInfoItem file, SqlDataReader r)
        {
            _file = file;
            // nId is the link row's id (NLINKID), while _sredizmId is the instrument's own id
            // (NID); Save and Del work with the link.
            nId = Convert.ToInt32(r["NLINKID"]);
            _sredizmId = Convert.ToInt32(r["NID"]);
            // ToString on a DBNull column gives an empty string, not null.
            _sredizmName = r["CNAME"].ToString();
            _seriesnumber = r["CSERTIFICATE"].ToString();
            _sredizmSvidetelstvo = r["CSVIDETELSTVO"].ToString();
            _number = r["CNUMBER"].ToString();
            _duration = r["CDURATION"].ToString();
        }

        /// <summary>
        /// Loads from a DataRow with different column names: nSredstvoId holds the link id and
        /// nSredIzmId the instrument id.
        /// </summary>
        public ALLSredIzmInfoItem(ALLFileInfoItem file, DataRow r)
        {
            _file = file;
            nId = Convert.ToInt32(r["nSredstvoId"]);
            _sredizmId = Convert.ToInt32(r["nSredIzmId"]);
            _sredizmName = r["cName"].ToString();
            _seriesnumber = r["cSertificate"].ToString();
            _sredizmSvidetelstvo = r["cSvidetelstvo"].ToString();
            _number = r["cNumber"].ToString();
            _duration = r["cDuration"].ToString();
        }

        public ALLSredIzmInfoItem(ALLFileInfoItem file, DataRow r, long offset)
        {
            _file = file;
            // The offset is added to the link id, so rows from another set do not clash with
            // existing ids. For example, 5 with an offset of 1000 gives 1005. The sum is long, and
            // storing it in nId requires nId to be able to hold that range.
            nId = Convert.ToInt32(r["nSredstvoId"]) + offset;
            _sredizmId = Convert.ToInt32(r["nSredIzmId"]);
            _sredizmName = r["cName"].ToString();
            _seriesnumber = r["cSertificate"].ToString();
            _sredizmSvidetelstvo = r["cSvidetelstvo"].ToString();
            _number = r["cNumber"].ToString();
            _duration = r["cDuration"].ToString();
        }

        /// <summary>
        /// Изменение данных об используемом средстве измерения
        /// </summary>
        /// <param name="sredizm">Новая информация о СИТ</param>
        public void Alter(itSredIzmItem sredizm)
        {
            // Only the in-memory fields change; Save must be called to store the new instrument
            // id.
            _sredizmId = sredizm.Id;
            _sredizmName = sredizm.Name;
            _seriesnumber = sredizm.SeriesNumber;
            _sredizmSvidetelstvo = sredizm.Svidetelstvo;
            _number = sredizm.Number;
            _duration = sredizm.Duration;
        }

        /// <summary>
        /// Сохранение информации о средстве измерения в базе
        /// </summary>
        public Boolean Save()
        {
            // An unset nId means the link does not exist yet, so Save inserts it; otherwise it
            // updates the existing link.
            if (nId == int.MinValue)
            {
                //создание нового средства измерения в файле
                SqlConnection c = MSSQLConnections.GetConnectionDATA();
                SqlCommand comm = c.CreateCommand();
                comm.CommandType = CommandType.StoredProcedure;
                comm.CommandText = "lnkFileSredIzmAdd";
                comm.Parameters.Add("@NFILEID", SqlDbType.BigInt).Value = _file.Id;
                // Only the file id and the instrument id are stored for the link; the name,
                // numbers and duration are not sent.
                comm.Parameters.Add("@NSREDIZMID", SqlDbType.BigInt).Value = _sredizmId;
                comm.Parameters.Add("@NLINKID", SqlDbType.BigInt).Direction = ParameterDirection.Output;
                comm.ExecuteNonQuery();
                // The new link id is narrowed to int, so a value above Int32.MaxValue throws after
                // the row has been created.
                nId = Convert.ToInt32(comm.Parameters["@NLINKID"].Value);
                
                return true;
            }
            else
            {
                //изменение используемого средства измерения
                SqlConnection c = MSSQLConnections.GetConnectionDATA();
                SqlCommand comm = c.CreateCommand();
                comm.CommandType = CommandType.StoredProcedure;
                comm.CommandText = "lnkFileSredIzmUpdate";
                // An update replaces only the instrument the link points to.
                comm.Parameters.Add("@NLINKID", SqlDbType.BigInt).Value = nId;
                comm.Parameters.Add("@NSREDIZMID", SqlDbType.BigInt).Value = _sredizmId;
                comm.ExecuteNonQuery();

                return true;
            }
        }

        /// <summary>
        /// Удаление информации об используемом средстве измерения из базы
        /// </summary>
        public Boolean Del()
        {
            if (nId == int.MinValue)
                throw new Exception("Объект еще не создан в базе. Удаление невозможно.");

            SqlConnection c = MSSQLConnections.GetConnectionDATA();
            SqlCommand comm = c.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "lnkFileSredIzmDelete";
            comm.Parameters.Add("@NLINKID", SqlDbType.BigInt).Value = nId;
            comm.ExecuteNonQuery();
            return true;

        }

        /// <summary>
        /// Получение списка используемых средств измерения в файле
        /// </summary>
        public static ALLSredIzmInfoItem[] GetList(ALLFileInfoItem fii)
        {
            // The list is empty when the file has no instruments.
            List<ALLSredIzmInfoItem> list = new List<ALLSredIzmInfoItem>();

            SqlConnection c = MSSQLConnections.GetConnectionDATA();
            SqlCommand comm = c.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "lnkFileSredIzmSelect";
            comm.Parameters.Add("@nFileID", SqlDbType.BigInt).Value = fii.Id;
            SqlDataReader r = comm.ExecuteReader();

            while (r.Read())
            {
                list.Add(new ALLSredIzmInfoItem(fii, r));
            }
            // The reader is closed only on the normal path; an exception inside the loop leaves it
            // open.
            r.Close();

            return list.ToArray();
        }

        #endregion

        #region Право доступа

        /// <summary>
        /// Получить право редактирования объекта
        /// </summary>
        /// <returns>Если True - объект редактируется, False - нет.</returns>
        public override Boolean CanEdit()
        {
            return _file.CanEdit();
        }

        /// <summary>
        /// Файл, содержащий сведения о СИТ
        /// </summary>
        public ALLFileInfoItem File
        {
            get
            {
                return _file;
            }
        }

        /// <summary>
        /// Id средства измерения (СИТ)
        /// </summary>
        public int SredIzmId
        {
            get
            {
                return _sredizmId;
            }
        }

        /// <summary>
        /// Наименование СИТ
        /// </summary>
        public string SredIzmName
        {
            get
            {
                return _sredizmName;
            }
        }

        /// <summary>
        /// Заводской (серийный) номер
        /// </summary>
        public string SredIzmSertificate
        {
            get
            {
                return _seriesnumber;
            }
        }

        /// <summary>
        /// Инвентарный номер + срок действия
        /// </summary>
        public string SredIzmSertificateText
        {
            get 
            {
                // The text is joined with ", ", for example "123, 2025" for number 123 and
                // duration 2025. Null parts become empty, leaving just ", ".
                return SredIzmNumber + ", " + SredIzmDuration;
            }
        }

        /// <summary>
        /// Реквизиты свидетельства о поверке/протокола калибровки
        /// </summary>
        public string SredIzmSvidetelstvo
        {
            get
            {
                return _sredizmSvidetelstvo;
            }
        }

        /// <summary>
        /// Инвентарный номер
        /// </summary>
        public string SredIzmNumber
        {
            get
            {
                return _number;
            }
        }

        /// <summary>
        /// Срок действия свидетельства о поверке
        /// </summary>
        public string SredIzmDuration
        {
            get
            {
                return _duration;
            }
        }

        #endregion
    }
}
