/*
 * Sends a zipped application package to an external web service and polls that service for events
 * about applications already sent, storing the results in the database and under the program's
 * startup folder. SendData reads the zip file, picks a request type, OKATO and region from the
 * application, and calls createRequest inside a retry loop. On success it records the returned
 * request number through reqPortalRequest.Add and copies the zip into a per-request folder. The
 * first GetData fetches events after the last stored event id, loads details for each unseen
 * event, builds a text summary from the details XML, adds a record and saves any attached binary.
 * The second GetData reloads the details of one stored record and saves only its binary, and all
 * three methods pick the client certificate and install the server-certificate check the same way.
 */
using System;
using System.Data;
using System.Web;
using System.Net;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.IO.Compression;
using System.Windows.Forms;
using CryptoPro;
using xmlType;
using kiCommonType;
using xmlControl;
using alvaVel;
using System.Xml;
using ellaLix;
using System.Threading;

namespace PortalRequest
{
    using CryptoPro; // its clsSigner, clsCryptography and TypeCoder before ellaLix's

    /// <summary>
    /// Класс аутентификации пользователей
    /// </summary>
    public class clsPortalRequest
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public clsPortalRequest()
        {
        }

        /// <summary>
        /// Отправка заявления
        /// </summary>
        /// <param name="REQ">Объект заявления</param>
        /// <param name="filename">Имя файла</param>
        /// <param name="ECPKI">объект ключа</param>
        /// <param name="frmW">Индикатор</param>
        /// <param name="countSendMax">Количество попыток</param>
        /// <param name="error">Содержание ошибки</param>
        /// <param name="ressend">Отменить повторную отправку</param>
        /// <returns></returns>
        public bool SendData(reqRequest REQ, string filename, clsSigner ECPKI, frmWait frmW, int countSendMax, out string error, out bool ressend)
        {
            // ShowStep is called with two empty strings at the start and again just before the
            // return, so the indicator is reset on every path that reaches the end, including the
            // exception path.
            frmW.ShowStep(string.Empty, string.Empty);
            // Only three things set result to false: a negative answer, all send attempts failing,
            // or an exception. ressend stays false unless the server accepted the package.
            bool result = true;
            ressend = false;
            error = string.Empty;
            //
            clsCryptography cr = new clsCryptography();
            System.Security.Cryptography.X509Certificates.X509Certificate2 cs = null;

            // The certificate is looked up by the number stored in AllParamItem.SertifacateNum. If
            // that lookup gives null, AddSigner is called and its Signer property is used instead,
            // and both GetData methods repeat this pattern.
            cs = cr.GetCertificate(AllParamItem.SertifacateNum);
            if (cs == null)
            {
                cr.AddSigner();
                cs = cr.Signer;
            }
            //
            try
            {
                // error doubles as a progress marker. Each step writes its name into error before
                // acting, so if anything throws, the outer catch shows the exception together with
                // the name of the step where work stopped. On full success, error is emptied after
                // step 14.
                error = "Шаг 1. Чтение zip-пакета";
                frmW.ShowStep(error, string.Empty);
                byte[] data = null;
                // The whole file is opened read-only with FileShare.Read, so other readers may
                // keep it open, and it goes into one array sized to the stream length.
                using (System.IO.BinaryReader binReader = new System.IO.BinaryReader(System.IO.File.Open(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read)))
                {
                    data = new byte[binReader.BaseStream.Length];
                    binReader.Read(data, 0, data.Length);
                }
                error = "Шаг 2. Создание подключения к веб-сервису";
                frmW.ShowStep(error, string.Empty);
                ExternalWS PS = new ExternalWS();
                error = "Шаг 3. Подключение сертификата";
                frmW.ShowStep(error, string.Empty);
                // The chosen certificate is attached to the proxy as the client certificate for
                // the HTTPS connection.
                PS.ClientCertificates.Add(cs);
                // The value 300000 is applied to every call made through this proxy, including
                // each retry of createRequest.
                PS.Timeout = 300000;
                error = "Шаг 4. Создание запроса";
                frmW.ShowStep(error, string.Empty);
                createRequestIn createReq = new createRequestIn();
                error = "Шаг 5. Добавление данных";
                frmW.ShowStep(error, string.Empty);
                createReq.requestData = data;
                error = "Шаг 6. Добавление типа запроса";
                frmW.ShowStep(error, string.Empty);
                // This is the default type code, which the following ifs may overwrite. Each if
                // tests a different combination of StatementType and StatementGKUType, so at most
                // one of them matches. A combination none of them names keeps this default, and
                // several combinations share the same code.
                createReq.requestType = "558101000000";
                //Услуга запрос сведений из ЕГРП
                if (REQ.Statement.StatementType == reqStatementType.Request) createReq.requestType = "558101100000";
                //Услуга оформление договора купли-продажи
                if (REQ.Statement.StatementType == reqStatementType.Transfert) createReq.requestType = "558101090100";
                //Кадастровый паспорт выдача документов
                if (REQ.Statement.StatementType == reqStatementType.Registration && REQ.Statement.StatementGKUType == reqStatementGKUType.DocumentIssuance) createReq.requestType = "558101030000";
                //Кадастровый учет + Кадастровый учет + Регистрация прав
                if (REQ.Statement.StatementType == reqStatementType.Registration && REQ.Statement.StatementGKUType == reqStatementGKUType.KPTransperPostman) createReq.requestType = "558101020000";
                //Запрос отчета об объекте недвижимости
                if (REQ.Statement.StatementType == reqStatementType.Registration && REQ.Statement.StatementGKUType == reqStatementGKUType.CadastrRecordCard) createReq.requestType = "558101030000";
                //Перераспределение тех услуг пока нет
                if (REQ.Statement.StatementType == reqStatementType.Registration && REQ.Statement.StatementGKUType == reqStatementGKUType.SimpleNedvighFromZU) createReq.requestType = "558101060000";
                //Засчтение денег в счет выкупа
                if (REQ.Statement.StatementType == reqStatementType.Registration && REQ.Statement.StatementGKUType == reqStatementGKUType.CadastrRegistrationWithRights) createReq.requestType = "558101030000";
                //ФЗ122
                if (REQ.Statement.StatementType == reqStatementType.Registration && REQ.Statement.StatementGKUType == reqStatementGKUType.CadastrRegistration) createReq.requestType = "558101020000";
                //
                error = "Шаг 7. Добавление ОКАТО";
                frmW.ShowStep(error, string.Empty);
                // These fixed okato and region values are assigned first and are replaced below by
                // values from the recipient's location.
                createReq.okato = "60000000000";
                error = "Шаг 8. Добавление региона";
                frmW.ShowStep(error, string.Empty);
                createReq.region = "61";
                // The location item is built from the recipient's KLADR code and supplies both the
                // OKATO code and the region.
                reqLocationItem item = new reqLocationItem(REQ.Title.RecipientKLADR);
                if (item != null)
                {
                    createReq.okato = item.Code_OKATO;
                    error = "Шаг 8. Добавление региона";
                    frmW.ShowStep(error, string.Empty);
                    // The region code is padded to two digits: a code of 5 becomes "05", and 61
                    // stays "61".
                    createReq.region = item.Region.Code.ToString().PadLeft(2, '0');
                }

                error = "Шаг 9. Добавление обработки событий";
                frmW.ShowStep(error, string.Empty);
                // The three handlers subscribed here have empty bodies, so these subscriptions do
                // not change anything the synchronous calls below return.
                PS.createRequestCompleted += new createRequestCompletedEventHandler(PS_createRequestCompleted);
                PS.getEventsCompleted += new getEventsCompletedEventHandler(PS_getEventsCompleted);
                PS.loadEventDetailsCompleted += new loadEventDetailsCompletedEventHandler(PS_loadEventDetailsCompleted);
                error = "Шаг 10. Установка обработки подключения";
                frmW.ShowStep(error, string.Empty);
                // The lambda is appended to the static, process-wide ServicePointManager callback,
                // so it applies to every HTTPS request in the process, and each call of SendData
                // or either GetData adds another copy. It accepts a server certificate when there
                // are no TLS policy errors, or when the certificate's hash string equals the fixed
                // value compared below. Otherwise it rejects the certificate.
                System.Net.ServicePointManager.ServerCertificateValidationCallback += (sender, cert, chain, sslPolicyErrors) =>
                {
                    if (sslPolicyErrors == System.Net.Security.SslPolicyErrors.None)
                        return true;

                    if (cert.GetCertHashString() == "99E92D8447AEF30483B1D7527812C9B7B3A915A7") //For Test
                        return true;

                    return false;
                };
                error = "Шаг 11. Отправка пакета заявления";
                frmW.ShowStep(error, string.Empty);
                // error1 keeps the step 11 text, and each failed attempt rebuilds error as that
                // attempt's exception plus this text. Earlier attempts are overwritten, so after
                // several failures error describes only the last one.
                string error1 = error;
                createRequestOut outCre = null;
                bool resultOut = false;
                bool sendOk = false;
                // k counts attempts from 1, and the loop ends on the first call that returns or
                // after countSendMax failures. With countSendMax 3 and three exceptions, k reaches
                // 4 and sendOk stays false. With countSendMax 0, no call is made and error keeps
                // the step 11 text.
                int k = 1;
                while (!sendOk && k <= countSendMax)
                {
                    try
                    {
                        frmW.ShowStep(error, k.ToString());
                        outCre = PS.createRequest(createReq);
                        // Any response that arrives ends the loop, even when status.result is
                        // false. Such an answer is not retried; it is reported as negative below.
                        resultOut = outCre.status.result;
                        sendOk = true;
                    }
                    catch (Exception ex)
                    {
                        resultOut = false;
                        k++;
                        error = ex.Message + Environment.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty) + Environment.NewLine + error1;
                    }
                }
                if (sendOk)
                {
                    if (resultOut)
                    {
                        // ressend becomes true only after the server reported a positive result,
                        // which per the parameter description tells the caller not to send again.
                        ressend = true;
                        //Записываем в БД
                        error = "Шаг 12. Запись в БД";
                        frmW.ShowStep(error, string.Empty);
                        // The stored record has an empty event id, the certificate's serial
                        // number, the request number assigned by the server, empty info and the
                        // current local time. The first GetData later finds this record by that
                        // request number through GetItemByNum.
                        reqPortalRequest PRR = reqPortalRequest.Add(REQ.Title.Id_Request, string.Empty, cs.GetSerialNumberString(), outCre.requestNumber, "", DateTime.Now);
                        //Записываем выгрузку
                        error = "Шаг 13. Создание каталога документов";
                        frmW.ShowStep(error, string.Empty);
                        // The folder path is built one level at a time, and each level is created
                        // if missing. For example, with Id_Request 42 and request number "12/345",
                        // the result is StartupPath\AppliedDocuments\0000000042\req_<GUID>\12_345,
                        // since a slash would otherwise split the number into extra folders.
                        string dir = System.Windows.Forms.Application.StartupPath;
                        dir += @"\AppliedDocuments";
                        if (!System.IO.Directory.Exists(dir)) System.IO.Directory.CreateDirectory(dir);
                        dir += @"\" + REQ.Title.Id_Request.ToString().PadLeft(10, '0');
                        if (!System.IO.Directory.Exists(dir)) System.IO.Directory.CreateDirectory(dir);
                        dir += @"\req_" + REQ.Title.GUID;
                        if (!System.IO.Directory.Exists(dir)) System.IO.Directory.CreateDirectory(dir);
                        dir += @"\" + outCre.requestNumber.Replace("/", "_");
                        if (!System.IO.Directory.Exists(dir)) System.IO.Directory.CreateDirectory(dir);
                        //
                        error = "Шаг 14. Запись файла";
                        frmW.ShowStep(error, string.Empty);
                        // Overwrite is true, so sending again with the same REQGUID and request
                        // number replaces the earlier copy instead of throwing.
                        System.IO.File.Copy(filename, dir + "\\req_" + REQ.Title.REQGUID + ".zip", true);
                        // An empty error together with a true return tells the caller that every
                        // step completed.
                        error = "";
                    }
                    else
                    {
                        // The server answered but its status was negative. ressend stays false and
                        // no record or file is written.
                        error = "Результат отрицательный";
                        result = false;
                    }
                }
                else
                {
                    // All attempts threw, so error holds the last exception message followed by
                    // the step 11 text.
                    result = false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from any step are shown directly in a message box, with error naming
                // the failed step. The out error keeps only that step text, not the exception
                // message.
                System.Windows.Forms.MessageBox.Show(ex.Message + Environment.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty) + Environment.NewLine + error);
                result = false;
            }
            frmW.ShowStep(string.Empty, string.Empty);
            return result;
        }

        /// <summary>
        /// Получить данные с портала
        /// </summary>
        /// <param name="hint">Показывать или нет</param>
        /// <param name="frmW">Индикатор</param>
        /// <param name="countSendMax">Количество раз</param>
        /// <param name="error">Содержание ошибки</param>
        /// <returns></returns>
        public bool GetData(bool hint, frmWait frmW, int countSendMax, out string error)
        {
            // result starts false. A successful getEvents sets it to true, and each detail load
            // resets and sets it again, so the final value follows the last service call made.
            bool result = false;
            error = string.Empty;
            //
            if (frmW == null) frmW = new frmWait();
            //
            frmW.ShowStep(string.Empty, string.Empty);
            //
            try
            {
                ExternalWS PS = new ExternalWS();
                clsCryptography cr = new clsCryptography();
                System.Security.Cryptography.X509Certificates.X509Certificate2 cs = null;

                // This is the latest stored record for the current user. If its EventId is not
                // empty, it is sent as lastEventID; with no records, lastEventID is left unset.
                reqPortalRequest item = reqPortalRequest.GetLastItems(AllParamItem.UserId);

                cs = cr.GetCertificate(AllParamItem.SertifacateNum);
                if (cs == null)
                {
                    cr.AddSigner();
                    cs = cr.Signer;
                }
                // The text panel is shown only when hint is true, and every exit path below hides
                // it under the same condition.
                if (hint) frmW.ShowText("Получение данных", 2, 1);
                if (cs != null)
                {
                    PS.ClientCertificates.Add(cs);
                    //
                    getEventsIn getEvent = new getEventsIn();
                    //
                    System.Net.ServicePointManager.ServerCertificateValidationCallback += (sender, cert, chain, sslPolicyErrors) =>
                    {
                        // This is the same server-certificate rule as in SendData, again appended
                        // to the static callback on every call.
                        if (sslPolicyErrors == System.Net.Security.SslPolicyErrors.None)
                            return true;

                        if (cert.GetCertHashString() == "99E92D8447AEF30483B1D7527812C9B7B3A915A7") //For Test
                            return true;

                        return false;
                    };
                    //
                    if (item != null)
                        if (item.EventId != string.Empty)
                            getEvent.lastEventID = item.EventId;
                    //Получаем последние события
                    getEventsOut getEvOut = null;
                    // The retry loop counts attempts the same way as in SendData. Unlike there,
                    // each new message is placed before the previous error text, so three failures
                    // leave all three messages in error, newest first.
                    bool sendOk = false;
                    int k = 1;
                    while (!sendOk && k <= countSendMax)
                    {
                        try
                        {
                            frmW.ShowStep("Получение последних событий", k.ToString());
                            getEvOut = PS.getEvents(getEvent);
                            sendOk = true;
                            result = true;
                        }
                        catch (Exception ex)
                        {
                            k++;
                            error = ex.Message + Environment.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty) + Environment.NewLine + error;
                        }
                    }
                    //
                    Thread.Sleep(2000);
                    // The two-second Thread.Sleep just above blocks the calling thread before the
                    // outcome is checked, whether or not the call succeeded.
                    if (sendOk)
                    {
                        //Получили
                        if (getEvOut.status.result)
                        {
                            //Обрабатываем события
                            if (getEvOut.events != null)
                            {
                                // Events are handled one at a time, in the order the service
                                // returned them.
                                foreach (eventStruct ev in getEvOut.events)
                                {
                                    // The event is matched to the record SendData stored, by the
                                    // current user and the event's request number. Events with no
                                    // matching record are skipped.
                                    reqPortalRequest PR = reqPortalRequest.GetItemByNum(AllParamItem.UserId, ev.requestNumber);
                                    if (PR != null)
                                    {
                                        //Ищем по событию
                                        reqPortalRequest PRItem = reqPortalRequest.GetItem(PR.Id_Request, ev.eventID);
                                        // A null result means no record exists yet for this
                                        // request and event id. Events already recorded are
                                        // skipped, so calling GetData again does not duplicate
                                        // records or files.
                                        if (PRItem == null)
                                        {
                                            //Ищем и записываем подробное событие
                                            loadEventDetailsIn loadDet = new loadEventDetailsIn();
                                            loadDet.eventID = ev.eventID;
                                            //
                                            frmW.ShowStep("Получение статуса события", string.Empty);
                                            loadEventDetailsOut loadDetOut = null;
                                            // result is reset before each detail load, so a
                                            // failure here is not hidden by the earlier successful
                                            // getEvents.
                                            result = false;
                                            bool sendOk1 = false;
                                            int k1 = 1;
                                            // This retry loop uses a separate counter, so every
                                            // event gets the full countSendMax attempts.
                                            while (!sendOk1 && k1 <= countSendMax)
                                            {
                                                try
                                                {
                                                    frmW.ShowStep("Получение статуса события", k1.ToString());
                                                    loadDetOut = PS.loadEventDetails(loadDet);
                                                    sendOk1 = true;
                                                    result = true;
                                                }
                                                catch (Exception ex)
                                                {
                                                    //Ошибка получения детализированного события
                                                    k1++;
                                                    error = ex.Message + Environment.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty) + Environment.NewLine + error;
                                                }
                                            }
                                            if (sendOk1)
                                            {
                                                //Получили событие
                                                if (loadDetOut.status.result)
                                                {
                                                    //Формируем новую запись
                                                    string xml1 = loadDetOut.detailsXML;
                                                    // info becomes the text summary stored with the new
                                                    // record. name holds a document type name, which is
                                                    // used only for OUTDOC events and then becomes part
                                                    // of the saved file name.
                                                    string info = string.Empty;
                                                    string name = string.Empty;
                                                    //Событие статуса
                                                    if (ev.eventType.ToUpper() == "STATUS")
                                                    {
                                                        // Event types are compared after ToUpper, so the
                                                        // match ignores case. The summary is built from the
                                                        // child nodes of the first code element and the
                                                        // first message element. For example, code 2 with
                                                        // message "Принято" gives "Заявление: код - 2 статус
                                                        // - Принято".
                                                        info = "Заявление:";
                                                        XmlDocument eventDoc = new XmlDocument();
                                                        eventDoc.LoadXml(xml1);
                                                        // GetElementsByTagName searches the whole document
                                                        // at any depth. Only the children of the first match
                                                        // are read, and with no match that part of the
                                                        // summary is left out.
                                                        XmlNodeList codeData = eventDoc.GetElementsByTagName("code");
                                                        if (codeData.Count > 0)
                                                        {
                                                            foreach (XmlNode par in codeData[0].ChildNodes)
                                                            {
                                                                info = info + " код - " + par.InnerText;
                                                            }
                                                        }
                                                        XmlNodeList messageData = eventDoc.GetElementsByTagName("message");
                                                        if (messageData.Count > 0)
                                                        {
                                                            foreach (XmlNode par in messageData[0].ChildNodes)
                                                            {
                                                                info = info + " статус - " + par.InnerText;
                                                            }
                                                        }
                                                    }
                                                    //Событие запись в журнал заявок
                                                    if (ev.eventType.ToUpper() == "RECEIPT")
                                                    {
                                                        // For a receipt event, only the request number is
                                                        // added to info; the date elements are read but
                                                        // nothing is appended from them.
                                                        info = "Заявка:";
                                                        XmlDocument eventDoc = new XmlDocument();
                                                        eventDoc.LoadXml(xml1);
                                                        XmlNodeList requestNumberData = eventDoc.GetElementsByTagName("requestNumber");
                                                        if (requestNumberData.Count > 0)
                                                        {
                                                            foreach (XmlNode par in requestNumberData[0].ChildNodes)
                                                            {
                                                                info = info + " номер - " + par.InnerText;
                                                            }
                                                        }
                                                        XmlNodeList dateData = eventDoc.GetElementsByTagName("date");
                                                        if (dateData.Count > 0)
                                                        {
                                                            foreach (XmlNode par in dateData[0].ChildNodes)
                                                            {
                                                            }
                                                        }
                                                    }
                                                    //Событие выпуска документов
                                                    if (ev.eventType.ToUpper() == "OUTDOC")
                                                    {
                                                        // For an OUTDOC event, info collects the document
                                                        // number and the type name looked up from the type
                                                        // code.
                                                        info = "Документы:";
                                                        XmlDocument eventDoc = new XmlDocument();
                                                        eventDoc.LoadXml(xml1);
                                                        XmlNodeList numData = eventDoc.GetElementsByTagName("num");
                                                        if (numData.Count > 0)
                                                        {
                                                            foreach (XmlNode par in numData[0].ChildNodes)
                                                            {
                                                                info = info + " номер - " + par.InnerText;
                                                            }
                                                        }
                                                        XmlNodeList typeData = eventDoc.GetElementsByTagName("type");
                                                        if (typeData.Count > 0)
                                                        {
                                                            foreach (XmlNode par in typeData[0].ChildNodes)
                                                            {
                                                                string co = par.InnerText;
                                                                // The type code is turned into a name through
                                                                // dictAllDocument. If the type element has several
                                                                // children, name keeps the last one, and that same
                                                                // name is used for the file below.
                                                                name = new dictAllDocument().GetValueByCode(co);
                                                                // Names longer than 50 characters are cut, so a
                                                                // 70-character name keeps only its first 50
                                                                // characters, both in info and in the file name.
                                                                if (name.Length > 50) name = name.Substring(0, 50);
                                                                info = info + " тип - " + name;
                                                            }
                                                        }
                                                        XmlNodeList nameData = eventDoc.GetElementsByTagName("name");
                                                        if (nameData.Count > 0)
                                                        {
                                                            foreach (XmlNode par in nameData[0].ChildNodes)
                                                            {
                                                            }
                                                        }
                                                    }
                                                    //
                                                    reqPortalRequest newPR = reqPortalRequest.Add(PR.Id_Request, ev.eventID, PR.Num_Sert, PR.Num_Request, info, ev.eventDate);
                                                    // The record added just above copies the request id,
                                                    // certificate number and request number from PR, and
                                                    // takes the event id, info and event date from the
                                                    // event. An event of any other type still gets a
                                                    // record, with empty info, and the new record's
                                                    // Id_Portal numbers the saved file.
                                                    if (loadDetOut.binary != null)
                                                    {
                                                        // Documents attached to the event go to
                                                        // StartupPath\AppliedDocuments\<Id_Request padded to
                                                        // 10>\req_<GUID>\Полученные_документы, and each
                                                        // level is created if missing.
                                                        string dir = System.Windows.Forms.Application.StartupPath;
                                                        dir += @"\AppliedDocuments";
                                                        if (!System.IO.Directory.Exists(dir)) System.IO.Directory.CreateDirectory(dir);
                                                        dir += @"\" + PR.Id_Request.ToString().PadLeft(10, '0');
                                                        if (!System.IO.Directory.Exists(dir)) System.IO.Directory.CreateDirectory(dir);
                                                        // The full request is loaded here only to read its
                                                        // title GUID for the folder name.
                                                        reqRequest REQ = reqRequest.GetRequest(PR.Id_Request);
                                                        dir += @"\req_" + REQ.Title.GUID;
                                                        if (!System.IO.Directory.Exists(dir)) System.IO.Directory.CreateDirectory(dir);

                                                        dir += @"\Полученные_документы";
                                                        if (!System.IO.Directory.Exists(dir)) System.IO.Directory.CreateDirectory(dir);

                                                        // The file name starts with Id_Portal padded to six
                                                        // digits. Id_Portal 17 with no type name gives
                                                        // "000017_OUTDOC", and with the name "Выписка" it
                                                        // gives "000017_Выписка".
                                                        if (name == string.Empty) name = newPR.Id_Portal.ToString().PadLeft(6, '0') + "_OUTDOC";
                                                        else name = newPR.Id_Portal.ToString().PadLeft(6, '0') + "_" + name;
                                                        string resname = dir + "\\" + name + ".zip";
                                                        // The chosen certificate is set as cr.Signer before
                                                        // Decode gets the received binary, DER coding and
                                                        // the target zip path. The boolean it returns is
                                                        // kept in resdecod and not read again.
                                                        cr.Signer = cs;
                                                        bool resdecod = cr.Decode(loadDetOut.binary, TypeCoder.tcDER, resname);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // When every detail attempt failed, the break leaves
                                                // the whole event loop, so later events are not
                                                // processed in this call. They are not recorded yet,
                                                // so the next call sees them again. result is false
                                                // and error holds the collected messages.
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // HideText runs here both after a normal run and after a failed getEvents.
                    if (hint) frmW.HideText();
                }
                else
                {
                    if (hint) frmW.HideText();
                    // Without a certificate, nothing is fetched, and the method returns true with
                    // an empty error after showing the message.
                    result = true;
                    MessageBox.Show("Необходимо выбрать сертификат");
                }
            }
            catch (Exception ex)
            {
                if (hint) frmW.HideText();
                // The outer catch replaces any retry messages already collected in error with just
                // this exception and its inner message.
                error = ex.Message + Environment.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                result = false;
            }
            // The indicator is reset here on every path, including the exception path.
            frmW.ShowStep(string.Empty, string.Empty);
            return result;
        }
        /// <summary>
        /// Обновить статус заявления
        /// </summary>
        /// <param name="rr"></param>
        /// <param name="hint"></param>
        /// <param name="frmW"></param>
        /// <param name="countSendMax"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        public bool GetData(reqPortalRequest rr, bool hint, frmWait frmW, int countSendMax, out string error)
        {
            // This overload works on one stored record, rr, instead of fetching a list of events.
            bool result = false;
            error = string.Empty;
            //
            if (frmW == null) frmW = new frmWait();
            //
            frmW.ShowStep(string.Empty, string.Empty);
            //
            try
            {
                ExternalWS PS = new ExternalWS();
                clsCryptography cr = new clsCryptography();
                System.Security.Cryptography.X509Certificates.X509Certificate2 cs = null;

                // The certificate is chosen the same way as in the other two methods.
                cs = cr.GetCertificate(AllParamItem.SertifacateNum);
                if (cs == null)
                {
                    cr.AddSigner();
                    cs = cr.Signer;
                }

                if (hint) frmW.ShowText("Получение данных", 2, 1);
                if (cs != null)
                {
                    PS.ClientCertificates.Add(cs);
                    //
                    getEventsIn getEvent = new getEventsIn();
                    //
                    System.Net.ServicePointManager.ServerCertificateValidationCallback += (sender, cert, chain, sslPolicyErrors) =>
                    {
                        // This is the same server-certificate rule again, appended to the static
                        // callback on each call.
                        if (sslPolicyErrors == System.Net.Security.SslPolicyErrors.None)
                            return true;

                        if (cert.GetCertHashString() == "99E92D8447AEF30483B1D7527812C9B7B3A915A7") //For Test
                            return true;

                        return false;
                    };
                    //
                    //Ищем по событию
                    reqPortalRequest PRItem = reqPortalRequest.GetItem(rr.Id_Request, rr.EventId);
                    // The method proceeds only if a record exists for rr's request id and event
                    // id. Otherwise it returns false with an empty error and calls no service.
                    if (PRItem != null)
                    {
                        //Ищем и записываем подробное событие
                        loadEventDetailsIn loadDet = new loadEventDetailsIn();
                        // The details are requested directly for rr's event id. getEvents is not
                        // called in this overload.
                        loadDet.eventID = rr.EventId;
                        //
                        frmW.ShowStep("Получение статуса события", string.Empty);
                        loadEventDetailsOut loadDetOut = null;
                        // result stays false unless one of the detail attempts below returns.
                        result = false;
                        bool sendOk1 = false;
                        int k1 = 1;
                        // This retry loop works like the one in the first GetData. When every
                        // attempt fails, nothing is saved, result is false, and error lists all
                        // failures, newest first.
                        while (!sendOk1 && k1 <= countSendMax)
                        {
                            try
                            {
                                frmW.ShowStep("Получение статуса события", k1.ToString());
                                loadDetOut = PS.loadEventDetails(loadDet);
                                sendOk1 = true;
                                result = true;
                            }
                            catch (Exception ex)
                            {
                                //Ошибка получения детализированного события
                                k1++;
                                error = ex.Message + Environment.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty) + Environment.NewLine + error;
                            }
                        }
                        if (sendOk1)
                        {
                            //Получили событие
                            if (loadDetOut.status.result)
                            {
                                //Формируем новую запись
                                string xml1 = loadDetOut.detailsXML;
                                string info = string.Empty;
                                string name = string.Empty;
                                // Only the attached binary is saved here. The details XML is not
                                // parsed, and no new record is added.
                                if (loadDetOut.binary != null)
                                {
                                    string dir = System.Windows.Forms.Application.StartupPath;
                                    dir += @"\AppliedDocuments";
                                    if (!System.IO.Directory.Exists(dir)) System.IO.Directory.CreateDirectory(dir);
                                    dir += @"\" + rr.Id_Request.ToString().PadLeft(10, '0');
                                    if (!System.IO.Directory.Exists(dir)) System.IO.Directory.CreateDirectory(dir);
                                    // The GUID comes from the title loaded by
                                    // reqTitleItem.TitleGet. The folder follows the same
                                    // AppliedDocuments layout as the first GetData.
                                    dir += "\\req_" + reqTitleItem.TitleGet(rr.Id_Request).GUID;
                                    if (!System.IO.Directory.Exists(dir)) System.IO.Directory.CreateDirectory(dir);

                                    dir += @"\Полученные_документы";
                                    if (!System.IO.Directory.Exists(dir)) System.IO.Directory.CreateDirectory(dir);

                                    // name is still empty at this point, so the file is named
                                    // after rr.Id_Portal. For example, Id_Portal 17 gives
                                    // "000017_OUTDOC.zip".
                                    if (name == string.Empty) name = rr.Id_Portal.ToString().PadLeft(6, '0') + "_OUTDOC";
                                    else name = rr.Id_Portal.ToString().PadLeft(6, '0') + "_" + name;
                                    string resname = dir + "\\" + name + ".zip";
                                    // As in the first GetData, the certificate is set as Signer
                                    // before the binary is decoded into the target path.
                                    cr.Signer = cs;
                                    bool resdecod = cr.Decode(loadDetOut.binary, TypeCoder.tcDER, resname);
                                }
                            }
                        }
                    }
                    // The panel shown at the start is hidden once the certificate branch finishes,
                    // whatever its outcome.
                    if (hint) frmW.HideText();
                }
                else
                {
                    if (hint) frmW.HideText();
                    // Without a certificate, the method returns true with an empty error and shows
                    // only the message box.
                    result = true;
                    MessageBox.Show("Необходимо выбрать сертификат");
                }
            }
            catch (Exception ex)
            {
                if (hint) frmW.HideText();
                // Any exception, including one from creating folders or decoding, replaces the
                // retry messages in error and makes the result false.
                error = ex.Message + Environment.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                result = false;
            }
            frmW.ShowStep(string.Empty, string.Empty);
            return result;
        }

        /// <summary>
        /// Запрос сведений о событиях по заявлению выполняется
        /// </summary>
        /// <param name="sender">объект пославший сообщение</param>
        /// <param name="e">события</param>
        private void PS_loadEventDetailsCompleted(object sender, loadEventDetailsCompletedEventArgs e)
        {
        }
        /// <summary>
        /// Запрос сведений о событиях выполняется
        /// </summary>
        /// <param name="sender">объект пославший сообщение</param>
        /// <param name="e">события</param>
        private void PS_getEventsCompleted(object sender, getEventsCompletedEventArgs e)
        {
        }
        /// <summary>
        /// Создание нового пакета заявления выполняется
        /// </summary>
        /// <param name="sender">объект пославший сообщение</param>
        /// <param name="e">события</param>
        private void PS_createRequestCompleted(object sender, createRequestCompletedEventArgs e)
        {
        }
    }
}
