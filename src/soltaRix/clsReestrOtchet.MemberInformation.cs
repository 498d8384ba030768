/*
 * Builds membership reports from the list returned by objSUBJECT.GetSUBJECTList(tpSubject.tsReal,
 * ...). Each report walks that list, skips or marks subjects with an empty Num_reestr, and pulls
 * per-subject contact, passport, document or fee rows. It then writes one line or spreadsheet row
 * per kept subject, either to a pipe-separated text file or to a workbook driven through
 * welsaNia.MSExcel. Most reports create a timestamped file under the startup folder's TMP
 * directory, some after copying an embedded workbook template there, and show progress through a
 * frmWait. RegionInformationDataAuto works on a caller-supplied subject array, writes into a
 * caller-named subfolder without a progress window, and removes its file when no row qualified.
 * InformationCheckDolgList returns matching subjects instead of writing a file.
 */
using System;
using System.Collections.Generic;

namespace soltaRix
{
    public partial class clsReestrOtchet
    {
        /// <summary>
        /// Writes one text line per subject with a non-empty Num_reestr, reporting whether the
        /// subject has a document whose TYPE_NAME equals type_doc, with that document's DATE_IN and
        /// DESCRIPTION. The whole report is built in memory as one string, then saved and launched.
        /// </summary>
        public static void InformationDataDovTxt(int type_doc)
        {
            string buff = string.Empty;
            alvaVel.frmWait wait = new alvaVel.frmWait();
            xmlControl.dictSubjectRF dictsb = new xmlControl.dictSubjectRF();
            xmlControl.dictFederalOkrug dictFO = new xmlControl.dictFederalOkrug();
            objSUBJECT[] sbjs = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);
            wait.ShowText("Обработка данных", sbjs.Length, 0);
            // k starts at 1 and is incremented before each line, so k - 1 is the 1-based line
            // number: the first qualifying subject makes k = 2 and prints "1".
            int k = 1;
            foreach (objSUBJECT sh in sbjs)
            {
                if (sh.Num_reestr != string.Empty)
                {
                    k++;
                    // These defaults are what a subject with no document of the requested type
                    // reports: "Нет" and a dash in both the date and description columns.
                    string bufflg = "Нет";
                    object datevidachi = "-";
                    string vidachasrr = "-";
                    objSUBJECT_CONT cont = objSUBJECT_CONT.GetContBySub(sh.ID);
                    objSUBJECT_DOC[] docs = objSUBJECT_DOC.GetDoc(sh.ID);
                    // Every matching document overwrites the three values, so when several
                    // documents share the type, the last one in the array returned by GetDoc is
                    // reported.
                    foreach (objSUBJECT_DOC doc in docs)
                    {
                        if (doc.TYPE_NAME == type_doc)
                        {
                            bufflg = "Да";
                            datevidachi = NullConvertor.DateTimeToObject(doc.DATE_IN);
                            vidachasrr = doc.DESCRIPTION;
                        }
                    }
                    // Six pipe-separated fields end with a newline:
                    // number|F_Subject|Num_reestr|flag|date|description. datevidachi is an object,
                    // so concatenation uses its ToString form, and a missing document gives
                    // "…|Нет|-|-".
                    buff = buff + (k - 1).ToString() + "|" + sh.F_Subject + "|" + sh.Num_reestr + "|"
                        + bufflg + "|" + datevidachi + "|" + vidachasrr + System.Environment.NewLine;
                }
                // The progress value is k - 1, the count of lines written so far, not the count of
                // subjects scanned, so skipped subjects do not advance the bar.
                wait.ShowText("Обработка данных", sbjs.Length, k - 1);
            }
            wait.HideText();
            // Directory.CreateDirectory does nothing when TMP already exists, and it guarantees
            // the folder is there before the file write.
            System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "\\TMP");
            // The timestamp down to seconds gives each run its own file name, so a later report
            // does not overwrite an earlier one unless both are made in the same second.
            string filetoopen = System.Windows.Forms.Application.StartupPath + "\\TMP\\Отчет_по_документам_на_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".txt";
            // Encoding.UTF8 makes WriteAllText put a byte-order mark before the text, which lets
            // editors detect the Cyrillic content as UTF-8.
            System.IO.File.WriteAllText(filetoopen, buff, System.Text.Encoding.UTF8);
            System.Diagnostics.Process.Start(filetoopen);
        }

        /// <summary>
        /// Produces a workbook listing registered subjects whose RegionSubjectCode equals sb and
        /// whose Date_reestr date lies between datestart and datestop inclusive. Row 1 holds a
        /// title, row 2 the headers, and data starts at row 3.
        /// </summary>
        public static void RegionInformationData(long sb, DateTime datestart, DateTime datestop)
        {
            xmlControl.dictSubjectRF dictsbG = new xmlControl.dictSubjectRF();
            xmlControl.dictFederalOkrug dictFO = new xmlControl.dictFederalOkrug();
            string datestar = "";
            string datesto = "";
            DateTime ds = datestart;
            DateTime dsto = datestop;
            // Any date before 01.01.1950 means "no bound". An early stop is replaced by
            // DateTime.MaxValue, and an early start needs no change because every later
            // Date_reestr already passes the lower check. Day and month are both 01, so either
            // day-month order parses to the same date.
            if (dsto < Convert.ToDateTime("01.01.1950")) dsto = DateTime.MaxValue;
            // The name suffixes are added only for real bounds. A start of 05.03.2021 with no stop
            // gives "Список по субъекту_ с 05_03_2021_" followed by the region name and ".xls".
            if (datestop > Convert.ToDateTime("01.01.1950")) datesto = " по " + datestop.ToString("dd_MM_yyyy");
            if (datestart > Convert.ToDateTime("01.01.1950")) datestar = " с " + datestart.ToString("dd_MM_yyyy");
            System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "\\TMP");
            // The region's display name comes from the dictSubjectRF record keyed by sb, read
            // through the DictSubjectRF.pNAIMENOVANIE field.
            string filetoopen3 = System.Windows.Forms.Application.StartupPath + "\\TMP\\Список по субъекту_" + datestar + datesto + "_" + dictsbG.GetRecById(sb).Value[DictSubjectRF.pNAIMENOVANIE] + ".xls";
            welsaNia.MSExcel ex = new welsaNia.MSExcel(filetoopen3, true, false);
            alvaVel.frmWait wait2 = new alvaVel.frmWait();
            objSUBJECT[] sbjs = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);
            wait2.ShowText("Обработка данных", sbjs.Length, 0);
            // In SetValue and SetWidth the first argument moves across the header cells (j, j+1,
            // …) and the second stays on row k, so j is the column and k the row. The headers fill
            // columns 1–9 of row 2.
            int j = 1;
            int k = 2;
            ex.SetValue(1, 1, "Список по субъекту - " + dictsbG.GetRecById(sb).Value[DictSubjectRF.pNAIMENOVANIE]);
            ex.SetValue(j, k, "№");
            ex.SetValue(j + 1, k, "Фамилия Имя Отчество");
            ex.SetValue(j + 2, k, "Номер свидетельства");
            ex.SetValue(j + 3, k, "Телефон");
            ex.SetValue(j + 4, k, "Телефон");
            ex.SetValue(j + 5, k, "Телефон");
            ex.SetValue(j + 6, k, "Email");
            ex.SetValue(j + 7, k, "Email");
            ex.SetValue(j + 8, k, "Подпись");
            ex.SetWidth(j, k, 10);
            ex.SetWidth(j + 1, k, 45);
            ex.SetWidth(j + 2, k, 20);
            ex.SetWidth(j + 3, k, 30);
            ex.SetWidth(j + 4, k, 30);
            ex.SetWidth(j + 5, k, 30);
            ex.SetWidth(j + 6, k, 30);
            ex.SetWidth(j + 7, k, 30);
            ex.SetWidth(j + 8, k, 15);
            foreach (objSUBJECT sh in sbjs)
            {
                if (sh.Num_reestr != string.Empty)
                    if (sh.RegionSubjectCode == sb)
                        if (sh.Date_reestr.Date >= ds.Date)
                            if (sh.Date_reestr.Date <= dsto.Date)
                            {
                                // k is advanced before writing, so the first qualifying subject
                                // lands on row 3 and is numbered k - 2 = 1.
                                k++;
                                objSUBJECT_CONT cont = objSUBJECT_CONT.GetContBySub(sh.ID);
                                // These nine values line up one-to-one with the nine header
                                // columns: three phone values from GetTel, two e-mails from
                                // GetEmail, and an empty string for the signature column.
                                object[] nn = new object[] { (k - 2).ToString(), sh.ToString(false), sh.Num_reestr, cont.GetTel(0),  
                                                                cont.GetTel(SubjectEnums.TEL3), cont.GetTel(SubjectEnums.TEL2), 
                                                                cont.GetEmail(SubjectEnums.EmailPERSONAL),
                                                                cont.GetEmail(SubjectEnums.EmailSRO),
                                                                ""};
                                // Columns 4–6 are the three phone columns. They are set to text
                                // format in this row before the values are written into them.
                                ex.SetTextFormat(4, k);
                                ex.SetTextFormat(5, k);
                                ex.SetTextFormat(6, k);
                                // Writes nn.Length cells of row k, starting at column j.
                                ex.SetValue(j, k, nn.Length, nn);
                            }

                // As in the text report, progress shows rows written (k - 2) rather than subjects
                // scanned.
                wait2.ShowText("Обработка данных", sbjs.Length, k - 2);
            }
            wait2.HideText();
            // The workbook is saved to the same path it was opened with and then shown to the
            // user.
            ex.Save(filetoopen3);
            ex.Visible = true;
        }

        /// <summary>
        /// Exports registered subjects into a sheet whose header row uses contact-import column
        /// names, one subject per row starting at row 3. The region names come from dictSubjectRFG
        /// but are read with the DictSubjectRF.pNAIMENOVANIE field.
        /// </summary>
        public static void GoogleInformationData()
        {
            xmlControl.dictSubjectRFG dictsbG = new xmlControl.dictSubjectRFG();
            xmlControl.dictFederalOkrug dictFO = new xmlControl.dictFederalOkrug();
            // Both suffixes stay empty here, so every run targets the same fixed file name.
            string datestar = "";
            string datesto = "";
            System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "\\TMP");
            string filetoopen3 = System.Windows.Forms.Application.StartupPath + "\\TMP\\Google по субъекту_" + datestar + datesto + ".xls";
            welsaNia.MSExcel ex = new welsaNia.MSExcel(filetoopen3, true, false);
            alvaVel.frmWait wait2 = new alvaVel.frmWait();
            objSUBJECT[] sbjs = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);
            wait2.ShowText("Обработка данных", sbjs.Length, 0);
            int j = 1;
            int k = 2;
            // The header list and the per-subject value list below each hold 42 entries, matched
            // by position. Adding or removing a column means changing both lists at the same
            // index.
            List<string> kk = new List<string>();
            kk.Add("Name");
            kk.Add("Given Name");
            kk.Add("Additional Name");
            kk.Add("Family Name");
            kk.Add("Yomi Name");
            kk.Add("Given Name Yomi");
            kk.Add("Additional Name Yomi");
            kk.Add("Family Name Yomi");
            kk.Add("Name Prefix");
            kk.Add("Name Suffix");
            kk.Add("Initials");
            kk.Add("Nickname");
            kk.Add("Short Name");
            kk.Add("Maiden Name");
            kk.Add("Birthday");
            kk.Add("Gender");
            kk.Add("Location");
            kk.Add("Billing Information");
            kk.Add("Directory Server");
            kk.Add("Mileage");
            kk.Add("Occupation");
            kk.Add("Hobby");
            kk.Add("Sensitivity");
            kk.Add("Priority");
            kk.Add("Subject");
            kk.Add("Notes");
            kk.Add("Language");
            kk.Add("Photo");
            kk.Add("Group Membership");
            kk.Add("E-mail 1 - Type");
            kk.Add("E-mail 1 - Value");
            kk.Add("Phone 1 - Type");
            kk.Add("Phone 1 - Value");
            kk.Add("Address 1 - Type");
            kk.Add("Address 1 - Formatted");
            kk.Add("Address 1 - Street");
            kk.Add("Address 1 - City");
            kk.Add("Address 1 - PO Box");
            kk.Add("Address 1 - Region");
            kk.Add("Address 1 - Postal Code");
            kk.Add("Address 1 - Country");
            kk.Add("Address 1 - Extended Address");
            ex.SetValue(j, k, kk.Count, kk.ToArray());

            foreach (objSUBJECT sh in sbjs)
            {
                if (sh.Num_reestr != string.Empty)
                {
                    k++;
                    objSUBJECT_CONT cont = objSUBJECT_CONT.GetContBySub(sh.ID);
                    objSUBJECT_PASSPORT pp = sh.PassportReal;
                    List<string> nn = new List<string>();
                    // Positions 0–3 are the display name and then I_Subject, O_Subject and
                    // F_Subject under "Given Name", "Additional Name" and "Family Name". The seven
                    // blanks that follow cover indexes 4–10.
                    nn.Add(sh.ToString(false));
                    nn.Add(sh.I_Subject);
                    nn.Add(sh.O_Subject);
                    nn.Add(sh.F_Subject);
                    nn.Add("");
                    nn.Add("");
                    nn.Add("");
                    nn.Add("");
                    nn.Add("");
                    nn.Add("");
                    nn.Add("");
                    // Index 11, under "Nickname", carries Num_reestr. Index 14, under "Birthday",
                    // carries the passport birth date as dd.MM.yyyy.
                    nn.Add(sh.Num_reestr);
                    nn.Add("");
                    nn.Add("");
                    nn.Add(pp.BIRD_DAY.ToString("dd.MM.yyyy"));
                    nn.Add("");
                    nn.Add("");
                    // Index 17 ("Billing Information") receives the SMS text with parentheses
                    // removed, so "8(000)111" becomes "8000111". The same cleaned value is
                    // repeated at index 32 as "Phone 1 - Value".
                    nn.Add(sh.SMS.SMS.Replace("(","").Replace(")",""));
                    nn.Add("");
                    nn.Add("");
                    nn.Add("");
                    nn.Add("");
                    nn.Add("");
                    nn.Add("");
                    nn.Add("");
                    // The name of the region given by cont.CONT_SB goes to index 25 ("Notes") and
                    // again to index 38 ("Address 1 - Region").
                    nn.Add(dictsbG.GetRecById(cont.CONT_SB).Value[DictSubjectRF.pNAIMENOVANIE]);
                    nn.Add("");
                    nn.Add("");
                    nn.Add("");
                    // Indexes 29–32 fill the e-mail and phone type/value pairs: a fixed e-mail
                    // label, EMAIL_FIRST, "Mobile" and the cleaned SMS number.
                    nn.Add("* для связи");
                    nn.Add(cont.EMAIL_FIRST);
                    nn.Add("Mobile");
                    nn.Add(sh.SMS.SMS.Replace("(", "").Replace(")", ""));
                    nn.Add("");
                    nn.Add("");
                    nn.Add("");
                    // CONT_ADRKORP fills index 36, the "Address 1 - City" column. Index 40 is
                    // fixed to "RU" under "Address 1 - Country".
                    nn.Add(cont.CONT_ADRKORP);
                    nn.Add("");
                    nn.Add(dictsbG.GetRecById(cont.CONT_SB).Value[DictSubjectRF.pNAIMENOVANIE]);
                    nn.Add("");
                    nn.Add("RU");
                    nn.Add("");
                    // Writes all 42 values across row k, starting at column j, matching the header
                    // row written earlier.
                    ex.SetValue(j, k, nn.Count, nn.ToArray());
                }

                wait2.ShowText("Обработка данных", sbjs.Length, k - 2);
            }
            wait2.HideText();
            ex.Save(filetoopen3);
            ex.Visible = true;
        }

        /// <summary>
        /// Batch form of the region list: it filters the supplied subjects by Contact.CONT_SB
        /// instead of RegionSubjectCode and writes an .xlsx under "Список по субъектам\\path". It
        /// shows no progress window, saves and closes the workbook itself, and leaves a file only
        /// when at least one subject qualified.
        /// </summary>
        public static void RegionInformationDataAuto(objSUBJECT[] subjs, long sb, string path, DateTime datestart, DateTime datestop)
        {
            xmlControl.dictSubjectRF dictsbG = new xmlControl.dictSubjectRF();
            xmlControl.dictFederalOkrug dictFO = new xmlControl.dictFederalOkrug();
            DateTime ds = datestart;
            DateTime dsto = datestop;
            // Same rule as the interactive version: a stop date before 1950 means no upper bound,
            // and only real bounds appear in the file name.
            if (dsto < Convert.ToDateTime("01.01.1950")) dsto = DateTime.MaxValue;
            string datestar = "";
            string datesto = "";
            if (datestop > Convert.ToDateTime("01.01.1950")) datesto = " по " + datestop.ToString("dd_MM_yyyy");
            if (datestart > Convert.ToDateTime("01.01.1950")) datestar = " с " + datestart.ToString("dd_MM_yyyy");
            System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "\\Список по субъектам");
            System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "\\Список по субъектам\\" + path);
            string filetoopen3 = System.Windows.Forms.Application.StartupPath + "\\Список по субъектам\\" + path + "\\Список по субъекту_" + datestar + datesto + "_" + dictsbG.GetRecById(sb).Value[DictSubjectRF.pNAIMENOVANIE] + ".xlsx";
            // Any file already at this path is removed before the workbook is created for it, so a
            // rerun for the same region and range replaces the earlier output.
            if (System.IO.File.Exists(filetoopen3)) System.IO.File.Delete(filetoopen3);
            welsaNia.MSExcel ex = new welsaNia.MSExcel(filetoopen3, true, false);
            int j = 1;
            int k = 2;
            ex.SetValue(1, 1, "Список по субъекту - " + dictsbG.GetRecById(sb).Value[DictSubjectRF.pNAIMENOVANIE]);
            ex.SetValue(j, k, "№");
            ex.SetValue(j + 1, k, "Фамилия Имя Отчество");
            ex.SetValue(j + 2, k, "Номер свидетельства");
            ex.SetValue(j + 3, k, "Телефон");
            ex.SetValue(j + 4, k, "Телефон");
            ex.SetValue(j + 5, k, "Телефон");
            ex.SetValue(j + 6, k, "Email");
            ex.SetValue(j + 7, k, "Email");
            ex.SetValue(j + 8, k, "Подпись");
            ex.SetWidth(j, k, 10);
            ex.SetWidth(j + 1, k, 45);
            ex.SetWidth(j + 2, k, 20);
            ex.SetWidth(j + 3, k, 30);
            ex.SetWidth(j + 4, k, 30);
            ex.SetWidth(j + 5, k, 30);
            ex.SetWidth(j + 6, k, 30);
            ex.SetWidth(j + 7, k, 30);
            ex.SetWidth(j + 8, k, 15);
            // flgPerm turns true once a data row is written. When it stays false, the saved file
            // holds only the title and header, and it is deleted at the end.
            bool flgPerm = false;
            foreach (objSUBJECT sh in subjs)
            {
                if (sh.Num_reestr != string.Empty)
                    if (sh.Contact.CONT_SB == sb)
                        if (sh.Date_reestr.Date >= ds.Date)
                            if (sh.Date_reestr.Date <= dsto.Date)
                            {
                                k++;
                                // The contact record already attached to the subject is used here;
                                // no per-subject GetContBySub call is made as in the interactive
                                // report.
                                objSUBJECT_CONT cont = sh.Contact;
                                object[] nn = new object[] { (k - 2).ToString(), sh.ToString(false), sh.Num_reestr, cont.GetTel(0),  
                                                                cont.GetTel(SubjectEnums.TEL3), cont.GetTel(SubjectEnums.TEL2), 
                                                                cont.GetEmail(SubjectEnums.EmailPERSONAL),
                                                                cont.GetEmail(SubjectEnums.EmailSRO),
                                                                ""};
                                ex.SetTextFormat(4, k);
                                ex.SetTextFormat(5, k);
                                ex.SetTextFormat(6, k);
                                ex.SetValue(j, k, nn.Length, nn);
                                flgPerm = true;
                            }
            }
            // The workbook is saved and closed before the existence check, so the deletion of an
            // empty report happens only after the file is fully written and released.
            ex.Save(filetoopen3);
            ex.Close();
            if (!flgPerm)
                if (System.IO.File.Exists(filetoopen3)) System.IO.File.Delete(filetoopen3);
        }

        /// <summary>
        /// Copies the embedded dop_reestr workbook to a timestamped TMP file, opens it, fills one
        /// row per registered subject starting at row 3, and shows it. This is the only report here
        /// that passes false as the second argument to GetSUBJECTList.
        /// </summary>
        public static void InformationDataSmall()
        {
            System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "\\TMP");
            string filetoopen3 = System.Windows.Forms.Application.StartupPath + "\\TMP\\Дополнительная_форма_реестра_членов_СРО_на_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".xls";
            byte[] bfile = soltaRix.Properties.Resources.dop_reestr;
            // FileMode.Create overwrites any existing file. Disposing the BinaryWriter also closes
            // the FileStream opened with FileShare.None, and that must happen before MSExcel opens
            // the same file.
            using (System.IO.BinaryWriter bw = new System.IO.BinaryWriter(new System.IO.FileStream(filetoopen3, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None)))
            {
                bw.Write(bfile);
            }
            welsaNia.MSExcel ex = new welsaNia.MSExcel(filetoopen3, false, false);
            alvaVel.frmWait wait2 = new alvaVel.frmWait();
            xmlControl.dictSubjectRF dictsbG = new xmlControl.dictSubjectRF();
            xmlControl.dictFederalOkrug dictFO = new xmlControl.dictFederalOkrug();
            objSUBJECT[] sbjs = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, false);
            wait2.ShowText("Обработка данных", sbjs.Length, 0);
            int j = 1;
            int k = 2;
            foreach (objSUBJECT sh in sbjs)
            {
                if (sh.Num_reestr != string.Empty)
                {
                    k++;
                    string doc = string.Empty;
                    objSUBJECT_PASSPORT pass = sh.PassportReal;
                    objSUBJECT_CONT cont = objSUBJECT_CONT.GetContBySub(sh.ID);
                    // Twelve values in the template's column order: number, the three name parts,
                    // passport birth date and place, series, number, issue date and issuer,
                    // CONT_STR, then Num_spravka. Their order must match the template's header
                    // columns.
                    object[] nn = new object[] { (k - 2).ToString(), sh.F_Subject, sh.I_Subject, sh.O_Subject,  
                                                 NullConvertor.DTtoSTR(pass.BIRD_DAY), pass.ADRES_BIRD, pass.SERIES, pass.NUM, 
                                                 NullConvertor.DTtoSTR(pass.DATE_PASS), pass.ORG_PASS, 
                                                 cont.CONT_STR, sh.Num_spravka};
                    ex.SetValue(j, k, nn.Length, nn);
                }

                // Progress is reported as k - 2, the number of rows filled so far.
                wait2.ShowText("Обработка данных", sbjs.Length, k - 2);
            }
            wait2.HideText();
            // The workbook is made visible without a Save call in this method.
            ex.Visible = true;
        }

        /// <summary>
        /// Fills the embedded Форма_в_СРО template with five columns per registered subject:
        /// number, F_Subject, I_Subject, O_Subject and Num_Ros.
        /// </summary>
        public static void InformationDataNumRos()
        {
            System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "\\TMP");
            string filetoopen3 = System.Windows.Forms.Application.StartupPath + "\\TMP\\Реестровые_номера_членов_СРО_на_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".xls";
            byte[] bfile = soltaRix.Properties.Resources.Форма_в_СРО;
            using (System.IO.BinaryWriter bw = new System.IO.BinaryWriter(new System.IO.FileStream(filetoopen3, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None)))
            {
                bw.Write(bfile);
            }
            welsaNia.MSExcel ex = new welsaNia.MSExcel(filetoopen3, false, false);
            alvaVel.frmWait wait2 = new alvaVel.frmWait();
            xmlControl.dictSubjectRF dictsbG = new xmlControl.dictSubjectRF();
            xmlControl.dictFederalOkrug dictFO = new xmlControl.dictFederalOkrug();
            objSUBJECT[] sbjs = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);
            wait2.ShowText("Обработка данных", sbjs.Length, 0);
            int j = 1;
            // k starts at 3 because the template's header takes the rows above, so data begins on
            // row 4 and is numbered k - 3 from 1.
            int k = 3;
            foreach (objSUBJECT sh in sbjs)
            {
                if (sh.Num_reestr != string.Empty)
                {
                    k++;
                    object[] nn = new object[] { (k - 3).ToString(), sh.F_Subject, sh.I_Subject, sh.O_Subject, sh.Num_Ros };
                    ex.SetValue(j, k, nn.Length, nn);
                }
                wait2.ShowText("Обработка данных", sbjs.Length, k - 3);
            }
            wait2.HideText();
            ex.Visible = true;
        }

        /// <summary>
        /// Lists registered subjects whose SMS.LGOT_DATE is today or later. Header in row 1 and
        /// data from row 2 go into a fresh workbook with no template.
        /// </summary>
        public static void InformationDataLgot()
        {
            System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "\\TMP");
            string filetoopen3 = System.Windows.Forms.Application.StartupPath + "\\TMP\\Льготники_на_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".xls";
            welsaNia.MSExcel ex = new welsaNia.MSExcel(filetoopen3, true, false);
            alvaVel.frmWait wait2 = new alvaVel.frmWait();
            xmlControl.dictSubjectRF dictsbG = new xmlControl.dictSubjectRF();
            xmlControl.dictFederalOkrug dictFO = new xmlControl.dictFederalOkrug();
            objSUBJECT[] sbjs = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);
            wait2.ShowText("Обработка данных", sbjs.Length, 0);
            int j = 1;
            int k = 1;
            // c counts every subject scanned, not only written rows, so the progress bar reaches
            // sbjs.Length at the end of the loop.
            int c = 0;
            object[] nn0 = new object[] { "№п/п", "Номер",  
                                          "ФИО", "Дата окончания" };
            ex.SetValue(j, k, nn0.Length, nn0);
            foreach (objSUBJECT sh in sbjs)
            {
                c++;
                // Only the date parts are compared, so a LGOT_DATE of today at any hour is kept
                // and one of yesterday is dropped.
                if (sh.Num_reestr != string.Empty)
                    if (sh.SMS.LGOT_DATE.Date >= DateTime.Now.Date)
                    {
                        k++;
                        // k - 1 numbers the rows from 1 because data starts on row 2.
                        object[] nn = new object[] { (k - 1).ToString(), sh.Num_reestr, 
                                                     sh.ToString(false),  
                                                     NullConvertor.DTtoSTR(sh.SMS.LGOT_DATE) };
                        ex.SetValue(j, k, nn.Length, nn);
                    }

                wait2.ShowText("Обработка данных", sbjs.Length, c);
            }
            wait2.HideText();
            ex.Save(filetoopen3);
            ex.Visible = true;
        }

        /// <summary>
        /// Reports, for each subject in region sb or in every region when sb is -1, which of eight
        /// documents are marked present, using the embedded check_doc template. Unlike the other
        /// reports it keeps subjects with an empty Num_reestr and highlights their row in yellow.
        /// </summary>
        public static void InformationCheckDoc(long sb)
        {
            System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "\\TMP");
            string filetoopen3 = System.Windows.Forms.Application.StartupPath + "\\TMP\\Отчет_о_наличии_документов_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".xls";
            byte[] bfile = soltaRix.Properties.Resources.check_doc;
             using (System.IO.BinaryWriter bw = new System.IO.BinaryWriter(new System.IO.FileStream(filetoopen3, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None)))
            {
                bw.Write(bfile);
            }
            welsaNia.MSExcel ex = new welsaNia.MSExcel(filetoopen3, false, false);
            alvaVel.frmWait wait2 = new alvaVel.frmWait();
            xmlControl.dictSubjectRF dictsbG = new xmlControl.dictSubjectRF();
            xmlControl.dictFederalOkrug dictFO = new xmlControl.dictFederalOkrug();
            objSUBJECT[] sbjs = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);
            wait2.ShowText("Обработка данных", sbjs.Length, 0);
            int j = 1;
            int k = 2;
            // z counts every subject scanned and drives the progress bar. k counts only rows
            // written, which start at row 3 and are numbered k - 2.
            int z = 2;            
            foreach (objSUBJECT sh in sbjs)
            {
                z++;
                string doc = string.Empty;
                objSUBJECT_PASSPORT pass = sh.PassportReal;
                objSUBJECT_CONT cont = objSUBJECT_CONT.GetContBySub(sh.ID);

                // Password_Subject is read as a string of flags: position i equal to '1' marks
                // document i+1 as present. Missing positions and any other character count as
                // absent, so "1011" marks documents 1, 3 and 4 and leaves 5–8 empty.
                string sdoc = sh.Password_Subject;
                bool doc1 = false;
                bool doc2 = false;
                bool doc3 = false;
                bool doc4 = false;
                bool doc5 = false;
                bool doc6 = false;
                bool doc7 = false;
                bool doc8 = false;
                if (sdoc.Length > 0) doc1 = sdoc[0] == '1';
                if (sdoc.Length > 1) doc2 = sdoc[1] == '1';
                if (sdoc.Length > 2) doc3 = sdoc[2] == '1';
                if (sdoc.Length > 3) doc4 = sdoc[3] == '1';
                if (sdoc.Length > 4) doc5 = sdoc[4] == '1';
                if (sdoc.Length > 5) doc6 = sdoc[5] == '1';
                if (sdoc.Length > 6) doc7 = sdoc[6] == '1';
                if (sdoc.Length > 7) doc8 = sdoc[7] == '1';
                string bdoc1 = "";
                if (doc1) bdoc1 = "Есть";
                string bdoc2 = "";
                if (doc2) bdoc2 = "Есть";
                string bdoc3 = "";
                if (doc3) bdoc3 = "Есть";
                string bdoc4 = "";
                if (doc4) bdoc4 = "Есть";
                string bdoc5 = "";
                if (doc5) bdoc5 = "Есть";
                string bdoc6 = "";
                if (doc6) bdoc6 = "Есть";
                string bdoc7 = "";
                if (doc7) bdoc7 = "Есть";
                string bdoc8 = "";
                if (doc8) bdoc8 = "Есть";
                if (sb == sh.RegionSubjectCode || sb == -1)
                {
                    k++;
                    // Thirteen columns: number, name, Num_reestr, printed phone, the eight
                    // "Есть"/empty flags, and the name of the subject's region.
                    object[] nn = new object[] { (k - 2).ToString(), sh.ToString(false), sh.Num_reestr, 
                                                 cont.CONT_TEL_PRINT, bdoc1, bdoc2, bdoc3, bdoc4, bdoc5, bdoc6, bdoc7, bdoc8, dictsbG.GetRecById(sh.RegionSubjectCode).Value[DictSubjectRF.pNAIMENOVANIE] };
                    if (sh.Num_reestr != string.Empty)
                        ex.SetValue(j, k, nn.Length, nn);
                    else
                        ex.SetValue(j, k, nn.Length, nn, System.Drawing.Color.Yellow);
                }

                wait2.ShowText("Обработка данных", sbjs.Length, z-2);
            }
            wait2.HideText();
            ex.Visible = true;
        }

        /// <summary>
        /// Asks the user to pick fee bases in frmSelectOsnovanie (InitData before ShowDialog). Only
        /// on OK does it fill the embedded dolg template with subjects that owe money on those
        /// bases.
        /// </summary>
        public static void InformationCheckDolg()
        {
            frmSelectOsnovanie frmosn = new frmSelectOsnovanie();
            frmosn.InitData();
            xmlControl.dictSubjectRF dictsbG = new xmlControl.dictSubjectRF();
            if (frmosn.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "\\TMP");
                string filetoopen3 = System.Windows.Forms.Application.StartupPath + "\\TMP\\Отчет_о_задолженностях_на_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".xls";
                byte[] bfile = soltaRix.Properties.Resources.dolg;
                using (System.IO.BinaryWriter bw = new System.IO.BinaryWriter(new System.IO.FileStream(filetoopen3, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None)))
                {
                    bw.Write(bfile);
                }
                welsaNia.MSExcel ex = new welsaNia.MSExcel(filetoopen3, false, false);
                alvaVel.frmWait wait2 = new alvaVel.frmWait();
                xmlControl.dictSubjectRF dictsb = new xmlControl.dictSubjectRF();
                xmlControl.dictFederalOkrug dictFO = new xmlControl.dictFederalOkrug();
                objSUBJECT[] sbjs = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);
                wait2.ShowText("Обработка данных", sbjs.Length, 0);
                int j = 1;
                int k = 1;
                int z = 0;
                foreach (objSUBJECT sh in sbjs)
                {
                    z++;
                    double summax = 0;
                    double dolg = 0;
                    double sum = 0;
                    string osns = string.Empty;
                    string ones = string.Empty;
                    objSUBJECT_CONT cont = objSUBJECT_CONT.GetContBySub(sh.ID);
                    objSUBJECT_VZNOS[] vznos = objSUBJECT_VZNOS.GetVznos(sh.ID);
                    // Only fee rows paid below their due amount and whose ID_OSNOVANIE is among
                    // the selected bases are summed. With rows (due 100, paid 40) and (due 50,
                    // paid 50), only the first counts: dolg 60, summax 100, sum 40.
                    foreach (objSUBJECT_VZNOS vz in vznos)
                    {
                        if (vz.REAL_PP < vz.SUM_PP)
                        {
                            bool find = false;
                            List<objOSNOVANIE> osn = frmosn.OSNS();
                            foreach (objOSNOVANIE osnf in osn)
                            {
                                if (vz.ID_OSNOVANIE == osnf.ID) find = true;
                            }
                            if (find)
                            {
                                dolg += vz.SUM_PP - vz.REAL_PP;
                                summax += vz.SUM_PP;
                                sum += vz.REAL_PP;
                                // Each counted row appends "OSNOVANIE YEAR; " to build a readable
                                // list of what is owed.
                                osns = osns + vz.OSNOVANIE + " " + vz.YEAR + "; ";
                            }
                        }
                    }
                    // Trimming spaces and then semicolons removes the trailing separator, so "A
                    // 2020; B 2021; " becomes "A 2020; B 2021".
                    osns = osns.TrimEnd(' ').TrimEnd(';');
                    // Subjects with nothing owed get no row. Rows start at 2 below the template
                    // header, and a subject with an empty Num_reestr is written in yellow.
                    if (dolg > 0)
                    {
                        k++;
                        object[] nn = new object[] { sh.ToString(false), cont.CONT_TEL_PRINT, cont.CONT_EMAIL_PRINT, dictsbG.GetRecById(cont.CONT_SB).Value[DictSubjectRF.pNAIMENOVANIE], cont.CONT_ADRKORP, summax, sum, dolg, osns };
                        if (sh.Num_reestr != string.Empty)
                            ex.SetValue(j, k, nn.Length, nn);
                        else
                            ex.SetValue(j, k, nn.Length, nn, System.Drawing.Color.Yellow);
                    }
                    wait2.ShowText("Обработка данных", sbjs.Length, z);
                }
                wait2.HideText();
                ex.Visible = true;
            }
        }

        /// <summary>
        /// Returns the subjects that have an underpaid fee row for the given osn and period. A
        /// subject is added once for each matching row, so it can appear several times, and the
        /// list is empty when none match.
        /// </summary>
        public static List<objSUBJECT> InformationCheckDolgList(long osn, long period)
        {
            List<objSUBJECT> subsp = new List<objSUBJECT>();
            alvaVel.frmWait wait2 = new alvaVel.frmWait();
            objSUBJECT[] sbjs = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);
            wait2.ShowText("Обработка данных", sbjs.Length, 0);
            int z = 0;
            foreach (objSUBJECT sh in sbjs)
            {
                z++;
                objSUBJECT_VZNOS[] vznos = objSUBJECT_VZNOS.GetVznos(sh.ID);
                foreach (objSUBJECT_VZNOS vz in vznos)
                {
                    if (vz.REAL_PP < vz.SUM_PP && vz.ID_OSNOVANIE == osn && vz.ID_PERIOD == period)
                    {
                        subsp.Add(sh);
                    }
                }
                wait2.ShowText("Обработка данных", sbjs.Length, z);
            }
            wait2.HideText();
            return subsp;
        }

        /// <summary>
        /// Mirror of InformationCheckDolg for overpayments: it counts selected-basis fee rows where
        /// REAL_PP exceeds SUM_PP, so due 100 with paid 130 adds 30 to dolg. It reuses the same
        /// dolg template.
        /// </summary>
        public static void InformationCheckPay()
        {
            frmSelectOsnovanie frmosn = new frmSelectOsnovanie();
            frmosn.InitData();
            xmlControl.dictSubjectRF dictsbG = new xmlControl.dictSubjectRF();
            if (frmosn.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "\\TMP");
                string filetoopen3 = System.Windows.Forms.Application.StartupPath + "\\TMP\\Отчет_о_переплата_на_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".xls";
                byte[] bfile = soltaRix.Properties.Resources.dolg;
                using (System.IO.BinaryWriter bw = new System.IO.BinaryWriter(new System.IO.FileStream(filetoopen3, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None)))
                {
                    bw.Write(bfile);
                }
                welsaNia.MSExcel ex = new welsaNia.MSExcel(filetoopen3, false, false);
                // Row 1, column 8 is the header above the eighth value of each row, dolg. It is
                // relabelled here because that column now holds the overpaid amount.
                ex.SetValue(8, 1, "Переплата");

                alvaVel.frmWait wait2 = new alvaVel.frmWait();
                xmlControl.dictSubjectRF dictsb = new xmlControl.dictSubjectRF();
                xmlControl.dictFederalOkrug dictFO = new xmlControl.dictFederalOkrug();
                objSUBJECT[] sbjs = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);
                wait2.ShowText("Обработка данных", sbjs.Length, 0);
                int j = 1;
                int k = 1;
                int z = 0;
                foreach (objSUBJECT sh in sbjs)
                {
                    z++;
                    double summax = 0;
                    double dolg = 0;
                    double sum = 0;
                    string osns = string.Empty;
                    string ones = string.Empty;
                    objSUBJECT_CONT cont = objSUBJECT_CONT.GetContBySub(sh.ID);
                    objSUBJECT_VZNOS[] vznos = objSUBJECT_VZNOS.GetVznos(sh.ID);
                    foreach (objSUBJECT_VZNOS vz in vznos)
                    {
                        if (vz.REAL_PP > vz.SUM_PP)
                        {
                            bool find = false;
                            List<objOSNOVANIE> osn = frmosn.OSNS();
                            foreach (objOSNOVANIE osnf in osn)
                            {
                                if (vz.ID_OSNOVANIE == osnf.ID) find = true;
                            }
                            if (find)
                            {
                                dolg += vz.REAL_PP - vz.SUM_PP;
                                summax += vz.SUM_PP;
                                sum += vz.REAL_PP;
                                osns = osns + vz.OSNOVANIE + " " + vz.YEAR + "; ";
                            }
                        }
                    }
                    osns = osns.TrimEnd(' ').TrimEnd(';');
                    // Only subjects with a positive overpayment total get a row, and a subject
                    // with an empty Num_reestr is written in yellow as in the debt report.
                    if (dolg > 0)
                    {
                        k++;
                        object[] nn = new object[] { sh.ToString(false), cont.CONT_TEL_PRINT, cont.CONT_EMAIL_PRINT, dictsbG.GetRecById(cont.CONT_SB).Value[DictSubjectRF.pNAIMENOVANIE], cont.CONT_ADRKORP, summax, sum, dolg, osns };
                        if (sh.Num_reestr != string.Empty)
                            ex.SetValue(j, k, nn.Length, nn);
                        else
                            ex.SetValue(j, k, nn.Length, nn, System.Drawing.Color.Yellow);
                    }
                    wait2.ShowText("Обработка данных", sbjs.Length, z);
                }
                wait2.HideText();
                ex.Visible = true;
            }
        }
    }
}
