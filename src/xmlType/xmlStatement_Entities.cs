/*
 * Maps request records in the data database to in-memory objects: a title section (reqTitleItem),
 * a statement (reqStatementItem) and its document delivery details (reqDeliveryItem). Every
 * database call opens a connection from MSSQLConnections.GetConnectionDATA and runs a named stored
 * procedure with typed parameters. Rows are turned into objects by the constructors that take a
 * SqlDataReader. All three types are tied together by Id_Request. A statement row carries its
 * delivery columns too, so one reader row fills both the statement and its delivery item. Update
 * methods write to the database first and only then change the in-memory fields they cover.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using kiCommonType;

namespace xmlType
{
    #region reqTitle

    //  Титульный раздел
    public class reqTitleItem
    {
        /// <summary>
        /// Fixed recipient type text. It is a constant, so it is never read from or written to the
        /// database.
        /// </summary>
        public const string RecipientType = "Орган кадастрового учёта"; 

        public string GUID;                             //  UID документа
        public string REQGUID;                          //  Id запроса 
        public Int64 Id_Request;
        public Int64 Id_User;
        public string RecipientName;
        public string RecipientKLADR;                   //  КЛАДР Получателя записи
        public DateTime Date;                           //  Дата формирования и отправки пакета электронных документов
        public reqStatusReq StatusReq;                  //  Статус обработки запроса

        //  Дополнительный конструктор
        public reqTitleItem(System.Data.SqlClient.SqlDataReader r)
        {
            // Set before the split so that a stored name without '#' leaves the KLADR empty rather
            // than null.
            RecipientKLADR = string.Empty;
            Id_Request = Convert.ToInt64(r["Id_Request"]);
            Id_User = Convert.ToInt64(r["Id_User"]);

            // The recipient name and KLADR share one column as "name#kladr", the form written by
            // TitleUpdate. For example, "Office#7700" gives RecipientName "Office" and
            // RecipientKLADR "7700". Text after a second '#' is ignored.
            string RN = NullConvertorMS.ToString(r["RecipientName"]);
            string[] RNArray = RN.Split('#');
            RecipientName = RNArray[0];
            if (RNArray.Length > 1) RecipientKLADR = RNArray[1];
            
            GUID = NullConvertorMS.ToString(r["GUID"]);
            Date = NullConvertorMS.DBToDateTime(r["Date"]);
            StatusReq = (reqStatusReq)NullConvertorMS.DBToInt(r["StatusReq"], 1);
        }

        //  Получить Титульный раздел по Id_Request
        public static reqTitleItem TitleGet(Int64 id_request)
        {
            // Stays null when the procedure returns no rows. If it returns several, the last row
            // read wins.
            reqTitleItem ret = null;
            var cn = MSSQLConnections.GetConnectionDATA();
            var cmd = cn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "reqTitleGet";
            cmd.Parameters.Add("@id_request", System.Data.SqlDbType.BigInt).Value = id_request;
            var r = cmd.ExecuteReader();
            while (r.Read())
            {
                ret = new reqTitleItem(r);
            }
            r.Close();
            return ret;
        }

        //  Получить все Титульные разделы
        public static reqTitleItem[] TitleGets(Int64 id_user)
        {
            // Each row becomes one item, and an empty result gives an empty array rather than
            // null.
            List<reqTitleItem> ret = new List<reqTitleItem>();
            var cn = MSSQLConnections.GetConnectionDATA();
            var cmd = cn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "reqTitleGets";
            cmd.Parameters.Add("@id_user", System.Data.SqlDbType.BigInt).Value = id_user;
            var r = cmd.ExecuteReader();
            while (r.Read())
            {
                ret.Add(new reqTitleItem(r));
            }
            r.Close();
            return ret.ToArray();
        }

        //  Добавить Титульный раздел
        public static reqTitleItem TitleAdd(Int64 id_user)
        {
            var cn = MSSQLConnections.GetConnectionDATA();
            var cmd = cn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "reqTitleAdd";
            // The new request id comes back through this output parameter. It can only be read
            // after ExecuteNonQuery has run.
            cmd.Parameters.Add("@id_request", System.Data.SqlDbType.BigInt).Direction = System.Data.ParameterDirection.Output;
            // The document GUID is made on the client for every new title. The recipient starts
            // out empty, so RecipientName and RecipientKLADR load as empty strings.
            cmd.Parameters.Add("@guid", System.Data.SqlDbType.NVarChar).Value = System.Guid.NewGuid().ToString();
            cmd.Parameters.Add("@RecipientName", System.Data.SqlDbType.NVarChar).Value = string.Empty;
            cmd.Parameters.Add("@id_user", System.Data.SqlDbType.BigInt).Value = id_user;
            cmd.ExecuteNonQuery();
            // Reloads the new row so the caller gets the values the database stored, including
            // Date and StatusReq.
            return TitleGet(Convert.ToInt64(cmd.Parameters["@id_request"].Value));
        }

        //  Обновить Титульный раздел
        public bool TitleUpdate(string recipientName, string recipientKLADR)
        {
            var cn = MSSQLConnections.GetConnectionDATA();
            var cmd = cn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "reqTitleUpdate";
            cmd.Parameters.Add("@Id_Request", System.Data.SqlDbType.BigInt).Value = this.Id_Request;
            // Joins the two values with '#', the form the reader constructor splits apart again.
            cmd.Parameters.Add("@RecipientName", System.Data.SqlDbType.NVarChar).Value = recipientName + "#" + recipientKLADR;
            cmd.ExecuteNonQuery();

            // The local fields change only after the database call returns. An exception from
            // ExecuteNonQuery leaves the object as it was. The method returns true in every case
            // where it does not throw.
            RecipientName = recipientName;
            RecipientKLADR = recipientKLADR;

            return true;
        }

        //  Обновить статус запроса Титульного раздела
        public bool TitleUpdate(reqStatusReq status)
        {
            var cn = MSSQLConnections.GetConnectionDATA();
            var cmd = cn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "reqTitleStatusUpdate";
            cmd.Parameters.Add("@Id_Request", System.Data.SqlDbType.BigInt).Value = this.Id_Request;
            cmd.Parameters.Add("@StatusReq", System.Data.SqlDbType.Int).Value = (int)status;
            cmd.ExecuteNonQuery();

            // The in-memory status is set only after the update call has finished.
            StatusReq = status;

            return true;
        }

        //  Удалить Титульный раздел
        public void TitleDelete()
        {
            var cn = MSSQLConnections.GetConnectionDATA();
            var cmd = cn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "reqTitleDelete";
            cmd.Parameters.Add("@Id_Request", System.Data.SqlDbType.BigInt).Value = this.Id_Request;
            cmd.ExecuteNonQuery();
        }

        //  Создан идентификатор запроса
        public void CreateReqGuid()
        {
            // Sets REQGUID in memory only. None of the stored procedure calls here read or send
            // this value.
            this.REQGUID = System.Guid.NewGuid().ToString();
        }
    }

    #endregion reqTitle

    #region reqStatement

    //  Заявление
    public class reqStatementItem
    {
        public Int64 Id_Request;                    //  Идентификатор запроса
        public reqStatementType StatementType;      //  Вид заявления
        public reqStatementGKUType StatementGKUType;//  ГКУ объекта недвижимости 
        public reqDeliveryItem DeliveryItem;        //  Элемент заявления о выдаче документов
        public string NumberRegFolder;              //  Регистрационный(реестровый) номер дела, в рамках которого функционируют дополнительные сведения, предоставленные ранее

        //  Дополнительный конструктор
        public reqStatementItem(System.Data.SqlClient.SqlDataReader r)
        {
            Id_Request = Convert.ToInt64(r["Id_Request"]);
            NumberRegFolder = NullConvertorMS.ToString(r["NumberRegFolder"]);
            StatementType = (reqStatementType)NullConvertorMS.DBToInt(r["StatementType"]);
            StatementGKUType = (reqStatementGKUType)NullConvertorMS.DBToInt(r["StatementGKUType"]);
            // Uses the same reader row, so the reqStatementGet result must also hold every
            // delivery column that reqDeliveryItem reads.
            DeliveryItem = new reqDeliveryItem(r);
        }

        //  Получить Заявление по Id_Request
        public static reqStatementItem StatementGet(Int64 id_request)
        {
            // Returns null when no row matches. With several rows, the last one read is kept.
            reqStatementItem ret = null;
            var cn = MSSQLConnections.GetConnectionDATA();
            var cmd = cn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "reqStatementGet";
            cmd.Parameters.Add("@id_request", System.Data.SqlDbType.BigInt).Value = id_request;
            var r = cmd.ExecuteReader();
            while (r.Read())
            {
                ret = new reqStatementItem(r);
            }
            r.Close();
            return ret;
        }

        //  Обновить Заявление
        public bool StatementUpdate(reqStatementType statementType, reqStatementGKUType statementGKUType, string numberRegFolder, reqDeliveryItem deliveryItem)
        {
            var cn = MSSQLConnections.GetConnectionDATA();
            var cmd = cn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "reqStatementUpdate";
            cmd.Parameters.Add("@Id_Request", System.Data.SqlDbType.BigInt).Value = this.Id_Request;
            cmd.Parameters.Add("@StatementGKUType", System.Data.SqlDbType.BigInt).Value = (int)statementGKUType;
            cmd.Parameters.Add("@StatementType", System.Data.SqlDbType.Int).Value = (int)statementType;
            cmd.Parameters.Add("@numberRegFolder", System.Data.SqlDbType.NVarChar).Value = numberRegFolder;
            // Enum values and the two bool flags go in as integers. WebService and AdditionalCopy
            // become 1 for true and 0 for false.
            cmd.Parameters.Add("@DeliveryIn", System.Data.SqlDbType.Int).Value = deliveryItem.DeliveryIn;
            cmd.Parameters.Add("@LinkEmail", System.Data.SqlDbType.NVarChar).Value = deliveryItem.LinkEmail;
            cmd.Parameters.Add("@WebService", System.Data.SqlDbType.Int).Value = deliveryItem.WebService ? 1 : 0;
            cmd.Parameters.Add("@NameOKU", System.Data.SqlDbType.NVarChar).Value = deliveryItem.NameOKU;
            cmd.Parameters.Add("@NameMFC", System.Data.SqlDbType.NVarChar).Value = deliveryItem.NameMFC;
            cmd.Parameters.Add("@AddressMFC", System.Data.SqlDbType.NVarChar).Value = deliveryItem.AddressMFC;
            cmd.Parameters.Add("@Address", System.Data.SqlDbType.NVarChar).Value = deliveryItem.Address;
            cmd.Parameters.Add("@AdditionalCopy", System.Data.SqlDbType.Int).Value = deliveryItem.AdditionalCopy ? 1 : 0;
            cmd.Parameters.Add("@DeliveryOut", System.Data.SqlDbType.Int).Value = deliveryItem.DeliveryOut;
            cmd.Parameters.Add("@RefusalNameOKU", System.Data.SqlDbType.NVarChar).Value = deliveryItem.RefusalNameOKU;
            cmd.Parameters.Add("@RefusalNameMFC", System.Data.SqlDbType.NVarChar).Value = deliveryItem.RefusalNameMFC;
            cmd.Parameters.Add("@RefusalAddressMFC", System.Data.SqlDbType.NVarChar).Value = deliveryItem.RefusalAddressMFC;
            cmd.Parameters.Add("@RefusalPostAddress", System.Data.SqlDbType.NVarChar).Value = deliveryItem.RefusalPostAddress;
            cmd.Parameters.Add("@ReceiptPostAddress", System.Data.SqlDbType.NVarChar).Value = deliveryItem.ReceiptPostAddress;
            cmd.ExecuteNonQuery();

            // Recomputes the display texts of the passed delivery item from its current DeliveryIn
            // and DeliveryOut codes.
            deliveryItem.Refresh();

            return true;
        }
    }

    //  Элемент заявления о выдаче документов
    public class reqDeliveryItem
    {
        public Int64 Id_Request;                                // Идентификатор запроса
        public reqDeliveryTypeIn DeliveryIn;                    //  Способ получения
        public string LinkEmail;                                //  E-mail
        public bool WebService;                                 //  ВебСервис
        public string NameOKU;                                  //  Наименование ОТУ ФМС (уш. Код) заявителя
        public string NameMFC;                                  //  Наименование МФЦ
        public string AddressMFC;                               //  Адрес МФЦ
        public string Address;                                  //  Почтовый адрес заявителя
        public bool AdditionalCopy;                             //  Дополнительный экземпляр
        public reqDeliveryTypeOut DeliveryOut;                  //  Способ выдачи
        public string RefusalNameOKU;                           //  Наименоание ОТУ ФМС(код) владельца правоустанавливающего документа
        public string RefusalNameMFC;                           //  Наименоание МФЦ владельца правоустанавливающего документа
        public string RefusalAddressMFC;                        //  Адрес МФЦ владельца правоустанавливающего документа
        public string RefusalPostAddress;                       //  Почтовый адрес владельца правоустанавливающего документа
        public string ReceiptPostAddress;                       //  Почтовый адрес получателя решения/расписки

        /// <summary>
        /// Display names looked up from the delivery dictionaries. They are filled by the reader
        /// constructor and by Refresh, and stay null after the other two constructors until Refresh
        /// is called.
        /// </summary>
        private string DeliveryIn_str;                          //  Способ получения (для ToString)
        private string DeliveryOut_str;                         //  Способ выдачи (для ToString)

        //  Конструктор1
        public reqDeliveryItem()
        { }

        //  Конструктор2
        public reqDeliveryItem(Int64 id_Request, reqDeliveryTypeIn deliveryIn, string linkEmail, bool webService, string nameOKU, string nameMFC,
            string addressMFC, string address, bool additionalCopy, reqDeliveryTypeOut deliveryOut, string refusalNameOKU, string refusalNameMFC,
            string refusalAddressMFC, string refusalPostAddress, string receiptPostAddress)
        {
            Id_Request = id_Request;
            DeliveryIn = deliveryIn;
            LinkEmail = linkEmail; 
            WebService = webService;   
            NameOKU = nameOKU;
            NameMFC = nameMFC;
            AddressMFC = addressMFC;
            Address = address;
            AdditionalCopy = additionalCopy;
            DeliveryOut = deliveryOut;
            RefusalNameOKU = refusalNameOKU;
            RefusalNameMFC = refusalNameMFC;
            RefusalAddressMFC = refusalAddressMFC;
            RefusalPostAddress = refusalPostAddress;
            ReceiptPostAddress = receiptPostAddress;
        }

        //  Конструктор3
        public reqDeliveryItem(System.Data.SqlClient.SqlDataReader r)
        {
            Id_Request = Convert.ToInt64(r["Id_Request"]);
            DeliveryIn = (reqDeliveryTypeIn)NullConvertorMS.DBToInt(r["DeliveryIn"]);
            LinkEmail = NullConvertorMS.ToString(r["LinkEmail"]);
            WebService = NullConvertorMS.DBToBoolean(r["WebService"]);
            NameOKU = NullConvertorMS.ToString(r["NameOKU"]);
            NameMFC = NullConvertorMS.ToString(r["NameMFC"]);
            AddressMFC = NullConvertorMS.ToString(r["AddressMFC"]);
            Address = NullConvertorMS.ToString(r["Address"]);
            AdditionalCopy = NullConvertorMS.DBToBoolean(r["AdditionalCopy"]);
            DeliveryOut = (reqDeliveryTypeOut)NullConvertorMS.DBToInt(r["DeliveryOut"]);
            RefusalNameOKU = NullConvertorMS.ToString(r["RefusalNameOKU"]);
            RefusalNameMFC = NullConvertorMS.ToString(r["RefusalNameMFC"]);
            RefusalAddressMFC = NullConvertorMS.ToString(r["RefusalAddressMFC"]);
            RefusalPostAddress = NullConvertorMS.ToString(r["RefusalPostAddress"]);
            ReceiptPostAddress = NullConvertorMS.ToString(r["ReceiptPostAddress"]);
            // Takes the first element of the Value of the dictionary record whose id equals the
            // enum code.
            DeliveryIn_str = new dictDeliveryInType().GetRecById((long)DeliveryIn).Value[0];
            DeliveryOut_str = new dictDeliveryOutType().GetRecById((long)DeliveryOut).Value[0];
        }

        //  Обновить
        public void Refresh()
        {
            DeliveryIn_str = new dictDeliveryInType().GetRecById((long)DeliveryIn).Value[0];
            DeliveryOut_str = new dictDeliveryOutType().GetRecById((long)DeliveryOut).Value[0];
        }

        //  "Способ получения"
        public override string ToString()
        {
            return DeliveryIn_str;
        }
    }

    #endregion reqStatement
}
