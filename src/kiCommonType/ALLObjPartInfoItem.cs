using System;
using System.Data;
using System.Data.SqlClient;
using aldeLia;

namespace kiCommonType
{
    /// <summary>
    /// Информация об ЧЗУ, полученных из разделов ПРНЗ
    /// </summary>
    public class ALLObjPartInfoItem : ALLBaseInfoItem
    {
        #region Приватные поля

        /// <summary>
        /// Родительский объект
        /// </summary>
        private ALLObjectInfoItem oii;
        /// <summary>
        /// Номер части в проекте разграничения
        /// </summary>
        private string prNumberRecord;
        /// <summary>
        /// Площадь образуемого земельного участка
        /// </summary>
        private double prArea;
        /// <summary>
        /// Обременение
        /// </summary>
        private string prEncName;
        /// <summary>
        /// Id образуемого земельного участка из исходного документа
        /// </summary>
        private long prObjectId;
        /// <summary>
        /// Дельта
        /// </summary>
        private double prInaccuracy;
        /// <summary>
        /// Формула
        /// </summary>
        private string prFormula;
        /// <summary>
        /// Наименование ОН
        /// </summary>
        private string prObjectRealtyName;
        /// <summary>
        /// Кадастровый номер ОН
        /// </summary>
        private string prObjectRealtyNumber;
        /// <summary>
        /// Признак, что образуемый объект заказчика - ОН
        /// </summary>
        private bool prObjectRealty;
        /// <summary>
        /// Id исходного документа
        /// </summary>
        private long prDocId;
        /// <summary>
        /// Вид обременения
        /// </summary>
        private string prEncType;
        /// <summary>
        /// Описание обременения
        /// </summary>
        private string prEncAccountNumber;
        /// <summary>
        /// Кадастровый номер (учетный номер) обременения в ЕГРН
        /// </summary>
        private string prEncVellenixlNumberRestriction;
        /// <summary>
        /// Признак, что часть участка является новой и не была в исходном документе
        /// </summary>
        private bool prNew;
        /// <summary>
        /// Признак, что часть занимает весь родительский участок и не была в исходном документе
        /// </summary>
        private bool prFull;

        /// <summary>
        /// Флаг изменения для слияния с данными ЕГРН
        /// </summary>
        private bool prChange;

        #endregion

        #region Конструкторы, создание/загрузка/удаление

        /// <summary>
        /// Создание информации об ЧЗУ родительского участка в базе
        /// </summary>
        /// <param name="obj">Родительский объект</param>
        /// <param name="aprNumberRecord">Номер части</param>
        /// <param name="aprArea">Площадь части</param>
        /// <param name="aprEncName">Обременения</param>
        /// <param name="aprObjectId">Id образуемого участка из исходного документа</param>
        /// <param name="aprInaccuracy">Дельта</param>
        /// <param name="aprFormula">Формула</param>
        /// <param name="aprObjectRealtyName">Наименование ОН</param>
        /// <param name="aprObjectRealtyNumber">Кадастровый номер ОН</param>
        /// <param name="aprObjectRealty">Объект заказчика - ОН</param>
        /// <param name="aprDocId">Id исходного документа</param>
        /// <param name="aprEncType">Вид обременения</param>
        /// <param name="aprEncAccountNumber">Описание обременения</param>
        /// <param name="aprEncVellenixlNumberRestriction">Кадастровый номер (учетный номер) обременения в ЕГРН</param>
        /// <param name="aprNew">Признак что часть образуется на новой территории</param>
        /// <param name="aprFull">Признак что часть занимает весь участок</param>
        public ALLObjPartInfoItem(ALLObjectInfoItem obj, string aprNumberRecord, double aprArea, string aprEncName, long aprObjectId, double aprInaccuracy, string aprFormula, string aprObjectRealtyName, string aprObjectRealtyNumber, bool aprObjectRealty, long aprDocId, string aprEncType, string aprEncAccountNumber, string aprEncVellenixlNumberRestriction, bool aprNew, bool aprFull)
        {
            // The parent is required because its Id is sent as @NOBJECTID and it is kept for
            // CanEdit, FileParent and dopError.
            if (obj == null) throw new System.ArgumentNullException("Для создания ЧЗУ необходим родительский участок.");

            SqlConnection c = MSSQLConnections.GetConnectionDATA();
            SqlCommand comm = c.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "zuObjectPartAdd";
            // Parameter names must match the zuObjectPartAdd procedure; adding or renaming one
            // here means changing the procedure too.
            comm.Parameters.Add("@NOBJECTID", SqlDbType.BigInt).Value = obj.Id;
            comm.Parameters.Add("@prNumberRecord", SqlDbType.NVarChar).Value = aprNumberRecord;
            // Area and delta go through DoubleToDB and ids through IntIdToDB, so the same
            // conversion rules apply here, in Import and in Alter.
            comm.Parameters.Add("@prArea", SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(aprArea);
            comm.Parameters.Add("@prEncName", SqlDbType.NVarChar).Value = aprEncName;
            comm.Parameters.Add("@prObjectId", SqlDbType.BigInt).Value = NullConvertorMS.IntIdToDB(aprObjectId);
            comm.Parameters.Add("@prInaccuracy", SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(aprInaccuracy);
            comm.Parameters.Add("@prFormula", SqlDbType.NVarChar).Value = aprFormula;
            comm.Parameters.Add("@prObjectRealtyName", SqlDbType.NVarChar).Value = aprObjectRealtyName;
            comm.Parameters.Add("@prObjectRealtyNumber", SqlDbType.NVarChar).Value = aprObjectRealtyNumber;
            // Boolean flags are sent as Int 1/0, not as Bit, and are read back through DBToBoolean
            // on load.
            comm.Parameters.Add("@prObjectRealty", SqlDbType.Int).Value = aprObjectRealty ? 1 : 0;
            comm.Parameters.Add("@prDocId", SqlDbType.BigInt).Value = NullConvertorMS.IntIdToDB(aprDocId);
            comm.Parameters.Add("@prEncType", SqlDbType.NVarChar).Value = aprEncType;
            comm.Parameters.Add("@prEncAccountNumber", SqlDbType.NVarChar).Value = aprEncAccountNumber;
            comm.Parameters.Add("@prEncVellenixlNumberRestriction", SqlDbType.NVarChar).Value = aprEncVellenixlNumberRestriction;
            comm.Parameters.Add("@prNew", SqlDbType.Int).Value = aprNew ? 1 : 0;
            comm.Parameters.Add("@prFull", SqlDbType.Int).Value = aprFull ? 1 : 0;
            // The new row id comes back only through this output parameter, so it has to be
            // declared before ExecuteNonQuery.
            comm.Parameters.Add("@NID", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            comm.ExecuteNonQuery();
            // The output is BigInt but nId is filled with Convert.ToInt32, so an id above
            // Int32.MaxValue throws OverflowException here after the row has already been
            // inserted.
            nId = Convert.ToInt32(comm.Parameters["@NID"].Value);

            // Fields are assigned only after the insert succeeds, so a failing procedure leaves no
            // object at all, and the row may or may not exist depending on where it failed.
            oii = obj;
            prNumberRecord = aprNumberRecord;
            prArea = aprArea;
            prEncName = aprEncName;
            prObjectId = aprObjectId;
            prInaccuracy = aprInaccuracy;
            prFormula = aprFormula;
            prObjectRealtyName = aprObjectRealtyName;
            prObjectRealtyNumber = aprObjectRealtyNumber;
            prObjectRealty = aprObjectRealty;
            prDocId = aprDocId;
            prEncType = aprEncType;
            prEncAccountNumber = aprEncAccountNumber;
            prEncVellenixlNumberRestriction = aprEncVellenixlNumberRestriction;
            prNew = aprNew;
            prFull = aprFull;
        }

        /// <summary>
        /// Загрузка данных ЧЗУ из базы
        /// </summary>
        /// <param name="obj">Родительский участок</param>
        /// <param name="r">Рекордсет базы</param>
        public ALLObjPartInfoItem(ALLObjectInfoItem obj, SqlDataReader r)
        {
            oii = obj;
            // Column names must match what the select procedure returns; a missing column makes
            // the indexer throw IndexOutOfRangeException.
            nId = Convert.ToInt32(r["nId"]);
            prNumberRecord = NullConvertorMS.ToString(r["prNumberRecord"]);
            prArea = NullConvertorMS.DBToDouble(r["prArea"]);
            prEncName = NullConvertorMS.ToString(r["prEncName"]);
            // prObjectId and prDocId are long fields but are filled through DBToInt.
            prObjectId = NullConvertorMS.DBToInt(r["prObjectId"]);
            prInaccuracy = NullConvertorMS.DBToDouble(r["prInaccuracy"]);
            prFormula = NullConvertorMS.ToString(r["prFormula"]);
            prObjectRealtyName = NullConvertorMS.ToString(r["prObjectRealtyName"]);
            prObjectRealtyNumber = NullConvertorMS.ToString(r["prObjectRealtyNumber"]);
            prObjectRealty = NullConvertorMS.DBToBoolean(r["prObjectRealty"]);
            prDocId = NullConvertorMS.DBToInt(r["prDocId"]);
            prEncType = NullConvertorMS.ToString(r["prEncType"]);
            prEncAccountNumber = NullConvertorMS.ToString(r["prEncAccountNumber"]);
            prEncVellenixlNumberRestriction = NullConvertorMS.ToString(r["prEncVellenixlNumberRestriction"]);
            prNew = NullConvertorMS.DBToBoolean(r["prNew"]);
            prFull = NullConvertorMS.DBToBoolean(r["prFull"]);
        }

        /// <summary>
        /// Импорт данных по ЧЗУ в базу
        /// </summary>
        /// <param name="objId">Родительский участок</param>
        /// <param name="partId">Идентификатор ЧЗУ</param>
        /// <param name="aprNumberRecord">Номер части</param>
        /// <param name="aprArea">Площадь части</param>
        /// <param name="aprEncName">Обременения</param>
        /// <param name="aprObjectId">Id образуемого участка из исходного документа</param>
        /// <param name="aprInaccuracy">Дельта</param>
        /// <param name="aprFormula">Формула</param>
        /// <param name="aprObjectRealtyName">Наименование ОН</param>
        /// <param name="aprObjectRealtyNumber">Кадастровый номер ОН</param>
        /// <param name="aprObjectRealty">Объект заказчика - ОН</param>
        /// <param name="aprDocId">Id исходного документа</param>
        /// <param name="aprEncType">Вид обременения</param>
        /// <param name="aprEncAccountNumber">Описание обременения</param>
        /// <param name="aprEncVellenixlNumberRestriction">Кадастровый номер (учетный номер) обременения в ЕГРН</param>
        /// <param name="aprNew">Признак что часть образуется на новой территории</param>
        /// <param name="aprFull">Признак что часть занимает весь участок</param>
        public static void Import(long objId, long partId, string aprNumberRecord, double aprArea, string aprEncName, int aprObjectId, double aprInaccuracy, string aprFormula, string aprObjectRealtyName, string aprObjectRealtyNumber, bool aprObjectRealty, int aprDocId, string aprEncType, string aprEncAccountNumber, string aprEncVellenixlNumberRestriction, bool aprNew, bool aprFull)
        {
            SqlConnection c = MSSQLConnections.GetConnectionDATA();
            SqlCommand comm = c.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "zuObjectPartImport";
            comm.Parameters.Add("@NOBJECTID", SqlDbType.BigInt).Value = objId;
            comm.Parameters.Add("@prNumberRecord", SqlDbType.NVarChar).Value = aprNumberRecord;
            comm.Parameters.Add("@prArea", SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(aprArea);
            comm.Parameters.Add("@prEncName", SqlDbType.NVarChar).Value = aprEncName;
            // aprObjectId and aprDocId are int here, while the constructor and Alter take long.
            comm.Parameters.Add("@prObjectId", SqlDbType.BigInt).Value = NullConvertorMS.IntIdToDB(aprObjectId);
            comm.Parameters.Add("@prInaccuracy", SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(aprInaccuracy);
            comm.Parameters.Add("@prFormula", SqlDbType.NVarChar).Value = aprFormula;
            comm.Parameters.Add("@prObjectRealtyName", SqlDbType.NVarChar).Value = aprObjectRealtyName;
            comm.Parameters.Add("@prObjectRealtyNumber", SqlDbType.NVarChar).Value = aprObjectRealtyNumber;
            comm.Parameters.Add("@prObjectRealty", SqlDbType.Int).Value = aprObjectRealty ? 1 : 0;
            comm.Parameters.Add("@prDocId", SqlDbType.BigInt).Value = NullConvertorMS.IntIdToDB(aprDocId);
            comm.Parameters.Add("@prEncType", SqlDbType.NVarChar).Value = aprEncType;
            comm.Parameters.Add("@prEncAccountNumber", SqlDbType.NVarChar).Value = aprEncAccountNumber;
            comm.Parameters.Add("@prEncVellenixlNumberRestriction", SqlDbType.NVarChar).Value = aprEncVellenixlNumberRestriction;
            comm.Parameters.Add("@prNew", SqlDbType.Int).Value = aprNew ? 1 : 0;
            comm.Parameters.Add("@prFull", SqlDbType.Int).Value = aprFull ? 1 : 0;
            comm.Parameters.Add("@NID", SqlDbType.BigInt).Value = partId;
            comm.ExecuteNonQuery();
        }

        /// <summary>
        /// Изменение количественных данных ЧЗУ родительского участка в базе
        /// </summary>
        /// <param name="aprNumberRecord">Номер части</param>
        /// <param name="aprArea">Площадь части</param>
        /// <param name="aprEncName">Обременения</param>
        /// <param name="aprObjectId">Id образуемого участка из исходного документа</param>
        /// <param name="aprInaccuracy">Дельта</param>
        /// <param name="aprFormula">Формула</param>
        /// <param name="aprObjectRealtyName">Наименование ОН</param>
        /// <param name="aprObjectRealtyNumber">Кадастровый номер ОН</param>
        /// <param name="aprObjectRealty">Объект заказчика - ОН</param>
        /// <param name="aprDocId">Id исходного документа</param>
        /// <param name="aprEncType">Вид обременения</param>
        /// <param name="aprEncAccountNumber">Описание обременения</param>
        /// <param name="aprEncVellenixlNumberRestriction">Кадастровый номер (учетный номер) обременения в ЕГРН</param>
        /// <param name="aprNew">Признак что часть образуется на новой территории</param>
        /// <param name="aprFull">Признак что часть занимает весь участок</param>
        public Boolean Alter(string aprNumberRecord, double aprArea, string aprEncName, long aprObjectId, double aprInaccuracy, string aprFormula, string aprObjectRealtyName, string aprObjectRealtyNumber, bool aprObjectRealty, long aprDocId, string aprEncType, string aprEncAccountNumber, string aprEncVellenixlNumberRestriction, bool aprNew, bool aprFull)
        {
            // Alter rewrites every stored field at once; a caller that wants to change one value
            // must pass the current values of all the others.
            SqlConnection c = MSSQLConnections.GetConnectionDATA();
            SqlCommand comm = c.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "zuObjectPartUpdate";
            comm.Parameters.Add("@prNumberRecord", SqlDbType.NVarChar).Value = aprNumberRecord;
            comm.Parameters.Add("@prArea", SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(aprArea);
            comm.Parameters.Add("@prEncName", SqlDbType.NVarChar).Value = aprEncName;
            comm.Parameters.Add("@prObjectId", SqlDbType.BigInt).Value = NullConvertorMS.IntIdToDB(aprObjectId);
            comm.Parameters.Add("@prInaccuracy", SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(aprInaccuracy);
            comm.Parameters.Add("@prFormula", SqlDbType.NVarChar).Value = aprFormula;
            comm.Parameters.Add("@prObjectRealtyName", SqlDbType.NVarChar).Value = aprObjectRealtyName;
            comm.Parameters.Add("@prObjectRealtyNumber", SqlDbType.NVarChar).Value = aprObjectRealtyNumber;
            comm.Parameters.Add("@prObjectRealty", SqlDbType.Int).Value = aprObjectRealty ? 1 : 0;
            comm.Parameters.Add("@prDocId", SqlDbType.BigInt).Value = NullConvertorMS.IntIdToDB(aprDocId);
            comm.Parameters.Add("@prEncType", SqlDbType.NVarChar).Value = aprEncType;
            comm.Parameters.Add("@prEncAccountNumber", SqlDbType.NVarChar).Value = aprEncAccountNumber;
            comm.Parameters.Add("@prEncVellenixlNumberRestriction", SqlDbType.NVarChar).Value = aprEncVellenixlNumberRestriction;
            comm.Parameters.Add("@prNew", SqlDbType.Int).Value = aprNew ? 1 : 0;
            comm.Parameters.Add("@prFull", SqlDbType.Int).Value = aprFull ? 1 : 0;
            // The row is chosen by nId, so Alter on an item that was never saved sends nId's unset
            // value.
            comm.Parameters.Add("@NID", SqlDbType.BigInt).Value = nId;
            comm.ExecuteNonQuery();
            // The in-memory fields change only after ExecuteNonQuery returns; if it throws, the
            // object keeps its old values.
            prNumberRecord = aprNumberRecord;
            prArea = aprArea;
            prEncName = aprEncName;
            prObjectId = aprObjectId;
            prInaccuracy = aprInaccuracy;
            prFormula = aprFormula;
            prObjectRealtyName = aprObjectRealtyName;
            prObjectRealtyNumber = aprObjectRealtyNumber;
            prObjectRealty = aprObjectRealty;
            prDocId = aprDocId;
            prEncType = aprEncType;
            prEncAccountNumber = aprEncAccountNumber;
            prEncVellenixlNumberRestriction = aprEncVellenixlNumberRestriction;
            prNew = aprNew;
            prFull = aprFull;
            // The method always returns true; failures arrive as exceptions, not as false.
            return true;
        }

        /// <summary>
        /// Изменение Id исходного ЗУ ЧЗУ родительского участка в базе
        /// </summary>
        /// <param name="aprObjectId">Id образуемого участка из исходного документа</param>
        public Boolean Alter(long aprObjectId)
        {
            SqlConnection c = MSSQLConnections.GetConnectionDATA();
            SqlCommand comm = c.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "zuObjectPartUpdateObjectId";
            comm.Parameters.Add("@prObjectId", SqlDbType.BigInt).Value = NullConvertorMS.IntIdToDB(aprObjectId);
            comm.Parameters.Add("@NID", SqlDbType.BigInt).Value = nId;
            comm.ExecuteNonQuery();
            prObjectId = aprObjectId;
            return true;
        }

        /// <summary>
        /// Изменение дельты распределения ЧЗУ родительского участка в базе
        /// </summary>
        /// <param name="aprInaccuracy">Дельта</param>
        public Boolean AlterDelta(double aprInaccuracy)
        {
            SqlConnection c = MSSQLConnections.GetConnectionDATA();
            SqlCommand comm = c.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "zuObjectPartUpdateInaccuracy";
            comm.Parameters.Add("@prInaccuracy", SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(aprInaccuracy);
            comm.Parameters.Add("@NID", SqlDbType.BigInt).Value = nId;
            comm.ExecuteNonQuery();
            prInaccuracy = aprInaccuracy;
            return true;
        }

        /// <summary>
        /// Изменение площади образуемого ЗУ ЧЗУ родительского участка в базе
        /// </summary>
        /// <param name="aprArea">Площадь образуемого ЗУ</param>
        public Boolean AlterSquare(double aprArea)
        {
            SqlConnection c = MSSQLConnections.GetConnectionDATA();
            SqlCommand comm = c.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "zuObjectPartUpdateArea";
            comm.Parameters.Add("@prArea", SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(aprArea);
            comm.Parameters.Add("@NID", SqlDbType.BigInt).Value = nId;
            comm.ExecuteNonQuery();
            prArea = aprArea;
            return true;
        }

        /// <summary>
        /// Удаление информации об ЧЗУ родительского участка в базе
        /// </summary>
        public Boolean Del()
        {
            // int.MinValue marks an item that has no database row yet.
            if (Id == int.MinValue)
                throw new Exception("Объект еще не создан в базе. Удаление невозможно.");

            // Contours of this part are deleted first, before the part row itself. If a contour
            // deletion throws, the part row stays and some contours may already be gone.
            geomContourItem[] arr = geomContourItem.GetContourList(Id, geomContourTypeObject.ctZUPart, ""); 
            foreach (geomContourItem g in arr) g.Del();

            SqlConnection c = MSSQLConnections.GetConnectionDATA();
            SqlCommand comm = c.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "zuObjectPartDelete";
            comm.Parameters.Add("@NID", SqlDbType.BigInt).Value = Id;
            comm.ExecuteNonQuery();
            return true;
        }
        #endregion

        #region Право доступа

        /// <summary>
        /// Получить право редактирования объекта
        /// </summary>
        /// <returns>Если True - объект редактируется, False - нет.</returns>
        public override Boolean CanEdit()
        {
            // Edit rights come from the parent object; the part has no access rights of its own.
            return oii.CanEdit();
        }

        /// <summary>
        /// Файл-владелец
        /// </summary>
        public ALLFileInfoItem FileParent
        {
            get
            {
                return oii.FileParent;
            }
        }

        /// <summary>
        /// Родительский объект
        /// </summary>
        public ALLObjectInfoItem Object
        {
            get
            {
                return oii;
            }
        }

        #endregion

        #region Свойства

        /// <summary>
        /// Признак, что часть занимает весь родительский участок
        /// </summary>
        public bool partIsFull
        {
            get
            {
                return prFull;
            }
        }
        /// <summary>
        /// Признак, что часть участка является новой и не была в исходном документе
        /// </summary>
        public bool partIsNew
        {
            get
            {
                return prNew;
            }
        }

        /// <summary>
        /// Часть является ОН заказчика
        /// </summary>
        public bool partIsObjectRealty
        {
            get
            {
                return prObjectRealty;
            }
        }

        /// <summary>
        /// Номер части в проекте разграничения
        /// </summary>
        public string partNumberRecord
        {
            get
            {
                // A part that covers the whole plot shows "-" instead of its number.
                // oksNumberRecord returns the raw number.
                if (partIsFull) return "-";
                else return prNumberRecord;
            }
        }
        /// <summary>
        /// Площадь образуемого земельного участка (строковое представление для таблицы просмотра)
        /// </summary>
        public string dopSquareStr
        {
            get
            {
                // A negative area is shown as an empty cell, so negative values serve as "not
                // set". The format "0.##" gives 12.5 for 12.5 and 12 for 12.0.
                if (prArea < 0) return string.Empty;
                else return prArea.ToString("0.##");
            }
        }
        /// <summary>
        /// Площадь образуемого земельного участка
        /// </summary>
        public double partSquare
        {
            get
            {
                return prArea;
            }
        }
        /// <summary>
        /// Обременение
        /// </summary>
        public string partEncumbranceName
        {
            get
            {
                return prEncName;
            }
        }
        /// <summary>
        /// Id образуемого земельного участка из исходного документа
        /// </summary>
        public long partObjectId
        {
            get
            {
                return prObjectId;
            }
        }

        /// <summary>
        /// Id исходного документа
        /// </summary>
        public long partDocumentId
        {
            get
            {
                return prDocId;
            }
        }

        /// <summary>
        /// Дельта (строковое представление для таблицы просмотра)
        /// </summary>
        public string dopInaccuracyStr
        {
            get
            {
                // A negative delta is shown as empty, with the same "0.##" format as the area.
                if (prInaccuracy < 0) return string.Empty;
                else return prInaccuracy.ToString("0.##");
            }
        }
        /// <summary>
        /// Дельта
        /// </summary>
        public double partInaccuracy
        {
            get
            {
                return prInaccuracy;
            }
        }
        /// <summary>
        /// Формула
        /// </summary>
        public string partFormula
        {
            get
            {
                return prFormula;
            }
        }
        /// <summary>
        /// Исходный документ (названия)
        /// </summary>
        public string dopDocument
        {
            get
            {
                // The document name is looked up on every read through the owning file, so each
                // read is a fresh call.
                return ALLDocInfoItem.GetDocName(FileParent, prDocId);
            }
        }

        /// <summary>
        /// Наименование ОН
        /// </summary>
        public string partObjectRealtyName
        {
            get
            {
                return prObjectRealtyName;
            }
        }

        /// <summary>
        /// Кадастровый номер ОН
        /// </summary>
        public string partObjectRealtyNumber
        {
            get
            {
                return prObjectRealtyNumber;
            }
        }

        /// <summary>
        /// Вид обременения
        /// </summary>
        public string partEncumbranceType
        {
            get
            {
                return prEncType;
            }
        }
        /// <summary>
        /// Описание обременения
        /// </summary>
        public string partEncumbranceAccountNumber
        {
            get
            {
                return prEncAccountNumber;
            }
        }
        /// <summary>
        /// Кадастровый номер (учетный номер) обременения в ЕГРН
        /// </summary>
        public string partEncumbranceVellenixlNumberRestriction
        {
            get
            {
                return prEncVellenixlNumberRestriction;
            }
        }

        /// <summary>
        /// Признак, что часть изменилась
        /// </summary>
        public bool partChange
        {
            get
            {
                return prChange;
            }
            set
            {
                prChange = value;
            }
        }

        /// <summary>
        /// Предельно допустимая погрешность определения характерных точек контуров земельного участка
        /// </summary>
        public double dopError
        {
            get
            {
                // The error limit comes from the dictionary entry for the object's own category
                // code. When that code is empty, the parent plot's category is used.
                if (Object.zuCategoryCode != string.Empty) return Convert.ToDouble(new dictCategoryError().GetRecByCode(Object.zuCategoryCode, "0").Value, System.Globalization.CultureInfo.InvariantCulture);
                else
                {
                    // The parent is used only when zuParentId is positive and Parent is a file or
                    // a project. In every other case the result is 0.
                    if (Object.zuParentId > 0)
                    {
                        // GetObjectByID's result is used without a null check, so an id not found
                        // in the parent would throw here.
                        if (Object.Parent is ALLFileInfoItem) return Convert.ToDouble(new dictCategoryError().GetRecByCode((Object.Parent as ALLFileInfoItem).GetObjectByID(Object.zuParentId).zuCategoryCode, "0").Value, System.Globalization.CultureInfo.InvariantCulture);
                        else if (Object.Parent is ALLProjectInfoItem) return Convert.ToDouble(new dictCategoryError().GetRecByCode((Object.Parent as ALLProjectInfoItem).GetObjectByID(Object.zuParentId).zuCategoryCode, "0").Value, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    return 0;
                }
            }
        }
        #endregion

        #region Свойства для формирования заявления (oks)

        /// <summary>
        /// Номер записи (номер №)
        /// </summary>
        public string oksNumberRecord
        {
            get
            {
                return prNumberRecord;
            }
        }

        /// <summary>
        /// Площадь (строковое представление для таблицы просмотра)
        /// </summary>
        public string oksSquareStr
        {
            get
            {
                // The statement view shows one decimal, so 12.46 becomes 12.5. A negative area
                // gives an empty string.
                if (prArea < 0) return string.Empty;
                else return prArea.ToString("0.0");
            }
        }
        /// <summary>
        /// Площадь
        /// </summary>
        public double oksSquare
        {
            get
            {
                return prArea;
            }
        }

        /// <summary>
        /// Обременение
        /// </summary>
        public string oksEncumbrance
        {
            get
            {
                return prEncName;
            }
        }

        /// <summary>
        /// Тип ключевого параметра
        /// </summary>
        public string oksKeyType
        {
            get
            {
                // In the statement the key type is the encumbrance type, and the key value is the
                // area.
                return prEncType;
            }
        }
        /// <summary>
        /// Значение ключевого параметра
        /// </summary>
        public string oksKeyValueStr
        {
            get
            {
                if (prArea < 0) return string.Empty;
                else return prArea.ToString("0.0");
            }
        }
        /// <summary>
        /// Значение ключевого параметра
        /// </summary>
        public double oksKeyValue
        {
            get
            {
                return prArea;
            }
        }
        /// <summary>
        /// Описание ключевого параметра
        /// </summary>
        public string oksDescription
        {
            get
            {
                return prEncAccountNumber;
            }
        }
        #endregion

        /// <summary>
        /// Точки земельного участка
        /// </summary>
        public geomPointItem[] Points
        {
            get
            {
                // The points are requested from the database on every read, so callers that use
                // them more than once should keep the array.
                return geomPointItem.GetObjectPartPoints(Id, true);
            }
        }

        /// <summary>
        /// Линии земельного участка
        /// </summary>
        public geomSegmentItem[] Segments
        {
            get
            {
                return geomSegmentItem.GetObjectPartSegments(Id, true);
            }
        }

        /// <summary>
        /// Координата X геометрического центра объекта
        /// </summary>
        public double CenterX
        {
            get
            {
                double cx = 0;
                // Points is read once into arr, so the sum and the divisor come from the same
                // query.
                geomPointItem[] arr = Points;
                foreach (geomPointItem p in arr)
                {
                    cx += p.pntX;
                }
                // With no points the centre is 0 rather than NaN. Three points at x = 1, 2, 6 give
                // 3.
                if (arr.Length > 0) cx /= arr.Length;
                return cx;
            }
        }

        /// <summary>
        /// Координата Y геометрического центра объекта
        /// </summary>
        public double CenterY
        {
            get
            {
                double cy = 0;
                // Same averaging as CenterX, but over the Y coordinates.
                geomPointItem[] arr = Points;
                foreach (geomPointItem p in arr)
                {
                    cy += p.pntY;
                }
                if (arr.Length > 0) cy /= arr.Length;
                return cy;
            }
        }
    }
}
