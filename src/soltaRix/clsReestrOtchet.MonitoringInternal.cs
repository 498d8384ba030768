/*
 * Builds internal monitoring statistics as Excel worksheets, each from a date range, using the
 * same source data. Every method loads subjects for a filial, then walks each subject's monitor
 * records whose DATEOUT date falls in the half-open range [min, max). For flagged records it
 * gathers the CHECKIN strings of the record and its parent monitors and passes them through
 * Concat. Each '1' at position i in those strings counts as error type i from
 * webMonitoringError.GetListError. The Internal methods write into a sheet of an MSExcel supplied
 * by the caller, while SendMonitoringDataOther creates, saves and closes its own workbook.
 */
using welsaNia;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using xmlControl;

namespace soltaRix
{
    public partial class clsReestrOtchet
    {
        /// <summary>
        /// Writes one row per inspector with a count for each error type. The returned path is only
        /// composed here; this method never calls Save, so whatever writes the workbook must use
        /// that path.
        /// </summary>
        public static string SendMonitoringDataInternal1(MSExcel excel, int index, int regcode, DateTime min, DateTime max)
        {
            // The file name holds regcode and both dates as dd.MM.yyyy, but the sheet name below
            // uses ddMMyyyy, with no dots.
            string path = System.Windows.Forms.Application.StartupPath + @"\TMP\" + regcode + "_Инженеры_Внутренняя Статистика ПК «Регистратор»_" + min.ToString("dd.MM.yyyy") + "_" + max.ToString("dd.MM.yyyy") + ".xlsx";
            excel.SetNameWorksheet(index, min.ToString("ddMMyyyy") + "_" + max.ToString("ddMMyyyy"));
            alvaVel.frmWait fw = new alvaVel.frmWait();
            List<string> head = new List<string>();
            head.Add("ФИО КИ");
            head.Add("E-mail");
            head.Add("Телефон");
            // The three fixed columns come first, so error type i ends up in column i + 3 of the
            // row lists below.
            head.AddRange(webMonitoringError.GetListError());
            List<webSUBJECTReg> regs = new List<webSUBJECTReg>();
            regs.AddRange(webSUBJECTReg.GetSUBJECTSmalls(regcode));
            // Subjects always come from filial 1 here. The regcode argument only narrows the list
            // of registrars that later steps match records against.
            webSUBJECT[] subjects = webSUBJECT.GetListMonByFilial((long)(1));
            fw.ShowText("Обработка данных", subjects.Length, 0);
            int irow = 1;
            int column = 1;
            int count = 0;
            // The header occupies row 1, so irow is incremented before each data row is written
            // and data starts at row 2.
            excel.SetValue(index, 1, irow, head.Count, head.ToArray(), true, true);
            for (int i = 1; i <= head.Count; i++)
            {
                excel.SetWidth(index, i, column, 30);
            }
            foreach (webSUBJECT s in subjects)
            {
                count++;
                List<webSUBJECTRegMonitor> monitors = webSUBJECTRegMonitor.GetMonitors(s.ID);
                // The row starts as all zeros, one per header cell. Slot 0 is used as a running
                // total of flagged errors until it is overwritten with the inspector's name.
                List<object> row = new List<object>();
                for (int i = 0; i < head.Count; i++)
                {
                    row.Add(0);
                }
                foreach (webSUBJECTRegMonitor subj in monitors)
                {
                    // Only records with DATEOUT in [min, max) and SRO_VOZR_DATE on or before
                    // 2000-01-01 count. Records with a later SRO_VOZR_DATE are the objection
                    // records listed by SendMonitoringDataInternal3.
                    if (subj.DATEOUT.Date >= min.Date && subj.DATEOUT.Date < max.Date && subj.SRO_VOZR_DATE <= new DateTime(2000, 1, 1))
                    {
                        // The record is skipped unless its ID_REG matches a registrar loaded for
                        // regcode.
                        if (regs.Find(w => w.ID == subj.ID_REG) != null)
                        {
                            List<string> checkoutes = new List<string>();
                            checkoutes.Add(subj.CHECKIN);
                            List<webSUBJECTRegMonitor> monparents = webSUBJECTRegMonitor.GetParentMonitors(subj.ID);
                            foreach (webSUBJECTRegMonitor mon in monparents)
                            {
                                checkoutes.Add(mon.CHECKIN);
                            }
                            // The counting below reads the list that Concat returns, not the raw
                            // CHECKIN values gathered above.
                            checkoutes = Concat(checkoutes);
                            foreach (var ch in checkoutes)
                            {
                                for (int i = 0; i < ch.Length; i++)
                                {
                                    if (ch[i] == '1')
                                    {
                                        // Each '1' adds one to its error column and one to the
                                        // total in slot 0. For example, "0101" adds 1 to row[4]
                                        // and to row[6], and adds 2 to row[0].
                                        int p = Convert.ToInt32(row[i + 3]);
                                        row[i + 3] = p + 1;
                                        int p1 = Convert.ToInt32(row[0]);
                                        row[0] = p1 + 1;
                                    }
                                }
                            }
                        }
                    }
                }
                // An inspector with no counted errors in the range gets no row at all, which keeps
                // the sheet free of all-empty lines.
                if (Convert.ToInt32(row[0]) > 0)
                {
                    irow++;
                    // The total has done its job, so slot 0 now receives the display name,
                    // followed by e-mail and phone in slots 1 and 2.
                    row[0] = s.ToString(false);
                    row[1] = s.Email_Subject;
                    row[2] = s.Tel_Subject;
                    for (int i = 3; i < row.Count; i++)
                    {
                        // Zero counts are blanked so that only nonzero error cells show a number.
                        if (row[i].ToString() == "0") row[i] = "";
                    }
                    excel.SetValue(index, 1, irow, row.Count, row.ToArray(), false, false);
                }
                fw.ShowText("Обработка данных", subjects.Length, count);
            }
            fw.HideText();
            return path;
        }

        /// <summary>
        /// Works like SendMonitoringDataInternal1 but compares two periods. Each error cell holds
        /// "count1/count2", where count1 comes from [min1, max1) and count2 from [min2, max2). No
        /// path is built or returned.
        /// </summary>
        public static void SendMonitoringDataInternal11(MSExcel excel, int index, int regcode, DateTime min1, DateTime max1, DateTime min2, DateTime max2)
        {
            excel.SetNameWorksheet(index, min1.ToString("MMyyyy") + "_" + max1.ToString("MMyyyy"));
            alvaVel.frmWait fw = new alvaVel.frmWait();
            List<string> head = new List<string>();
            head.Add("ФИО КИ");
            head.Add("E-mail");
            head.Add("Телефон");
            head.AddRange(webMonitoringError.GetListError());
            List<webSUBJECTReg> regs = new List<webSUBJECTReg>();
            regs.AddRange(webSUBJECTReg.GetSUBJECTSmalls(regcode));
            webSUBJECT[] subjects = webSUBJECT.GetListMonByFilial((long)(1));
            fw.ShowText("Обработка данных", subjects.Length, 0);
            int irow = 1;
            int column = 1;
            int count = 0;
            excel.SetValue(index, column, irow, head.Count, head.ToArray(), true, true);
            for (int i = 1; i <= head.Count; i++)
            {
                excel.SetWidth(index, i, column, 30);
            }
            foreach (webSUBJECT s in subjects)
            {
                count++;
                List<webSUBJECTRegMonitor> monitors = webSUBJECTRegMonitor.GetMonitors(s.ID);
                // row1 collects period-one counts and row2 period-two counts. Slot 0 of each is
                // that period's running total.
                List<object> row1 = new List<object>();
                for (int i = 0; i < head.Count; i++)
                {
                    row1.Add(0);
                }
                List<object> row2 = new List<object>();
                for (int i = 0; i < head.Count; i++)
                {
                    row2.Add(0);
                }
                foreach (webSUBJECTRegMonitor subj in monitors)
                {
                    // The two period checks are independent, so a record whose DATEOUT lies in
                    // both ranges is counted in both rows.
                    if (subj.DATEOUT.Date >= min1.Date && subj.DATEOUT.Date < max1.Date && subj.SRO_VOZR_DATE <= new DateTime(2000, 1, 1))
                    {
                        if (regs.Find(w => w.ID == subj.ID_REG) != null)
                        {
                            List<string> checkoutes = new List<string>();
                            checkoutes.Add(subj.CHECKIN);
                            List<webSUBJECTRegMonitor> monparents = webSUBJECTRegMonitor.GetParentMonitors(subj.ID);
                            foreach (webSUBJECTRegMonitor mon in monparents)
                            {
                                checkoutes.Add(mon.CHECKIN);
                            }
                            checkoutes = Concat(checkoutes);
                            foreach (var ch in checkoutes)
                            {
                                for (int i = 0; i < ch.Length; i++)
                                {
                                    if (ch[i] == '1')
                                    {
                                        int p1 = Convert.ToInt32(row1[i + 3]);
                                        row1[i + 3] = p1 + 1;
                                        int p = Convert.ToInt32(row1[0]);
                                        row1[0] = p + 1;
                                    }
                                }
                            }
                        }
                    }
                    if (subj.DATEOUT.Date >= min2.Date && subj.DATEOUT.Date < max2.Date && subj.SRO_VOZR_DATE <= new DateTime(2000, 1, 1))
                    {
                        if (regs.Find(w => w.ID == subj.ID_REG) != null)
                        {
                            List<string> checkoutes = new List<string>();
                            checkoutes.Add(subj.CHECKIN);
                            List<webSUBJECTRegMonitor> monparents = webSUBJECTRegMonitor.GetParentMonitors(subj.ID);
                            foreach (webSUBJECTRegMonitor mon in monparents)
                            {
                                checkoutes.Add(mon.CHECKIN);
                            }
                            checkoutes = Concat(checkoutes);
                            foreach (var ch in checkoutes)
                            {
                                for (int i = 0; i < ch.Length; i++)
                                {
                                    if (ch[i] == '1')
                                    {
                                        int p2 = Convert.ToInt32(row2[i + 3]);
                                        row2[i + 3] = p2 + 1;
                                        int p1 = Convert.ToInt32(row2[0]);
                                        row2[0] = p1 + 1;
                                    }
                                }
                            }
                        }
                    }
                }
                // A row is written if either period has at least one counted error.
                if (Convert.ToInt32(row1[0]) > 0 || Convert.ToInt32(row2[0]) > 0)
                {
                    irow++;
                    row1[0] = s.ToString(false);
                    row1[1] = s.Email_Subject;
                    row1[2] = s.Tel_Subject;
                    for (int i = 3; i < row1.Count; i++)
                    {
                        // Zero becomes "..." on each side, and a cell that is zero in both periods
                        // is left blank. For example, 3 and 0 give "3/...", and 0 and 2 give
                        // ".../2".
                        string s1 = row1[i].ToString();
                        string s2 = row2[i].ToString();
                        if (s1 == "0") s1 = "...";
                        if (s2 == "0") s2 = "...";
                        if (s1 == "..." && s2 == "...") row1[i] = "";
                        else row1[i] = s1 + "/" + s2;
                    }
                    // Uses SetValueText, unlike the numeric SetValue in Internal1, because the
                    // cells are now "a/b" strings.
                    excel.SetValueText(index, column, irow, row1.Count, row1.ToArray(), false, false);
                }
                fw.ShowText("Обработка данных", subjects.Length, count);
            }
            fw.HideText();
        }

        /// <summary>
        /// Summarises violations by error type. It gives the number of occurrences, the number of
        /// distinct subjects per type, and the number of distinct subjects over all types. Any
        /// exception is shown in a message box, and the path composed at the start is still
        /// returned.
        /// </summary>
        public static string SendMonitoringDataInternal2(MSExcel excel, int index, int regcode, DateTime min, DateTime max)
        {
            string path = "";
            try
            {
                path = System.Windows.Forms.Application.StartupPath + @"\TMP\" + regcode + "_Нарушения_Внутренняя Статистика ПК «Регистратор»_" + min.ToString("dd.MM.yyyy") + "_" + max.ToString("dd.MM.yyyy") + ".xlsx";
                excel.SetNameWorksheet(index, min.ToString("ddMMyyyy") + "_" + max.ToString("ddMMyyyy"));
                alvaVel.frmWait fw = new alvaVel.frmWait();
                List<string> head = new List<string>();
                head.Add("Тип нарушения");
                head.AddRange(webMonitoringError.GetListError());
                head.Add("Итого");
                // stats is laid out like head: slot 0 holds the label, slots 1 to errors.Count
                // hold the per-type counts, and the last slot, under "Итого", holds the total.
                List<object> stats = new List<object>();
                stats.Add("Количество");
                for (int i = 0; i < head.Count - 1; i++)
                {
                    stats.Add(0);
                }
                // inquantik holds each ID_SUBJECT once, across all error types, and gives the
                // distinct total written at the bottom.
                List<long> inquantik = new List<long>();
                // needcounts has one list per error type plus a final list for the total. Error i
                // maps to needcounts[i] and the total to needcounts[head.Count - 2], which lines
                // up with stats[i + 1] and stats[head.Count - 1].
                List<List<long>> needcounts = new List<List<long>>();
                for (int i = 0; i < head.Count - 1; i++)
                {
                    needcounts.Add(new List<long>());
                }
                List<webSUBJECTReg> regs = new List<webSUBJECTReg>();
                regs.AddRange(webSUBJECTReg.GetSUBJECTSmalls(regcode));
                webSUBJECT[] subjects = webSUBJECT.GetListMonByFilial((long)(1));
                fw.ShowText("Обработка данных", subjects.Length, 0);
                int count = 0;
                // The header row has three columns: type, count and the number of inspectors.
                excel.SetValue(index, 1, 1, 3, new object[] { head[0], stats[0], "Количество КИ, допустивших это нарушение" }, true, true);
                excel.SetWidth(index, 1, 1, 50);
                excel.SetWidth(index, 2, 1, 30);
                excel.SetWidth(index, 3, 1, 50);
                foreach (webSUBJECT s in subjects)
                {
                    count++;
                    List<webSUBJECTRegMonitor> monitors = webSUBJECTRegMonitor.GetMonitors(s.ID);
                    foreach (webSUBJECTRegMonitor subj in monitors)
                    {
                        if (subj.DATEOUT.Date >= min.Date && subj.DATEOUT.Date < max.Date && subj.SRO_VOZR_DATE <= new DateTime(2000, 1, 1))
                        {
                            if (regs.Find(w => w.ID == subj.ID_REG) != null)
                            {
                                List<string> checkoutes = new List<string>();
                                checkoutes.Add(subj.CHECKIN);
                                List<webSUBJECTRegMonitor> monparents = webSUBJECTRegMonitor.GetParentMonitors(subj.ID);
                                foreach (webSUBJECTRegMonitor mon in monparents)
                                {
                                    checkoutes.Add(mon.CHECKIN);
                                }
                                checkoutes = Concat(checkoutes);
                                foreach (var ch in checkoutes)
                                {
                                    for (int i = 0; i < ch.Length; i++)
                                    {
                                        if (ch[i] == '1')
                                        {
                                            int p = Convert.ToInt32(stats[i + 1]);
                                            stats[i + 1] = p + 1;
                                            // Every '1' adds to both its type count and the
                                            // overall total, so the total equals the sum of the
                                            // per-type counts.
                                            stats[head.Count - 1] = Convert.ToInt32(stats[head.Count - 1]) + 1;

                                            // A subject is added to a type's list only the first
                                            // time it shows that type. The total list receives it
                                            // once per distinct type, so its count is the sum of
                                            // the per-type distinct counts; the distinct count
                                            // over all types is inquantik.
                                            if (!needcounts[i].Contains(subj.ID_SUBJECT))
                                            {
                                                needcounts[i].Add(subj.ID_SUBJECT);
                                                needcounts[head.Count - 2].Add(subj.ID_SUBJECT); //Итог
                                            }

                                            if (!inquantik.Contains(subj.ID_SUBJECT)) inquantik.Add(subj.ID_SUBJECT);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    fw.ShowText("Обработка данных", subjects.Length, count);
                }
                // The header row is written again after the loop, with the same values.
                excel.SetValue(index, 1, 1, 3, new object[] { head[0], stats[0], "Количество КИ, допустивших это нарушение" }, true, true);
                int index1 = 1;
                // Rows go out only for stats slots with a nonzero count, starting at sheet row 2.
                // The last slot is the total, and its inspector count comes from the total list.
                for (int i = 1; i < stats.Count; i++)
                {
                    if (stats[i].ToString() != "0")
                    {
                        excel.SetValue(index, 1, index1 + 1, 3, new object[] { head[i], stats[i], needcounts[i - 1].Count }, false, false);
                        index1++;
                    }
                }
                // After the loop, index1 is the last row written, so index1 + 3 leaves two blank
                // rows before the distinct-subject line.
                excel.SetValue(index, 1, index1 + 3, 2, new object[] { "Количество уникальных КИ, сделавших нарушения:", inquantik.Count }, false, true);
                fw.HideText();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            // path is assigned before anything else in the try block, so it is still returned when
            // a later step fails.
            return path;
        }

        /// <summary>
        /// Lists SRO objections per registrar. It takes records in [min, max) whose SRO_VOZR_DATE
        /// is later than 2000-01-01 and whose ID_REG is among the regcode registrars. Each
        /// registrar gets one sheet row per objection.
        /// </summary>
        public static void SendMonitoringDataInternal3(MSExcel excel, int index, int regcode, DateTime min, DateTime max)
        {
            try
            {
                excel.SetNameWorksheet(index, min.ToString("ddMMyyyy") + "_" + max.ToString("ddMMyyyy"));
                List<webSRO> sros = webSRO.GetFilials();
                alvaVel.frmWait fw = new alvaVel.frmWait();
                List<string> head = new List<string>();
                head.Add("ФИО Регистратора");
                // Each bodyN list holds only its column caption, in slot 0, for the header row.
                List<object> body1 = new List<object>();
                body1.Add("Возражающее СРО");
                List<object> body2 = new List<object>();
                body2.Add("КУВД");
                List<object> body3 = new List<object>();
                body3.Add("Дата Возражения");
                List<object> body4 = new List<object>();
                body4.Add("Статус Замечания");
                List<object> body5 = new List<object>();
                body5.Add("Сумма Возражений СРО по данному Регистратору");
                List<webSUBJECTReg> regs = new List<webSUBJECTReg>();
                regs.AddRange(webSUBJECTReg.GetSUBJECTSmalls(regcode));
                webSUBJECT[] subjects = webSUBJECT.GetListMonByFilial((long)(1));
                fw.ShowText("Обработка данных", subjects.Length, 0);
                int count = 0;
                excel.SetValue(index, 1, 1, 6, new object[] { head[0], body1[0], body2[0], body3[0], body4[0], body5[0] }, true, true);
                excel.SetWidth(index, 1, 1, 35);
                excel.SetWidth(index, 2, 1, 35);
                excel.SetWidth(index, 3, 1, 35);
                excel.SetWidth(index, 4, 1, 20);
                excel.SetWidth(index, 5, 1, 35);
                excel.SetWidth(index, 6, 1, 47);
                foreach (webSUBJECT s in subjects)
                {
                    count++;
                    List<webSUBJECTRegMonitor> monitors = webSUBJECTRegMonitor.GetMonitors(s.ID);

                    foreach (webSUBJECTRegMonitor subj in monitors)
                    {
                        if (subj.DATEOUT.Date >= min.Date && subj.DATEOUT.Date < max.Date)
                        {
                            // This is the reverse of the filter in Internal1, Internal11 and
                            // Internal2: only records with a recorded objection date count here.
                            if (subj.SRO_VOZR_DATE > new DateTime(2000, 1, 1))
                            {
                                if (regs.Find(w => w.ID == subj.ID_REG) != null)
                                {
                                    // The registrar objects themselves accumulate state. count
                                    // holds the number of objections, while SRO, DATE, KUVD and
                                    // STATUS receive one entry each per objection, so the same
                                    // index in all four describes one objection.
                                    regs.Find(w => w.ID == subj.ID_REG).count++;
                                    // The SRO name is that of the subject's own filial, looked up
                                    // in the list from webSRO.GetFilials. A subject whose
                                    // ID_FILIAL matches no filial fails at Name_filial and ends in
                                    // the catch.
                                    regs.Find(w => w.ID == subj.ID_REG).SRO.Add(sros.Find(f => f.ID_FILIAL == s.ID_FILIAL).Name_filial);
                                    regs.Find(w => w.ID == subj.ID_REG).DATE.Add(subj.SRO_VOZR_DATE);
                                    regs.Find(w => w.ID == subj.ID_REG).KUVD.Add(subj.NUM);
                                    regs.Find(w => w.ID == subj.ID_REG).STATUS.Add(subj.STATUSSTR);
                                }
                            }
                        }

                    }
                    fw.ShowText("Обработка данных", subjects.Length, count);
                }
                //输出
                int index1 = 2;
                // Registrars without objections are skipped. Rows start at 2, below the header.
                foreach (var reg in regs)
                {
                    if (reg.count > 0)
                    {
                        for (int i = 0; i < reg.SRO.Count; i++)
                        {
                            // The registrar name and its objection total appear only on the first
                            // of its rows, and later rows leave those cells empty. For example,
                            // two objections give rows ("Name", sro1, …, 2) and ("", sro2, …, "").
                            excel.SetValue(index, 1, index1, 6, new object[] { i == 0 ? reg.ToString() : "", reg.SRO[i], reg.KUVD[i], reg.DATE[i].Date, reg.STATUS[i], i == 0 ? (object)reg.count : "" }, false, false);
                            index1++;
                        }
                    }
                }
                fw.HideText();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Counts objections per registrar with the same filter as SendMonitoringDataInternal3, but
        /// writes a single two-column row per registrar instead of one row per objection.
        /// </summary>
        public static void SendMonitoringDataInternal3_old(MSExcel excel, int index, int regcode, DateTime min, DateTime max)
        {
            try
            {
                excel.SetNameWorksheet(index, min.ToString("ddMMyyyy") + "_" + max.ToString("ddMMyyyy"));
                alvaVel.frmWait fw = new alvaVel.frmWait();
                List<string> head = new List<string>();
                head.Add("ФИО Регистратора");
                List<object> vozr = new List<object>();
                vozr.Add("Возражения СРО");
                List<webSUBJECTReg> regs = new List<webSUBJECTReg>();
                regs.AddRange(webSUBJECTReg.GetSUBJECTSmalls(regcode));
                webSUBJECT[] subjects = webSUBJECT.GetListMonByFilial((long)(1));
                fw.ShowText("Обработка данных", subjects.Length, 0);
                int count = 0;
                excel.SetValue(index, 1, 1, 2, new object[] { head[0], vozr[0] }, true, true);
                excel.SetWidth(index, 1, 1, 30);
                excel.SetWidth(index, 2, 1, 30);
                foreach (webSUBJECT s in subjects)
                {
                    count++;
                    List<webSUBJECTRegMonitor> monitors = webSUBJECTRegMonitor.GetMonitors(s.ID);
                    foreach (webSUBJECTRegMonitor subj in monitors)
                    {
                        if (subj.DATEOUT.Date >= min.Date && subj.DATEOUT.Date < max.Date)
                        {
                            if (subj.SRO_VOZR_DATE > new DateTime(2000, 1, 1))
                            {
                                if (regs.Find(w => w.ID == subj.ID_REG) != null)
                                {
                                    // Only the counter is incremented. No objection details are
                                    // collected.
                                    regs.Find(w => w.ID == subj.ID_REG).count++;
                                }
                            }
                        }
                    }
                    fw.ShowText("Обработка данных", subjects.Length, count);
                }
                excel.SetValue(index, 1, 1, 2, new object[] { head[0], vozr[0] }, true, true);
                int index1 = 2;
                // Every loaded registrar is written, including those with a count of zero.
                foreach (webSUBJECTReg reg in regs)
                {
                    excel.SetValue(index, 1, index1, 2, new object[] { reg.ToString(), reg.count }, false, false);
                    index1++;
                }
                fw.HideText();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Builds and saves a standalone workbook with one line per flagged error for every subject
        /// of the given filial. Unlike the Internal methods, it does not filter by objection date
        /// or by registrar.
        /// </summary>
        public static string SendMonitoringDataOther(long id_filial, DateTime min, DateTime max, bool all)
        {
            webSRO sro = webSRO.GetFilial(id_filial);
            Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + @"\TMP");
            string path = "";
            // When all is true, the name uses the year of max plus today's date. Otherwise it uses
            // the month and year of min, in the current culture's month name.
            if (all) path = System.Windows.Forms.Application.StartupPath + @"\TMP\" + sro.Owner_filial + "_Статистика ПК «Регистратор» за " + max.Year + "_" + DateTime.Now.ToString("dd.MM.yyyy") + ".xlsx";
            else
                path = System.Windows.Forms.Application.StartupPath + @"\TMP\" + sro.Owner_filial + "_Статистика ПК «Регистратор» за " + min.ToString("MMMM yyyy") + ".xlsx";

            // Any existing file with the same name is deleted before MSExcel is created on that
            // path.
            if (File.Exists(path)) File.Delete(path);
            MSExcel excel = new MSExcel(path, true, false);
            alvaVel.frmWait fw = new alvaVel.frmWait();
            List<string> errors = webMonitoringError.GetListError();
            List<webSUBJECTReg> regs = new List<webSUBJECTReg>();
            regs.AddRange(webSUBJECTReg.GetSUBJECTSmalls());
            webSUBJECT[] subjects = webSUBJECT.GetListMonByFilial(sro.ID_FILIAL);
            fw.ShowText("Обработка данных", subjects.Length, 0);
            int index = 1;
            int column = 1;
            int count = 0;
            // The header has twelve columns, and every detail line below uses the same column
            // order.
            object[] row = new object[] {"Получатель (ФИО КИ)", "Субъект", "Номер КУВД", "Тип ошибки", "Дата отправки", "Учёт пройден", "Заявитель отозвал", "Отказ в учёте", "Статус замечания", "Дата принятия решения", "Приостановка Регистратора", "Приостановка Заявителя" };
            excel.SetValue(index, column, 12, row, true, true);
            // Widths are set while column is still 1, before it starts advancing for detail lines.
            excel.SetWidth(1, column, 30);
            excel.SetWidth(2, column, 30);
            excel.SetWidth(3, column, 30);
            excel.SetWidth(4, column, 30);
            excel.SetWidth(5, column, 30);
            excel.SetWidth(6, column, 30);
            excel.SetWidth(7, column, 30);
            excel.SetWidth(8, column, 30);
            excel.SetWidth(9, column, 30);
            excel.SetWidth(10, column, 30);
            excel.SetWidth(11, column, 30);
            excel.SetWidth(12, column, 30);
            foreach (webSUBJECT s in subjects)
            {
                count++;
                List<webSUBJECTRegMonitor> monitors = webSUBJECTRegMonitor.GetMonitors(s.ID);
                foreach (webSUBJECTRegMonitor subj in monitors)
                {
                    // The range filter is the only filter on records here.
                    if (subj.DATEOUT.Date >= min.Date && subj.DATEOUT.Date < max.Date)
                    {
                        List<webSUBJECTRegMonitorStatus> statuses = webSUBJECTRegMonitorStatus.GetStatus(subj.ID);
                        // The five dates stay DateTime.MinValue unless the record's STATUSEND
                        // matches, and then only if a status entry with that end value exists.
                        DateTime CLOSE = DateTime.MinValue;
                        DateTime ZAYAV_CLOSE = DateTime.MinValue;
                        DateTime FAIL = DateTime.MinValue;
                        DateTime REGSTOP = DateTime.MinValue;
                        DateTime ZAYAVSTOP = DateTime.MinValue;
                        // For each end state, the last matching entry in the status history
                        // supplies the date. At most one branch applies, because each compares the
                        // same STATUSEND.
                        if (subj.STATUSEND == webStatusEnd.Close)
                        {
                            webSUBJECTRegMonitorStatus st = statuses.FindLast(w => w.STATUSEND == webStatusEnd.Close);
                            if (st != null) CLOSE = st.DATEEND;
                        }
                        if (subj.STATUSEND == webStatusEnd.Fail_Close)
                        {
                            webSUBJECTRegMonitorStatus st = statuses.FindLast(w => w.STATUSEND == webStatusEnd.Fail_Close);
                            if (st != null) FAIL = st.DATEEND;
                        }
                        if (subj.STATUSEND == webStatusEnd.Zayav_Close)
                        {
                            webSUBJECTRegMonitorStatus st = statuses.FindLast(w => w.STATUSEND == webStatusEnd.Zayav_Close);
                            if (st != null) ZAYAV_CLOSE = st.DATEEND;
                        }
                        // Return also fills ZAYAV_CLOSE, so both Zayav_Close and Return show up in
                        // the "Заявитель отозвал" column.
                        if (subj.STATUSEND == webStatusEnd.Return)
                        {
                            webSUBJECTRegMonitorStatus st = statuses.FindLast(w => w.STATUSEND == webStatusEnd.Return);
                            if (st != null) ZAYAV_CLOSE = st.DATEEND;
                        }
                        if (subj.STATUSEND == webStatusEnd.Reg_Stop)
                        {
                            webSUBJECTRegMonitorStatus st = statuses.FindLast(w => w.STATUSEND == webStatusEnd.Reg_Stop);
                            if (st != null) REGSTOP = st.DATEEND;
                        }
                        if (subj.STATUSEND == webStatusEnd.Zayav_Stop)
                        {
                            webSUBJECTRegMonitorStatus st = statuses.FindLast(w => w.STATUSEND == webStatusEnd.Zayav_Stop);
                            if (st != null) ZAYAVSTOP = st.DATEEND;
                        }

                        // The CHECKIN strings of the record and its parents are gathered and
                        // passed through Concat, as in the Internal methods.
                        List<string> checkoutes = new List<string>();
                        checkoutes.Add(subj.CHECKIN);
                        List<webSUBJECTRegMonitor> monparents = webSUBJECTRegMonitor.GetParentMonitors(subj.ID);
                        foreach (webSUBJECTRegMonitor mon in monparents)
                        {
                            checkoutes.Add(mon.CHECKIN);
                        }
                        checkoutes = Concat(checkoutes);
                        foreach (var ch in checkoutes)
                        {
                            for (int i = 0; i < ch.Length; i++)
                            {
                                if(ch[i] == '1')
                                {
                                    // column advances once per written line. The header used value
                                    // 1, so the first '1' flag goes to 2, the next to 3, and so on
                                    // across all subjects.
                                    column++;
                                    string reg = "";
                                    // The registrar is looked up among all registrars, with no
                                    // regcode. Its REGION fills the "Субъект" column and stays
                                    // empty when no registrar matches.
                                    webSUBJECTReg regg = regs.Find(w => w.ID == subj.ID_REG);
                                    if (regg != null)
                                    {
                                        reg = regg.REGION;
                                    }
                                    // The status dates and the record dates pass through
                                    // NullConvertor.DateTimeToObject. The error label is
                                    // errors[i], the name for position i of the flag string.
                                    row = new object[] { s.ToString(false), reg, subj.NUM, errors[i], NullConvertor.DateTimeToObject(subj.DATEIN.Date), NullConvertor.DateTimeToObject(CLOSE.Date), NullConvertor.DateTimeToObject(ZAYAV_CLOSE.Date), NullConvertor.DateTimeToObject(FAIL.Date), subj.STATUSSTR, NullConvertor.DateTimeToObject(subj.DATEOUT.Date), NullConvertor.DateTimeToObject(REGSTOP.Date), NullConvertor.DateTimeToObject(ZAYAVSTOP.Date) };
                                    excel.SetValue(index, column, 12, row, true);
                                }
                            }
                        }
                    }
                }
                fw.ShowText("Обработка данных", subjects.Length, count);
            }
            fw.HideText();
            // The workbook is saved to the composed path and closed before that path is returned.
            excel.Save(path);
            excel.Close();
            return path;
        }

    }
}
