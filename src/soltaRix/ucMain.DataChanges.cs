/*
 * Builds reports of changes to stored subject data. It compares history rows of three data groups
 * (name, contact details, passport) field by field, and each difference becomes a ChangeUserData
 * record with the old and new value. ChangeData goes through every subject, compares each adjacent
 * pair of history rows, and writes all records to one new spreadsheet under TMP, which it then
 * shows. ChangeRosreestrData works on the subjects returned for one day and compares only a start
 * state with an end state per group. For each subject with a difference or with documents for that
 * day, it writes a filled Word notice and the documents' files into a per-subject folder under
 * MailToRosreestr. GetMM supplies the month words for the notice's date bookmarks, and the
 * remaining menu handlers start these reports or pass the work to other classes.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;

using System.Xml.Serialization;
using System.Xml.Schema;

using welsaNia;
using alvaVel;

namespace soltaRix
{
    public partial class ucMain : UserControl
    {
        /// <summary>
        /// The three flags choose which groups are compared. If all three are false, the
        /// spreadsheet is still created and holds only the header row. Each record's Date is the
        /// DATE_PRAV of the later row in the compared pair, so a change is dated by the row that
        /// shows the new value. Records are added in the order subject, then group (name, contact,
        /// passport), then history position, then field.
        /// </summary>
        private void ChangeData(bool fio, bool param, bool passport)
        {
            // Collects the records for all subjects into one list, because the spreadsheet is
            // written only after the whole scan ends.
            List<ChangeUserData> d = new List<ChangeUserData>();

            // The wait window shows progress while subjects are read. It starts at 1 of 1 because
            // the subject count is not known until the list returns.
            alvaVel.frmWait w = new alvaVel.frmWait();
            w.ShowText("Получение данных", 1, 1);
            // Every subject from this call is scanned. The per-subject history queries below run
            // once per subject and per enabled group, so the time grows with both.
            objSUBJECT[] ss = objSUBJECT.GetSUBJECTList(tpSubject.tsAll, true);
            int i = 0;
            foreach (objSUBJECT sss in ss)
            {
                i++;
                // Reports i of ss.Length. For example, with 250 subjects the third pass shows 3 of
                // 250.
                w.ShowText("Получение данных", ss.Length, i);
                if (fio)
                {
                    // The loop below uses this history in the order the query returns it. Each row
                    // is treated as the state that follows the row before it.
                    objSUBJECT_TMP[] dd = objSUBJECT_TMP.GetSUBJECTListOtchet(sss.ID);
                    // Compares row j with row j+1, so n rows give n-1 comparisons. An empty result
                    // makes the bound -1 and a one-row result makes it 0, so the body never runs
                    // and no record is made. For example, three rows with surnames A, A, B give
                    // one record, A to B, dated by the third row's DATE_PRAV.
                    for (int j = 0; j < dd.Length - 1; j++)
                    {
                        // Values are trimmed only for the test, so a change in leading or trailing
                        // spaces alone is not reported. OldValue and NewValue keep the untrimmed
                        // text.
                        if (dd[j].F_Subject.Trim() != dd[j + 1].F_Subject.Trim())
                        {
                            ChangeUserData cc = new ChangeUserData();
                            cc.FIO = sss.ToString(false);
                            cc.Num = sss.Num_reestr;
                            // The date comes from the newer row of the pair. That is the row
                            // holding NewValue.
                            cc.Date = dd[j + 1].DATE_PRAV;
                            cc.Param = "Фамилия";
                            cc.OldValue = dd[j].F_Subject;
                            cc.NewValue = dd[j + 1].F_Subject;
                            d.Add(cc);
                        }
                        if (dd[j].I_Subject.Trim() != dd[j + 1].I_Subject.Trim())
                        {
                            ChangeUserData cc = new ChangeUserData();
                            cc.FIO = sss.ToString(false);
                            cc.Num = sss.Num_reestr;
                            cc.Date = dd[j + 1].DATE_PRAV;
                            cc.Param = "Имя";
                            cc.OldValue = dd[j].I_Subject;
                            cc.NewValue = dd[j + 1].I_Subject;
                            d.Add(cc);
                        }
                        if (dd[j].O_Subject.Trim() != dd[j + 1].O_Subject.Trim())
                        {
                            ChangeUserData cc = new ChangeUserData();
                            cc.FIO = sss.ToString(false);
                            cc.Num = sss.Num_reestr;
                            cc.Date = dd[j + 1].DATE_PRAV;
                            cc.Param = "Отчество";
                            cc.OldValue = dd[j].O_Subject;
                            cc.NewValue = dd[j + 1].O_Subject;
                            d.Add(cc);
                        }
                    }
                }

                // Contact history is read only when param is set. It goes through the same
                // pairwise scan, with six fields checked per pair.
                if (param)
                {
                    // The contact rows are compared in returned order, just like the name history
                    // above.
                    objSUBJECT_TMP_CONT[] dd = objSUBJECT_TMP_CONT.GetContBySubOtchet(sss.ID);
                    for (int j = 0; j < dd.Length - 1; j++)
                    {
                        // Each of the six contact checks adds its own record. One pair of rows can
                        // therefore produce up to six records with the same date.
                        if (dd[j].CONT_ADRHOME.Trim() != dd[j + 1].CONT_ADRHOME.Trim())
                        {
                            ChangeUserData cc = new ChangeUserData();
                            cc.FIO = sss.ToString(false);
                            cc.Num = sss.Num_reestr;
                            cc.Date = dd[j + 1].DATE_PRAV;
                            cc.Param = "Домашний адрес";
                            cc.OldValue = dd[j].CONT_ADRHOME;
                            cc.NewValue = dd[j + 1].CONT_ADRHOME;
                            d.Add(cc);
                        }
                        if (dd[j].CONT_ADRKORP.Trim() != dd[j + 1].CONT_ADRKORP.Trim())
                        {
                            ChangeUserData cc = new ChangeUserData();
                            cc.FIO = sss.ToString(false);
                            cc.Num = sss.Num_reestr;
                            cc.Date = dd[j + 1].DATE_PRAV;
                            cc.Param = "Контактный адрес";
                            cc.OldValue = dd[j].CONT_ADRKORP;
                            cc.NewValue = dd[j + 1].CONT_ADRKORP;
                            d.Add(cc);
                        }
                        if (dd[j].CONT_EMAIL_PRINT.Trim() != dd[j + 1].CONT_EMAIL_PRINT.Trim())
                        {
                            ChangeUserData cc = new ChangeUserData();
                            cc.FIO = sss.ToString(false);
                            cc.Num = sss.Num_reestr;
                            cc.Date = dd[j + 1].DATE_PRAV;
                            cc.Param = "Электронная почта";
                            cc.OldValue = dd[j].CONT_EMAIL_PRINT;
                            cc.NewValue = dd[j + 1].CONT_EMAIL_PRINT;
                            d.Add(cc);
                        }
                        if (dd[j].CONT_INN.Trim() != dd[j + 1].CONT_INN.Trim())
                        {
                            ChangeUserData cc = new ChangeUserData();
                            cc.FIO = sss.ToString(false);
                            cc.Num = sss.Num_reestr;
                            cc.Date = dd[j + 1].DATE_PRAV;
                            cc.Param = "ИНН";
                            cc.OldValue = dd[j].CONT_INN;
                            cc.NewValue = dd[j + 1].CONT_INN;
                            d.Add(cc);
                        }
                        if (dd[j].CONT_STR.Trim() != dd[j + 1].CONT_STR.Trim())
                        {
                            ChangeUserData cc = new ChangeUserData();
                            cc.FIO = sss.ToString(false);
                            cc.Num = sss.Num_reestr;
                            cc.Date = dd[j + 1].DATE_PRAV;
                            cc.Param = "СНИЛС";
                            cc.OldValue = dd[j].CONT_STR;
                            cc.NewValue = dd[j + 1].CONT_STR;
                            d.Add(cc);
                        }
                        if (dd[j].CONT_TEL_PRINT.Trim() != dd[j + 1].CONT_TEL_PRINT.Trim())
                        {
                            ChangeUserData cc = new ChangeUserData();
                            cc.FIO = sss.ToString(false);
                            cc.Num = sss.Num_reestr;
                            cc.Date = dd[j + 1].DATE_PRAV;
                            cc.Param = "Телефон";
                            cc.OldValue = dd[j].CONT_TEL_PRINT;
                            cc.NewValue = dd[j + 1].CONT_TEL_PRINT;
                            d.Add(cc);
                        }
                    }
                }

                // Passport history is read only when passport is set. Its seven checks mix trimmed
                // string tests with exact date tests.
                if (passport)
                {
                    // The passport rows are compared in returned order. A subject with fewer than
                    // two rows adds nothing here.
                    objSUBJECT_TMP_PASSPORT[] dd = objSUBJECT_TMP_PASSPORT.GetPassportBySubOtchet(sss.ID);
                    for (int j = 0; j < dd.Length - 1; j++)
                    {
                        if (dd[j].NUM_PASS.Trim() != dd[j + 1].NUM_PASS.Trim())
                        {
                            ChangeUserData cc = new ChangeUserData();
                            cc.FIO = sss.ToString(false);
                            cc.Num = sss.Num_reestr;
                            cc.Date = dd[j + 1].DATE_PRAV;
                            cc.Param = "Номер паспорта";
                            cc.OldValue = dd[j].NUM_PASS;
                            cc.NewValue = dd[j + 1].NUM_PASS;
                            d.Add(cc);
                        }
                        // Dates are compared as whole DateTime values, not as trimmed strings. The
                        // report prints only the day part in dd.MM.yyyy form.
                        if (dd[j].DATE_PASS != dd[j + 1].DATE_PASS)
                        {
                            ChangeUserData cc = new ChangeUserData();
                            cc.FIO = sss.ToString(false);
                            cc.Num = sss.Num_reestr;
                            cc.Date = dd[j + 1].DATE_PRAV;
                            cc.Param = "Дата выдачи";
                            cc.OldValue = dd[j].DATE_PASS.ToString("dd.MM.yyyy");
                            cc.NewValue = dd[j + 1].DATE_PASS.ToString("dd.MM.yyyy");
                            d.Add(cc);
                        }
                        if (dd[j].ORG_PASS.Trim() != dd[j + 1].ORG_PASS.Trim())
                        {
                            ChangeUserData cc = new ChangeUserData();
                            cc.FIO = sss.ToString(false);
                            cc.Num = sss.Num_reestr;
                            cc.Date = dd[j + 1].DATE_PRAV;
                            cc.Param = "Кем выдан";
                            cc.OldValue = dd[j].ORG_PASS;
                            cc.NewValue = dd[j + 1].ORG_PASS;
                            d.Add(cc);
                        }
                        if (dd[j].CODE_PASS.Trim() != dd[j + 1].CODE_PASS.Trim())
                        {
                            ChangeUserData cc = new ChangeUserData();
                            cc.FIO = sss.ToString(false);
                            cc.Num = sss.Num_reestr;
                            cc.Date = dd[j + 1].DATE_PRAV;
                            cc.Param = "Код подразделения";
                            cc.OldValue = dd[j].CODE_PASS;
                            cc.NewValue = dd[j + 1].CODE_PASS;
                            d.Add(cc);
                        }
                        // Birth date follows the same exact DateTime test as the issue date above.
                        if (dd[j].BIRD_DAY != dd[j + 1].BIRD_DAY)
                        {
                            ChangeUserData cc = new ChangeUserData();
                            cc.FIO = sss.ToString(false);
                            cc.Num = sss.Num_reestr;
                            cc.Date = dd[j + 1].DATE_PRAV;
                            cc.Param = "Дата рождения";
                            cc.OldValue = dd[j].BIRD_DAY.ToString("dd.MM.yyyy");
                            cc.NewValue = dd[j + 1].BIRD_DAY.ToString("dd.MM.yyyy");
                            d.Add(cc);
                        }
                        if (dd[j].ADRES_BIRD.Trim() != dd[j + 1].ADRES_BIRD.Trim())
                        {
                            ChangeUserData cc = new ChangeUserData();
                            cc.FIO = sss.ToString(false);
                            cc.Num = sss.Num_reestr;
                            cc.Date = dd[j + 1].DATE_PRAV;
                            cc.Param = "Место рождения";
                            cc.OldValue = dd[j].ADRES_BIRD;
                            cc.NewValue = dd[j + 1].ADRES_BIRD;
                            d.Add(cc);
                        }
                        if (dd[j].ADRES.Trim() != dd[j + 1].ADRES.Trim())
                        {
                            ChangeUserData cc = new ChangeUserData();
                            cc.FIO = sss.ToString(false);
                            cc.Num = sss.Num_reestr;
                            cc.Date = dd[j + 1].DATE_PRAV;
                            cc.Param = "Прописка";
                            cc.OldValue = dd[j].ADRES;
                            cc.NewValue = dd[j + 1].ADRES;
                            d.Add(cc);
                        }
                    }
                }
            }
            // The wait window is hidden before the spreadsheet step, which opens a second window
            // of its own.
            w.HideText();

            // Makes sure the TMP folder under the program folder exists before the file path is
            // built. If the folder already exists, this call leaves it as it is.
            Directory.CreateDirectory(Application.StartupPath + "\\TMP");

            // The file name carries the current date and time down to seconds. Runs in different
            // seconds therefore get different file names inside TMP.
            string s = Application.StartupPath + "\\TMP\\Изменения_на_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".xls";
            // Opens the spreadsheet object for the path built above. Cells are filled in memory
            // and written out later by Save.
            MSExcel e = new MSExcel(s, true, false);
            alvaVel.frmWait ff = new frmWait();
            ff.ShowText("Обработка данных", 1, 0);
            // t is the first column and k the current row. The seven header cells go across row 1,
            // from column t to t+6.
            int t = 1;
            int k = 1;
            // The header labels match, in order, the seven values placed in each data row below.
            e.SetValue(t, k, "№");
            e.SetValue(t + 1, k, "Номер в реестре");
            e.SetValue(t + 2, k, "ФИО");
            e.SetValue(t + 3, k, "Дата изменения");
            e.SetValue(t + 4, k, "Тип данных");
            e.SetValue(t + 5, k, "Прежнее значение");
            e.SetValue(t + 6, k, "Новое значение");

            // The rows are written in the order the records were added during the scan.
            foreach (ChangeUserData dd in d)
            {
                // k is raised before writing, so the first record lands on row 2, just under the
                // header.
                k++;
                // The first cell is a running number, k-1. Row 2 shows 1, row 3 shows 2, and so
                // on. The change date is reduced to dd.MM.yyyy.
                object[] f =
                {
                    (k-1).ToString(),
                    dd.Num,
                    dd.FIO,
                    dd.Date.ToString("dd.MM.yyyy"),
                    dd.Param,
                    dd.OldValue,
                    dd.NewValue
                };

                // Passes the seven-value array together with its count of 7, starting at column t
                // of row k.
                e.SetValue(t, k, 7, f);

                // Reports k-1 of d.Count, which runs from 1 up to the number of records.
                ff.ShowText("Обработка данных", d.Count, k - 1);
            }

            // Sets widths for the seven columns one by one, widening the name column and the two
            // value columns for long addresses.
            e.SetWidth(1, 1, 7);
            e.SetWidth(2, 1, 17);
            e.SetWidth(3, 1, 56);
            e.SetWidth(4, 1, 17);
            e.SetWidth(5, 1, 19);
            e.SetWidth(6, 1, 52);
            e.SetWidth(7, 1, 52);
            ff.HideText(); 
            // Writes the file only after all rows and widths are set.
            e.Save(s);
            // Makes the spreadsheet visible to the user once the file has been saved.
            e.Visible = true;
        }

        /// <summary>
        /// Runs the report over passport history only. The name and contact groups are skipped.
        /// </summary>
        private void toolStripMenuItem87_Click(object sender, EventArgs e)
        {
            ChangeData(false, false, true);
        }

        /// <summary>
        /// Turns a date's month into the month word used in the notice, which follows the numeric
        /// day. For example, 5 March gives "03", which maps to "марта".
        /// </summary>
        private static string GetMM(DateTime dd)
        {
            string s = string.Empty;
            // The test uses the two-digit month from the MM format. Every value from 01 to 12
            // matches exactly one branch, so the result is never left empty.
            string m = dd.ToString("MM");
            if (m == "01") s = "января";
            if (m == "02") s = "февраля";
            if (m == "03") s = "марта";
            if (m == "04") s = "апреля";
            if (m == "05") s = "мая";
            if (m == "06") s = "июня";
            if (m == "07") s = "июля";
            if (m == "08") s = "августа";
            if (m == "09") s = "сентября";
            if (m == "10") s = "октября";
            if (m == "11") s = "ноября";
            if (m == "12") s = "декабря";
            return s;
        }

        /// <summary>
        /// Writes one folder per day, named dd_MM_yyyy, with one subfolder per subject that has
        /// something to report. Unlike ChangeData, each group yields at most one comparison per
        /// subject: the first state against the last. The folder is opened at the end.
        /// </summary>
        private void ChangeRosreestrData(DateTime date, bool fio, bool param, bool passport)
        {
            // Cuts any time of day off the date, so both the subject query and the folder name
            // work from the calendar day alone.
            DateTime d = date.Date;

            alvaVel.frmWait w = new alvaVel.frmWait();
            w.ShowText("Получение данных", 1, 1);
            // Only subjects returned for that day are processed, unlike ChangeData, which scans
            // every subject.
            objSUBJECT[] ss = objSUBJECT.GetSUBJECTListByChange(tpSubject.tsAll, true, d);
            int i = 0;

            // The parent folder is created before the day folder. A repeat run for the same day
            // reuses the same folders.
            string s_up = Application.StartupPath + "\\MailToRosreestr";
            string s = s_up + "\\"+d.ToString("dd_MM_yyyy");
            Directory.CreateDirectory(s_up);
            Directory.CreateDirectory(s);

            foreach (objSUBJECT sss in ss)
            {
                // A new list is made for each subject, so the notice for one subject holds only
                // that subject's changes.
                List<ChangeUserData> d2 = new List<ChangeUserData>();

                i++;
                w.ShowText("Получение данных", ss.Length, i);
                if (fio)
                {
                    List<objSUBJECT_TMP> ds = new List<objSUBJECT_TMP>();
                    // This query is tried first. The per-user query is used only when this one
                    // returns no rows.
                    objSUBJECT_TMP[] dd = objSUBJECT_TMP.GetSUBJECTListOutMain(sss.ID, d);
                    if (dd.Length != 0)
                    {
                        // Position 0 is the subject's record as the day's first change found it,
                        // built from sss, and position 1 is the last row returned. Earlier rows are
                        // ignored, so intermediate states within the history are never compared,
                        // only these two.
                        ds.Add(new objSUBJECT_TMP(sss));
                        ds.Add(dd[dd.Length - 1]);
                    }
                    else
                    {
                        // Second source for the same comparison. If it is also empty, ds stays
                        // empty and no name record is made for this subject.
                        dd = objSUBJECT_TMP.GetSUBJECTListOutUser(sss.ID, d);
                        if (dd.Length != 0)
                        {
                            ds.Add(new objSUBJECT_TMP(sss));
                            ds.Add(dd[dd.Length - 1]);
                        }
                    }
                    // ds holds either zero or two entries, so this loop runs once (j = 0) or not
                    // at all.
                    for (int j = 0; j < ds.Count - 1; j++)
                    {
                        if (ds[j].F_Subject.Trim() != ds[j + 1].F_Subject.Trim())
                        {
                            ChangeUserData cc = new ChangeUserData();
                            cc.FIO = sss.ToString(false);
                            cc.Num = sss.Num_reestr;
                            cc.Date = ds[j + 1].DATE_PRAV;
                            cc.Param = "Фамилия";
                            cc.OldValue = ds[j].F_Subject;
                            cc.NewValue = ds[j + 1].F_Subject;
                            d2.Add(cc);
                        }
                        if (ds[j].I_Subject.Trim() != ds[j + 1].I_Subject.Trim())
                        {
                            ChangeUserData cc = new ChangeUserData();
                            cc.FIO = sss.ToString(false);
                            cc.Num = sss.Num_reestr;
                            cc.Date = ds[j + 1].DATE_PRAV;
                            cc.Param = "Имя";
                            cc.OldValue = ds[j].I_Subject;
                            cc.NewValue = ds[j + 1].I_Subject;
                            d2.Add(cc);
                        }
                        if (ds[j].O_Subject.Trim() != ds[j + 1].O_Subject.Trim())
                        {
                            ChangeUserData cc = new ChangeUserData();
                            cc.FIO = sss.ToString(false);
                            cc.Num = sss.Num_reestr;
                            cc.Date = ds[j + 1].DATE_PRAV;
                            cc.Param = "Отчество";
                            cc.OldValue = ds[j].O_Subject;
                            cc.NewValue = ds[j + 1].O_Subject;
                            d2.Add(cc);
                        }
                    }
                }

                if (param)
                {
                    List<objSUBJECT_TMP_CONT> ds = new List<objSUBJECT_TMP_CONT>();
                    // Contact data follows the same first-then-fallback query order as the name
                    // data.
                    objSUBJECT_TMP_CONT[] dd = objSUBJECT_TMP_CONT.GetContBySubOutMain(sss.ID, d);
                    if (dd.Length != 0)
                    {
                        // The first row is the data before the day's first change (the member's
                        // record holds the newest already); the passport below is read the same way.
                        ds.Add(dd[0]);
                        ds.Add(dd[dd.Length - 1]);
                    }
                    else
                    {
                        // Fallback query, used only when the first contact query returned nothing.
                        dd = objSUBJECT_TMP_CONT.GetContBySubOutUser(sss.ID, d);
                        if (dd.Length != 0)
                        {
                            ds.Add(dd[0]);
                            ds.Add(dd[dd.Length - 1]);
                        }
                    }

                    // Runs at most once, comparing the first and last contact rows taken above.
                    for (int j = 0; j < ds.Count - 1; j++)
                    {
                        if (ds[j].CONT_ADRHOME.Trim() != ds[j + 1].CONT_ADRHOME.Trim())
                        {
                            ChangeUserData cc = new ChangeUserData();
                            cc.FIO = sss.ToString(false);
                            cc.Num = sss.Num_reestr;
                            cc.Date = ds[j + 1].DATE_PRAV;
                            cc.Param = "Домашний адрес";
                            cc.OldValue = ds[j].CONT_ADRHOME;
                            cc.NewValue = ds[j + 1].CONT_ADRHOME;
                            d2.Add(cc);
                        }
                        if (ds[j].CONT_ADRKORP.Trim() != ds[j + 1].CONT_ADRKORP.Trim())
                        {
                            ChangeUserData cc = new ChangeUserData();
                            cc.FIO = sss.ToString(false);
                            cc.Num = sss.Num_reestr;
                            cc.Date = ds[j + 1].DATE_PRAV;
                            cc.Param = "Контактный адрес";
                            cc.OldValue = ds[j].CONT_ADRKORP;
                            cc.NewValue = ds[j + 1].CONT_ADRKORP;
                            d2.Add(cc);
                        }
                        if (ds[j].CONT_EMAIL_PRINT.Trim() != ds[j + 1].CONT_EMAIL_PRINT.Trim())
                        {
                            ChangeUserData cc = new ChangeUserData();
                            cc.FIO = sss.ToString(false);
                            cc.Num = sss.Num_reestr;
                            cc.Date = ds[j + 1].DATE_PRAV;
                            cc.Param = "Электронная почта";
                            cc.OldValue = ds[j].CONT_EMAIL_PRINT;
                            cc.NewValue = ds[j + 1].CONT_EMAIL_PRINT;
                            d2.Add(cc);
                        }
                        if (ds[j].CONT_INN.Trim() != ds[j + 1].CONT_INN.Trim())
                        {
                            ChangeUserData cc = new ChangeUserData();
                            cc.FIO = sss.ToString(false);
                            cc.Num = sss.Num_reestr;
                            cc.Date = ds[j + 1].DATE_PRAV;
                            cc.Param = "ИНН";
                            cc.OldValue = ds[j].CONT_INN;
                            cc.NewValue = ds[j + 1].CONT_INN;
                            d2.Add(cc);
                        }
                        if (ds[j].CONT_STR.Trim() != ds[j + 1].CONT_STR.Trim())
                        {
                            ChangeUserData cc = new ChangeUserData();
                            cc.FIO = sss.ToString(false);
                            cc.Num = sss.Num_reestr;
                            cc.Date = ds[j + 1].DATE_PRAV;
                            cc.Param = "СНИЛС";
                            cc.OldValue = ds[j].CONT_STR;
                            cc.NewValue = ds[j + 1].CONT_STR;
                            d2.Add(cc);
                        }
                        if (ds[j].CONT_TEL_PRINT.Trim() != ds[j + 1].CONT_TEL_PRINT.Trim())
                        {
                            ChangeUserData cc = new ChangeUserData();
                            cc.FIO = sss.ToString(false);
                            cc.Num = sss.Num_reestr;
                            cc.Date = ds[j + 1].DATE_PRAV;
                            cc.Param = "Телефон";
                            cc.OldValue = ds[j].CONT_TEL_PRINT;
                            cc.NewValue = ds[j + 1].CONT_TEL_PRINT;
                            d2.Add(cc);
                        }
                    }
                }

                if (passport)
                {
                    List<objSUBJECT_TMP_PASSPORT> ds = new List<objSUBJECT_TMP_PASSPORT>();
                    // Passport data also tries the first query and then the fallback. Its two
                    // entries are the first and last returned rows.
                    objSUBJECT_TMP_PASSPORT[] dd = objSUBJECT_TMP_PASSPORT.GetPassportBySubOutMain(sss.ID, d);
                    if (dd.Length != 0)
                    {
                        ds.Add(dd[0]);
                        ds.Add(dd[dd.Length - 1]);
                    }
                    else
                    {
                        dd = objSUBJECT_TMP_PASSPORT.GetPassportBySubOutUser(sss.ID, d);
                        if (dd.Length != 0)
                        {
                            ds.Add(dd[0]);
                            ds.Add(dd[dd.Length - 1]);
                        }
                    }

                    // One comparison at most, between the two passport entries in ds.
                    for (int j = 0; j < ds.Count - 1; j++)
                    {
                        if (ds[j].NUM_PASS.Trim() != ds[j + 1].NUM_PASS.Trim())
                        {
                            ChangeUserData cc = new ChangeUserData();
                            cc.FIO = sss.ToString(false);
                            cc.Num = sss.Num_reestr;
                            cc.Date = ds[j + 1].DATE_PRAV;
                            cc.Param = "Номер паспорта";
                            cc.OldValue = ds[j].NUM_PASS;
                            cc.NewValue = ds[j + 1].NUM_PASS;
                            d2.Add(cc);
                        }
                        // Exact DateTime comparison, while the text shown in the notice and
                        // records is only dd.MM.yyyy.
                        if (ds[j].DATE_PASS != ds[j + 1].DATE_PASS)
                        {
                            ChangeUserData cc = new ChangeUserData();
                            cc.FIO = sss.ToString(false);
                            cc.Num = sss.Num_reestr;
                            cc.Date = ds[j + 1].DATE_PRAV;
                            cc.Param = "Дата выдачи";
                            cc.OldValue = ds[j].DATE_PASS.ToString("dd.MM.yyyy");
                            cc.NewValue = ds[j + 1].DATE_PASS.ToString("dd.MM.yyyy");
                            d2.Add(cc);
                        }
                        if (ds[j].ORG_PASS.Trim() != ds[j + 1].ORG_PASS.Trim())
                        {
                            ChangeUserData cc = new ChangeUserData();
                            cc.FIO = sss.ToString(false);
                            cc.Num = sss.Num_reestr;
                            cc.Date = ds[j + 1].DATE_PRAV;
                            cc.Param = "Кем выдан";
                            cc.OldValue = ds[j].ORG_PASS;
                            cc.NewValue = ds[j + 1].ORG_PASS;
                            d2.Add(cc);
                        }
                        if (ds[j].CODE_PASS.Trim() != ds[j + 1].CODE_PASS.Trim())
                        {
                            ChangeUserData cc = new ChangeUserData();
                            cc.FIO = sss.ToString(false);
                            cc.Num = sss.Num_reestr;
                            cc.Date = ds[j + 1].DATE_PRAV;
                            cc.Param = "Код подразделения";
                            cc.OldValue = ds[j].CODE_PASS;
                            cc.NewValue = ds[j + 1].CODE_PASS;
                            d2.Add(cc);
                        }
                        if (ds[j].BIRD_DAY != ds[j + 1].BIRD_DAY)
                        {
                            ChangeUserData cc = new ChangeUserData();
                            cc.FIO = sss.ToString(false);
                            cc.Num = sss.Num_reestr;
                            cc.Date = ds[j + 1].DATE_PRAV;
                            cc.Param = "Дата рождения";
                            cc.OldValue = ds[j].BIRD_DAY.ToString("dd.MM.yyyy");
                            cc.NewValue = ds[j + 1].BIRD_DAY.ToString("dd.MM.yyyy");
                            d2.Add(cc);
                        }
                        if (ds[j].ADRES_BIRD.Trim() != ds[j + 1].ADRES_BIRD.Trim())
                        {
                            ChangeUserData cc = new ChangeUserData();
                            cc.FIO = sss.ToString(false);
                            cc.Num = sss.Num_reestr;
                            cc.Date = ds[j + 1].DATE_PRAV;
                            cc.Param = "Место рождения";
                            cc.OldValue = ds[j].ADRES_BIRD;
                            cc.NewValue = ds[j + 1].ADRES_BIRD;
                            d2.Add(cc);
                        }
                        if (ds[j].ADRES.Trim() != ds[j + 1].ADRES.Trim())
                        {
                            ChangeUserData cc = new ChangeUserData();
                            cc.FIO = sss.ToString(false);
                            cc.Num = sss.Num_reestr;
                            cc.Date = ds[j + 1].DATE_PRAV;
                            cc.Param = "Прописка";
                            cc.OldValue = ds[j].ADRES;
                            cc.NewValue = ds[j + 1].ADRES;
                            d2.Add(cc);
                        }
                    }
                }

                // Documents are fetched for the same day even when no field changed. They alone
                // can cause a notice to be written.
                objSUBJECT_DOC[] doc = objSUBJECT_DOC.GetDoc(sss.ID, d.Date);
                // A subject gets a folder and a notice when it has at least one change record or
                // at least one document for the day. Otherwise nothing is written for it.
                if (d2.Count > 0 || doc.Length != 0)
                {
                    #region Уведомление

                    // The notice template is stored as a resource. Its bytes are copied to a new
                    // file, which is then filled in place.
                    byte[] bb = Properties.Resources.Приложение_1___форма_уведомления_об_изменении_сведений;
                    // The subject folder is named by the subject's register number.
                    string subjectFolder = s + "\\" + sss.Num_reestr;
                    Directory.CreateDirectory(subjectFolder);
                    string noticeFile = subjectFolder + "\\" + "Уведомление.doc";
                    // FileMode.Create replaces a notice left by an earlier run for the same day
                    // and subject. The using block closes the file before Word opens it.
                    using (BinaryWriter binWriter = new BinaryWriter(new FileStream(noticeFile, FileMode.Create, FileAccess.Write, FileShare.None)))
                    {
                        binWriter.Write(bb);
                    }
                    clsWord word = new clsWord();
                    // Opens the copied template so its bookmarks can be set.
                    word.OpenWordFile(noticeFile, false);

                    // Date_spravka is split into day, month word and year to fill three separate
                    // bookmarks.
                    word.SetBookMarkTextE("attestat_num", sss.Num_spravka, true, false, false);
                    word.SetBookMarkTextE("attestat_dd", sss.Date_spravka.ToString("dd"), true, false, false);
                    word.SetBookMarkTextE("attestat_mm", GetMM(sss.Date_spravka), true, false, false);
                    word.SetBookMarkTextE("attestat_yy", sss.Date_spravka.ToString("yyyy"), true, false, false);

                    // The change day is split into the same three parts as the date above.
                    word.SetBookMarkTextE("ki_dd", d.ToString("dd"), true, false, false);
                    word.SetBookMarkTextE("ki_mm", GetMM(d), true, false, false);
                    word.SetBookMarkTextE("ki_yy", d.ToString("yyyy"), true, false, false);

                    // Old and new values are looked up from this subject's records by the same
                    // Param labels used when the records were built. A label not present among the
                    // records gives whatever GetValue returns for no match.
                    word.SetBookMarkTextE("ki_adres_old", ChangeUserData.GetValue(d2, false, "Контактный адрес"), false, false, false);
                    word.SetBookMarkTextE("ki_adres_new", ChangeUserData.GetValue(d2, true, "Контактный адрес"), false, false, false);

                    word.SetBookMarkTextE("ki_email_old", ChangeUserData.GetValue(d2, false, "Электронная почта"), false, false, false);
                    word.SetBookMarkTextE("ki_email_new", ChangeUserData.GetValue(d2, true, "Электронная почта"), false, false, false);

                    word.SetBookMarkTextE("ki_snils_old", ChangeUserData.GetValue(d2, false, "СНИЛС"), false, false, false);
                    word.SetBookMarkTextE("ki_snils_new", ChangeUserData.GetValue(d2, true, "СНИЛС"), false, false, false);

                    word.SetBookMarkTextE("ki_tel_old", ChangeUserData.GetValue(d2, false, "Телефон"), false, false, false);
                    word.SetBookMarkTextE("ki_tel_new", ChangeUserData.GetValue(d2, true, "Телефон"), false, false, false);

                    word.SetBookMarkTextE("ki_f_old", ChangeUserData.GetValue(d2, false, "Фамилия"), false, false, false);
                    word.SetBookMarkTextE("ki_f_new", ChangeUserData.GetValue(d2, true, "Фамилия"), false, false, false);

                    word.SetBookMarkTextE("ki_i_old", ChangeUserData.GetValue(d2, false, "Имя"), false, false, false);
                    word.SetBookMarkTextE("ki_i_new", ChangeUserData.GetValue(d2, true, "Имя"), false, false, false);

                    word.SetBookMarkTextE("ki_o_old", ChangeUserData.GetValue(d2, false, "Отчество"), false, false, false);
                    word.SetBookMarkTextE("ki_o_new", ChangeUserData.GetValue(d2, true, "Отчество"), false, false, false);

                    // The name parts are fetched a second time so they can be used to build the
                    // full and short names.
                    string oldSurname = ChangeUserData.GetValue(d2, false, "Фамилия");
                    string surname = ChangeUserData.GetValue(d2, true, "Фамилия");
                    string oldFirstName = ChangeUserData.GetValue(d2, false, "Имя");
                    string firstName = ChangeUserData.GetValue(d2, true, "Имя");
                    string oldPatronymic = ChangeUserData.GetValue(d2, false, "Отчество");
                    string patronymic = ChangeUserData.GetValue(d2, true, "Отчество");

                    // An empty new name part falls back to the subject's current value. Without a
                    // surname change, for example, the full name still starts with sss.F_Subject.
                    if (surname == String.Empty) surname = sss.F_Subject;
                    if (firstName == String.Empty) firstName = sss.I_Subject;
                    if (patronymic == String.Empty) patronymic = sss.O_Subject;

                    // The three parts are joined with single spaces.
                    string fullName = surname + " " + firstName + " " + patronymic;
                    // Short form is the surname followed by initials, each with a dot. For
                    // example, "Иванов", "Пётр", "Сергеевич" gives "Иванов П.С.". An empty first
                    // name or patronymic drops its initial instead of throwing on firstName[0] or patronymic[0].
                    string shortName = surname + " " + (string.IsNullOrEmpty(firstName) ? "" : firstName[0] + ".") + (string.IsNullOrEmpty(patronymic) ? "" : patronymic[0] + ".");

                    word.SetBookMarkTextE("ki_full", fullName, true, false, false);
                    word.SetBookMarkTextE("ki_small", shortName, true, false, false);

                    // Closes the document once every bookmark is set. Only after this does the
                    // loop go on to the next subject.
                    word.CloseFile(true, true);
                    #endregion

                    // Each document's files are saved into the same subject folder as the notice.
                    foreach (objSUBJECT_DOC dd in doc)
                    {
                        objFILE[] aa = objFILE.GetFileDOC(dd.ID);
                        foreach (objFILE ff in aa)
                        {
                            // The folder passed here is the subject folder that was created before
                            // the notice was written.
                            ff.SaveFile(subjectFolder);
                        }
                    }
                }

            }
            // Closes the wait window once every subject has been handled.
            w.HideText();

            // Passing a folder path to Process.Start opens that folder in the shell. This shows
            // the day folder with its subject subfolders.
            Process.Start(s);
        }

        /// <summary>
        /// Asks for a day, defaulting to yesterday, and runs the notice build for all three groups.
        /// Cancelling the dialog does nothing.
        /// </summary>
        private void toolStripMenuItem88_Click(object sender, EventArgs e)
        {
            frmViewDate ff = new frmViewDate();
            // The default date is one day before now. The run itself uses only the date part of
            // the chosen value.
            ff.InitData(DateTime.Now.AddDays(-1));
            if (ff.ShowDialog() == DialogResult.OK)
            {
                ChangeRosreestrData(ff.DateValue.Date, true, true, true);
            }
        }

        /// <summary>
        /// Passes the work to clsReestrOtchet.CheckEmail, with no input from this control.
        /// </summary>
        private void toolStripMenuItem89_Click(object sender, EventArgs e)
        {
            clsReestrOtchet.CheckEmail();
        }

        private void toolStripSeparator42_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the version list with -1 as its argument and waits until it is closed.
        /// </summary>
        private void toolStripMenuItem90_Click(object sender, EventArgs e)
        {
            frmListVersion ff = new frmListVersion();
            ff.InitData(-1);
            ff.ShowDialog();
        }

        /// <summary>
        /// Works on the subject in CurrentSubject and passes false as the second argument.
        /// </summary>
        private void toolStripMenuItem91_Click(object sender, EventArgs e)
        {
            clsPDF p = new clsPDF();
            p.OPENPDFV2(CurrentSubject, false);
        }

        /// <summary>
        /// Passes a date seven days after the current moment to SendMailCheck.
        /// </summary>
        private void toolStripMenuItem92_Click(object sender, EventArgs e)
        {
            MailSendControl.SendMailCheck(DateTime.Now.AddDays(7));
        }

        /// <summary>
        /// Passes the work to clsReestrOtchet.NO_DO, with no arguments.
        /// </summary>
        private void toolStripMenuItem93_Click(object sender, EventArgs e)
        {
            clsReestrOtchet.NO_DO();
        }

        /// <summary>
        /// Calls clsReestrOtchet.InformationCheckLK, with no arguments.
        /// </summary>
        private void toolStripMenuItem94_Click(object sender, EventArgs e)
        {
            clsReestrOtchet.InformationCheckLK();
        }

        /// <summary>
        /// Calls clsReestrOtchet.InformationCheckMELLETO, with no arguments.
        /// </summary>
        private void toolStripMenuItem95_Click(object sender, EventArgs e)
        {
            clsReestrOtchet.InformationCheckMELLETO();
        }

        /// <summary>
        /// Calls clsReestrOtchet.InformationWorkPlace, with no arguments.
        /// </summary>
        private void toolStripMenuItem18_Click_1(object sender, EventArgs e)
        {
            clsReestrOtchet.InformationWorkPlace();
        }
    }
}
