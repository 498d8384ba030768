/*
 * Builds report files for registry subjects: four Excel workbooks and one Word extract. Each
 * method first writes a file into a TMP folder beside the executable: an embedded template copied
 * to a timestamped name, or, for InformationNotPK, a new workbook. It then opens that file through
 * welsaNia.MSExcel or clsWord. Next it walks subject records from the data-access classes and
 * fills one row, or one set of bookmarks, per subject while a frmWait window shows progress. The
 * methods share no state and need no call order. Only InformationNotPK calls Save before showing
 * its workbook, and StajerVipiska returns the path of the document it filled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using alvaVel;
using xmlControl;
using System.IO;

namespace soltaRix
{
    /// <summary>
    /// Класс отчетов
    /// </summary>
    public partial class clsReestrOtchet
    {
        #region Члены класса

        /// <summary>
        /// Выгрузка на проверку наличия образования
        /// </summary>
        public static void InformationCheckEducate()
        {
            // Directory.CreateDirectory does nothing when the folder already exists, so repeated
            // runs need no check.
            Directory.CreateDirectory(Application.StartupPath + "\\TMP");
            // The second-level timestamp gives each run its own file name inside the shared TMP
            // folder.
            string result = Application.StartupPath + "\\TMP\\Отчет_об_отсутствии_образования_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".xls";
            byte[] file = Properties.Resources.not_educate;
            // FileMode.Create overwrites any file of the same name. The using block closes the
            // stream before Excel opens the file, which matters because FileShare.None would
            // otherwise keep it locked.
            using (BinaryWriter writer = new BinaryWriter(new FileStream(result, FileMode.Create, FileAccess.Write, FileShare.None)))
            {
                writer.Write(file);
            }
            // Opens the freshly copied template, so the header rows come from the resource and are
            // not written by code.
            welsaNia.MSExcel excel = new welsaNia.MSExcel(result, false, false);


            frmWait waitform = new frmWait();

            recArray dict_type_education = AllDictionary.GetDictionary().dictTypeEducation;

            // Every report in this group except InformationNotPK starts from this same list of
            // tsReal subjects.
            objSUBJECT[] list = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);
            // Progress starts at 0 of list.Length and advances once per subject.
            waitform.ShowText("Обработка данных", list.Length, 0);

            // index is the start column passed to SetValue. idrow is raised before each write, so
            // the first data row is 3, below the template header. cnt is the serial number in the
            // first column and also the progress count.
            int index = 1;
            int idrow = 2;
            int cnt = 0;
            foreach (objSUBJECT subj in list)
            {
                // Every subject gets a row, including those with no education records, whose label
                // stays "Отсутствует".
                idrow++;
                cnt++;
                objSUBJECT_EDUCATE[] eduList = objSUBJECT_EDUCATE.GetList(subj.ID);
                bool possVO = false;
                bool possSPO = false;
                // Only TYPE_EDUCATION values 0 and 3 set a flag; records of any other type leave
                // both flags unchanged.
                foreach (objSUBJECT_EDUCATE part in eduList)
                {
                    if (part.TYPE_EDUCATION == 0)
                    {
                        possVO = true;
                    }
                    if (part.TYPE_EDUCATION == 3)
                    {
                        possSPO = true;
                    }
                }

                string edu = "Отсутствует";
                // The three conditions exclude one another, so at most one assignment runs.
                // Example: records of types 0 and 2 give possVO true and possSPO false, so the
                // label becomes "Высшее".
                if (possVO && possSPO)
                {
                    edu = "Высшее и среднее";
                }
                if (possVO && !possSPO)
                {
                    edu = "Высшее";
                }
                if (!possVO && possSPO)
                {
                    edu = "Среднее";
                }
                string filname = string.Empty;
                objFILIAL filial = objFILIAL.GetFilial(subj.ID_FILIAL);
                // When GetFilial returns null the branch column is left empty instead of failing.
                if (filial != null) filname = filial.Name_filial;
                objSUBJECT_CONT cont = objSUBJECT_CONT.GetContBySub(subj.ID);
                // The seven values must stay in step with the count 7 passed to SetValue and with
                // the template's column order.
                object[] rez = new object[] {cnt, subj.Num_reestr,subj.ToString(false), cont.CONT_TEL_PRINT,cont.CONT_EMAIL_PRINT, edu ,filname};
                excel.SetValue(index, idrow, 7, rez);

                waitform.ShowText("Обработка данных", list.Length, cnt);

            }
            waitform.HideText();
            // No Save call is made here; the workbook is only made visible.
            excel.Visible = true;
        }
        /// <summary>
        /// Выгрузка без последнего повышения квалификации
        /// </summary>
        public static void InformationNotPK()
        {
            Directory.CreateDirectory(Application.StartupPath + "\\TMP");
            // No template is copied for this report. The file at result is written only by the
            // Save call at the end of the method.
            string result = Application.StartupPath + "\\TMP\\Без_повышения_квалификации_на_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".xlsx";
            welsaNia.MSExcel excel = new welsaNia.MSExcel(result, true, false);
            frmWait waitform = new frmWait();

            // Unlike the other reports, the subject list comes from GetSUBJECTListNotPK.
            objSUBJECT[] list = objSUBJECT.GetSUBJECTListNotPK();

            // Here index only counts processed subjects for the progress window. Column placement
            // uses ccol instead.
            int index = 0;
            dictSubjectRF sbjrf = new dictSubjectRF();
            // ccol stays at column 1. Row 1 takes the header and data rows start at 2.
            int ccol = 1;
            int rrow = 1;
            // The 17 headers include three workplace/address pairs, which hold up to three
            // workplaces. The count 17 must match both SetValue calls and the row array built
            // below.
            object[] title = new object[] { "№п/п", "Номер в реестре", "ФИО", "Номер в гос. реестре", "Субъект",
                                            "Номер телефона", "Электронная почта", "Дата последнего ПК", 
                                            "Дата вступления", "Осталось дней", 
                                            "Место работы", "Адрес", 
                                            "Место работы", "Адрес", 
                                            "Место работы", "Адрес", "На льготе" };
            excel.SetValue(ccol, rrow, 17, title);

            // Each of columns 1 through 17 gets its own width, in the same order as the headers.
            excel.SetWidth(1, 1, 9);
            excel.SetWidth(2, 1, 17);
            excel.SetWidth(3, 1, 43);
            excel.SetWidth(4, 1, 20);
            excel.SetWidth(5, 1, 45);
            excel.SetWidth(6, 1, 60);
            excel.SetWidth(7, 1, 60);
            excel.SetWidth(8, 1, 30);
            excel.SetWidth(9, 1, 30);
            excel.SetWidth(10, 1, 30);
            excel.SetWidth(11, 1, 45);
            excel.SetWidth(12, 1, 30);
            excel.SetWidth(13, 1, 45);
            excel.SetWidth(14, 1, 30);
            excel.SetWidth(15, 1, 45);
            excel.SetWidth(16, 1, 30);
            excel.SetWidth(17, 1, 20);

            rrow++;
            foreach (objSUBJECT subj in list)
            {
                // Subjects with an empty registry number get no row, but the progress count below
                // still includes them.
                if (subj.Num_reestr != string.Empty)
                {
                    objSUBJECT_CONT cont = objSUBJECT_CONT.GetContBySub(subj.ID);
                    objSUBJECT_SMS sms = objSUBJECT_SMS.GetSMS(subj.ID);
                    string lgoty = string.Empty;
                    // lgoty stays empty when there is no SMS record or its LGOT_DATE is unset
                    // (MinValue); otherwise it is formatted as dd.MM.yyyy.
                    if (sms != null)
                    {
                        if (sms.LGOT_DATE != DateTime.MinValue)
                        {
                            lgoty = sms.LGOT_DATE.ToString("dd.MM.yyyy");
                        }
                    }

                    // Subjects without a contact record are skipped. Because rrow advances only
                    // after a write, the row numbers stay contiguous.
                    if (cont != null)
                    {
                        DateTime dtPK = DateTime.MinValue;
                        objSUBJECT_EDUCATE[] eduList = objSUBJECT_EDUCATE.GetList(subj.ID);
                        // Keeps the latest DATE_DIPLOM among records with TYPE_EDUCATION 2 and
                        // STATUS_EDUCATION 1; dtPK stays MinValue when none match.
                        foreach (objSUBJECT_EDUCATE embd in eduList)
                        {
                            if (embd.TYPE_EDUCATION == 2 && embd.STATUS_EDUCATION == 1)
                            {
                                if (embd.DATE_DIPLOM > dtPK) dtPK = embd.DATE_DIPLOM;
                            }
                        }
                        // Gives the whole days left until three years after that date, and a
                        // negative number once that point has passed. Example: a diploma dated 400
                        // days ago gives about 695 (1095 minus 400, plus one if a leap day falls
                        // in the span).
                        object dtComing = (dtPK.AddYears(3) - DateTime.Now).Days; ;
                        object dtPKBuf = dtPK;
                        // With no qualifying record, the date cell is left blank and the countdown
                        // runs from Date_reestr instead. The large negative value from the line
                        // above is discarded.
                        if (dtPK == DateTime.MinValue)
                        {
                            dtPKBuf = string.Empty;
                            dtComing = (subj.Date_reestr.AddYears(3) - DateTime.Now).Days;
                            // A subject with no STAG records gets "-" instead of a day count.
                            if (objSUBJECT_STAG.GetList(subj.ID).Length == 0) dtComing = "-";
                        }



                        List<objSUBJECT_WORK> lwork = objSUBJECT_WORK.GetWorkListActual(subj.ID);

                        bool isWorking = false;
                        List<string> srabs = new List<string>();
                        List<string> sadr = new List<string>();
                        // Three passes order the workplaces by TYPE_WORK 0, then 2, then 1. That
                        // order decides which companies land in the first of the three column
                        // pairs.
                        foreach (objSUBJECT_WORK emb in lwork)
                        {
                            if (emb.TYPE_WORK == 0)
                            {
                                srabs.Add(emb.COMPANY.NAME);
                                sadr.Add(emb.COMPANY.ADRES);

                            }
                        }
                        foreach (objSUBJECT_WORK emb in lwork)
                        {
                            if (emb.TYPE_WORK == 2)
                            {
                                srabs.Add(emb.COMPANY.NAME);
                                sadr.Add(emb.COMPANY.ADRES);
                            }
                        }

                        foreach (objSUBJECT_WORK emb in lwork)
                        {
                            if (emb.TYPE_WORK == 1)
                            {
                                srabs.Add(emb.COMPANY.NAME);
                                sadr.Add(emb.COMPANY.ADRES);
                            }
                        }
                        string com1 = string.Empty;
                        string com2 = string.Empty;
                        string com3 = string.Empty;
                        string adr1 = string.Empty;
                        string adr2 = string.Empty;
                        string adr3 = string.Empty;
                        // Only the first three workplaces are shown: any extras are dropped, and
                        // missing ones leave their columns blank.
                        if (srabs.Count > 0)
                        {
                            com1 = srabs[0];
                            adr1 = sadr[0];
                        }
                        if (srabs.Count > 1)
                        {
                            com2 = srabs[1];
                            adr2 = sadr[1];
                        }
                        if (srabs.Count > 2)
                        {
                            com3 = srabs[2];
                            adr3 = sadr[2];
                        }

                        // Element 1 of the dictionary record found by CONT_SB fills the "Субъект"
                        // column.
                        string subj_rf = sbjrf.GetRecById(cont.CONT_SB).Value[1];
                        string fio = subj.ToString(false);
                        // rrow - 1 turns sheet row 2 into serial number 1.
                        object[] row = new object[] { rrow - 1, subj.Num_reestr,
                                                fio,
                                                subj.Num_Ros,
                                                subj_rf,
                                                cont.CONT_TEL_PRINT,
                                                cont.CONT_EMAIL_PRINT,
                                                dtPKBuf, subj.Date_reestr, dtComing,
                                                com1,adr1,
                                                com2,adr2,
                                                com3,adr3, lgoty};
                        excel.SetValue(ccol, rrow, 17, row);
                        rrow++;
                    }
                }
                // index grows for every subject, skipped or not, so progress reaches list.Length.
                index++;
                
                waitform.ShowText("Обработка данных", list.Length, index - 1);
            }
            waitform.HideText();

            // The workbook is saved to result before it is shown.
            excel.Save(result);
            excel.Visible = true;
        }
        /// <summary>
        /// Выгрузка на проверку наличия обязательной ИП
        /// </summary>
        public static void InformationCheckHomePay()
        {
            Directory.CreateDirectory(Application.StartupPath + "\\TMP");
            string result = Application.StartupPath + "\\TMP\\Отчет_об_ИП_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".xls";
            byte[] file = Properties.Resources.ip;
            using (BinaryWriter writer = new BinaryWriter(new FileStream(result, FileMode.Create, FileAccess.Write, FileShare.None)))
            {
                writer.Write(file);
            }


            // The region dictionary is loaded once and queried for every row written below.
            dictSubjectRF sbjrf = new dictSubjectRF();
            welsaNia.MSExcel excel = new welsaNia.MSExcel(result, false, false);


            frmWait waitform = new frmWait();

            recArray dict_type_education = AllDictionary.GetDictionary().dictTypeEducation;

            objSUBJECT[] list = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);
            waitform.ShowText("Обработка данных", list.Length, 0);

            int index = 1;
            // Data starts at row 3. The serial idrow - 2 therefore starts at 1 and grows only when
            // a row is written.
            int idrow = 3;
            int cnt = 0;
            foreach (objSUBJECT subj in list)
            {
                cnt++;
                // Loads the subject's work records for the current moment, with the 0 argument.
                objSUBJECT_WORK[] swlist = objSUBJECT_WORK.GetWorkList(subj.ID, DateTime.Now, 0);
                List<string> ip = new List<string>();
                List<string> comnm = new List<string>();
                List<string> comdog = new List<string>();
                List<string> compkey = new List<string>();
                foreach (objSUBJECT_WORK work in swlist)
                {
                    // Only TYPE_WORK 2 records are collected; subjects without one produce no row.
                    if (work.TYPE_WORK == 2)
                    {
                        ip.Add(objSUBJECT_WORK.GetStatus(work.TYPE_WORK));
                        comnm.Add(work.NAME_COMPANY);
                        comdog.Add(work.DOGOVOR);
                        compkey.Add(work.ID.ToString());
                    }
                }

                string filname = string.Empty;
                objFILIAL filial = objFILIAL.GetFilial(subj.ID_FILIAL);
                if (filial != null) filname = filial.Name_filial;
                objSUBJECT_CONT cont = objSUBJECT_CONT.GetContBySub(subj.ID);

                int shStart = idrow;
                for (int i = 0; i < ip.Count; i++)
                {
                    // Only the first collected record is written, so a subject has at most one
                    // row. Example: two TYPE_WORK 2 records give one row with the first company's
                    // name.
                    if (i == 0)
                    {
                        // The nine values match the count 9 in SetValue. Region and sex fill the
                        // last two columns.
                        object[] rez = new object[] {idrow - 2, subj.Num_reestr,subj.ToString(false), cont.CONT_TEL_PRINT,cont.CONT_EMAIL_PRINT, ip[i], comnm[i],
                                                 sbjrf.GetRecById(cont.CONT_SB).Value[1], subj.Sex.ToString()};
                        excel.SetValue(index, idrow, 9, rez);
                        idrow++;       
                    }

                }
                // Progress uses cnt, which counts every subject, not idrow, which counts written
                // rows.
                waitform.ShowText("Обработка данных", list.Length, cnt);
            }
            waitform.HideText();
            excel.Visible = true;
        }
        /// <summary>
        /// Выгрузка на проверку наличия обязательной ИП - загружает только "исполняющих", актуально для 01.01.2017г.
        /// </summary>
        public static void InformationCheckHomePayTemp()
        {
            Directory.CreateDirectory(Application.StartupPath + "\\TMP");
            string result = Application.StartupPath + "\\TMP\\Отчет_об_ИП_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".xls";
            byte[] file = Properties.Resources.ip;
            using (BinaryWriter writer = new BinaryWriter(new FileStream(result, FileMode.Create, FileAccess.Write, FileShare.None)))
            {
                writer.Write(file);
            }


            dictSubjectRF sbjrf = new dictSubjectRF();
            welsaNia.MSExcel excel = new welsaNia.MSExcel(result, false, false);


            frmWait waitform = new frmWait();

            recArray dict_type_education = AllDictionary.GetDictionary().dictTypeEducation;

            objSUBJECT[] list = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);
            waitform.ShowText("Обработка данных", list.Length, 0);

            int index = 1;
            int idrow = 3;
            int cnt = 0;
            foreach (objSUBJECT subj in list)
            {
                cnt++;
                objSUBJECT_WORK[] swlist = objSUBJECT_WORK.GetWorkList(subj.ID, DateTime.Now, 0);
                List<string> ip = new List<string>();
                List<string> comnm = new List<string>();
                List<string> comdog = new List<string>();
                List<string> compkey = new List<string>();
                // typeExec stays true until a matching director record is found. It decides
                // whether the TYPE_WORK 2 pass below runs.
                bool typeExec = true;
                foreach (objSUBJECT_WORK work in swlist)
                {
                    // A record matches when it is TYPE_WORK 0, started before now, has an end date
                    // before the fixed cutoff, and has a position whose upper-cased text contains
                    // "ДИРЕКТ". Example: "Генеральный директор" matches.
                    if (work.TYPE_WORK == 0 && work.DATE_START < DateTime.Now && work.DATE_END < new DateTime(1980, 1, 1) && work.DOLGNOST.ToUpper().Contains("ДИРЕКТ"))
                    {
                        ip.Add(objSUBJECT_WORK.GetStatus(work.TYPE_WORK));
                        comnm.Add(work.NAME_COMPANY);
                        // In this report comdog holds the position text, which is written as the
                        // eleventh value.
                        comdog.Add(work.DOLGNOST);
                        compkey.Add(work.ID.ToString());
                        typeExec = false;
                    }
                }
                // TYPE_WORK 2 records are used only when no director record matched. A subject
                // with both kinds is therefore reported with the director's company.
                if (typeExec)
                {
                    foreach (objSUBJECT_WORK work in swlist)
                    {
                        if (work.TYPE_WORK == 2)
                        {
                            ip.Add(objSUBJECT_WORK.GetStatus(work.TYPE_WORK));
                            comnm.Add(work.NAME_COMPANY);
                            comdog.Add(work.DOLGNOST);
                            compkey.Add(work.ID.ToString());
                        }
                    }
                }

                string filname = string.Empty;
                objFILIAL filial = objFILIAL.GetFilial(subj.ID_FILIAL);
                if (filial != null) filname = filial.Name_filial;
                objSUBJECT_CONT cont = objSUBJECT_CONT.GetContBySub(subj.ID);

                int shStart = idrow;
                for (int i = 0; i < ip.Count; i++)
                {
                    // As in InformationCheckHomePay, only the first collected record becomes a
                    // row, and subjects with none are left out.
                    if (i == 0)
                    {
                        // Phones are taken in the order GetTel(0), GetTel(2), GetTel(1), then two
                        // e-mails. The 13 values must match the count in SetValue and the
                        // template's columns.
                        object[] rez = new object[] {idrow - 2, subj.Num_reestr,subj.ToString(false),
                                    cont.GetTel(0),cont.GetTel(2),cont.GetTel(1),cont.GetEmail(0),cont.GetEmail(1), ip[i], comnm[i],
                                    comdog[i], sbjrf.GetRecById(cont.CONT_SB).Value[1], cont.CONT_ADRKORP};
                        excel.SetValue(index, idrow, 13, rez);
                        idrow++;
                    }

                }
                waitform.ShowText("Обработка данных", list.Length, cnt);
            }
            waitform.HideText();
            excel.Visible = true;
        }



        /// <summary>
        /// Создание выписки для слушателя
        /// </summary>
        /// <param name="subj"></param>
        /// <returns></returns>
        public static string StajerVipiska(stSUBJECT subj)
        {
            // Same copy-then-open pattern as the Excel reports, here using the Word template
            // resource and a .docx name.
            Directory.CreateDirectory(Application.StartupPath + "\\TMP");
            string result = Application.StartupPath + "\\TMP\\Выписка_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".docx";
            byte[] file = Properties.Resources.выписка;
            using (BinaryWriter writer = new BinaryWriter(new FileStream(result, FileMode.Create, FileAccess.Write, FileShare.None)))
            {
                writer.Write(file);
            }
            clsWord word = new clsWord();
            word.OpenWordFile2(result, false);
            frmWait waitform = new frmWait();
            // Total and current are both 0 because the extract fills a single document and has no
            // list to count.
            waitform.ShowText("Обработка данных", 0, 0);
            #region ВЕРХНЯЯ ЧАСТЬ СПРАВКИ С ДАТОЙ
            string month = string.Empty;
            // The month name is chosen from the two-digit month number, so the genitive Russian
            // form does not depend on the system culture. Example: "03" gives "марта".
            string mm = DateTime.Now.ToString("MM");
            if (mm == "01") month = "января";
            if (mm == "02") month = "февраля";
            if (mm == "03") month = "марта";
            if (mm == "04") month = "апреля";
            if (mm == "05") month = "мая";
            if (mm == "06") month = "июня";
            if (mm == "07") month = "июля";
            if (mm == "08") month = "августа";
            if (mm == "09") month = "сентября";
            if (mm == "10") month = "октября";
            if (mm == "11") month = "ноября";
            if (mm == "12") month = "декабря";

            // Day, month name and year go into three separate bookmarks in the template's top
            // block.
            word.SetBookMarkTextE("DD_TOP", DateTime.Now.ToString("dd"), false, false, false);
            word.SetBookMarkTextE("MM_TOP", month, false, false, false);
            word.SetBookMarkTextE("YY_TOP", DateTime.Now.ToString("yyyy"), false, false, false);
            #endregion

            #region КОНТАКТЫ
            // Contact and passport data come from the st-prefixed classes for the same subject ID.
            stSUBJECT_CONT cont = stSUBJECT_CONT.GetContBySub(subj.ID);
            stSUBJECT_PASSPORT pas = stSUBJECT_PASSPORT.GetPassportBySub(subj.ID);
            //№ записи в ФРКИ
            word.SetBookMarkTextEX("V_11", subj.Num_reestr, false, false, false);
            //ФИО
            word.SetBookMarkTextEX("V_12", subj.ToString(false), false, true, false);
            //субъект РФ
            word.SetBookMarkTextEX("V_13", cont.CONT_STR, false, false, false);
            //телефон
            word.SetBookMarkTextEX("V_141", cont.CONT_TEL_PRINT, false, false, false);
            //email
            word.SetBookMarkTextEX("V_142", cont.CONT_EMAIL_PRINT, false, false, false);
            //адрес по пропсике
            word.SetBookMarkTextEX("V_143", cont.CONT_ADRHOME, false, false, false);
            //pasport
            word.SetBookMarkTextEX("V_15", pas.TEXTVIP, false, false, false);
            //дата рождения.
            word.SetBookMarkTextEX("V_16", pas.BIRD_DAY.ToString("dd.MM.yyyy"), false, false, false);
            #endregion

            #region ОБРАЗОВАНИЕ
            // Loads the subject's education records with the 0 argument.
            stSUBJECT_EDUCATE[] edu = stSUBJECT_EDUCATE.GetList(subj.ID, 0);
            string uz = "-";
            string kval = "-";
            string numSpec = "-";
            string spec = "-";
            // Each pass overwrites the four fields, so the last record in the returned order wins.
            // With no records every field stays "-".
            foreach (stSUBJECT_EDUCATE ed in edu)
            {
                uz = ed.NAME_UZ;
                kval = ed.KVAL;
                numSpec = ed.NUM_SPEC;
                spec = ed.SPEC;
            }
            //УЗ
            word.SetBookMarkTextEX("V_171", uz, false, false, false);
            //квалификация
            word.SetBookMarkTextEX("V_172", kval, false, false, false);
            //код специальности
            word.SetBookMarkTextEX("V_173", numSpec, false, false, false);
            //специальность
            word.SetBookMarkTextEX("V_174", spec, false, false, false);
            #endregion

            #region РУКОВОДИТЕЛЬ
            // Every leader field defaults to "-", and that default remains when there is no leader
            // record or no matching subject.
            string fio = "-";
            string numInFrki = "-";
            string numInRos = "-";
            string tel = "-";
            string email = "-";
            string adres = "-";
            string workplace = "-";
            string type_worker = "-";
            string inn = "-";
            // The leader is taken from the latest link record, then looked up as a full objSUBJECT
            // to get name, numbers and contacts.
            stSUBJECT_RUK ruk = stSUBJECT_RUK.GetLast(subj.ID);
            if (ruk != null)
            {
                objSUBJECT rukSub = objSUBJECT.GetSUBJECT(ruk.ID_SUBJECT_RUK);
                if (rukSub != null)
                {
                    fio = rukSub.ToString(false);
                    numInFrki = rukSub.Num_reestr;
                    numInRos = rukSub.Num_Ros;
                    objSUBJECT_CONT tmpCont = objSUBJECT_CONT.GetContBySub(rukSub.ID);
                    tel = tmpCont.TEL_FIRST;
                    email = tmpCont.EMAIL_FIRST;
                    adres = tmpCont.CONT_ADRKORP;
                    objSUBJECT_WORK tmpWork = objSUBJECT_WORK.GetWorkById(rukSub.ID, ruk.ID_WORK);
                    if (tmpWork != null)
                    {
                        objCOMPANY com = objCOMPANY.GetCOMPANYByID(tmpWork.ID_COMPANY);
                        // TYPE_WORK 0 or 1 gives the legal-entity label and 2 gives the
                        // entrepreneur label; any other type keeps "-".
                        if (tmpWork.TYPE_WORK == 0 || tmpWork.TYPE_WORK == 1)
                        {
                            type_worker = "Работник ЮЛ";
                        }
                        if (tmpWork.TYPE_WORK == 2)
                        {
                            type_worker = "Индивидуальный предприниматель";
                        }
                        workplace = com.NAMEVIP;

                        inn = "-";
                    }
                }
            }


            //фио руководителя
            word.SetBookMarkTextEX("V_21", fio, false, false, false);
            //номерв в ФРКИ
            word.SetBookMarkTextEX("V_22", numInFrki, false, false, false);
            //номер в ФРОС
            word.SetBookMarkTextEX("V_23", numInRos, false, false, false);
            //телефон
            word.SetBookMarkTextEX("V_241", tel, false, false, false);
            //email
            word.SetBookMarkTextEX("V_242", email, false, false, false);
            //адрес
            word.SetBookMarkTextEX("V_243", adres, false, false, false);
            //тип
            word.SetBookMarkTextEX("V_25", type_worker, false, false, false);
            //рабочее место
            word.SetBookMarkTextEX("V_26", workplace, false, false, false);
            //ИНН
            word.SetBookMarkTextEX("V_27", inn, false, false, false);

            #endregion

            #region УСЛОВИЯ ДЕЯТЕЛЬНОСТИ
            // Term, start date, planned end and status come straight from the subject. Every other
            // condition field defaults to "-".
            string srok_stag = subj.Srok_st;
            string date_in = NullConvertor.DTtoSTR(subj.Date_input);
            string date_out = NullConvertor.DTtoSTR(subj.Date_output);
            string date_wait_start = "-";
            string date_wait_stop = "-";
            string srok_wait = "-";
            string num_td_start = "-";
            string srok_td = "-";
            string adres_jobs = "-";
            // Protocol references use the "number от date" form, as do the other protocol and
            // contract fields below.
            string prot_rkk_start = subj.Num_protokol + " от " + NullConvertor.DTtoSTR(subj.Date_protokol);
            string prot_rkk_wait = "-";
            string prot_rkk_stop_td = "-";
            string prot_rkk_wait_wait = "-";
            string reason_wait = "-";
            string state_stag = subj.Stop_st;


            // Only the latest record of each kind is used.
            stSUBJECT_WAIT wait = stSUBJECT_WAIT.GetLast(subj.ID);
            stSUBJECT_RUN run = stSUBJECT_RUN.GetLast(subj.ID);
            stSUBJECT_JOB job = stSUBJECT_JOB.GetLast(subj.ID);
            stSUBJECT_CHANGE change = stSUBJECT_CHANGE.GetLast(subj.ID);
            if (wait != null)
            {
                date_wait_start = NullConvertor.DTtoSTR(wait.DATE_WAIT);
                srok_wait = wait.SROK_WAIT;
                prot_rkk_wait = wait.NUM_PROT + " от " + NullConvertor.DTtoSTR(wait.DATE_PROT);
                reason_wait = wait.WAIT_OSN;
                if (run != null)
                {
                    // The end of a wait is filled only when the latest run record is dated after
                    // the latest wait. An older run, from before the current wait, leaves the stop
                    // date and its protocol as "-".
                    if (run.DATE_WAIT > wait.DATE_WAIT)
                    {
                        date_wait_stop = NullConvertor.DTtoSTR(run.DATE_WAIT);
                        prot_rkk_wait_wait = run.NUM_PROT + " от " + NullConvertor.DTtoSTR(run.DATE_PROT);
                    }
                }
            }
            if (job != null)
            {
                num_td_start = job.NUM_TD + " от " + NullConvertor.DTtoSTR(job.DATE_TD);
                // The SROK_TD text is preferred; when it is null or empty, the formatted DATE_STOP
                // is used instead.
                srok_td = string.IsNullOrEmpty(job.SROK_TD) ? NullConvertor.DTtoSTR(job.DATE_STOP) : job.SROK_TD;
                adres_jobs = job.ADRES_JOB;
            }
            if (change != null)
            {
                prot_rkk_stop_td = change.NUM_PROT + " от " + NullConvertor.DTtoSTR(change.DATE_PROT);
            }
            //срок стажировки
            word.SetBookMarkTextEX("V_31", srok_stag, false, false, false);
            //дата начала
            word.SetBookMarkTextEX("V_32", date_in, false, false, false);
            //дата плановая окончания
            word.SetBookMarkTextEX("V_33", date_out, false, false, false);
            //дата начала и окончания ожидания
            word.SetBookMarkTextEX("V_34", date_wait_start, false, false, false);
            // Bookmarks V_35 through V_315 receive the remaining condition fields in the order
            // they were prepared above.
            word.SetBookMarkTextEX("V_35", date_wait_stop, false, false, false);
            word.SetBookMarkTextEX("V_36", srok_wait, false, false, false);
            word.SetBookMarkTextEX("V_37", num_td_start, false, false, false);
            word.SetBookMarkTextEX("V_38", srok_td, false, false, false);
            word.SetBookMarkTextEX("V_39", adres_jobs, false, false, false);
            word.SetBookMarkTextEX("V_310", prot_rkk_start, false, false, false);
            word.SetBookMarkTextEX("V_311", prot_rkk_stop_td, false, false, false);
            word.SetBookMarkTextEX("V_312", prot_rkk_wait, false, false, false);
            word.SetBookMarkTextEX("V_313", prot_rkk_wait_wait, false, false, false);
            word.SetBookMarkTextEX("V_314", reason_wait, false, false, false);
            //status
            word.SetBookMarkTextEX("V_315", state_stag, false, false, false);
            #endregion

            #region ЭТАПЫ
            string date0 = "-";
            string otmetka0 = "-";
            string otchet0 = "-";
            string date1 = "-";
            string otmetka1 = "-";
            string otchet1 = "-";
            string date2 = "-";
            string otmetka2 = "-";
            string otchet2 = "-";
            string date3 = "-";
            string otmetka3 = "-";
            string otchet3 = "-";
            string date4 = "-";
            string otmetka4 = "-";
            string otchet4 = "-";
            string otchetend = "-";
            string zakend = "-";
            string otmetkaend = "-";
            string state_subj = "-";



            // The status text is derived from the subject's State_st value.
            state_subj = stSUBJECT.GetState(subj.State_st);
            
            // Only the first stage record is read. It holds five stages, E0 to E4, each with a
            // date range, a mark and a report flag, plus the final items.
            stSUBJECT_ETAP etap = stSUBJECT_ETAP.GetFirst(subj.ID);
            if (etap != null)
            {
                date0 = NullConvertor.DTtoSTR(etap.E0_date_in) + " - " + NullConvertor.DTtoSTR(etap.E0_date_out);
                // A value of exactly 1 becomes "Пройден"; any other value shows "-".
                otmetka0 = etap.E0_otmetka == 1 ? "Пройден" : "-";
                otchet0 = etap.E0_otchet == 1 ? "Наличие" : "-";
                date1 = NullConvertor.DTtoSTR(etap.E1_date_in) + " - " + NullConvertor.DTtoSTR(etap.E1_date_out);
                otmetka1 = etap.E1_otmetka == 1 ? "Пройден" : "-";
                otchet1 = etap.E1_otchet == 1 ? "Наличие" : "-";
                date2 = NullConvertor.DTtoSTR(etap.E2_date_in) + " - " + NullConvertor.DTtoSTR(etap.E2_date_out);
                otmetka2 = etap.E2_otmetka == 1 ? "Пройден" : "-";
                otchet2 = etap.E2_otchet == 1 ? "Наличие" : "-";
                date3 = NullConvertor.DTtoSTR(etap.E3_date_in) + " - " + NullConvertor.DTtoSTR(etap.E3_date_out);
                otmetka3 = etap.E3_otmetka == 1 ? "Пройден" : "-";
                otchet3 = etap.E3_otchet == 1 ? "Наличие" : "-";
                date4 = NullConvertor.DTtoSTR(etap.E4_date_in) + " - " + NullConvertor.DTtoSTR(etap.E4_date_out);
                otmetka4 = etap.E4_otmetka == 1 ? "Пройден" : "-";
                otchet4 = etap.E4_otchet == 1 ? "Наличие" : "-";
                // The final report and conclusion count as present when their text is non-empty,
                // while the final mark uses the same equals-1 test as the stage marks.
                otchetend = !string.IsNullOrEmpty(etap.End_otchet) ? "Наличие" : "-";
                zakend = !string.IsNullOrEmpty(etap.End_zak) ? "Наличие" : "-";
                otmetkaend = etap.End_otmetka == 1 ? "Наличие" : "-";
            }
            //дата
            word.SetBookMarkTextEX("V_401", date0, false, false, false);
            //отметка
            word.SetBookMarkTextEX("V_402", otmetka0, false, false, false);
            //отчет
            word.SetBookMarkTextEX("V_403", otchet0, false, false, false);

            word.SetBookMarkTextEX("V_411", date1, false, false, false);
            word.SetBookMarkTextEX("V_412", otmetka1, false, false, false);
            word.SetBookMarkTextEX("V_413", otchet1, false, false, false);

            word.SetBookMarkTextEX("V_421", date2, false, false, false);
            word.SetBookMarkTextEX("V_422", otmetka2, false, false, false);
            word.SetBookMarkTextEX("V_423", otchet2, false, false, false);

            word.SetBookMarkTextEX("V_431", date3, false, false, false);
            word.SetBookMarkTextEX("V_432", otmetka3, false, false, false);
            word.SetBookMarkTextEX("V_433", otchet3, false, false, false);

            word.SetBookMarkTextEX("V_441", date4, false, false, false);
            word.SetBookMarkTextEX("V_442", otmetka4, false, false, false);
            word.SetBookMarkTextEX("V_443", otchet4, false, false, false);

            word.SetBookMarkTextEX("V_51", otchetend, false, false, false);
            word.SetBookMarkTextEX("V_52", zakend, false, false, false);
            word.SetBookMarkTextEX("V_53", otmetkaend, false, false, false);

            word.SetBookMarkTextEX("V_60", state_subj, false, false, false);
            
            #endregion

            // The document is shown and its path returned to the caller.
            waitform.HideText();
            word.WordApp.Visible = true;
            return result;
            
        }



        /// <summary>
        /// Выгрузка проверки личных кабинетов
        /// </summary>
        public static void InformationCheckLK()
        {
            // Same template-copy pattern, with the template for the personal-account check.
            Directory.CreateDirectory(Application.StartupPath + "\\TMP");
            string result = Application.StartupPath + "\\TMP\\Отчет_по_личным_кабинетам_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".xls";
            byte[] file = Properties.Resources.check_lk;
            using (BinaryWriter writer = new BinaryWriter(new FileStream(result, FileMode.Create, FileAccess.Write, FileShare.None)))
            {
                writer.Write(file);
            }
            welsaNia.MSExcel excel = new welsaNia.MSExcel(result, false, false);


            frmWait waitform = new frmWait();

            dictSubjectRF sbj_rf = new dictSubjectRF();
            dictFederalOkrug ok_rf = new dictFederalOkrug();
            objSUBJECT[] list = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);
            waitform.ShowText("Обработка данных", list.Length, 0);

            // idrow is raised before each write, so the first row is 3. cnt starts at 2, so cnt -
            // 2 equals the number of subjects processed.
            int index = 1;
            int idrow = 2;
            int cnt = 2;
            foreach (objSUBJECT subj in list)
            {
                cnt++;
                string sbj = string.Empty;
                objSUBJECT_CONT cont = objSUBJECT_CONT.GetContBySub(subj.ID);

                #region Ошибки
                // Each of the five flags becomes true when any record of its kind matches and
                // stays false when the list is empty. The checks are: STATUS_PRAV not 0, TYPE_USE
                // 1, STATUS_EDUCATION 0, REZ_STR "N", and work ADRES "N".
                bool possTmp = false;
                objSUBJECT_TMP[] tmpList = objSUBJECT_TMP.GetSUBJECTList(subj.ID);
                foreach (objSUBJECT_TMP part in tmpList)
                {
                    if (part.STATUS_PRAV != 0)
                        possTmp = true;
                }
                bool possDoc = false;
                objSUBJECT_DOC[] docList = objSUBJECT_DOC.GetDoc(subj.ID);
                foreach (objSUBJECT_DOC part in docList)
                {
                    if (part.TYPE_USE == 1)
                        possDoc = true;
                }
                bool possEdu = false;
                objSUBJECT_EDUCATE[] eduList = objSUBJECT_EDUCATE.GetList(subj.ID);
                foreach (objSUBJECT_EDUCATE embd in eduList)
                {
                    if (embd.STATUS_EDUCATION == 0)
                        possEdu = true;
                }
                bool possSprav = false;
                objSUBJECT_SPRAV[] spravList = objSUBJECT_SPRAV.GetList(subj.ID);
                foreach (objSUBJECT_SPRAV part in spravList)
                {
                    if (part.REZ_STR == "N")
                        possSprav = true;
                }
                bool possAdresError = false;
                // Work records come from GetWorkListTmp, for the current moment, with the 0
                // argument.
                objSUBJECT_WORK[] workList = objSUBJECT_WORK.GetWorkListTmp(subj.ID, DateTime.Now, 0);
                foreach (objSUBJECT_WORK part in workList)
                {
                    if (part.ADRES == "N")
                        possAdresError = true;
                }
                // A true flag prints "Да" and a false one leaves the cell empty, so only problems
                // stand out.
                string sPAM = possTmp ? "Да" : "";
                string sPAD = possDoc ? "Да" : "";
                string sPSV = possSprav ? "Да" : "";
                string sPDO = possEdu ? "Да" : "";
                string sPAO = possAdresError ? "Да" : "";
                #endregion




                idrow++;
                // The name uses ToString(true) here, unlike the false form used by the other
                // reports. The serial is written as text.
                object[] rez = new object[] { (idrow - 2).ToString(), subj.ToString(true), 
                                              cont.CONT_TEL_PRINT, 
                                              cont.CONT_EMAIL_PRINT, 
                                              sPAM, 
                                              sPAD,
                                              sPSV, 
                                              sPDO, 
                                              sPAO};
                // Every subject gets a row. Those with an empty registry number are written
                // through the overload that colours the row yellow.
                if (subj.Num_reestr != string.Empty)
                    excel.SetValue(index, idrow, 9, rez);
                else
                    excel.SetValue(index, idrow, 9, rez, Color.Yellow);
                // Progress is reported as cnt - 2, which matches the count of subjects handled so
                // far.
                waitform.ShowText("Обработка данных", list.Length, cnt - 2);
            }
            waitform.HideText();
            excel.Visible = true;
        }
        #endregion
    }

}
