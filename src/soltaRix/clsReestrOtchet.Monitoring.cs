/*
 * Builds Excel reports and HTML table rows from registry subjects, their work records and
 * monitoring remarks, all as static members of clsReestrOtchet. Each spreadsheet report creates
 * the TMP folder under the application start path and opens an MSExcel workbook on a timestamped
 * or period-named file. It writes a header with SetValue, then one record per call with an
 * advancing second argument, while frmWait shows progress over the subject list. The monitoring
 * reports walk each subject's monitors, read their status history and scan the CHECKIN flag
 * string, where a '1' at position j selects error name KIE[j]; Concat merges a monitor's flags
 * with those of its parent monitors by OR. SendMonitoringData(int), SendMonitoringData(int,
 * webSRO) and SendMonitoringDataAll write no workbook and return concatenated <tr> rows for
 * monitors that are due soon and have no final status.
 */
using alvaVel;
using xmlControl;
using welsaNia;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace soltaRix
{
    public partial class clsReestrOtchet
    {
        #region отчет место работы на дату Сведения в реестре местах работы старое
        /// <summary>
        /// Writes one row per real subject that has a registry number, with three five-cell blocks
        /// of work data (type 0, type 1, type 2), then saves the workbook and shows it.
        /// </summary>
        public static void InformationWorkPlaceold()
        {
            Directory.CreateDirectory(Application.StartupPath + @"\TMP");
            // The hh format is the 12-hour clock, so two runs exactly twelve hours apart would
            // produce the same file name.
            string fileName = Application.StartupPath + @"\TMP\Место_работы_на_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".xls";
            MSExcel excel = new MSExcel(fileName, true, false);
            frmWait wait = new frmWait();
            objSUBJECT[] subs = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);
            // j counts only the rows actually written; it gives both the running number and the
            // position of the next row.
            int j = 0;
            dictSubjectRF dict = new dictSubjectRF();
            int row = 1, col = 1;
            // The 20 headers are the running number, registry number, name, sex and subject,
            // followed by three identical groups of position, organisation, address, legal address
            // and phone.
            excel.SetValue(row, col, 20, new object[] { "№п/п", "Номер в реестре", "ФИО", "Пол", "Субъект", "Должность", "Организация", "Адрес", "Юридический адрес", "Телефон", "Должность", "Организация", "Адрес", "Юридический адрес", "Телефон", "Должность", "Организация", "Адрес", "Юридический адрес", "Телефон" });
            col++;
            foreach (objSUBJECT sub in subs)
            {
                // Subjects without a registry number produce no row, but the progress call below
                // still runs for them.
                if (sub.Num_reestr != string.Empty)
                {
                    // Every cell starts as "-", so a missing work type or a company lookup that
                    // returns null shows a dash rather than an empty cell.
                    string dolgnost = "-";
                    string organ = "-";
                    string adres = "-";
                    string uradres = "-";
                    string telefon = "-";
                    string dolgnost2 = "-";
                    string organ2 = "-";
                    string adres2 = "-";
                    string uradres2 = "-";
                    string telefon2 = "-";
                    string dolgnost1 = "-";
                    string organ1 = "-";
                    string adres1 = "-";
                    string uradres1 = "-";
                    string telefon1 = "-";
                    // The contact record supplies CONT_SB, the key used in dictSubjectRF to look
                    // up the text for the subject column.
                    objSUBJECT_CONT cont = objSUBJECT_CONT.GetContBySub(sub.ID);
                    objSUBJECT_WORK[] works = objSUBJECT_WORK.GetWorkListReal(sub.ID);
                    // Takes type 2 work records whose DATE_END is not later than DATE_START; when
                    // several match, the last one in list order wins because each match overwrites
                    // the previous values.
                    foreach (objSUBJECT_WORK wk in works)
                    {
                        if (wk.DATE_END <= wk.DATE_START && wk.TYPE_WORK == 2)
                        {
                            objCOMPANY company = objCOMPANY.GetCOMPANYByID(wk.ID_COMPANY);
                            // A record whose company is not found is passed over, so an earlier
                            // match or the dash stays in place.
                            if (company != null)
                            {
                                dolgnost = wk.DOLGNOST;
                                organ = company.NAME;
                                adres = company.ADRES;
                                uradres = company.URADRES;
                                telefon = company.TELEFON;
                            }
                        }
                    }
                    // Type 1 records fill the variables suffixed 2, by the same last-match rule.
                    foreach (objSUBJECT_WORK wk in works)
                    {
                        if (wk.DATE_END <= wk.DATE_START && wk.TYPE_WORK == 1)
                        {
                            objCOMPANY company = objCOMPANY.GetCOMPANYByID(wk.ID_COMPANY);
                            if (company != null)
                            {
                                dolgnost2 = wk.DOLGNOST;
                                organ2 = company.NAME;
                                adres2 = company.ADRES;
                                uradres2 = company.URADRES;
                                telefon2 = company.TELEFON;
                            }
                        }
                    }
                    // Type 0 records fill the variables suffixed 1.
                    foreach (objSUBJECT_WORK wk in works)
                    {
                        if (wk.DATE_END <= wk.DATE_START && wk.TYPE_WORK == 0)
                        {
                            objCOMPANY company = objCOMPANY.GetCOMPANYByID(wk.ID_COMPANY);
                            if (company != null)
                            {
                                dolgnost1 = wk.DOLGNOST;
                                organ1 = company.NAME;
                                adres1 = company.ADRES;
                                uradres1 = company.URADRES;
                                telefon1 = company.TELEFON;
                            }
                        }
                    }

                    // Cells are written in the order type 0, type 1, type 2; with j starting at 0
                    // the first record goes to position 2, just after the header written at
                    // position 1.
                    excel.SetValue(row, j + 2, 20, new object[] { (j + 1).ToString(), sub.Num_reestr, sub.ToString(false), sub.Sex.ToString(), dict.GetRecById(cont.CONT_SB).Value[1], dolgnost1, organ1, adres1, uradres1, telefon1, dolgnost2, organ2, adres2, uradres2, telefon2, dolgnost, organ, adres, uradres, telefon });
                    j++;
                }
                // Progress is taken from j, so it tracks written rows rather than visited
                // subjects.
                wait.ShowText("Обработка данных", subs.Length, j - 1);
            }
            wait.HideText();
            // The workbook is saved to the timestamped path first and only then shown to the user.
            excel.Save(fileName);
            excel.Visible = true;
        }
        #endregion
        #region отчет место работы на дату Сведения в реестре местах работы 20.12.2019
        /// <summary>
        /// Produces the same 20-column layout as InformationWorkPlaceold, but counts progress per
        /// subject and closes the workbook after saving instead of showing it.
        /// </summary>
        public static void InformationWorkPlace()
        {
            Directory.CreateDirectory(Application.StartupPath + @"\TMP");
            objSUBJECT[] subs = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);
            dictSubjectRF dict = new dictSubjectRF();
            // z counts written rows and is checked only when choosing the save name.
            int z = 0;
            string fileName = Application.StartupPath + @"\TMP\Место_работы_на_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".xls";
            MSExcel excel = new MSExcel(fileName, true, false);
            frmWait wait = new frmWait();
            int j = 0;
            // discount counts every subject visited, including those skipped for lacking a
            // registry number, so progress reaches the full list length.
            int discount = 0;
            int row = 1, col = 1;
            excel.SetValue(row, col, 20, new object[] { "№п/п", "Номер в реестре", "ФИО", "Пол", "Субъект", "Должность", "Организация", "Адрес", "Юридический адрес", "Телефон", "Должность", "Организация", "Адрес", "Юридический адрес", "Телефон", "Должность", "Организация", "Адрес", "Юридический адрес", "Телефон" });
            col++;
            foreach (objSUBJECT sub in subs)
            {
                // The contact is fetched before the registry-number check, so every subject costs
                // one lookup, even if it is skipped.
                objSUBJECT_CONT cont = objSUBJECT_CONT.GetContBySub(sub.ID);
                if (sub.Num_reestr != string.Empty)
                {
                    string dolgnost = "-";
                    string organ = "-";
                    string adres = "-";
                    string uradres = "-";
                    string telefon = "-";
                    string dolgnost1 = "-";
                    string organ1 = "-";
                    string adres1 = "-";
                    string uradres1 = "-";
                    string telefon1 = "-";
                    string dolgnost2 = "-";
                    string organ2 = "-";
                    string adres2 = "-";
                    string uradres2 = "-";
                    string telefon2 = "-";
                    objSUBJECT_WORK[] works = objSUBJECT_WORK.GetWorkListReal(sub.ID);
                    foreach (objSUBJECT_WORK wk in works)
                    {
                        if (wk.DATE_END <= wk.DATE_START && wk.TYPE_WORK == 2)
                        {
                            objCOMPANY company = objCOMPANY.GetCOMPANYByID(wk.ID_COMPANY);
                            if (company != null)
                            {
                                dolgnost = wk.DOLGNOST;
                                organ = company.NAME;
                                adres = company.ADRES;
                                uradres = company.URADRES;
                                telefon = company.TELEFON;
                            }
                        }
                    }
                    // Here type 1 fills the variables suffixed 1 and type 0 fills those suffixed
                    // 2, which is the reverse of the old method; the write below compensates.
                    foreach (objSUBJECT_WORK wk in works)
                    {
                        if (wk.DATE_END <= wk.DATE_START && wk.TYPE_WORK == 1)
                        {
                            objCOMPANY company = objCOMPANY.GetCOMPANYByID(wk.ID_COMPANY);
                            if (company != null)
                            {
                                dolgnost1 = wk.DOLGNOST;
                                organ1 = company.NAME;
                                adres1 = company.ADRES;
                                uradres1 = company.URADRES;
                                telefon1 = company.TELEFON;
                            }
                        }
                    }
                    foreach (objSUBJECT_WORK wk in works)
                    {
                        if (wk.DATE_END <= wk.DATE_START && wk.TYPE_WORK == 0)
                        {
                            objCOMPANY company = objCOMPANY.GetCOMPANYByID(wk.ID_COMPANY);
                            if (company != null)
                            {
                                dolgnost2 = wk.DOLGNOST;
                                organ2 = company.NAME;
                                adres2 = company.ADRES;
                                uradres2 = company.URADRES;
                                telefon2 = company.TELEFON;
                            }
                        }
                    }
                    // Writing the 2-suffixed block first keeps the column order type 0, type 1,
                    // type 2, the same as in the old report.
                    excel.SetValue(row, j + 2, 20, new object[] { (j + 1).ToString(), sub.Num_reestr, sub.ToString(false), sub.Sex.ToString(), dict.GetRecById(cont.CONT_SB).Value[1], dolgnost2, organ2, adres2, uradres2, telefon2, dolgnost1, organ1, adres1, uradres1, telefon1, dolgnost, organ, adres, uradres, telefon });
                    j++;
                    z++;
                }
                discount++;
                wait.ShowText("Обработка данных", subs.Length, discount - 1);
            }
            wait.HideText();
            // When no subject produced a row, a suffix is appended to the .xls path, so an empty
            // report is saved under a different name from a filled one.
            excel.Save(fileName + (z > 0 ? "" : "_dddddddddddd.xlsx"));
            // The workbook is closed rather than made visible, so nothing is left open for the
            // user.
            excel.Close();
        }
        #endregion
        #region Отчет Дни рождения КИ
        /// <summary>
        /// Lists birthdays from objSUBJECT.GetBirdDayList in a five-column sheet and shows it to
        /// the user.
        /// </summary>
        public static void SendDataBirdDay()
        {
            Directory.CreateDirectory(Application.StartupPath + @"\TMP");
            string fileName = Application.StartupPath + @"\TMP\Дни_рождения_на_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".xls";
            MSExcel excel = new MSExcel(fileName, true, false);
            frmWait wait = new frmWait();

            // Each entry must carry at least five values, read by index in header order: surname,
            // first name, patronymic, birth date and phone.
            List<object[]> result = objSUBJECT.GetBirdDayList();
            wait.ShowText("Обработка данных", result.Count, 0);

            int row = 1, col = 1;
            int j = 0;

            excel.SetValue(row, col, 5, new object[] { "Фамилия", "Имя", "Отчество", "Дата рождение", "Телефон" });
            foreach (object[] val in result)
            {
                j++;
                // col is advanced before each write, so the first entry lands at position 2, after
                // the header at position 1.
                col++;
                excel.SetValue(row, col, 5, new object[] { val[0], val[1], val[2], val[3], val[4] });
                wait.ShowText("Обработка данных", result.Count, j);
            }
            wait.HideText();
            // This method only makes the workbook visible and makes no Save call, so fileName is
            // used only by the MSExcel constructor.
            excel.Visible = true;
        }
        #endregion
        #region отчет Мониторинга КИ перед составлением АВР
        /// <summary>
        /// Lists every flagged error of every monitor of all real subjects, one row per error,
        /// together with the date of the monitor's final status.
        /// </summary>
        public static void SendMonitoringData()
        {
            Directory.CreateDirectory(Application.StartupPath + @"\TMP");
            string fileName = Application.StartupPath + @"\TMP\Мониторинг_на_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".xls";
            MSExcel excel = new MSExcel(fileName, true, false);
            frmWait wait = new frmWait();
            // KIE is indexed by flag position: the j-th character of a CHECKIN string refers to
            // KIE[j].
            List<string> KIE = webMonitoringError.GetListError();
            List<webSUBJECTReg> regs = new List<webSUBJECTReg>();
            // Holds all registrars and is used only to print the sender's name for each row.
            regs.AddRange(webSUBJECTReg.GetSUBJECTSmalls());
            objSUBJECT[] subs = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);
            wait.ShowText("Обработка данных", subs.Length, 0);
            // disc counts visited subjects for progress; col advances once per written row.
            int row = 1, col = 1, disc = 0;
            excel.SetValue(row, col, 7, new object[] { "Получатель (ФИО КИ)", "Номер КУВД", "Тип ошибки", "Отправитель (ФИО Регистратора)", "Дата отправки",
                "Дата перевода в состояние \"Выполнено\"", "Статус замечания" });
            foreach (objSUBJECT sub in subs)
            {
                disc++;
                List<webSUBJECTRegMonitor> monitors = webSUBJECTRegMonitor.GetMonitors(sub.ID);
                foreach (webSUBJECTRegMonitor subj in monitors)
                {
                    List<webSUBJECTRegMonitorStatus> statuses = webSUBJECTRegMonitorStatus.GetStatus(subj.ID);
                    // Chooses one final status in priority order Close, Fail_Close, Zayav_Close,
                    // Return; Find returns the earliest matching record of that kind.
                    webSUBJECTRegMonitorStatus status = statuses.Find(w => w.STATUSEND == webStatusEnd.Close);
                    if (status == null) status = statuses.Find(w => w.STATUSEND == webStatusEnd.Fail_Close);
                    if (status == null) status = statuses.Find(w => w.STATUSEND == webStatusEnd.Zayav_Close);
                    if (status == null) status = statuses.Find(w => w.STATUSEND == webStatusEnd.Return);

                    // MinValue stays when the monitor has none of those statuses.
                    DateTime statusDate = DateTime.MinValue;
                    if (status != null) statusDate = status.DATEEND;
                    string dectypes = string.Empty;
                    // Each '1' in CHECKIN yields its own row; for example "0101" gives two rows,
                    // naming KIE[1] and KIE[3].
                    for (int j = 0; j < subj.CHECKIN.Length; j++)
                    {
                        if (subj.CHECKIN[j] == '1')
                        {
                            dectypes = dectypes + "- " + KIE[j] + Environment.NewLine;
                            col++;
                            excel.SetValue(row, col, 7, new object[] { sub.ToString(false), subj.NUM, KIE[j], regs.Find(w => w.ID == subj.ID_REG).ToString(false), NullConvertor.DTtoSTR(subj.DATEIN), NullConvertor.DTtoSTR(statusDate), subj.STATUSSTR });
                        }
                    }
                }
                // Progress is updated after all monitors of a subject have been written.
                wait.ShowText("Обработка данных", subs.Length, disc);
            }
            wait.HideText();
            excel.Save(fileName);
            excel.Visible = true;
        }

        /// <summary>
        /// Builds a 13-column statistics workbook of monitor errors for registrars under regcode,
        /// restricted to monitors whose DATEOUT falls within the period, then saves and closes it
        /// and returns its path.
        /// </summary>
        public static string SendMonitoringData(int regcode, DateTime min, DateTime max, bool all)
        {
            Directory.CreateDirectory(Application.StartupPath + @"\TMP");
            string fileName = "";
            // With all set, the name carries the year of max and today's date; otherwise it
            // carries min's month name and year, formatted by the current culture.
            if (all) fileName = Application.StartupPath + @"\TMP\" + regcode + "_Статистика ПК «Регистратор» за " + (max.Year) + "_" + DateTime.Now.ToString("dd.MM.yyyy") + ".xlsx";
            else fileName = Application.StartupPath + @"\TMP\" + regcode + "_Статистика ПК «Регистратор» за " + (min.ToString("MMMM yyyy")) + ".xlsx";
            // An existing file of the same name is deleted first, so rerunning a period replaces
            // the earlier report.
            if (File.Exists(fileName)) File.Delete(fileName);
            MSExcel excel = new MSExcel(fileName, true, false);
            frmWait wait = new frmWait();
            List<string> KIE = webMonitoringError.GetListError();
            List<webSUBJECTReg> regs = new List<webSUBJECTReg>();
            // Only registrars under regcode are loaded; the list both filters monitors and
            // supplies the sender name.
            regs.AddRange(webSUBJECTReg.GetSUBJECTSmalls(regcode));
            // filials supplies the SRO name for the second column.
            List<webSRO> filials = webSRO.GetFilials();
            webSRO fil = null;
            webSUBJECT[] subs = webSUBJECT.GetListMonByAll();
            wait.ShowText("Обработка данных", subs.Length, 0);

            int row = 1, col = 1, disc = 0;
            excel.SetValue(row, col, 13, new object[] { "Получатель (ФИО КИ)", "СРО", "Номер КУВД", "Тип ошибки", "Отправитель (ФИО Регистратора)", "Дата отправки",
                "Учёт пройден", "Заявитель отозвал", "Отказ в учёте", "Статус замечания", "Дата принятия решения", "Приостановка Регистратора", "Приостановка Заявителя" }, true, true);
            // Each of the 13 columns gets a width of 30.
            excel.SetWidth(1, col, 30);
            excel.SetWidth(2, col, 30);
            excel.SetWidth(3, col, 30);
            excel.SetWidth(4, col, 30);
            excel.SetWidth(5, col, 30);
            excel.SetWidth(6, col, 30);
            excel.SetWidth(7, col, 30);
            excel.SetWidth(8, col, 30);
            excel.SetWidth(9, col, 30);
            excel.SetWidth(10, col, 30);
            excel.SetWidth(11, col, 30);
            excel.SetWidth(12, col, 30);
            excel.SetWidth(13, col, 30);
            foreach (webSUBJECT sub in subs)
            {
                disc++;
                List<webSUBJECTRegMonitor> monitors = webSUBJECTRegMonitor.GetMonitors(sub.ID);
                foreach (webSUBJECTRegMonitor subj in monitors)
                {
                    // The range is half-open, so max's own day is excluded; with min on the first
                    // day of a month and max on the first day of the next month, exactly that
                    // month is covered.
                    if (subj.DATEOUT.Date >= min.Date && subj.DATEOUT.Date < max.Date)
                    {
                        // Monitors sent by registrars outside regcode are skipped entirely.
                        if (regs.Find(w => w.ID == subj.ID_REG) != null)
                        {
                            List<webSUBJECTRegMonitorStatus> statuses = webSUBJECTRegMonitorStatus.GetStatus(subj.ID);

                            DateTime statusDateOne;
                            DateTime statusDateTwo;
                            DateTime statusDateThree;
                            DateTime statusDateFour;
                            DateTime statusDateFive;

                            // All five dates start at MinValue, so only the date that matches the
                            // monitor's current STATUSEND is filled.
                            statusDateOne = statusDateTwo = statusDateThree = statusDateFour = statusDateFive = DateTime.MinValue;
                            if (subj.STATUSEND == webStatusEnd.Close)
                            {
                                // FindLast takes the latest record of that kind in list order,
                                // unlike the parameterless overload, which uses Find.
                                webSUBJECTRegMonitorStatus status = statuses.FindLast(w => w.STATUSEND == webStatusEnd.Close);
                                if (status != null) statusDateOne = status.DATEEND;
                            }
                            if (subj.STATUSEND == webStatusEnd.Fail_Close)
                            {
                                webSUBJECTRegMonitorStatus status = statuses.FindLast(w => w.STATUSEND == webStatusEnd.Fail_Close);
                                if (status != null) statusDateThree = status.DATEEND;
                            }
                            // Zayav_Close and Return both fill statusDateTwo, so either one
                            // appears in the eighth column.
                            if (subj.STATUSEND == webStatusEnd.Zayav_Close)
                            {
                                webSUBJECTRegMonitorStatus status = statuses.FindLast(w => w.STATUSEND == webStatusEnd.Zayav_Close);
                                if (status != null) statusDateTwo = status.DATEEND;
                            }
                            if (subj.STATUSEND == webStatusEnd.Return)
                            {
                                webSUBJECTRegMonitorStatus status = statuses.FindLast(w => w.STATUSEND == webStatusEnd.Return);
                                if (status != null) statusDateTwo = status.DATEEND;
                            }
                            // Registrar and applicant suspensions go to the last two columns.
                            if (subj.STATUSEND == webStatusEnd.Reg_Stop)
                            {
                                webSUBJECTRegMonitorStatus status = statuses.FindLast(w => w.STATUSEND == webStatusEnd.Reg_Stop);
                                if (status != null) statusDateFour = status.DATEEND;
                            }
                            if (subj.STATUSEND == webStatusEnd.Zayav_Stop)
                            {
                                webSUBJECTRegMonitorStatus status = statuses.FindLast(w => w.STATUSEND == webStatusEnd.Zayav_Stop);
                                if (status != null) statusDateFive = status.DATEEND;
                            }

                            List<string> mons = new List<string>();
                            mons.Add(subj.CHECKIN);
                            // The parent monitors' flags are merged with this monitor's own flags,
                            // so errors raised earlier in the chain are also reported.
                            List<webSUBJECTRegMonitor> parents = webSUBJECTRegMonitor.GetParentMonitors(subj.ID);
                            foreach (webSUBJECTRegMonitor par in parents)
                            {
                                mons.Add(par.CHECKIN);
                            }
                            // Concat returns a single OR-merged string, so an error flagged on
                            // several monitors in the chain yields one row, not several.
                            mons = Concat(mons);

                            foreach (string mon in mons)
                            {
                                // One row is written per '1', using KIE[j] for the error name.
                                for (int j = 0; j < mon.Length; j++)
                                {
                                    if (mon[j] == '1')
                                    {
                                        col++;
                                        // When no filial matches the subject, the SRO cell is left
                                        // empty.
                                        fil = filials.Find(xxx => xxx.ID_FILIAL == sub.ID_FILIAL);
                                        // DATEOUT goes into the eleventh column; the status dates
                                        // fill columns 7 to 9, 12 and 13 as mapped above.
                                        excel.SetValue(row, col, 13, new object[] { sub.ToString(false), fil == null ? "" : fil.Name_filial, subj.NUM, KIE[j], regs.Find(w => w.ID == subj.ID_REG).ToString(false), NullConvertor.DateTimeToObject(subj.DATEIN.Date), NullConvertor.DateTimeToObject(statusDateOne.Date), NullConvertor.DateTimeToObject(statusDateTwo.Date), NullConvertor.DateTimeToObject(statusDateThree.Date), subj.STATUSSTR, NullConvertor.DateTimeToObject(subj.DATEOUT.Date), NullConvertor.DateTimeToObject(statusDateFour.Date), NullConvertor.DateTimeToObject(statusDateFive.Date) }, true);
                                    }
                                }
                            }
                        }
                    }
                }
                wait.ShowText("Обработка данных", subs.Length, disc);
            }
            wait.HideText();
            excel.Save(fileName);
            excel.Close();
            // The path is returned so the caller can use the saved file after the workbook is
            // closed.
            return fileName;
        }

        /// <summary>
        /// Returns HTML rows for filial 1 subjects whose monitors are unchecked, due soon and not
        /// finished, and calls Update on each monitor it lists.
        /// </summary>
        public static string SendMonitoringData(int regcode)
        {
            Directory.CreateDirectory(Application.StartupPath + @"\TMP");
            string result = "";
            frmWait wait = new frmWait();
            List<webSUBJECTReg> regs = new List<webSUBJECTReg>();
            regs.AddRange(webSUBJECTReg.GetSUBJECTSmalls(regcode));
            // The filial is fixed at 1 rather than taken from a parameter.
            webSUBJECT[] subs = webSUBJECT.GetListMonByFilial(1);
            wait.ShowText("Обработка данных", subs.Length, 0);
            int disc = 0;
            foreach (webSUBJECT sub in subs)
            {
                disc++;
                List<webSUBJECTRegMonitor> monitors = webSUBJECTRegMonitor.GetMonitors(sub.ID);
                foreach (webSUBJECTRegMonitor subj in monitors)
                {
                    // Monitors with KI_CHECK_STATUS set are skipped.
                    if (!subj.KI_CHECK_STATUS)
                    {
                        // DATEOUT must be set and lie from today to three days ahead: if today is
                        // day D, dates D to D+3 pass, while D+4 fails because D+4-4 is not earlier
                        // than D. Monitors with Reg_Stop or Zayav_Stop status are still listed,
                        // because only the four final statuses are excluded.
                        if (subj.DATEOUT != DateTime.MinValue && subj.DATEOUT.Date.AddDays(-4) < DateTime.Now.Date && subj.DATEOUT.Date >= DateTime.Now.Date && subj.STATUSEND != webStatusEnd.Close && subj.STATUSEND != webStatusEnd.Fail_Close && subj.STATUSEND != webStatusEnd.Zayav_Close && subj.STATUSEND != webStatusEnd.Return)
                        {
                            if (regs.Find(w => w.ID == subj.ID_REG) != null)
                            {
                                // Only this overload calls Update, passing the current time, for
                                // each listed monitor, so running it changes monitors, unlike the
                                // other two HTML builders.
                                subj.Update(DateTime.Now);
                                // Each row has four cells: remark number, subject, date in and
                                // date out.
                                result += "<tr>" +
                                    "<td>" + subj.NUM + "</td>" +
                                    "<td>" + sub.ToString(true) + "</td>" +
                                    "<td>" + NullConvertor.DTtoSTR(subj.DATEIN) + "</td>" +
                                    "<td>" + NullConvertor.DTtoSTR(subj.DATEOUT) + "</td>" +
                                    "</tr>";
                            }
                        }
                    }
                }
                wait.ShowText("Обработка данных", subs.Length, disc);
            }
            wait.HideText();
            // Only the rows are returned, without a surrounding table; the result is empty when
            // nothing matched.
            return result;
        }

        /// <summary>
        /// Same selection and four-cell rows as SendMonitoringData(int), but for the filial of sro,
        /// and without calling Update.
        /// </summary>
        public static string SendMonitoringData(int regcode, webSRO sro)
        {
            Directory.CreateDirectory(Application.StartupPath + @"\TMP");
            string result = "";
            frmWait wait = new frmWait();
            List<webSUBJECTReg> regs = new List<webSUBJECTReg>();
            regs.AddRange(webSUBJECTReg.GetSUBJECTSmalls(regcode));
            webSUBJECT[] subs = webSUBJECT.GetListMonByFilial(sro.ID_FILIAL);
            wait.ShowText("Обработка данных", subs.Length, 0);
            int disc = 0;
            foreach (webSUBJECT sub in subs)
            {
                disc++;
                List<webSUBJECTRegMonitor> monitors = webSUBJECTRegMonitor.GetMonitors(sub.ID);
                foreach (webSUBJECTRegMonitor subj in monitors)
                {
                    if (!subj.KI_CHECK_STATUS)
                    {
                        if (subj.DATEOUT != DateTime.MinValue && subj.DATEOUT.Date.AddDays(-4) < DateTime.Now.Date && subj.DATEOUT.Date >= DateTime.Now.Date && subj.STATUSEND != webStatusEnd.Close && subj.STATUSEND != webStatusEnd.Fail_Close && subj.STATUSEND != webStatusEnd.Zayav_Close && subj.STATUSEND != webStatusEnd.Return)
                        {
                            if (regs.Find(w => w.ID == subj.ID_REG) != null)
                            {
                                result += "<tr>" +
                                         "<td>" + subj.NUM + "</td>" +
                                    "<td>" + sub.ToString(true) + "</td>" +
                                    "<td>" + NullConvertor.DTtoSTR(subj.DATEIN) + "</td>" +
                                    "<td>" + NullConvertor.DTtoSTR(subj.DATEOUT) + "</td>" +
                                    "</tr>";
                            }
                        }
                    }
                }
                wait.ShowText("Обработка данных", subs.Length, disc);
            }
            wait.HideText();
            return result;
        }
        /// <summary>
        /// Returns seven-cell HTML rows for every subject linked to regcode, except those marked
        /// DontDisturb, using the same due-soon and not-finished test.
        /// </summary>
        public static string SendMonitoringDataAll(int regcode, List<webSRO> sros)
        {
            Directory.CreateDirectory(Application.StartupPath + @"\TMP");
            string result = "";
            frmWait wait = new frmWait();
            List<webSUBJECTReg> regs = new List<webSUBJECTReg>();
            regs.AddRange(webSUBJECTReg.GetSUBJECTSmalls(regcode));
            // Subjects are chosen by registrar code rather than by filial.
            webSUBJECT[] subs = webSUBJECT.GetListMonByReg(regcode);
            wait.ShowText("Обработка данных", subs.Length, 0);
            int disc = 0;
            foreach (webSUBJECT sub in subs)
            {
                disc++;
                // Subjects marked DontDisturb contribute no rows, though progress still counts
                // them.
                if (!sub.DontDisturb)
                {
                    List<webSUBJECTRegMonitor> monitors = webSUBJECTRegMonitor.GetMonitors(sub.ID);
                    foreach (webSUBJECTRegMonitor subj in monitors)
                    {
                        if (!subj.KI_CHECK_STATUS)
                        {
                            // Same window as the other overloads: DATEOUT from today to three days
                            // ahead, and no final status.
                            if (subj.DATEOUT != DateTime.MinValue && subj.DATEOUT.Date.AddDays(-4) < DateTime.Now.Date && subj.DATEOUT.Date >= DateTime.Now.Date && subj.STATUSEND != webStatusEnd.Close && subj.STATUSEND != webStatusEnd.Fail_Close && subj.STATUSEND != webStatusEnd.Zayav_Close && subj.STATUSEND != webStatusEnd.Return)
                            {
                                if (regs.Find(w => w.ID == subj.ID_REG) != null)
                                {
                                    // The SRO cell comes from sros, matched on the subject's
                                    // ID_FILIAL; the row also adds KN and ADDRESS after the dates.
                                    result += "<tr>" +
                                        "<td>" + subj.NUM + "</td>" +
                                        "<td>" + sros.Find(u => u.ID_FILIAL == sub.ID_FILIAL).Name_filial + "</td>" +
                                    "<td>" + sub.ToString(true) + "</td>" +
                                        "<td>" + NullConvertor.DTtoSTR(subj.DATEIN) + "</td>" +
                                        "<td>" + NullConvertor.DTtoSTR(subj.DATEOUT) + "</td>" +
                                        "<td>" + subj.KN + "</td>" +
                                        "<td>" + subj.ADDRESS + "</td>" +
                                    "</tr>";
                                }
                            }
                        }
                    }
                }
                wait.ShowText("Обработка данных", subs.Length, disc);
            }
            wait.HideText();
            return result;
        }
        #endregion
        /// <summary>
        /// Merges flag strings position by position with OR and returns a list holding exactly one
        /// result string.
        /// </summary>
        public static List<string> Concat(List<string> items)
        {
            List<string> result = new List<string>();

            // depth is the length of the longest string; shorter strings are treated as having '0'
            // in the missing positions.
            int depth = 0;
            foreach (string item in items)
            {
                if (item.Length > depth)
                    depth = item.Length;
            }

            for (int i = 0; i < items.Count; i++)
            {
                // The padding replaces the caller's items in place, so the list passed in ends up
                // holding equal-length strings.
                items[i] = items[i].PadRight(depth, '0');
            }

            // When depth is 0, because the list is empty or all of its strings are empty, the
            // builder stays "0" and that single "0" is returned.
            System.Text.StringBuilder sb = new System.Text.StringBuilder("0".PadRight(depth, '0'));

            for (int i = 0; i < depth; i++)
            {
                int number = 0;
                foreach (string item in items)
                {
                    // Each character is parsed as a digit, so any non-digit character makes
                    // Convert.ToInt32 throw a FormatException; any digit other than '0' counts as
                    // set.
                    number += Convert.ToInt32(item[i].ToString());
                }
                // For example, "101" and "0011" pad to "1010" and "0011", and the column sums give
                // "1011".
                if (number > 0)
                    sb[i] = '1';
                else
                    sb[i] = '0';
            }

            result.Add(sb.ToString());

            return result;
        }
    }
}
