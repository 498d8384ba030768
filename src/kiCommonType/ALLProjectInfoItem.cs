/*
 * Represents one project variant that belongs to a file item and keeps it in step with a SQL
 * Server database through stored procedures. An instance is built either in memory from given
 * values or from a reader row. Save inserts it while nId is still Int32.MinValue and updates it
 * otherwise, and Del removes its child objects before the project row. The constructors, Save and
 * Del all raise the static ItemChangedEvent with a reason, so subscribers hear about every
 * instance. The other methods query child objects and measures and assemble the closing text for
 * printed output from prjEnd, per-object data and file-level text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.Sql;
using System.IO;
using alvaVel;
using aldeLia;

namespace kiCommonType
{
    public class ALLProjectInfoItem : ALLBaseInfoItem
    {
        /// <summary>
        /// The reason tells handlers whether the item was created in memory, loaded, added, altered
        /// or deleted.
        /// </summary>
        public delegate void ChangedEventHandler(ALLProjectInfoItem item, ALLICReason reason);
        /// <summary>
        /// Static, so one subscription receives changes of every project item, and the sender is
        /// passed as the first argument.
        /// </summary>
        public static event ChangedEventHandler ItemChangedEvent; //сообщить об изменении объекта (вызов базы)

        // Поля класса
        ALLProjectType nType;  
        string cName; 
        /// <summary>
        /// Every constructor sets this from the row or to psInUse, and Save only sends it and never
        /// changes it.
        /// </summary>
        ALLProjectStatus nStatus;   
        string cNumProject; //вариант проекта
        string cEndPM;      //заключение СРО - номер заключения экспертной организации
        string cSoglas;     //заключение СРО - согласующая организация
        string cNote;   
        string cEnd;    
        string cChange;
        ALLFileInfoItem fii;

        /// <summary>
        /// Создать новый проект
        /// </summary>
        public ALLProjectInfoItem(ALLFileInfoItem fileinfo, ALLProjectType type, string name, string num, string note, string change)
        {
            // Checked before any field is set, so a null file never reaches ItemChangedEvent.
            if (fileinfo == null) throw new ArgumentException("fileinfo не может быть null!");
            nType = type;
            cName = name;
            cNumProject = num;
            cNote = note;
            // This short form has no closing text or СРО parts, so all three start as empty
            // strings.
            cEnd = String.Empty;
            cEndPM = String.Empty;
            cSoglas = String.Empty;
            nStatus = ALLProjectStatus.psInUse;
            fii = fileinfo;
            cChange = change;
            // Raised last, from inside the constructor, so handlers already see every field filled
            // in.
            OnChanged(ALLICReason.crNew);
        }
        /// <summary>
        /// Same as the first constructor, but it also takes the closing text and the two СРО parts.
        /// </summary>
        public ALLProjectInfoItem(ALLFileInfoItem fileinfo, ALLProjectType type, string name, string num, string note, string end, string endpm, string soglas, string change)
        {
            if (fileinfo == null) throw new ArgumentException("fileinfo не может быть null!");

            nType = type;
            cName = name;
            cNumProject = num;
            cNote = note;
            cEnd = end;
            cEndPM = endpm;
            cSoglas = soglas;
            nStatus = ALLProjectStatus.psInUse;
            fii = fileinfo;
            cChange = change;
            OnChanged(ALLICReason.crNew);
        }

        /// <summary>
        /// Создать Объект из строки запроса к базе SQL
        /// </summary>
        public ALLProjectInfoItem(ALLFileInfoItem fileinfo, SqlDataReader r)
        {
            if (fileinfo == null) throw new ArgumentException("fileinfo не может быть null!");

            fii = fileinfo;
            // The database id is known here, so Save on a loaded item goes to the update branch.
            nId = Convert.ToInt32(r["nProjectId"]);
            cName = NullConvertorMS.ToString(r["cNameProject"]);
            nType = (ALLProjectType)r["nProjectType"];
            // nNumProject packs three parts joined by '$'. For example, "3$12-34$Org" gives
            // variant "3", expert number "12-34" and organisation "Org", while a plain "3" leaves
            // the last two empty.
            string[] a = NullConvertorMS.ToString(r["nNumProject"]).Split('$');
            cNumProject = a[0];
            cEndPM = String.Empty;
            if (a.Length > 1) cEndPM = a[1];
            cSoglas = String.Empty;
            if (a.Length > 2) cSoglas = a[2];
            nStatus = (ALLProjectStatus)r["nStatus"];
            cNote = NullConvertorMS.ToString(r["cNote"]);
            cEnd = NullConvertorMS.ToString(r["cEnd"]);     //дополнительный текст в КИ
            cChange = NullConvertorMS.ToString(r["cChange"]);
            // crQuery rather than crNew lets handlers tell a loaded item from one created in
            // memory.
            OnChanged(ALLICReason.crQuery);
        }

        /// <summary>
        /// Сохранить параметры объекта
        /// </summary>
        public bool Save(string name, string num, string note, string end, string endpm, string soglas, string change)
        {
            bool tempbool = false;
            ALLICReason change2;
            // Int32.MinValue marks an item that has no database row yet, so this branch inserts
            // it.
            if (nId == Int32.MinValue)
            {
                change2 = ALLICReason.crAdd;
                SqlConnection myconnection = MSSQLConnections.GetConnectionDATA();
                SqlCommand command = myconnection.CreateCommand();
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "zudProjectAdd";
                // fii.Id ties the project row to its file.
                command.Parameters.Add("@NZUDID", SqlDbType.BigInt).Value = fii.Id;
                command.Parameters.Add("@CNAMEPROJECT", SqlDbType.NVarChar).Value = name;
                // Type and status come from the fields, not from arguments, so Save cannot change
                // either of them.
                command.Parameters.Add("@NPROJECTTYPE", SqlDbType.Int).Value = (int)nType;
                // The insert packs all three parts in the same order as the update.
                command.Parameters.Add("@NNUMPROJECT", SqlDbType.NVarChar).Value = num + "$" + endpm + "$" + soglas;
                command.Parameters.Add("@NSTATUS", SqlDbType.Int).Value = (int)nStatus;
                command.Parameters.Add("@CNOTE", SqlDbType.NVarChar).Value = note;
                command.Parameters.Add("@CEND", SqlDbType.NVarChar).Value = end;
                command.Parameters.Add("@CCHANGE", SqlDbType.NVarChar).Value = change;
                // The procedure fills this output parameter with the new row id, which is read
                // back into nId below.
                command.Parameters.Add("@NPROJECTID", SqlDbType.BigInt).Direction = ParameterDirection.Output;

                // If the call throws, no field is assigned and no event is raised, so the object
                // keeps its old values.
                command.ExecuteNonQuery();
                nId = Convert.ToInt32(command.Parameters["@NPROJECTID"].Value);
                cName = name;
                cNumProject = num;
                cNote = note;
                cEnd = end;
                cEndPM = endpm;
                cSoglas = soglas;
                cChange = change;
                tempbool = true;
            }
            else
            {
                change2 = ALLICReason.crAlter;
                SqlConnection myconnection = MSSQLConnections.GetConnectionDATA();
                SqlCommand command = myconnection.CreateCommand();
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "zudProjectUpdate";
                command.Parameters.Add("@NZUDID", SqlDbType.BigInt).Value = fii.Id;
                command.Parameters.Add("@CNAMEPROJECT", SqlDbType.NVarChar).Value = name;
                command.Parameters.Add("@NPROJECTTYPE", SqlDbType.Int).Value = (int)nType;
                // Same packing as the insert. For example, num "3" with empty endpm and soglas is
                // stored as "3$$", which reads back as three parts, two of them empty. A '$'
                // inside num would shift the parts when they are read back.
                command.Parameters.Add("@NNUMPROJECT", SqlDbType.NVarChar).Value = num + "$" + endpm + "$" + soglas;
                command.Parameters.Add("@NSTATUS", SqlDbType.Int).Value = (int)nStatus;
                command.Parameters.Add("@CNOTE", SqlDbType.NVarChar).Value = note;
                command.Parameters.Add("@CEND", SqlDbType.NVarChar).Value = end;
                command.Parameters.Add("@CCHANGE", SqlDbType.NVarChar).Value = change;
                // Here nId selects the row to update instead of being returned.
                command.Parameters.Add("@NPROJECTID", SqlDbType.BigInt).Value = nId;
                command.ExecuteNonQuery();
                cName = name;
                cEnd = end;
                cNumProject = num;
                cEndPM = endpm;
                cNote = note;
                cChange = change;
                cSoglas = soglas;
                tempbool = true;
            }
            // Both branches set tempbool to true, so the event follows only a completed call, and
            // any exception passes to the caller.
            if (tempbool) OnChanged(change2);
            return tempbool;
        }


        /// <summary>
        /// Удалить текущий проект
        /// </summary>
        public bool Del()
        {
            // Child objects are deleted one by one before the project row. An item without a
            // database id throws here from GetObjectList.
            ALLObjectInfoItem[] arrObj = GetObjectList(true);
            foreach (ALLObjectInfoItem oii in arrObj)
            {
                // Lets the window process messages between deletions while a long list is removed.
                Application.DoEvents();
                oii.Del();
            }
            SqlConnection myconnection = MSSQLConnections.GetConnectionDATA();
            SqlCommand command = myconnection.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "zudProjectDelete";
            command.Parameters.Add("@NPROJECTID", SqlDbType.BigInt).Value = this.Id;

            command.ExecuteNonQuery();
            // nId is not reset, so the object still reports the deleted row's id. The method
            // returns true whenever no exception occurs.
            OnChanged(ALLICReason.crDel);
            return true;
        }

        /// <summary>
        /// Возвращает доступность операций над элементом дерева
        /// </summary>
        public void GetControlsAccessibility(out bool bCheckEnable, out bool bCheckOut, out bool bEdit, out string strTopTip)
        {
            // Starts from the file's answers; the project can only narrow editing further, never
            // grant what the file denies.
            fii.GetControlsAccessibility(out bCheckEnable, out bCheckOut, out bEdit, out strTopTip);
            // When the file denies editing, only the tip changes and the status is not checked.
            if (!bEdit)
            { strTopTip = "Вариант проекта " + cNumProject + " в режим просмотра"; return; }

            // An unsaved project keeps whatever the file allowed, but its tip asks to save first.
            if (New)
            { strTopTip = "Для дальнейшей работы с проектом необходимо сохранить его в базе"; return; }

            // Only psInUse keeps editing on. psAgreed and unknown values turn it off and keep the
            // file's tip, and psApproved replaces the tip.
            switch (nStatus)
            {
                case ALLProjectStatus.psInUse:
                    strTopTip = "Вариант проекта " + cNumProject + " в режиме редактирования, возможна смена статуса";
                    bEdit = true;
                    break;
                case ALLProjectStatus.psAgreed:
                    bEdit = false;
                    break;
                case ALLProjectStatus.psApproved:
                    strTopTip = "Утвержденный проект  не может быть изменен";
                    bEdit = false;
                    break;
                default:
                    bEdit = false;
                    break;
            }
        }
        /// <summary>
        /// An unsaved item is always editable. A saved one needs psInUse, and then the file
        /// decides.
        /// </summary>
        public override bool CanEdit()
        {
            if (New) return true;
            if (nStatus != ALLProjectStatus.psInUse) return false;

            return fii.CanEdit();
        }

        /// <summary>
        /// Возвращает список статусов в порядке перехода от пред., тек., сл.  Если элемент не имеет доп. статусов, то возвращается пустая строка
        /// </summary>
        public string[] GetStatusesString()
        {
            // Slot 0 holds the previous status, slot 1 the current one and slot 2 the next;
            // neighbours are two enum values apart.
            string[] arrRes = new string[3];
            int iStep = 2;
            ALLProjectStatus oldstat = nStatus;
            // psAgreed is shown as psInUse. This assigns the field itself, and oldstat is put
            // back before the method returns.
            if (oldstat == ALLProjectStatus.psAgreed) nStatus = ALLProjectStatus.psInUse;


            // For example, with a numeric status of 3, slot 0 gets the name of value 1 and slot 2
            // stays empty because 3 is not below 3.
            arrRes[1] = GetStatusString(nStatus);           

            // первый элемент массива
            if ((int)nStatus > 1)
                arrRes[0] = GetStatusString((ALLProjectStatus)((int)nStatus - iStep)); 
            else
                arrRes[0] = String.Empty;

            // третий элемент массива
            if ((int)nStatus < 3)
                arrRes[2] = GetStatusString((ALLProjectStatus)((int)nStatus + iStep)); 
            else
                arrRes[2] = String.Empty;

            nStatus = oldstat;
            return arrRes;
        }

        /// <summary>
        /// Возвращает название статуса по идентификатору статуса
        /// </summary>
        public static string GetStatusString(ALLProjectStatus status)
        {
            // psInUse and psAgreed map to the same text, so the two look alike in lists. Any other
            // value gets the default text.
            string cStatus;
            switch (status)
            {
                case ALLProjectStatus.psInUse:
                    cStatus = "В работе";
                    break;
                case ALLProjectStatus.psAgreed:
                    cStatus = "В работе";
                    break;
                case ALLProjectStatus.psApproved:
                    cStatus = "Утвержден";
                    break;
                default:
                    cStatus = "Неопределен";
                    break;
            }
            return cStatus;
        }

        /// <summary>
        /// Возвращает стиринг для типа проекта
        /// </summary>
        public string GetProjectTypeString()
        {

            // Only ptLandMan has a real name, and any other type yields the fallback text, which
            // then also appears in GetDir paths.
            switch (nType)
            {
                case ALLProjectType.ptLandMan:
                    return "проект";
                default:
                    return "неизв. тип проекта";
            }
        }

        /// <summary>
        /// ПОлучить директорию проекта
        /// </summary>
        /// <param name="closecon">Закрыть подключение</param>
        public string GetDir(bool closecon)
        {
            return File.GetFileDir(closecon) + "\\" + GetProjectTypeString() + "\\" + cNumProject;
        }

        /// <summary>
        /// Получить директорию документов проекта
        /// </summary>
        /// <param name="closecon">Закрыть подключение</param>
        public string GetDocDir(bool closecon)
        {
            return GetDir(closecon) + "\\Документы проекта";
        }

        /// <summary>
        /// Возвращает массив вложенных объектов (типа oiLandMan) для заполнения дерева
        /// </summary>
        public ALLObjectInfoItem[] GetObjectList(bool closecon = true)
        {
            // Child objects exist only for a project that already has a database row.
            if (nId == Int32.MinValue)
                throw new ArgumentNullException("Объекты могут быть получения только для созданного в базе дела.");

            List<ALLObjectInfoItem> obj = new List<ALLObjectInfoItem>();
            SqlConnection myconnection = MSSQLConnections.GetConnectionDATA();
            SqlCommand command = myconnection.CreateCommand();

            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "zuObjectSelectByProject";
            command.Parameters.Add("@nPROJECTID", SqlDbType.BigInt).Value = this.nId;

            // Each row becomes an object that keeps this project as its parent.
            SqlDataReader ri = command.ExecuteReader();
            while (ri.Read())
            {
                obj.Add(new ALLObjectInfoItem(this, ri));
            }
            ri.Close();
            // The first element serves as the IComparer for the whole list, so the sort order is
            // defined by ALLObjectInfoItem. An empty result skips the sort.
            if (obj.Count > 0)
                obj.Sort(obj[0]);

            return obj.ToArray();
        }

        /// <summary>
        /// Возвращает объект по ИД
        /// </summary>
        public ALLObjectInfoItem GetObjectByID(long id)
        {
            // Stays null when no row matches the id.
            ALLObjectInfoItem obj = null;

            SqlConnection myconnection = MSSQLConnections.GetConnectionDATA();
            SqlCommand command = myconnection.CreateCommand();

            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "zuObjectSelectById";
            command.Parameters.Add("@NID", SqlDbType.BigInt).Value = id;

            SqlDataReader ri = command.ExecuteReader();
            // If several rows came back, the last one would win.
            while (ri.Read())
                obj = new ALLObjectInfoItem(this, ri);
            ri.Close();

            return obj;
        }

        /// <summary>
        /// Возвращает объект по кадастровому номеру
        /// </summary>
        public ALLObjectInfoItem GetObjectByCadNum(string CadNum, bool closecon)
        {
            // Same guard as GetObjectList: the lookup needs the project's database id.
            if (nId == Int32.MinValue)
                throw new ArgumentNullException("Объекты могут быть получения только для созданного в базе дела.");

            ALLObjectInfoItem obj = null;
            SqlConnection myconnection = MSSQLConnections.GetConnectionDATA();
            SqlCommand command = myconnection.CreateCommand();

            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "zuObjectSelectByProject";
            command.Parameters.Add("@nProjectID", SqlDbType.BigInt).Value = this.nId;

            // Loads every object of the project and compares vellenixl numbers on the client. The
            // last match wins and a miss returns null; the match is exact and case-sensitive.
            SqlDataReader ri = command.ExecuteReader();
            while (ri.Read())
            {
                ALLObjectInfoItem h = new ALLObjectInfoItem(this, ri);
                if (h.oksVellenixlNumber == CadNum) obj = h;
            }
            ri.Close();

            return obj;
        }

        /// <summary>
        /// Collects the reference points of the given objects, keeping only OMC, SP and GPS measure
        /// types. Points are keyed by measPointNameForId, so a point shared by several objects
        /// appears once, with the first seen values. An empty input gives an empty array, not null.
        /// </summary>
        public geomOMSSimple[] GetOMSSimple(ALLObjectInfoItem[] arrObj)
        {
            geomOMSSimple[] arrRes = null;
            Dictionary<string, geomOMSSimple> arr = new Dictionary<string, geomOMSSimple>();
            foreach (ALLObjectInfoItem obj in arrObj)
            {
                // Measures are looked up by this project's Id together with each object's Id.
                geomMeasureItem[] arrMea = geomMeasureItem.GetMeasures(Id, obj.Id);
                foreach (geomMeasureItem mea in arrMea)
                    if (mea.measTypePoint == geomMeasurePointType.mptOMC ||
                        mea.measTypePoint == geomMeasurePointType.mptSP ||
                        mea.measTypePoint == geomMeasurePointType.mptGPS)
                            if (!arr.ContainsKey(mea.measPointNameForId))
                                arr.Add(mea.measPointNameForId, new geomOMSSimple(
                                    mea.measPointName,
                                    mea.measX,
                                    mea.measY,
                                    mea.measStatus,
                                    mea.measVid, mea.measSK,
                                    mea.measTypePoint));
            }
            // The array takes the dictionary's value order, which need not follow the input order.
            arrRes = new geomOMSSimple[arr.Count];
            arr.Values.CopyTo(arrRes, 0);

            return arrRes;
        }

        //----------------------------------------------------------------------------------
        // идентифицирует объект в строковом виде для дерева треш
        public override String ToString()
        {
            // For example, name "Park", variant "2" and note "n" give "Park (вариант 2),
            // примечание: n".
            return cName + " (вариант " + cNumProject + "), примечание: " + cNote; 
        }

        //----------------------------------------------------------------------------------
        // Сообщить об изменении, вызывает событие ItemChangedEvent
        protected void OnChanged(ALLICReason reason)
        {
            // The null check skips the call when no handler is attached to the static event.
            if (ItemChangedEvent != null) ItemChangedEvent(this, reason);
        }


        /// <summary>
        /// тип проекта
        /// </summary>
        public ALLProjectType prjType { get { return nType; } }
        /// <summary>
        /// наименование проекта
        /// </summary>
        public string prjName { get { return cName; } }
        /// <summary>
        /// вариант проекта
        /// </summary>
        public string prjNum { get { return cNumProject; } }
        /// <summary>
        /// полное имя проекта
        /// </summary>
        public string FullName { get { return cName + " (вариант " + cNumProject + ")"; } }
        /// <summary>
        /// примечание проекта
        /// </summary>
        public string prjNote { get { return cNote; } }
        /// <summary>
        /// окончания проекта
        /// </summary>
        public string prjEnd { get { return cEnd; } }
        /// <summary>
        /// заключение СРО - номер заключения экспертной организации
        /// </summary>
        public string prjEndPM { get { return cEndPM; } }
        /// <summary>
        /// заключение СРО - согласующая организация
        /// </summary>
        public string prjSoglas { get { return cSoglas; } }
        /// <summary>
        /// Builds closing text from prjEnd and, for parcel files, the file's MP6 conclusion, or the
        /// general one otherwise.
        /// </summary>
        public string prjEndPrint(long idki, bool sro)
        {
            string st = String.Empty;
            if (File.flType == ALLFileType.ftParcel) st = File.GetKIZAKMP6(idki);
            else st = File.GetKIZAK(idki);
            // With sro off, the file text is dropped and the result is prjEnd alone.
            if (!sro) st = String.Empty;
            // With file text present, prjEnd goes first on its own line, and an empty prjEnd adds
            // no leading newline.
            if (st != String.Empty)
            {
                if (prjEnd != String.Empty) st = prjEnd + Environment.NewLine + st;
            }
            else st = prjEnd;
            return st;
        }
        /// <summary>
        /// Same rule as prjEndPrint, except that parcel files take the MP8 conclusion text.
        /// </summary>
        public string prjEndPrint8(long idki, bool sro)
        {
            string st = String.Empty;
            if (File.flType == ALLFileType.ftParcel) st = File.GetKIZAKMP8(idki);
            else st = File.GetKIZAK(idki);
            if (!sro) st = String.Empty;
            if (st != String.Empty)
            {
                if (prjEnd != String.Empty) st = prjEnd + Environment.NewLine + st;
            }
            else st = prjEnd;
            return st;
        }
        /// <summary>
        /// Puts access sentences for the objects and their related objects between prjEnd and the
        /// file's conclusion. The caller must pass at least one object, since objs[0] is read.
        /// </summary>
        public string prjEndPrintAndDostup(long idki, bool sro, ALLObjectInfoItem[] objs)
        {
            List<ALLObjectInfoItem> l = new List<ALLObjectInfoItem>();
            // The candidate list comes from the project of the first given object.
            ALLObjectInfoItem[] all = objs[0].Project.GetObjectList(true);
            foreach (ALLObjectInfoItem obj in objs)
            {
                bool found = false;
                foreach (ALLObjectInfoItem added in l)
                    if (added.zuVellenixlNumber == obj.zuVellenixlNumber) found = true;
                if (!found) l.Add(obj);
                // Adds to the list the objects named as predecessors of the given ones, plus every
                // object whose operation is ooDefinition. Duplicates are removed by
                // zuVellenixlNumber, and the first occurrence is kept.
                foreach (ALLObjectInfoItem o in all)
                    if (obj.zuPrevNumbersOnly.Contains(o.zuVellenixlNumber) ||
                        o.zuOperation == ALLZUOperation.ooDefinition)
                    {
                        found = false;
                        foreach (ALLObjectInfoItem added in l)
                            if (added.zuVellenixlNumber == o.zuVellenixlNumber) found = true;
                        if (!found) l.Add(o);
                    }
            }
            // From here on, objs means the merged list built above.
            objs = l.ToArray();

            string st = String.Empty;
            // Each object adds one sentence per non-empty GrZu list, joined with ", " after empty
            // entries are skipped. For example, {"A:1", "", "A:2"} gives "A:1, A:2".
            for (int i = 1; i <= objs.Length; i++)
            {
                string ss = String.Empty;
                geomContourItem[] conts = geomContourItem.GetContourList(
                    objs[i - 1].Id,
                    geomContourTypeObject.ctZU,
                    objs[i - 1].zuVellenixlNumber);
                // United land use, or more than one contour, also produces one sentence per
                // contour, named by cnNumberViewParcel.
                if (objs[i - 1].zuName == ALLZUName.onUnitedLandUse || conts.Length > 1)
                {
                    string[] grzus = objs[i - 1].GrZu;
                    if (grzus.Length > 0)
                    {
                        for (int g = 1; g <= grzus.Length; g++)
                        {
                            if (!String.IsNullOrEmpty(grzus[g - 1])) ss += grzus[g - 1] + ", ";
                        }
                        // Strips the trailing ", " left by the join loop.
                        ss = ss.TrimEnd(' ').TrimEnd(',');
                        string st1 = "Доступ (проход или проезд от земель общего пользования, " +
                            "земельных участков общего пользования, территории общего пользования) к образуемому " +
                            "или измененному земельному участку " + objs[i - 1].zuVellenixlNumber + " обеспечен посредством " + ss;
                        // A list whose entries are all empty yields no sentence.
                        if (!String.IsNullOrEmpty(ss)) st += st1 + Environment.NewLine;
                    }
                    // Each contour's sentence uses its own GrZu list, so contours can differ in
                    // access.
                    foreach (geomContourItem cont in conts)
                    {
                        string[] contGrzus = cont.GrZu;
                        if (contGrzus.Length > 0)
                        {
                            ss = String.Empty;
                            for (int g = 1; g <= contGrzus.Length; g++)
                            {
                                if (!String.IsNullOrEmpty(contGrzus[g - 1])) ss += contGrzus[g - 1] + ", ";
                            }
                            ss = ss.TrimEnd(' ').TrimEnd(',');
                            string st1 = "Доступ (проход или проезд от земель общего пользования, " +
                                "земельных участков общего пользования, территории общего пользования) к образуемому " +
                                "или измененному земельному участку " + cont.cnNumberViewParcel + " обеспечен посредством " + ss;
                            if (!String.IsNullOrEmpty(ss)) st += st1 + Environment.NewLine;
                        }
                    }
                }
                else
                {
                    // A single-contour object gets only the object-level sentence.
                    string[] grzus = objs[i - 1].GrZu;
                    if (grzus.Length > 0)
                    {
                        ss = String.Empty;
                        for (int g = 1; g <= grzus.Length; g++)
                        {
                            if (!String.IsNullOrEmpty(grzus[g - 1])) ss += grzus[g - 1] + ", ";
                        }
                        ss = ss.TrimEnd(' ').TrimEnd(',');
                        string st1 = "Доступ (проход или проезд от земель общего пользования, " +
                            "земельных участков общего пользования, территории общего пользования) к образуемому " +
                            "или измененному земельному участку " + objs[i - 1].zuVellenixlNumber + " обеспечен посредством " + ss;
                        if (!String.IsNullOrEmpty(ss)) st += st1 + Environment.NewLine;
                    }
                }
            }

            // The same file text as prjEndPrint8, under the same sro rule.
            string pr = String.Empty;
            if (File.flType == ALLFileType.ftParcel) pr = File.GetKIZAKMP8(idki);
            else pr = File.GetKIZAK(idki);
            if (!sro) pr = String.Empty;
            // With file text present, the result is prjEnd (if any), the access sentences and the
            // file text, each on its own line. Without it, the result is prjEnd, a newline, then
            // the sentences, so an empty prjEnd still leaves a leading newline.
            if (pr != String.Empty)
            {
                if (prjEnd != String.Empty) pr = prjEnd + Environment.NewLine + st + Environment.NewLine + pr;
                else pr = st + Environment.NewLine + pr;
            }
            else pr = prjEnd + Environment.NewLine + st;
            return pr;
        }
        /// <summary>
        /// Produces the same combination as prjEndPrint8 for the same idki and sro, with no access
        /// sentences.
        /// </summary>
        public string prjEndPrintNotDostup(long idki, bool sro, ALLObjectInfoItem[] objs)
        {
            string st = String.Empty;
            if (File.flType == ALLFileType.ftParcel) st = File.GetKIZAKMP8(idki);
            else st = File.GetKIZAK(idki);
            if (!sro) st = String.Empty;
            if (st != String.Empty)
            {
                if (prjEnd != String.Empty) st = prjEnd + Environment.NewLine + st;
            }

            else st = prjEnd;
            return st;
        }
        /// <summary>
        /// Adds error formulas of the child objects after prjEnd, then the file's TP6 conclusion
        /// when sro is set. Child objects are loaded from the database on each call.
        /// </summary>
        public string prjEndPrintTP6Xml(long idki, bool sro)
        {
            string rv = prjEnd;
            string ss = string.Empty;
            foreach (ALLObjectInfoItem obj in GetObjectList(true))
            {
                // Adds one line for each object that has an area-error formula, naming its
                // oksVellenixlNumber. The shared heading is added only when at least one formula
                // exists.
                if (!string.IsNullOrEmpty(obj.oksFormulaEr))
                    ss += obj.oksFormulaEr + " (объект с КН " + obj.oksVellenixlNumber + ")" + Environment.NewLine;
            }
            // For example, an empty prjEnd with one formula gives a leading newline, the heading,
            // a newline and the formula line.
            if (!string.IsNullOrEmpty(ss))
                rv = rv + Environment.NewLine +
                    "Средняя квадратическая погрешность определения (вычисления) площади здания, сооружения, помещения," +
                    " машино-места, площади застройки сооружения вычислена по формуле:" + Environment.NewLine + ss;

            // This variant always takes the TP6 conclusion, whatever the file type.
            string pr = File.GetKIZAKTP6(idki);
            if (!sro) pr = string.Empty;
            if (!string.IsNullOrEmpty(pr))
            {
                if (!string.IsNullOrEmpty(rv)) pr = rv + Environment.NewLine + pr;
            }
            else pr = rv;
            return pr;
        }
        /// <summary>
        /// Same assembly as prjEndPrintTP6Xml, but it ends with the general conclusion text.
        /// </summary>
        public string prjEndPrintTP6Doc(long idki, bool sro)
        {
            string rv = prjEnd;
            string ss = string.Empty;
            foreach (ALLObjectInfoItem obj in GetObjectList(true))
            {
                if (!string.IsNullOrEmpty(obj.oksFormulaEr))
                    ss += obj.oksFormulaEr + " (объект с КН " + obj.oksVellenixlNumber + ")" + Environment.NewLine;
            }
            if (!string.IsNullOrEmpty(ss))
                rv = rv + Environment.NewLine +
                    "Средняя квадратическая погрешность определения (вычисления) площади здания, сооружения, помещения," +
                    " машино-места, площади застройки сооружения вычислена по формуле:" + Environment.NewLine + ss;

            // The general conclusion is used here for every file type.
            string pr = File.GetKIZAK(idki);
            if (!sro) pr = string.Empty;
            if (!string.IsNullOrEmpty(pr))
            {
                if (!string.IsNullOrEmpty(rv)) pr = rv + Environment.NewLine + pr;
            }
            else pr = rv;
            return pr;
        }
        /// <summary>
        /// Raw change text as stored in cChange, set by the constructors and by Save.
        /// </summary>
        public string prjChange { get { return cChange; } }


        /// <summary>
        /// Read-only; nothing in this class changes the status after construction.
        /// </summary>
        public ALLProjectStatus prjStatus { get { return nStatus; } }
        /// <summary>
        /// файл
        /// </summary>
        public ALLFileInfoItem File { get { return fii; } }

    }

}
