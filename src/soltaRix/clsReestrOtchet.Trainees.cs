/*
 * Builds Excel reports from the subject records, plus one tool that matches e-mail addresses in a
 * workbook the user picks against member contacts. Each report method creates a TMP folder under
 * the application start-up path and names the workbook with a timestamp. It then walks the list of
 * real subjects while a wait form shows progress, gathers each subject's related records and
 * writes one row of values per selected subject through MSExcel.SetValue. The two trainee reports
 * first copy a workbook template embedded in the resources to disk and fill rows below its header,
 * while the education report writes its own header row and saves the file itself. The methods are
 * static and share no state, and each one ends by making the workbook visible.
 */
using System;
using System.Windows.Forms;
using System.IO;
using welsaNia;

namespace soltaRix
{
    public partial class clsReestrOtchet
    {
        /// <summary>
        /// Writes one row for each real subject that has a registry number and a contact record.
        /// The row holds the region, whether the education matches, the type-0 specialities,
        /// whether the 600-hour retraining is finished, contacts, the state registry number and the
        /// last outgoing registry record.
        /// </summary>
        public static void InformationEducateSootvetstvie()
        {
            // CreateDirectory does nothing when TMP already exists, so repeated runs reuse the
            // same folder.
            System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath+"\\TMP");
            // The timestamp goes down to seconds, so reports made in separate runs get distinct
            // file names instead of overwriting each other.
            string mailReport = System.Windows.Forms.Application.StartupPath +
             "\\TMP\\Соответствие_образования_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".xls";
            MSExcel Excel = new MSExcel(mailReport, true, false);
            alvaVel.frmWait frm1 = new alvaVel.frmWait();
            objSUBJECT[] arSub = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);
            int itsub = 0;
            // Region dictionary: a subject's region name is found in it by the contact's CONT_SB
            // id and taken from the second value of the matching record.
            xmlControl.dictSubjectRF dsedu = new xmlControl.dictSubjectRF();
            int RowNum = 1;
            int RowCount = 1;
            // indSubject numbers only the rows actually written, so subjects that are skipped
            // leave no gap in the first column.
            int indSubject = 1;
            // The row counter reaches 2 before the header is written, so the header goes out with
            // 2 and the first data row with 3.
            RowCount++;
            // Eleven titles. The count argument 11 equals the length of both this array and the
            // data array below, so adding a column means changing all three together.
            Excel.SetValue(RowNum, RowCount, 11, new object[] { "№п/п",
                                                      "ФИО","Субъект","Соответсвие","Специальность","Профессиональная переподготовка (Кадастровая деятельность (600 часов))",
                                                      "Email","Телефон","Номер в гос.реестре","Статус отправки","Замечание"
            });
            RowCount++;
            foreach (objSUBJECT sub in arSub)
            {
                // Subjects with an empty registry number get no row but are still counted for
                // progress.
                if (sub.Num_reestr != string.Empty)
                {
                    {
                        objSUBJECT_CONT cont = objSUBJECT_CONT.GetContBySub(sub.ID);
                        // A subject without a contact record also gets no row, and indSubject does
                        // not advance for it.
                        if (cont != null)
                        {
                            string subjectname = ((xmlControl.recArray)dsedu).GetRecById(cont.CONT_SB).Value[1];
                            // Stays "-" when the subject has no education records at all.
                            string sootvetstvie = "-";
                            bool fNyes = false;
                            objSUBJECT_EDUCATE[] arEDU = objSUBJECT_EDUCATE.GetList(sub.ID);
                            bool Spev = false;
                            string Spec = string.Empty;
                            foreach (objSUBJECT_EDUCATE edu in arEDU)
                            {
                                if (edu.bPRYES) sootvetstvie = "Да";
                                else fNyes = true;
                                // The retraining column becomes "Да" only if some record has type
                                // 1, status 1 and exactly this speciality text; any other spelling
                                // does not match.
                                if( edu.TYPE_EDUCATION==1 && edu.STATUS_EDUCATION==1 && edu.SPEC == "Кадастровая деятельность (600 часов)") Spev = true;
                                if (edu.TYPE_EDUCATION == 0)
                                {
                                    // Specialities of type-0 records are appended, each followed
                                    // by a semicolon, so records A and B give "A;B;" and none
                                    // gives an empty cell.
                                    Spec = Spec + edu.SPEC + ";";
                                }
                            }
                            if (fNyes && sootvetstvie == "-") sootvetstvie = "Нет";
                            // Only the most recent outgoing record fills the last two columns;
                            // when there is none they stay empty.
                            objSUBJECT_EDUCATE_OUT or = objSUBJECT_EDUCATE_OUT.GetLast(sub.ID);
                            string TypeReestr = string.Empty;
                            string DescReestr = string.Empty;
                            if (or != null)
                            {
                                // The record's TYPE_IN id is turned into a readable name through
                                // the dictTypeER dictionary.
                                TypeReestr = AllDictionary.GetDictionary().dictTypeER.GetNameById(or.TYPE_IN);
                                DescReestr = or.DESC_IN;
                            }
                            Excel.SetValue(RowNum, RowCount, 11, new object[] { indSubject.ToString(),
                                                      sub.ToString(true), subjectname,sootvetstvie,Spec,Spev==true?"Да":"Нет",
                                                       cont.CONT_EML_PDF, cont.CONT_TEL_PDF,sub.Num_Ros,TypeReestr,DescReestr
                            });
                            RowCount++;
                            indSubject++;
                        }
                    }
                }
                // itsub counts every subject, written or not, and is reported against the full
                // array length.
                itsub++;
                frm1.ShowText("Обработка данных", arSub.Length, itsub - 1);
            }
            frm1.HideText();
            // The file is saved to the timestamped path before Excel is shown.
            Excel.Save(mailReport);
            Excel.Visible = true;
        }
        /// <summary>
        /// Trainee register built from a template. It selects subjects entered on or after
        /// startDate and, when change is true, also those flagged as changed. For each it writes 57
        /// values: contacts, passport, education, supervisors, suspension, resumption, change and
        /// job history, five stage records, the final stage, state, region and an overdue-stage
        /// flag.
        /// </summary>
        public static void StagerInformation(DateTime startDate, bool change)
        {
            System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "\\TMP");
            string mailReport = System.Windows.Forms.Application.StartupPath +
             "\\TMP\\СРО_Кадастровые_инженеры_юга_Реестр_лиц__принятых_на_стажировку_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".xls";
            // The template bytes come from the embedded resources and are written unchanged to the
            // new file.
            byte[] binResource = global::soltaRix.Properties.Resources.СРО_Кадастровые_инженеры_юга_Реестр_лиц__принятых_на_стажировку;
            using (BinaryWriter writer = new BinaryWriter(new FileStream(mailReport, FileMode.Create, FileAccess.Write, FileShare.None)))
            {
                writer.Write(binResource);
            }
            xmlControl.dictSubjectRF dsedu = new xmlControl.dictSubjectRF();
            MSExcel Excel = new MSExcel(mailReport, false, false);
            alvaVel.frmWait frm1 = new alvaVel.frmWait();
            xmlControl.recArray universArray = AllDictionary.GetDictionary().dictTypeEducation;
            stSUBJECT[] arSub = stSUBJECT.GetSUBJECTList(tpSubject.tsReal, false);
            // Progress starts at 0 out of the subject count before any subject is processed.
            frm1.ShowText("Обработка данных", arSub.Length, 0);
            int RowNum = 1;
            // The counter starts at 8 and is raised before each write, so the first selected
            // subject is written with 9 and each further one with the next value, below the
            // template rows.
            int RowCount = 8;
            int icount = 0;
            int itsub = 0;
            foreach (stSUBJECT Sub in arSub)
            {
                // itsub is raised first, so the progress call at the end of the iteration includes
                // the current subject.
                itsub++;
                // Only calendar days are compared, so an entry at 09:00 on the start day still
                // counts when startDate is 10:00 that day. The second test equals prChange and
                // change both being true: with change false only the date test applies, and with
                // change true flagged subjects are taken whatever their date.
                if (Sub.Date_input.Date >= startDate.Date || (Sub.prChange==change && change==true) )
                {
                    RowCount++;
                    icount++;
                    stSUBJECT_CONT Cont = stSUBJECT_CONT.GetContBySub(Sub.ID);
                    stSUBJECT_PASSPORT Pass = stSUBJECT_PASSPORT.GetPassportBySub(Sub.ID);
                    stSUBJECT_EDUCATE[] arEDU = stSUBJECT_EDUCATE.GetList(Sub.ID);
                    string eduName = string.Empty;
                    string eduKvali = string.Empty;
                    string eduNumSpec = string.Empty;
                    string eduSpec = string.Empty;
                    // Each record overwrites all four values, so the last record in list order is
                    // reported; with no records the four cells stay empty.
                    foreach (stSUBJECT_EDUCATE edu in arEDU)
                    {
                        eduName = edu.NAME_UZ;
                        eduKvali = edu.KVAL;
                        eduNumSpec = edu.NUM_SPEC;
                        eduSpec = edu.SPEC;
                    }
                    string SubRukFIO = string.Empty;
                    string SubRukRN = string.Empty;
                    string SubRukRV = string.Empty;
                    string SubRukTelefon = string.Empty;
                    string SubRukEmail = string.Empty;
                    string SubRukAddress = string.Empty;
                    string SubRukTypeWork = string.Empty;
                    string SubRukCompany = string.Empty;
                    string SubRukDesc = string.Empty; ;
                    // mRUK holds every supervisor record, while RUK from GetLast supplies the
                    // phone, e-mail, address and work type columns.
                    stSUBJECT_RUK[] mRUK = stSUBJECT_RUK.GetList(Sub.ID);
                    stSUBJECT_RUK RUK = stSUBJECT_RUK.GetLast(Sub.ID);
                    if (RUK != null)
                    {
                        // The supervisor is loaded as a member subject by ID_SUBJECT_RUK; if none
                        // is found, the columns based on the last supervisor stay empty.
                        objSUBJECT NEWSub = objSUBJECT.GetSUBJECT(RUK.ID_SUBJECT_RUK);
                        if (NEWSub != null)
                        {
                            SubRukFIO = NEWSub.ToString(false);
                            SubRukRN = NEWSub.Num_reestr;
                            SubRukRV = NEWSub.Num_Ros;
                            SubRukTelefon = NEWSub.Contact.CONT_TEL_PRINT;
                            SubRukEmail = NEWSub.Contact.CONT_EMAIL_PRINT;
                            SubRukAddress = NEWSub.Contact.CONT_ADRKORP;
                            // The work record picked by RUK.ID_WORK decides the work type:
                            // TYPE_WORK 2 gives "ИП" with no company, and any other value gives
                            // "Работник ЮЛ" plus the company name.
                            objSUBJECT_WORK W = objSUBJECT_WORK.GetWorkById(NEWSub.ID, RUK.ID_WORK);
                            if (W != null)
                            {
                                if (W.TYPE_WORK == 2) SubRukTypeWork = "ИП";
                                else
                                {
                                    SubRukTypeWork = "Работник ЮЛ";
                                    SubRukCompany = W.COMPANY.NAME;
                                }
                            }
                        }
                    }
                    // With two or more supervisors, the name and both registry numbers are
                    // replaced by numbered multi-line lists, while contact and work columns still
                    // describe only the last one. With exactly one, the plain values from GetLast
                    // remain.
                    if(mRUK.Length >1)
                    {
                        int indruk = 0;
                        SubRukFIO = string.Empty;
                        SubRukRN = string.Empty;
                        SubRukRV = string.Empty;
                        foreach(stSUBJECT_RUK ruk in mRUK)
                        {
                            indruk++;
                            objSUBJECT NEWSub = objSUBJECT.GetSUBJECT(ruk.ID_SUBJECT_RUK);
                            if (NEWSub != null)
                            {
                                // Numbers follow positions in mRUK, and the newline is left off
                                // only after the last position. Example: supervisors A and B give
                                // "1) A", a line break, then "2) B".
                                SubRukFIO = SubRukFIO + indruk.ToString() + ") " + NEWSub.ToString(false) + (indruk == mRUK.Length ? "" : Environment.NewLine);
                                SubRukRN = SubRukRN + indruk.ToString() + ") " + NEWSub.Num_reestr + (indruk == mRUK.Length ? "" : Environment.NewLine);
                                SubRukRV = SubRukRV + indruk.ToString() + ") " + NEWSub.Num_Ros + (indruk == mRUK.Length ? "" : Environment.NewLine);
                            }
                        }
                    }
                    string subSrokSt = Sub.Srok_st;
                    string subDateIn = NullConvertor.DTtoSTR(Sub.Date_input);
                    string subDateOut = NullConvertor.DTtoSTR(Sub.Date_output);
                    // The protocol cell always holds the prefix text, even when number and date
                    // are empty.
                    string subProtokol = "Протокол №" + Sub.Num_protokol + " от " + NullConvertor.DTtoSTR(Sub.Date_protokol);
                    string subStopStaj = Sub.Stop_st;

                    string subPriost = string.Empty;
                    string subSrokOtsr = string.Empty;
                    string subPrProtokol = string.Empty;
                    string subPrOsn = string.Empty;
                    string subProind = string.Empty;
                    string subProPr = string.Empty;
                    string subChan = string.Empty;
                    string subWorkAddress = string.Empty;
                    string subSrok = string.Empty;
                    string subAdresJob = string.Empty;

                    stSUBJECT_WAIT[] mWAIT = stSUBJECT_WAIT.GetList(Sub.ID);
                    int indwait = 0;
                    // Pattern shared by the history lists: one record gives the bare value,
                    // several give "n) value" lines joined by line breaks with none after the
                    // last, and none give an empty cell. Example: two suspensions on d1 and d2
                    // give "1) d1", a line break, then "2) d2".
                    foreach (stSUBJECT_WAIT wait in mWAIT)
                    {
                        indwait++;
                        subPriost = subPriost + ((mWAIT.Length>1) ? indwait.ToString()+") " : string.Empty) + NullConvertor.DTtoSTR(wait.DATE_WAIT) + ((indwait == mWAIT.Length || mWAIT.Length<=1) ? string.Empty : Environment.NewLine);
                        subSrokOtsr = subSrokOtsr + ((mWAIT.Length > 1) ? indwait.ToString() + ") " : string.Empty) + wait.SROK_WAIT + ((indwait == mWAIT.Length || mWAIT.Length <= 1) ? string.Empty : Environment.NewLine);
                        subPrProtokol = subPrProtokol + ((mWAIT.Length > 1) ? indwait.ToString() + ") " : string.Empty) + wait.WAIT_PROT + ((indwait == mWAIT.Length || mWAIT.Length <= 1) ? string.Empty : Environment.NewLine);
                        subPrOsn = subPrOsn + ((mWAIT.Length > 1) ? indwait.ToString() + ") " : string.Empty) + wait.WAIT_OSN + ((indwait == mWAIT.Length || mWAIT.Length <= 1) ? string.Empty : Environment.NewLine);
                    }
                    // Resumption records supply a date and a protocol; the date is read from their
                    // DATE_WAIT field.
                    stSUBJECT_RUN[] mRUN = stSUBJECT_RUN.GetList(Sub.ID);
                    int indrun = 0;
                    foreach (stSUBJECT_RUN run in mRUN)
                    {
                        indrun++;
                        subProind = subProind + ((mRUN.Length > 1) ? indrun.ToString() + ") " : string.Empty) + NullConvertor.DTtoSTR(run.DATE_WAIT) + ((indrun == mRUN.Length || mRUN.Length <= 1) ? string.Empty : Environment.NewLine);
                        subProPr = subProPr + ((mRUN.Length > 1) ? indrun.ToString() + ") " : string.Empty) + run.WAIT_PROT + ((indrun == mRUN.Length || mRUN.Length <= 1) ? string.Empty : Environment.NewLine);
                    }

                    // Change records contribute only their protocol text, numbered the same way.
                    stSUBJECT_CHANGE[] mCHANGE = stSUBJECT_CHANGE.GetList(Sub.ID);
                    int indch = 0;
                    foreach (stSUBJECT_CHANGE ch in mCHANGE)
                    {
                        indch++;
                        subChan = subChan + ((mCHANGE.Length > 1) ? indch.ToString() + ") " : string.Empty) + ch.WAIT_PROT + ((indch == mCHANGE.Length || mCHANGE.Length <= 1) ? string.Empty : Environment.NewLine);
                    }

                    // Job records fill three parallel cells whose line numbers match, so line n in
                    // each cell belongs to the same job.
                    stSUBJECT_JOB[] mJOB = stSUBJECT_JOB.GetList(Sub.ID);
                    int indJOB = 0;
                    foreach (stSUBJECT_JOB job in mJOB)
                    {
                        indJOB++;
                        subWorkAddress = subWorkAddress + ((mJOB.Length > 1) ? indJOB.ToString() + ") " : string.Empty) + job.REK_TD + ((indJOB == mJOB.Length || mJOB.Length <= 1) ? string.Empty : Environment.NewLine);
                        subSrok = subSrok + ((mJOB.Length > 1) ? indJOB.ToString() + ") " : string.Empty) + job.SROK_TD + ((indJOB == mJOB.Length || mJOB.Length <= 1) ? string.Empty : Environment.NewLine);
                        subAdresJob = subAdresJob + ((mJOB.Length > 1) ? indJOB.ToString() + ") " : string.Empty) + job.ADRES_JOB + ((indJOB == mJOB.Length || mJOB.Length <= 1) ? string.Empty : Environment.NewLine);
                    }

                    string e0_date_in = string.Empty;
                    string e0_otmetka = string.Empty;
                    string e0_otchet = string.Empty;
                    string e1_date_in = string.Empty;
                    string e1_otmetka = string.Empty;
                    string e1_otchet = string.Empty;
                    string e2_date_in = string.Empty;
                    string e2_otmetka = string.Empty;
                    string e2_otchet = string.Empty;
                    string e3_date_in = string.Empty;
                    string e3_otmetka = string.Empty;
                    string e3_otchet = string.Empty;
                    string e4_date_in = string.Empty;
                    string e4_otmetka = string.Empty;
                    string e4_otchet = string.Empty;
                    string end_otchet = string.Empty;
                    string end_zak = string.Empty;
                    string end_otmetka = string.Empty;
                    // Only the first stage record is read. Without one, all eighteen stage strings
                    // stay empty and the overdue flag stays false.
                    stSUBJECT_ETAP ET = stSUBJECT_ETAP.GetFirst(Sub.ID);
                    bool fVner = false;
                    if (ET != null)
                    {
                        // For stages 0 to 4, static helpers on stSUBJECT_ETAP turn the in and out
                        // dates, the mark and the report into text; the final stage keeps its
                        // report and conclusion as stored and formats its mark through GPSE.
                        e0_date_in = stSUBJECT_ETAP.GDP(ET.E0_date_in, ET.E0_date_out);
                        e0_otmetka = stSUBJECT_ETAP.GPS(ET.E0_otmetka);
                        e0_otchet = stSUBJECT_ETAP.GOS(ET.E0_otchet);
                        e1_date_in = stSUBJECT_ETAP.GDP(ET.E1_date_in, ET.E1_date_out);
                        e1_otmetka = stSUBJECT_ETAP.GPS(ET.E1_otmetka);
                        e1_otchet = stSUBJECT_ETAP.GOS(ET.E1_otchet);
                        e2_date_in = stSUBJECT_ETAP.GDP(ET.E2_date_in, ET.E2_date_out);
                        e2_otmetka = stSUBJECT_ETAP.GPS(ET.E2_otmetka);
                        e2_otchet = stSUBJECT_ETAP.GOS(ET.E2_otchet);
                        e3_date_in = stSUBJECT_ETAP.GDP(ET.E3_date_in, ET.E3_date_out);
                        e3_otmetka = stSUBJECT_ETAP.GPS(ET.E3_otmetka);
                        e3_otchet = stSUBJECT_ETAP.GOS(ET.E3_otchet);
                        e4_date_in = stSUBJECT_ETAP.GDP(ET.E4_date_in, ET.E4_date_out);
                        e4_otmetka = stSUBJECT_ETAP.GPS(ET.E4_otmetka);
                        e4_otchet = stSUBJECT_ETAP.GOS(ET.E4_otchet);
                        end_otchet = ET.End_otchet;
                        end_zak = ET.End_zak;
                        end_otmetka = stSUBJECT_ETAP.GPSE(ET.End_otmetka);
                        // The overdue flag is checked only when State_st is 0. It becomes true if
                        // any stage has mark 0 and an out date earlier than now but later than the
                        // fixed lower bound. Example: stage 2 with mark 0 ending last month gives
                        // "Да", while an out date of DateTime.MinValue is never counted.
                        if (Sub.State_st == 0)
                        {
                            if (ET.E0_otmetka == 0)
                            {
                                if (ET.E0_date_out < DateTime.Now && ET.E0_date_out > new DateTime(2000, 1, 1)) fVner = true;
                            }
                            if (ET.E1_otmetka == 0)
                            {
                                if (ET.E1_date_out < DateTime.Now && ET.E1_date_out > new DateTime(2000, 1, 1)) fVner = true;
                            }
                            if (ET.E2_otmetka == 0)
                            {
                                if (ET.E2_date_out < DateTime.Now && ET.E2_date_out > new DateTime(2000, 1, 1)) fVner = true;
                            }
                            if (ET.E3_otmetka == 0)
                            {
                                if (ET.E3_date_out < DateTime.Now && ET.E3_date_out > new DateTime(2000, 1, 1)) fVner = true;
                            }
                            if (ET.E4_otmetka == 0)
                            {
                                if (ET.E4_date_out < DateTime.Now && ET.E4_date_out > new DateTime(2000, 1, 1)) fVner = true;
                            }
                        }
                    }
                    // The numeric state is turned into text by stSUBJECT.GetState.
                    string substate = stSUBJECT.GetState(Sub.State_st);

                    // The 57 values follow the template's column order and the count argument
                    // equals the array length, so any change must keep both in step. The region is
                    // looked up as in the education report, and the last cell is "Да" or empty.
                    Excel.SetValue(RowNum, RowCount, 57, new object[]{  Sub.Num_reestr,Sub.ToString(false), Cont.CONT_STR,
                                                      Cont.CONT_TEL_PRINT, Cont.CONT_EMAIL_PRINT, Cont.CONT_ADRHOME,
                                                      Pass.TEXTSOGL,Pass.BIRD_DAY,
                                                      eduName,eduKvali,eduNumSpec,eduSpec,
                                                      SubRukFIO,SubRukRN,SubRukRV,
                                                      SubRukTelefon,SubRukEmail,SubRukAddress,
                                                      SubRukTypeWork,SubRukCompany,SubRukDesc,
                                                      subSrokSt,subDateIn,subDateOut,
                                                      subPriost,subProind,subSrokOtsr,
                                                      subWorkAddress,subSrok,subAdresJob,subProtokol,
                                                      subChan,subPrProtokol,subProPr,
                                                      subPrOsn,subStopStaj,
                                                      e0_date_in,e0_otmetka,e0_otchet,
                                                      e1_date_in,e1_otmetka,e1_otchet,
                                                      e2_date_in,e2_otmetka,e2_otchet,
                                                      e3_date_in,e3_otmetka,e3_otchet,
                                                      e4_date_in,e4_otmetka,e4_otchet,
                                                      end_otchet,end_zak,end_otmetka,
                                                      substate,((xmlControl.recArray)dsedu).GetRecById(Cont.CONT_SB).Value[1],
                                                      fVner == true ? "Да" : string.Empty
                    });
                }
                // Progress advances for every subject, selected or not.
                frm1.ShowText("Обработка данных", arSub.Length, itsub);

            }
            frm1.HideText();
            // No Save call here: the filled workbook is only made visible.
            Excel.Visible = true;
        }
        /// <summary>
        /// Site version of the trainee register. It uses the same selection, template copying and
        /// history formatting but a different template resource, and writes 39 values per row.
        /// Passport, education, job details and terms, stage reports, final-stage values, region
        /// and the overdue flag are left out of the row.
        /// </summary>
        public static void StagerInformationSite(DateTime startDate, bool change)
        {
            System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "\\TMP");
            string mailReport = System.Windows.Forms.Application.StartupPath +
             "\\TMP\\Кадастровые_инженеры_юга_Реестр_лиц__принятых_на_стажировку_на_сайт_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".xls";
            // This resource template sets the column layout that the 39-value array below must
            // follow.
            byte[] binResource = global::soltaRix.Properties.Resources.Реестр_лиц__принятых_на_стажировку_сайт;
            // As in the full register, disposing the writer frees the file before MSExcel opens
            // it.
            using (BinaryWriter writer = new BinaryWriter(new FileStream(mailReport, FileMode.Create, FileAccess.Write, FileShare.None)))
            {
                writer.Write(binResource);
            }
            MSExcel Excel = new MSExcel(mailReport, false, false);
            alvaVel.frmWait frm1 = new alvaVel.frmWait();
            xmlControl.recArray universArray = AllDictionary.GetDictionary().dictTypeEducation;
            stSUBJECT[] arSub = stSUBJECT.GetSUBJECTList(tpSubject.tsReal, false);
            frm1.ShowText("Обработка данных", arSub.Length, 0);
            int RowNum = 1;
            // Data rows again begin with 9 after the template rows.
            int RowCount = 8;
            int icount = 0;
            int itsub = 0;
            foreach (stSUBJECT Sub in arSub)
            {
                itsub++;
                // Same rule: the entry day is on or after startDate, or change is true and the
                // subject is flagged as changed.
                if (Sub.Date_input.Date >= startDate.Date || (Sub.prChange == change && change == true))
                {
                    RowCount++;
                    icount++;
                    stSUBJECT_CONT Cont = stSUBJECT_CONT.GetContBySub(Sub.ID);
                    stSUBJECT_PASSPORT Pass = stSUBJECT_PASSPORT.GetPassportBySub(Sub.ID);
                    stSUBJECT_EDUCATE[] arEDU = stSUBJECT_EDUCATE.GetList(Sub.ID);
                    string eduName = string.Empty;
                    string eduKvali = string.Empty;
                    string eduNumSpec = string.Empty;
                    string eduSpec = string.Empty;
                    foreach (stSUBJECT_EDUCATE edu in arEDU)
                    {
                        eduName = edu.NAME_UZ;
                        eduKvali = edu.KVAL;
                        eduNumSpec = edu.NUM_SPEC;
                        eduSpec = edu.SPEC;
                    }
                    string SubRukFIO = string.Empty;
                    string SubRukRN = string.Empty;
                    string SubRukRV = string.Empty;
                    string SubRukTelefon = string.Empty;
                    string SubRukEmail = string.Empty;
                    string SubRukAddress = string.Empty;
                    string SubRukTypeWork = string.Empty;
                    string SubRukCompany = string.Empty;
                    string SubRukDesc = string.Empty; ;
                    stSUBJECT_RUK[] mRUK = stSUBJECT_RUK.GetList(Sub.ID);
                    stSUBJECT_RUK RUK = stSUBJECT_RUK.GetLast(Sub.ID);
                    if (RUK != null)
                    {
                        objSUBJECT NEWSub = objSUBJECT.GetSUBJECT(RUK.ID_SUBJECT_RUK);
                        if (NEWSub != null)
                        {
                            SubRukFIO = NEWSub.ToString(false);
                            SubRukRN = NEWSub.Num_reestr;
                            SubRukRV = NEWSub.Num_Ros;
                            SubRukTelefon = NEWSub.Contact.CONT_TEL_PRINT;
                            SubRukEmail = NEWSub.Contact.CONT_EMAIL_PRINT;
                            SubRukAddress = NEWSub.Contact.CONT_ADRKORP;
                            objSUBJECT_WORK W = objSUBJECT_WORK.GetWorkById(NEWSub.ID, RUK.ID_WORK);
                            if (W != null)
                            {
                                if (W.TYPE_WORK == 2) SubRukTypeWork = "ИП";
                                else
                                {
                                    SubRukTypeWork = "Работник ЮЛ";
                                    SubRukCompany = W.COMPANY.NAME;
                                }
                            }
                        }
                    }
                    // Several supervisors again turn name and registry numbers into numbered
                    // lines, while the other supervisor columns keep the last one.
                    if (mRUK.Length > 1)
                    {
                        int indruk = 0;
                        SubRukFIO = string.Empty;
                        SubRukRN = string.Empty;
                        SubRukRV = string.Empty;
                        foreach (stSUBJECT_RUK ruk in mRUK)
                        {
                            indruk++;
                            objSUBJECT NEWSub = objSUBJECT.GetSUBJECT(ruk.ID_SUBJECT_RUK);
                            if (NEWSub != null)
                            {
                                SubRukFIO = SubRukFIO + indruk.ToString() + ") " + NEWSub.ToString(false) + (indruk == mRUK.Length ? "" : Environment.NewLine);
                                SubRukRN = SubRukRN + indruk.ToString() + ") " + NEWSub.Num_reestr + (indruk == mRUK.Length ? "" : Environment.NewLine);
                                SubRukRV = SubRukRV + indruk.ToString() + ") " + NEWSub.Num_Ros + (indruk == mRUK.Length ? "" : Environment.NewLine);
                            }
                        }
                    }
                    string subSrokSt = Sub.Srok_st;
                    string subDateIn = NullConvertor.DTtoSTR(Sub.Date_input);
                    string subDateOut = NullConvertor.DTtoSTR(Sub.Date_output);
                    string subProtokol = "Протокол №" + Sub.Num_protokol + " от " + NullConvertor.DTtoSTR(Sub.Date_protokol);
                    string subStopStaj = Sub.Stop_st;

                    string subPriost = string.Empty;
                    string subSrokOtsr = string.Empty;
                    string subPrProtokol = string.Empty;
                    string subPrOsn = string.Empty;
                    string subProind = string.Empty;
                    string subProPr = string.Empty;
                    string subChan = string.Empty;
                    string subWorkAddress = string.Empty;
                    string subSrok = string.Empty;
                    string subAdresJob = string.Empty;

                    stSUBJECT_WAIT[] mWAIT = stSUBJECT_WAIT.GetList(Sub.ID);
                    int indwait = 0;
                    // The suspension, resumption, change and job cells use the same numbering and
                    // line-break rule as in the full register.
                    foreach (stSUBJECT_WAIT wait in mWAIT)
                    {
                        indwait++;
                        subPriost = subPriost + ((mWAIT.Length > 1) ? indwait.ToString() + ") " : string.Empty) + NullConvertor.DTtoSTR(wait.DATE_WAIT) + ((indwait == mWAIT.Length || mWAIT.Length <= 1) ? string.Empty : Environment.NewLine);
                        subSrokOtsr = subSrokOtsr + ((mWAIT.Length > 1) ? indwait.ToString() + ") " : string.Empty) + wait.SROK_WAIT + ((indwait == mWAIT.Length || mWAIT.Length <= 1) ? string.Empty : Environment.NewLine);
                        subPrProtokol = subPrProtokol + ((mWAIT.Length > 1) ? indwait.ToString() + ") " : string.Empty) + wait.WAIT_PROT + ((indwait == mWAIT.Length || mWAIT.Length <= 1) ? string.Empty : Environment.NewLine);
                        subPrOsn = subPrOsn + ((mWAIT.Length > 1) ? indwait.ToString() + ") " : string.Empty) + wait.WAIT_OSN + ((indwait == mWAIT.Length || mWAIT.Length <= 1) ? string.Empty : Environment.NewLine);
                    }
                    stSUBJECT_RUN[] mRUN = stSUBJECT_RUN.GetList(Sub.ID);
                    int indrun = 0;
                    foreach (stSUBJECT_RUN run in mRUN)
                    {
                        indrun++;
                        subProind = subProind + ((mRUN.Length > 1) ? indrun.ToString() + ") " : string.Empty) + NullConvertor.DTtoSTR(run.DATE_WAIT) + ((indrun == mRUN.Length || mRUN.Length <= 1) ? string.Empty : Environment.NewLine);
                        subProPr = subProPr + ((mRUN.Length > 1) ? indrun.ToString() + ") " : string.Empty) + run.WAIT_PROT + ((indrun == mRUN.Length || mRUN.Length <= 1) ? string.Empty : Environment.NewLine);
                    }

                    stSUBJECT_CHANGE[] mCHANGE = stSUBJECT_CHANGE.GetList(Sub.ID);
                    int indch = 0;
                    foreach (stSUBJECT_CHANGE ch in mCHANGE)
                    {
                        indch++;
                        subChan = subChan + ((mCHANGE.Length > 1) ? indch.ToString() + ") " : string.Empty) + ch.WAIT_PROT + ((indch == mCHANGE.Length || mCHANGE.Length <= 1) ? string.Empty : Environment.NewLine);
                    }

                    stSUBJECT_JOB[] mJOB = stSUBJECT_JOB.GetList(Sub.ID);
                    int indJOB = 0;
                    foreach (stSUBJECT_JOB job in mJOB)
                    {
                        indJOB++;
                        subWorkAddress = subWorkAddress + ((mJOB.Length > 1) ? indJOB.ToString() + ") " : string.Empty) + job.REK_TD + ((indJOB == mJOB.Length || mJOB.Length <= 1) ? string.Empty : Environment.NewLine);
                        subSrok = subSrok + ((mJOB.Length > 1) ? indJOB.ToString() + ") " : string.Empty) + job.SROK_TD + ((indJOB == mJOB.Length || mJOB.Length <= 1) ? string.Empty : Environment.NewLine);
                        subAdresJob = subAdresJob + ((mJOB.Length > 1) ? indJOB.ToString() + ") " : string.Empty) + job.ADRES_JOB + ((indJOB == mJOB.Length || mJOB.Length <= 1) ? string.Empty : Environment.NewLine);
                    }

                    string e0_date_in = string.Empty;
                    string e0_otmetka = string.Empty;
                    string e0_otchet = string.Empty;
                    string e1_date_in = string.Empty;
                    string e1_otmetka = string.Empty;
                    string e1_otchet = string.Empty;
                    string e2_date_in = string.Empty;
                    string e2_otmetka = string.Empty;
                    string e2_otchet = string.Empty;
                    string e3_date_in = string.Empty;
                    string e3_otmetka = string.Empty;
                    string e3_otchet = string.Empty;
                    string e4_date_in = string.Empty;
                    string e4_otmetka = string.Empty;
                    string e4_otchet = string.Empty;
                    string end_otchet = string.Empty;
                    string end_zak = string.Empty;
                    string end_otmetka = string.Empty;
                    // Here the stage record only supplies date spans and marks for the row; no
                    // overdue check is made.
                    stSUBJECT_ETAP ET = stSUBJECT_ETAP.GetFirst(Sub.ID);
                    if (ET != null)
                    {
                        e0_date_in = stSUBJECT_ETAP.GDP(ET.E0_date_in, ET.E0_date_out);
                        e0_otmetka = stSUBJECT_ETAP.GPS(ET.E0_otmetka);
                        e0_otchet = stSUBJECT_ETAP.GOS(ET.E0_otchet);
                        e1_date_in = stSUBJECT_ETAP.GDP(ET.E1_date_in, ET.E1_date_out);
                        e1_otmetka = stSUBJECT_ETAP.GPS(ET.E1_otmetka);
                        e1_otchet = stSUBJECT_ETAP.GOS(ET.E1_otchet);
                        e2_date_in = stSUBJECT_ETAP.GDP(ET.E2_date_in, ET.E2_date_out);
                        e2_otmetka = stSUBJECT_ETAP.GPS(ET.E2_otmetka);
                        e2_otchet = stSUBJECT_ETAP.GOS(ET.E2_otchet);
                        e3_date_in = stSUBJECT_ETAP.GDP(ET.E3_date_in, ET.E3_date_out);
                        e3_otmetka = stSUBJECT_ETAP.GPS(ET.E3_otmetka);
                        e3_otchet = stSUBJECT_ETAP.GOS(ET.E3_otchet);
                        e4_date_in = stSUBJECT_ETAP.GDP(ET.E4_date_in, ET.E4_date_out);
                        e4_otmetka = stSUBJECT_ETAP.GPS(ET.E4_otmetka);
                        e4_otchet = stSUBJECT_ETAP.GOS(ET.E4_otchet);
                        end_otchet = ET.End_otchet;
                        end_zak = ET.End_zak;
                        end_otmetka = stSUBJECT_ETAP.GPSE(ET.End_otmetka);
                    }
                    string substate = stSUBJECT.GetState(Sub.State_st);

                    // 39 values: the job address sits directly before the protocol, and each stage
                    // gives only its date span and mark before the closing state cell.
                    Excel.SetValue(RowNum, RowCount, 39, new object[]{  Sub.Num_reestr,Sub.ToString(false), Cont.CONT_STR,
                                                      Cont.CONT_TEL_PRINT, Cont.CONT_EMAIL_PRINT, Cont.CONT_ADRHOME,
                                                      SubRukFIO,SubRukRN,SubRukRV,
                                                      SubRukTelefon,SubRukEmail,SubRukAddress,
                                                      SubRukTypeWork,SubRukCompany,SubRukDesc,
                                                      subSrokSt,subDateIn,subDateOut,
                                                      subPriost,subProind,subSrokOtsr,
                                                      subAdresJob,subProtokol,
                                                      subChan,subPrProtokol,subProPr,
                                                      subPrOsn,subStopStaj,
                                                      e0_date_in,e0_otmetka,
                                                      e1_date_in,e1_otmetka,
                                                      e2_date_in,e2_otmetka,
                                                      e3_date_in,e3_otmetka,
                                                      e4_date_in,e4_otmetka,
                                                      substate
                    });
                }
                // Progress advances for every subject, selected or not.
                frm1.ShowText("Обработка данных", arSub.Length, itsub);

            }
            frm1.HideText();
            Excel.Visible = true;
        }
        /// <summary>
        /// Asks for an xls or xlsx file and reads e-mail addresses down its first column. For each
        /// address it writes the matching real member's name into column 6, then shows the workbook
        /// without saving it.
        /// </summary>
        public static void CheckEmail()
        {
            OpenFileDialog odlg = new OpenFileDialog();
            odlg.Filter = "*.xls;*.xlsx|*.xls;*.xlsx";
            if (odlg.ShowDialog() == DialogResult.OK)
            {
                string FileName = odlg.FileName;
                MSExcel Excel = new MSExcel(FileName, false, false);
                alvaVel.frmWait frm1 = new alvaVel.frmWait();
                // Writes the column heading in row 1 of column 6, the same column that receives
                // the results.
                Excel.SetValue(6, 1, "Член СРО");
                int IntRow = 2;
                // Scanning starts at row 2 and stops at the first empty cell in column 1, so a
                // blank row ends the check.
                while (Excel.GetValue(1, IntRow) != string.Empty)
                {
                    string email = Excel.GetValue(1, IntRow);
                    // Candidates come from GetSUBJECTMail; only real subjects are compared
                    // further.
                    objSUBJECT[] arSub = objSUBJECT.GetSUBJECTMail(email);
                    string vall = string.Empty;
                    foreach (objSUBJECT sbb in arSub)
                    {
                        if (sbb.TypeSubject == tpSubject.tsReal)
                        {
                            // The comparison uses ToUpper on both sides, so letter case is
                            // ignored. A match in any of the three e-mail fields counts, and if
                            // several subjects match, the last one in the array wins.
                            if (sbb.Contact.CONT_EMAIL_O.ToUpper() == email.ToUpper()) vall = sbb.ToString(true);
                            if (sbb.Contact.CONT_EMAIL_D1.ToUpper() == email.ToUpper()) vall = sbb.ToString(true);
                            if (sbb.Contact.CONT_EMAIL_D2.ToUpper() == email.ToUpper()) vall = sbb.ToString(true);
                        }
                    }
                    // When nothing matches, an empty string is written, replacing whatever the
                    // cell held.
                    Excel.SetValue(6, IntRow, vall);
                    // The number of rows is not known in advance, so the total passed is always
                    // one more than the current row.
                    frm1.ShowText("Обработка данных", IntRow + 1, IntRow);
                    IntRow++;
                }
                frm1.HideText();
                // The result is only shown; there is no Save call, so the file on disk stays
                // unchanged.
                Excel.Visible = true;
            }
        }

    }
}
