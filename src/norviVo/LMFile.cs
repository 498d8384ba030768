/*
 * Resolves template variables for one case file from its request row Req and from its lists of
 * documents, executors, targets, objects, projects and agreements. FillScalarResult and
 * FillVectorResult dispatch on the lowercased prefix produced by LMBaseInt.GetValue. Some prefixes
 * are answered from Req columns directly; others go to the customer or agent LMSubject, the
 * approved LMProject, or each LMDocument, LMObject or LMSurveyAgree. Customer, Agent, Parent, the
 * two approved projects and the shared CadEng dictionary are created or found on first access and
 * then cached. FindObject and HasTarget walk upward through Parent links, and the two
 * survey-notice methods call GetValue on the file itself and reshape the resulting tables.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace norviVo
{
    public class LMFile:LMBaseInt
    {
        private DataRow _req;
        private LMSubject _customer;
        private LMSubject _agent;
        private DataRowCollection _targets;
        private DataRowCollection _execs;
        private LMDocument[] _docs;
        /// <summary>
        /// The array fields hold candidate projects, and the matching ...Approved fields cache the
        /// entry that the properties pick from them.
        /// </summary>
        private LMProject[] _projectLMD;
        private LMProject _projectLMDApproved;
        private LMProject[] _projectContr;
        private LMProject _projectContrApproved;
        private LMObject[] _objects;
        private LMSurveyAgree[] _sagrees;
        /// <summary>
        /// Static, so one dictionary is shared by every LMFile instance.
        /// </summary>
        private static Dictionary<string, string> _dictKI;
        public LMFile(long id):base(id)
        {
            _customer = null;
            _agent = null;
            _req = null;
            _targets = null;
            _execs = null;
            _docs = null;
            _projectLMD = null;
            _projectLMDApproved = null;
            _projectContr = null;
            _projectContrApproved = null;
            _objects = null;
            _sagrees = null;
            // Clearing this static field resets the shared dictionary for all instances; CadEng
            // rebuilds it on its next read.
            _dictKI = null;
        }
        /// <summary>
        /// Returns true for a known prefix even when the value is empty. Returns false for an
        /// unknown prefix or field, which GetValue turns into an exception.
        /// </summary>
        public override bool FillScalarResult( string prefix, string field, ref string vsr)
        {
            bool res = true;
            switch (prefix)
            {
                case "дело":
                    res = GetFileInfo(field, ref vsr);
                    break;
                // With no customer id in Req, only "наименование/фио" gets a value, read from the
                // cCustomer text. Any other field gives "" and still counts as supported.
                case "зак": //Заказчик - рабочий экземпляр
                    if (Customer == null)
                    {
                        if (field == "наименование/фио")
                            vsr = Req["cCustomer"].ToString();
                        else
                            vsr = string.Empty;
                    }
                    else
                        res = Customer.FillScalarResult("Суб:", field, ref vsr);
                    break;
                // Same fallback as the customer, but reading cAgentCustomer.
                case "предст": //Представитель заказчика-рабочий экземпляр
                    if (Agent == null)
                    {
                        if (field == "наименование/фио")
                            vsr = Req["cAgentCustomer"].ToString();
                        else
                            vsr = string.Empty;
                    }
                    else
                        res = Agent.FillScalarResult("Суб:", field, ref vsr);
                    break;
                case "предсттитул": //Представитель заказчика для титульника
                    if (Agent == null)
                    {
                        if (field == "наименование/фио")
                            vsr = Req["cAgentCustomer"].ToString();
                        else
                            vsr = string.Empty;
                    }
                    else
                    {
                        res = Agent.FillScalarResult("Суб:", field, ref vsr);
                        string[] t = vsr.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        // The shortening reads the first character of parts 1 and 2; empty parts
                        // from repeated spaces are dropped before counting words.
                        if (t.Length == 3)
                        {
                            // With exactly three words the value becomes surname plus initials,
                            // for example "Aaa Bbb Ccc" becomes "Aaa B. C."; any other word count
                            // keeps the full text.
                            vsr = t[0] + " " + t[1][0].ToString() + ". " + t[2][0].ToString() + ".";
                        }
                    }
                    break;
                case "зактитул": //Заказчик для титульника
                    if (Customer == null)
                    {
                        if (field == "наименование/фио")
                            vsr = Req["cCustomer"].ToString();
                        else
                            vsr = string.Empty;
                    }
                    else
                    {
                        res = Customer.FillScalarResult("Суб:", field, ref vsr);
                        // Same three-word shortening as the representative's title form.
                        string[] t = vsr.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        if (t.Length == 3)
                        {
                            vsr = t[0] + " " + t[1][0].ToString() + ". " + t[2][0].ToString() + ".";
                        }
                    }
                    break;
                // When ProjectLMDApproved is null, the result stays "" and the variable still
                // counts as supported; "проекттз" resolves the same way.
                case "эскпроект":
                    if (ProjectLMDApproved != null)
                        res = ProjectLMDApproved.FillScalarResult("проект", field, ref vsr);
                    break;
                    case "проекттз":
                    if (ProjectLMDApproved != null)
                        res = ProjectLMDApproved.FillScalarResult("проект", field, ref vsr);
                    break;
                case "техпроект":
                    if (ProjectContrApproved != null)
                        res = ProjectContrApproved.FillScalarResult("проект", field, ref vsr);
                    break;
                case "ки":
                    // The field is used as a CadEng key; a missing key makes the variable
                    // unsupported.
                    if (CadEng.ContainsKey(field))
                        vsr = CadEng[field];
                    else
                        res = false;
                    break;
                default:
                    res = false;
                    break;  
            }
            return res;
        }
        /// <summary>
        /// Each case appends rows to vvr. A project-based prefix adds no rows and returns true when
        /// the matching approved project is null, so the template gets an empty list rather than an
        /// error.
        /// </summary>
        public override bool FillVectorResult(string prefix, string[] fields, VarVectorResult vvr)
        {
            bool res = true;
            switch (prefix)
            {
                case "оглд":
                    res = FillContents(fields, vvr);
                    break;
                case "спдок":
                    res = FillDocs(fields, vvr);
                    break;
                case "оглэп":
                    if (ProjectLMDApproved != null)
                        res = ProjectLMDApproved.FillVectorResult("огл", fields, vvr);
                    break;
                case "оглтз":
                    if (ProjectLMDApproved != null)
                        res = ProjectLMDApproved.FillVectorResult("огл", fields, vvr);
                    break;
                case "оглтп":
                    if (ProjectContrApproved != null)
                        res = ProjectContrApproved.FillVectorResult("огл", fields, vvr);
                    break;
                case "исп":
                    res = FillExecs(fields, vvr, -1);
                    break;
                case "исподин":
                    res = FillExec(fields, vvr);
                    break;
                case "целипров":
                    res = FillTargets(fields, vvr);
                    break;
                case "местпров":
                    res = FillPlaces(fields, vvr);
                    break;
                case "дог":
                    res = FillContracts(fields, vvr);
                    break;
                case "исхзу":
                    res = FillObjects(fields, vvr);
                    break;
                case "исхзуправа":
                    res = FillRights(fields, vvr);
                    break;
                case "исхчзу":
                    res = FillParts(fields, vvr);
                    break;
                // Both prefixes share one source here and in the cases below, so both names give
                // identical rows.
                case "утвтззу":
                case "проектзу":
                    if(ProjectLMDApproved != null)
                        res = ProjectLMDApproved.FillVectorResult("проектзу", fields, vvr);
                    break;
                case "утвтзчзу":
                case "проектчзу":
                    if (ProjectLMDApproved != null)
                        res = ProjectLMDApproved.FillVectorResult("проектчзу", fields, vvr);
                    break;
                case "утвтпзу":
                    if (ProjectContrApproved != null)
                        res = ProjectContrApproved.FillVectorResult("проектзу", fields, vvr);
                    break;
                case "утвтпчзу":
                    if (ProjectContrApproved != null)
                        res = ProjectContrApproved.FillVectorResult("проектчзу", fields, vvr);
                    break;
                case "омс":
                    if (ProjectContrApproved != null)
                        res = ProjectContrApproved.FillVectorResult("омс", fields, vvr);
                    break;
                case "соглмеж":
                    res = FillSagrees(fields, vvr);
                    break;

                default:
                    res = false;
                    break;
            }
            return res;
        }
        private bool GetFileInfo(string field, ref string vsr)
        {
            bool res = true;
            switch (field)
            {
                case "реестровый номер":
                    vsr = Req["cNumRegZud"].ToString();
                    break;
                case "номер в госфонде":
                    vsr = Req["cNumGosFond"].ToString();
                    break;
                case "наименование":
                    vsr = Req["cNameZud"].ToString();
                    break;
                case "объекты землеустройства":
                    vsr = Req["cObjectZud"].ToString();
                    break;
                // Objects with an empty cRegNum are skipped. The others are appended as "№ number
                // от date" and joined with ", ", with no separator before the first entry. The
                // text is appended to vsr, so any initial value from the caller stays in front.
                case "список номеров и дат кв зу":
                    LMObject[] objs = Objects;
                    string sep = string.Empty;
                    for (int i = 0; i < objs.Length; ++i)
                    {
                        LMObject o = objs[i];
                        string regnum = o.Req["cRegNum"].ToString();
                        string dateReg = GetRowValue(o.Req, "dDateReg");
                        if (regnum.Length > 0)
                        {
                            vsr += sep + "№ " + regnum + " от " + dateReg;
                            sep = ", ";
                        }
                    }
                    break;
                case "листов в деле":
                    // Adds the pages of the included documents to the pages of each approved
                    // project: 10 + 5 + 0 gives "15".
                    int s = Pages;
                    if(this.ProjectLMDApproved != null)
                        s += ProjectLMDApproved.Pages;
                    if (ProjectContrApproved != null)
                        s += ProjectContrApproved.Pages;
                    vsr = s.ToString();
                    break;
                case "эпвар"://число эскиз-проектов
                    // Counts every project in the list, approved or not; "птвар" returns the same
                    // count.
                    vsr = ProjectsLMD.Length.ToString();
                    break;
                case "птвар"://число эскиз-проектов
                    vsr = ProjectsLMD.Length.ToString();
                    break;
                case "тпвар"://число техпроектов
                    vsr = ProjectsContr.Length.ToString();
                    break;
                default:
                    res = false;
                    break;
            }
            return res;
        }
        private bool FillContents(string[] fields, VarVectorResult vvr)
        {
            bool res = true;
            // pages is the first page of the current document and count is its item number, and
            // both advance only for included documents. With included documents of 3 and 4 pages,
            // the rows show items 1 and 2 at pages 1 and 4.
            int pages = 1;
            int count = 1;
            for (int i = 0; i < Docs.Length; ++i)
            {
                if (!Docs[i].Include)
                    continue;
                string[] stroka = vvr.AddEmptyRow();
                for (int j = 0; j < fields.Length; ++j)
                {
                    switch (fields[j])
                    {
                        case "номер пункта":
                            stroka[j] = count.ToString();
                            break;
                        case "номер страницы":
                            stroka[j] = pages.ToString();
                            break;
                        default:
                            stroka[j] = string.Empty;
                            // res &= keeps filling the rest of the row after a failed field, and
                            // the loop stops after that row, so a bad field leaves one partly
                            // filled row in vvr.
                            res &= Docs[i].FillScalarResult("Док:", fields[j], ref stroka[j]);
                            break;
                    }
                }
                ++count;
                pages += Docs[i].Pages;
                if (!res)
                    break;
            }
            return res;
        }
        private bool FillDocs(string[] fields, VarVectorResult vvr)
        {
            bool res = true;
            // Unlike FillContents, this lists every document whether or not Include is set.
            for (int i = 0; i < Docs.Length; ++i)
            {
                string[] stroka = vvr.AddEmptyRow();
                for (int j = 0; j < fields.Length; ++j)
                {
                    stroka[j] = string.Empty;
                    res &= Docs[i].FillScalarResult("Док:", fields[j], ref stroka[j]);
                }
                if (!res)
                    break;
            }
            return res;
        }
        private bool FillExecs(string[] fields, VarVectorResult vvr, int rownum)
        {
            bool res = true;
            for (int i = 0; i < Execs.Count; ++i)
            {
                // A rownum of -1 takes every executor; a rownum of 0 or more keeps only that
                // index.
                if (rownum >= 0 && rownum != i)
                    continue;
                DataRow r = Execs[i];
                string[] stroka = vvr.AddEmptyRow();
                for (int j = 0; j < fields.Length; ++j)
                {
                    switch (fields[j])
                    {
                        case "фио":
                            // Joins last name, first name and patronymic with single spaces.
                            stroka[j] = r["cLastName"].ToString() + " " + r["cNameUser"].ToString() + " " + r["cPatronymicName"].ToString();
                            break;
                        case "должность":
                            stroka[j] = r["cProfession"].ToString();
                            break;
                        case "вид работ":
                            stroka[j] = r["cTypeExecutor"].ToString();
                            break;
                        case "дата начала":
                            stroka[j] = GetRowValue(r, "dBegin");
                            break;
                        case "дата окончания":
                            stroka[j] = GetRowValue(r, "dEnd");
                            break;
                        default:
                            // An unknown field makes the whole call fail, but the current row is
                            // still finished before the loop stops.
                            res = false;
                            break;
                    }
                }
                if (!res)
                    break;
            }
            return res;
        }
        private bool FillExec(string[] fields, VarVectorResult vvr)
        {
            // A scratch result with three fields that FillExecs always accepts is filled only to
            // count executors. With 0 executors it returns true and adds no rows; with 1 it fills
            // that executor into vvr; with more it throws.
            VarVectorResult exs = new VarVectorResult(3, vvr.IsTable);
            bool res = FillExecs(new string[] { "фио","должность","вид работ"}, exs, -1);
            if (!res)
                return false;
            if (exs.RowsData == 0)
                return true;
            int num = -1;
            if (exs.RowsData == 1)
            {
                num = 0;
            }
            else
            {
                throw new ArgumentException("Не выбран исполнитель");
            }
            if (num >= 0)
                res = FillExecs(fields, vvr, num);
            return res;
        }

        /// <summary>
        /// Adds one row per target row, with columns from cNameTarget and cText.
        /// </summary>
        private bool FillTargets(string[] fields, VarVectorResult vvr)
        {
            bool res = true;
            for (int i = 0; i < Targets.Count; ++i)
            {
                DataRow dr = Targets[i];
                string[] row = vvr.AddEmptyRow();
                for (int j = 0; j < fields.Length; ++j)
                {
                    switch (fields[j])
                    {
                        case "цель проведения работ":
                            row[j] = dr["cNameTarget"].ToString();
                            break;
                        case "описание":
                            row[j] = dr["cText"].ToString();
                            break;
                        default:
                            res = false;
                            break;
                    }
                }
                if (!res)
                    break;
            }
            return res;
        }
        private bool FillPlaces(string[] fields, VarVectorResult vvr)
        {
            bool res = true;
            // Splitting on '\n' and trimming '\r' accepts both "\r\n" and "\n" line breaks. An
            // empty cWorkPlace gives one row with empty text, because splitting "" yields one
            // empty piece.
            string[] txt = Req["cWorkPlace"].ToString().Split('\n');
            for (int i = 0; i < txt.Length; ++i)
            {
                string[] row = vvr.AddEmptyRow();
                for (int j = 0; j < fields.Length; ++j)
                {
                    switch (fields[j])
                    {
                        case "место проведения работ":
                            row[j] = txt[i].TrimEnd('\r');
                            break;
                        default:
                            res = false;
                            break;
                    }
                }
                if (!res)
                    break;
            }
            return res;
        }
        private bool FillContracts(string[] fields, VarVectorResult vvr)
        {
            bool res = true;
            // Each line must be "number;date" with exactly one ';'. An empty cContract yields one
            // empty line with no ';', which throws.
            string[] contr = Req["cContract"].ToString().Split('\n');
            for (int i = 0; i < contr.Length; ++i)
            {
                string[] sostav = contr[i].TrimEnd('\r').Split(';');
                if (sostav.Length != 2)
                    throw new ArgumentException("Строка " + contr[i] + "описания договора имеет неверный формат");
                string[] row = vvr.AddEmptyRow();
                for (int j = 0; j < fields.Length; ++j)
                {
                    switch (fields[j])
                    {
                        case "номер договора":
                            row[j] = sostav[0].TrimEnd('\r');
                            break;
                        case "дата договора":
                            row[j] = sostav[1].TrimEnd('\r');
                            break;
                        default:
                            res = false;
                            break;
                    }
                }
                if (!res)
                    break;
            }
            return res;
        }
        private bool FillObjects(string[] fields, VarVectorResult vvr)
        {
            bool res = true;
            for (int i = 0; i < Objects.Length; ++i)
            {
                string[] row = vvr.AddEmptyRow();
                for (int j = 0; j < fields.Length; ++j)
                {
                    row[j] = string.Empty;
                    // Each object gives one row, and each field is filled through that object with
                    // the "зу" prefix.
                    res &= Objects[i].FillScalarResult("зу", fields[j], ref row[j]);
                }
                if (!res)
                    break;
            }
            return res;
        }

        private bool FillRights(string[] fields, VarVectorResult vvr)
        {
            bool res = true;
            for (int i = 0; i < Objects.Length; ++i)
            {
                // Each object appends its own rights rows to the shared vvr, so the result holds
                // all rows in object order.
                res &= Objects[i].FillVectorResult("права", fields, vvr);
                if (!res)
                    break;
            }
            return res;
        }
        private bool FillParts(string[] fields, VarVectorResult vvr)
        {
            bool res = true;
            for (int i = 0; i < Objects.Length; ++i)
            {
                // Part rows are collected the same way, with each object appending to the shared
                // vvr.
                res &= Objects[i].FillVectorResult("чзу", fields, vvr);
                if (!res)
                    break;
            }
            return res;
        }
        private bool FillSagrees(string[] fields, VarVectorResult vvr)
        {
            bool res = true;
            for (int i = 0; i < SAgrees.Length; ++i)
            {
                string[] row = vvr.AddEmptyRow();
                for (int j = 0; j < fields.Length; ++j)
                {
                    row[j] = string.Empty;
                    // Adds one row per agreement, each field resolved through the agreement's
                    // "согл" prefix.
                    res &= SAgrees[i].FillScalarResult("согл", fields[j], ref row[j]);
                }
                if (!res)
                    break;
            }
            return res;
        }
        /// <summary>
        /// Builds the notification list: every approved plot crossed with every rights subject and
        /// every agreement party. The columns are name, holders, vellenixl number and address, and
        /// cadnums lists the plot numbers joined with ", ".
        /// </summary>
        public void GetSurveyNotifyNote(out VarVectorResult vvr, out string cadnums)
        {
            // subjects has name and cadastral number; agree has organization, representative and
            // plot; owners has number, holders and address.
            VarVectorResult subjects = (VarVectorResult)GetValue("исхзуправа : список | суб : ФИО/наименование | кадастровый номер : Номер");
            VarVectorResult agree = (VarVectorResult)GetValue("соглмеж : список | орг : Организация | предст : Представитель | зу : ЗУ");
            VarVectorResult owners = (VarVectorResult)GetValue("утвтпзу : список | кадастровый номер : № | правообладатели : Правообладатели | адрес : Адрес");
            cadnums = string.Empty;
            vvr = new VarVectorResult(4, false);
            string sep = string.Empty;
            // For each plot, rows are added for all subjects and then for all agreement parties,
            // so 2 plots, 3 subjects and 1 party give 2*(3+1) = 8 rows.
            foreach (string[] r in owners.Rows)
            {
                cadnums += sep + r[0];
                foreach (string[] s in subjects.Rows)
                {
                    vvr.AddRow(new string[] { s[0], r[1], r[0], r[2] });
                }
                foreach (string[] s in agree.Rows)
                {
                    string val = string.Empty;
                    // The party name is "organization (representative)", or just the
                    // representative when the organization is empty.
                    if (s[0].Length > 0)
                        val = s[0] + " (" + s[1] + ")";
                    else
                        val = s[1];
                    vvr.AddRow(new string[] { val, r[1], r[0], r[2] });
                }
                sep = ", ";
            }
        }

        public void GetSurveyNotifyAct(out VarVectorResult vvrTop, out VarVectorResult vvrTable)
        {
            vvrTop = (VarVectorResult)GetValue("утвтпзу : список | кадастровый номер : № | правообладатели : Правообладатели");
            // The name is requested twice so each row has three columns, matching vvrTable; the
            // copy is cleared below, which gives name, "", number.
            VarVectorResult subjects = (VarVectorResult)GetValue("исхзуправа : список | суб : фио/наименование | суб : фио/наименование | кадастровый номер : Номер");
            vvrTable = new VarVectorResult(3, true);
            for (int i = 0; i < subjects.Rows.Count; ++i)
            {
                // Rows are changed in place, and vvrTable holds the same arrays that subjects
                // holds.
                subjects.Rows[i][1] = string.Empty;
                vvrTable.AddRow(subjects.Rows[i]);
            }
            VarVectorResult agree = (VarVectorResult)GetValue("соглмеж : список | орг : Организация | предст : Представитель | зу : ЗУ");
            for (int i = 0; i < agree.Rows.Count; ++i)
            {
                // A party with no organization moves its representative into the first column and
                // leaves the second empty.
                if (agree.Rows[i][0].Length == 0)
                {
                    agree.Rows[i][0] = agree.Rows[i][1];
                    agree.Rows[i][1] = string.Empty;
                }
                vvrTable.AddRow(agree.Rows[i]);
            }
        }

        /// <summary>
        /// Searches the top-level objects and their direct Childs and returns the first whose
        /// CadNum equals cnp. If none matches, it repeats the search in the parent file chain and
        /// returns null when no file in the chain matches.
        /// </summary>
        public LMObject FindObject(allCommonTypeObmen.actCadNumPlot cnp)
        {
            foreach (LMObject o in Objects)
            {
                if (o.CadNum.Equals(cnp))
                    return o;
                foreach (LMObject po in o.Childs)
                    if (po.CadNum.Equals(cnp))
                        return po;
            }
            if(Parent != null)
                return Parent.FindObject(cnp);
            return null;
        }
        public DataRow Req { get { return _req; } }
        public LMSubject Customer 
        { 
            get 
            {
                // Created once when nCustomerId is present. If the column is DBNull the result is
                // null, and the scalar variables fall back to Req text.
                if (Req["nCustomerId"] != System.DBNull.Value)
                {
                    if (_customer == null)
                        _customer = new LMSubject(Convert.ToInt32(Req["nCustomerId"]));
                }
                return _customer; 
            } 
        }
        public LMSubject Agent 
        {
            get 
            {
                // Same lazy creation as Customer, keyed by nAgentCustomerId.
                if (Req["nAgentCustomerId"] != System.DBNull.Value)
                {
                    if (_agent == null)
                        _agent = new LMSubject(Convert.ToInt32(Req["nAgentCustomerId"]));
                }
                return _agent; 
            }
        }
        public DataRowCollection Targets { get { return _targets; } }
        public DataRowCollection Execs { get { return _execs; } }
        public LMDocument[] Docs { get { return _docs; } }
        public LMProject[] ProjectsLMD { get { return _projectLMD; } }
        public LMProject ProjectLMDApproved
        {
            get
            {
                // Picks the first project whose nStatus is 3. Only a found project is cached, so
                // while none matches every read scans the list again.
                if (_projectLMDApproved == null)
                {
                    foreach (LMProject p in ProjectsLMD)
                        if (Convert.ToInt32(p.Req["nStatus"]) == 3)
                        {
                            _projectLMDApproved = p;
                            break;
                        }
                }
                return _projectLMDApproved;
            }
        }
        public LMProject[] ProjectsContr { get { return _projectContr; } }
        public LMProject ProjectContrApproved
        {
            get
            {
                if (_projectContrApproved == null)
                {
                    // Same selection rule and caching as ProjectLMDApproved, applied to
                    // ProjectsContr.
                    foreach (LMProject p in ProjectsContr)
                        if (Convert.ToInt32(p.Req["nStatus"]) == 3)
                        {
                            _projectContrApproved = p;
                            break;
                        }
                }
                return _projectContrApproved;
            }
        }
        public LMObject[] Objects { get { return _objects; } }
        public LMSurveyAgree[] SAgrees { get { return _sagrees; } }
        public static Dictionary<string, string> CadEng
        {
            get
            {
                // The keys are the field names that the "ки" prefix accepts, and each maps to the
                // text that variable returns.
                if (_dictKI == null)
                {
                    Dictionary<string, string> dict = new Dictionary<string, string>();
                    dict["OrgName"] = "наименование орг./фио ип";
                    dict["OrgAddress"] = "почтовый адрес";
                    dict["OrgEmail"] = "электронная почта";
                    dict["OrgINN"] = "инн";
                    dict["OrgPhone"] = "телефон";
                    dict["OrgOKPO"] = "окпо";
                    dict["OrgKINum"] = "номер квалификационного аттестата ки";
                    dict["OrgKIReg"] = "номер в реестре ки";
                    dict["GRN"] = "грн";
                    dict["UrName"] = "наименование юридического лица";
                    _dictKI = dict;
                }
                return _dictKI;
            }
        }
        public int Pages
        {
            get
            {
                // Counts only documents with Include set, the same documents FillContents numbers.
                int s = 0;
                foreach(LMDocument doc in Docs)
                    if(doc.Include)
                        s += doc.Pages;
                return s;
            }
        }
        /// <summary>
        /// The name, then " №", then the registry number.
        /// </summary>
        public string FullName { get { return Req["cNameZud"].ToString() + " №" + Req["cNumRegZud"].ToString(); } }
        public bool HasTarget(int target)
        {
            // Checks this file's targets by nTargetId, then each ancestor through Parent, and
            // returns true on the first match.
            foreach (DataRow dr in Targets)
                if (Convert.ToInt32(dr["nTargetId"]) == target)
                    return true;
            if (Parent != null)
                return Parent.HasTarget(target);
            return false;
        }
        private LMFile _parent;
        public LMFile Parent
        {
            get {
                // The parent is created from nParentZudId once per instance. It is null when the
                // column is DBNull, which ends the upward walk in FindObject and HasTarget.
                if (_parent == null)
                    if (Req["nParentZudId"] != DBNull.Value)
                        _parent = new LMFile(Convert.ToInt32(Req["nParentZudId"]));
                return _parent; 
            }
        }
    }
}
